/*
 * Holds the project's list of SoftElemParam entries, filled according to the series currently
 * selected in PLCSeries. The bool constructor and the setter's null case both call Init to build
 * the defaults, while the parameterless constructor leaves the list empty.
 */
using System;
using System.Collections.Generic;
using MotionController.Information;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 原PLC固有参数的系统扩展
    /// </summary>
    [Serializable]
    public class PLCParam
    {
        /// <summary>
        /// 参数管理中的自定义PLC参数
        /// </summary>
        private List<SoftElemParam> _softElems;

        public PLCParam()
        {
            this._softElems = new List<SoftElemParam>();
        }

        public PLCParam(Boolean init)
        {
            this._softElems = new List<SoftElemParam>();
            this.Init(ref this._softElems);
        }

        /// <summary>
        /// 考虑到某个型号的机器不支持时不进行输出，而不是设为默认值。
        /// </summary>
        private void Init(ref List<SoftElemParam> softElems)
        {
            // SimpleMode, StandaraMode and StartEndMode add one entry initialised with whether
            // EncoderCount for the series is nonzero. Start19MultiMotion adds one entry
            // initialised with true. RobertMode adds a second entry through the two-argument Init.
            // Any other mode adds nothing and leaves the list empty.
            switch (TypeDefine.IdentifierMapArray[PLCSeries.CurSeriesID])
            {
                case TypeDefine.SimpleMode:
                case TypeDefine.StandaraMode:
                    softElems.Add(new SoftElemParam());
                    softElems[0].Init(TypeDefine.EncoderCount[PLCSeries.CurSeriesID] != 0);

                    break;
                case TypeDefine.Start19MultiMotion:
                    softElems.Add(new SoftElemParam());
                    softElems[0].Init(true);

                    break;
                case TypeDefine.StartEndMode:

                    softElems.Add(new SoftElemParam());
                    softElems[0].Init(TypeDefine.EncoderCount[PLCSeries.CurSeriesID] != 0);

                    break;
                case TypeDefine.RobertMode:
                    softElems.Add(new SoftElemParam());

                    softElems[0].Init(TypeDefine.EncoderCount[PLCSeries.CurSeriesID] != 0);//A1

                    softElems.Add(new SoftElemParam());
                    softElems[1].Init(TypeDefine.EncoderCount[PLCSeries.CurSeriesID] != 0, 1);//B1默认个数

                    break;
            }
        }

        /// <summary>
        /// PLC自定义参数
        /// </summary>
        public List<SoftElemParam> SoftElems
        {
            get
            {
                return this._softElems;
            }
            set
            {

                // A null value rebuilds the default entries for the current series and then clears
                // _freshDefalut on each. Any other value, including an empty list, is stored as
                // given.
                if (value == null)
                {
                    this._softElems = new List<SoftElemParam>();
                    this.Init(ref this._softElems);

                    foreach (SoftElemParam item in this._softElems)
                    {
                        item._freshDefalut = false;
                    }
                }
                else
                    this._softElems = value;
            }
        }
    }
}
