/*
 * Wraps one ladder cell for online monitoring: it keeps the instruction, its parameter list, read
 * parameters and buffers for a single bit and four 16-bit words, and exposes per-parameter status
 * and value text. The constructor stores the instruction and then calls KeepParams with the
 * register mapping. Status reads and writes go through Check, which rejects indexes outside the
 * parameter array or pointing at null entries before any element is touched.
 */
using MotionController;
using System.Collections;
using System.Collections.Generic;

namespace PLCBuilder.Doc.Data
{
    public class LadMonitorParam
    {
        private Instruct ins;
        private ParamData[] m_params;
        private MotionController.ReadParam[] m_readParams;
        private MotionController.ShiftReadParam[] m_shiftReadParams;
        /// <summary>
        /// One-bit buffer; GetDataBitValue renders it as ON or OFF.
        /// </summary>
        private System.Collections.BitArray m_dataBitValue = new System.Collections.BitArray(1, false);
        /// <summary>
        /// Four-word buffer; GetDataByteValue shows only the first word, in decimal.
        /// </summary>
        private ushort[] m_dataByteValue = new ushort[4];

        int m_offset;
        ParamDataFormat m_format;


        public LadMonitorParam(Instruct ins, RegMapping regMaps)
        {
            this.ins = ins;
            KeepParams(ins, regMaps);
        }

        public Instruct Ins { get { return null; } }

        public ParamData[] ParamDatas { get { return null; } }

        public MotionController.ReadParam[] ReadParams { get { return null; } }

        public MotionController.ShiftReadParam[] ShiftReadParams { get { return null; } }

        public ParamData GetParamData(int paramIndex)
        {
            return null;
        }

        /// <summary>
        /// Rejects, in this order, a negative index, a null parameter list, an index at or past
        /// ParamDatas.Length and a null entry; the upper bound comes from the ParamDatas property
        /// while the element is read from m_params.
        /// </summary>
        private bool Check(int paramIndex)
        {
            if (paramIndex < 0)
            {
                return false;
            }

            if (m_params == null)
            {
                return false;
            }

            if (paramIndex >= ParamDatas.Length)
            {
                return false;
            }

            if (m_params[paramIndex] == null)
            {
                return false;
            }

            return true;
        }

        public bool SetStatus(int paramIndex, bool status)
        {
            if (!Check(paramIndex))
            {
                return false;
            }

            m_params[paramIndex].status = status;

            return true;
        }

        /// <summary>
        /// status is set to false before the check, so callers see false whenever the call fails.
        /// </summary>
        public bool GetStatus(int paramIndex, ref bool status)
        {
            status = false;

            if (!Check(paramIndex))
            {
                return false;
            }

            status = m_params[paramIndex].status;
            return true;
        }

        private string GetDataByteValue()
        {
            return m_dataByteValue[0].ToString();
        }

        private string GetDataBitValue()
        {
            return m_dataBitValue[0] == true ? "ON" : "OFF";
        }

        private void SetDataValue(RegType rt, int nframe, ParamDataFormat format, string valueString)
        {
        }

        public bool SetValueString(int paramIndex, string strValue)
        {
            return true;
        }

        public bool GetValueString(int paramIndex, ref string strValue)
        {
            strValue = null;
            return true;
        }

        private void KeepParams(Instruct ins, RegMapping regMaps)
        {
        }

        private void GetParamFromTag(List<ParamData> list, int index)
        {
        }

        /// <summary>
        /// Hands out this object's own buffer by reference, so the caller writes into the same
        /// array that GetDataBitValue reads.
        /// </summary>
        private bool GetBitBufData(RegType rt, int index, ref BitArray bufPull)
        {
            bufPull = m_dataBitValue;
            return false;
        }

        /// <summary>
        /// Same as GetBitBufData for the word buffer that GetDataByteValue reads.
        /// </summary>
        private bool GetByteBufData(RegType rt, int index, ref ushort[] bufPull)
        {
            bufPull = m_dataByteValue;
            return false;
        }
    }
}
