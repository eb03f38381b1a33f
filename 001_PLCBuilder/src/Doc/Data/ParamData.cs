/*
 * Describes one instruction operand: its parameter type, two register-and-address pairs, a k value
 * and a monitor state. Helpers pack a register and an address into one 32-bit word. The WriteParam
 * family turns an operand on a motion device into generated code. add1 picks which device names
 * are tried, add2 is the index handed to the device, and k chooses which placeholder in the
 * parameter text is replaced. WriteParam tries three variants in a fixed order and stops at the
 * first that resolves a name, adding that name to codes.softs and the edited text to codes.lad.
 */
using System;
using MotionController;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public partial class ParamData
    {
        public InstParamType type;

        /// <summary>
        /// The fields are public and read directly by other classes; Variable, for instance, reads
        /// reg1, add1 and k for its register type, address and length.
        /// </summary>
        public MotionController.RegType reg1;
        public int add1;
        public MotionController.RegType reg2;
        public int add2;
        public int k;

        public int reserve1, reserve2;

        /// <summary>
        /// 监控状态
        /// </summary>
        public bool status;
        public ParamData()
        {
            type = InstParamType.UNKOWN;
            reg1 = MotionController.RegType.Variable;
            add1 = 0;
            reg2 = MotionController.RegType.Variable;
            add2 = 0;
            k = 0;

            reserve1 = 0;
            reserve2 = 0;
        }

        /// <summary>
        /// Copies the operand fields but resets both reserve values to 0 and leaves status at its
        /// default of false.
        /// </summary>
        public ParamData(ParamData pm)
        {
            this.type = pm.type;
            this.reg1 = pm.reg1;
            this.add1 = pm.add1;
            this.reg2 = pm.reg2;
            this.add2 = pm.add2;
            this.k = pm.k;
            this.reserve1 = 0;
            this.reserve2 = 0;
        }

        public static uint RegAdd(MotionController.RegType reg, int add)
        {
            // The address keeps its low 24 bits and the register type fills the top 8. A type
            // whose value is 3 with address 0x1234 gives 0x03001234. A negative address casts to a
            // large unsigned value and is cut to 24 bits, so -1 becomes 0x00FFFFFF.
            uint ret = (uint)add;
            ret = ret & 0x00ffffff;
            ret |= ((uint)reg) << 24;
            return ret;
        }

        public static uint Type2UInt32(InstParamType t)
        {
            return (uint)t;
        }

        public static uint TypeRegAdd(InstParamType t, MotionController.RegType reg, int add)
        {
            // Keeps the low 24 bits of t and puts reg in the top 8 bits, with the same layout as
            // RegAdd.
            uint ret = (uint)t;
            ret = ret & 0x00ffffff;
            ret |= ((uint)reg) << 24;
            return ret;
        }

        /// <summary>
        /// Asks the device for a name only when devName matches the device's own name. A Robot also
        /// answers for "ACS.SL" and for "&lt;device&gt;.ACS". Any other devName yields null, and so does
        /// a null device.
        /// </summary>
        private string FindSoftRegName(int index, MotionController.MotionDevice device, string devName, InstParamType paramType)
        {
            if (device != null && device.DName == devName)
            {
                return device.GetSoftRegName(paramType, index);
            }

            if (device is MotionController.Robot)
            {
                if (devName == "ACS.SL" || devName == device.DName + ".ACS")
                {
                    return device.GetSoftRegName(paramType, index);
                }
            }
            return null;
        }

        public bool WriteParam_test(CodeBuilder codes, int i, MotionController.MotionDevice motion, string param, InstParamType insParamType)
        {
            string ret = null;

            // All three integer parameter types are looked up as REF_INT24. add1 selects the
            // device name to match, and a value outside 21 to 27 finds nothing.
            if (insParamType == InstParamType.REF_IN16 || insParamType == InstParamType.REF_INT24 || insParamType == InstParamType.REF_INT32)
            {
                switch (add1)
                {
                    case 21:
                        ret = FindSoftRegName(add2, motion, "PLC.OI", InstParamType.REF_INT24);
                        break;
                    case 22:
                        ret = FindSoftRegName(add2, motion, "PLC.OO", InstParamType.REF_INT24);
                        break;
                    case 23:
                        ret = FindSoftRegName(add2, motion, "PLC.OA", InstParamType.REF_INT24);
                        break;
                    case 24:
                        // Area 24 tries up to three names in turn and keeps the first that
                        // resolves.
                        ret = FindSoftRegName(add2, motion, "ACS.SL", InstParamType.REF_INT24);
                        if (null == ret)
                        {
                            ret = FindSoftRegName(add2, motion, "E2P.KL", InstParamType.REF_INT24);
                        }
                        if (null == ret)
                        {
                            ret = FindSoftRegName(add2, motion, "P2E.KL", InstParamType.REF_INT24);
                        }
                        break;
                    case 25:
                        ret = FindSoftRegName(add2, motion, "P2E.IL", InstParamType.REF_INT24);
                        break;
                    case 26:
                        ret = FindSoftRegName(add2, motion, "P2E.OL", InstParamType.REF_INT24);
                        break;
                    case 27:
                        ret = FindSoftRegName(add2, motion, "ACS.DL", InstParamType.REF_INT24);
                        break;
                }
                if (null != ret)
                {
                    // A k of 0 replaces the first integer placeholder, and any other k replaces
                    // the second. The name gets an "__IO" suffix, so N becomes N__IO. Replace
                    // works on the local param copy, and that copy is what goes into codes.lad
                    // below.
                    param = param.Replace(k == 0 ? "_$i1" : "_$i2", ret + "__IO");
                    codes.softs.Add(ret);
                }
            }
            // The bit lookup has its own device names for areas 21 to 23. Only one of the two
            // branches can run, since insParamType holds a single value.
            if (insParamType == InstParamType.REF_BIT)
            {
                switch (add1)
                {
                    case 21:
                        ret = FindSoftRegName(add2, motion, "PLC.J", InstParamType.REF_BIT);
                        break;
                    case 22:
                        ret = FindSoftRegName(add2, motion, "PLC.Y", InstParamType.REF_BIT);
                        break;
                    case 23:
                        ret = FindSoftRegName(add2, motion, "PLC.B", InstParamType.REF_BIT);
                        break;
                    case 24:
                        ret = FindSoftRegName(add2, motion, "ACS.SL", InstParamType.REF_BIT);
                        if (null == ret)
                        {
                            ret = FindSoftRegName(add2, motion, "E2P.KL", InstParamType.REF_BIT);
                        }
                        if (null == ret)
                        {
                            ret = FindSoftRegName(add2, motion, "P2E.KL", InstParamType.REF_BIT);
                        }
                        break;
                    case 25:
                        ret = FindSoftRegName(add2, motion, "P2E.IL", InstParamType.REF_BIT);
                        break;
                    case 26:
                        ret = FindSoftRegName(add2, motion, "P2E.OL", InstParamType.REF_BIT);
                        break;
                    case 27:
                        ret = FindSoftRegName(add2, motion, "ACS.DL", InstParamType.REF_BIT);
                        break;
                }
                if (null != ret)
                {
                    // Bit placeholders take the plain name, without the "__IO" suffix.
                    param = param.Replace(k == 0 ? "_$b1" : "_$b2", ret);
                    codes.softs.Add(ret);
                }
            }
            // This only reaches the codes.lad lines below when a name was found, so the non-null motion
            // there comes from FindSoftRegName succeeding.
            if (ret == null)
            {
                return false;
            }

            // The emitted block is a debug header with the device name, the edited parameter and a
            // blank line, each indented by two tabs.
            codes.lad.Add("\t\t//DEBUG CONFIG " + motion.DName);
            codes.lad.Add("\t\t" + param);
            codes.lad.Add("\t\t");
            return true;
        }

        public bool WriteParam_221(CodeBuilder codes, int i, MotionController.MotionDevice motion, string param, InstParamType insParamType)
        {
            string ret = null;

            // Same lookup as WriteParam_test, except that area 24 does not try ACS.SL and area 27
            // looks for P2E.DL instead of ACS.DL.
            if (insParamType == InstParamType.REF_IN16 || insParamType == InstParamType.REF_INT24 || insParamType == InstParamType.REF_INT32)
            {
                switch (add1)
                {
                    case 21:
                        ret = FindSoftRegName(add2, motion, "PLC.OI", InstParamType.REF_INT24);
                        break;
                    case 22:
                        ret = FindSoftRegName(add2, motion, "PLC.OO", InstParamType.REF_INT24);
                        break;
                    case 23:
                        ret = FindSoftRegName(add2, motion, "PLC.OA", InstParamType.REF_INT24);
                        break;
                    case 24:
                        ret = FindSoftRegName(add2, motion, "E2P.KL", InstParamType.REF_INT24);
                        if (null == ret)
                        {
                            ret = FindSoftRegName(add2, motion, "P2E.KL", InstParamType.REF_INT24);
                        }
                        break;
                    case 25:
                        ret = FindSoftRegName(add2, motion, "P2E.IL", InstParamType.REF_INT24);
                        break;
                    case 26:
                        ret = FindSoftRegName(add2, motion, "P2E.OL", InstParamType.REF_INT24);
                        break;
                    case 27:
                        ret = FindSoftRegName(add2, motion, "P2E.DL", InstParamType.REF_INT24);
                        break;
                }
                if (null != ret)
                {
                    param = param.Replace(k == 0 ? "_$i1" : "_$i2", ret + "__IO");
                    codes.softs.Add(ret);
                }
            }
            if (insParamType == InstParamType.REF_BIT)
            {
                switch (add1)
                {
                    case 21:
                        ret = FindSoftRegName(add2, motion, "PLC.J", InstParamType.REF_BIT);
                        break;
                    case 22:
                        ret = FindSoftRegName(add2, motion, "PLC.Y", InstParamType.REF_BIT);
                        break;
                    case 23:
                        ret = FindSoftRegName(add2, motion, "PLC.B", InstParamType.REF_BIT);
                        break;
                    case 24:
                        ret = FindSoftRegName(add2, motion, "E2P.KL", InstParamType.REF_BIT);
                        if (null == ret)
                        {
                            ret = FindSoftRegName(add2, motion, "P2E.KL", InstParamType.REF_BIT);
                        }
                        break;
                    case 25:
                        ret = FindSoftRegName(add2, motion, "P2E.IL", InstParamType.REF_BIT);
                        break;
                    case 26:
                        ret = FindSoftRegName(add2, motion, "P2E.OL", InstParamType.REF_BIT);
                        break;
                    case 27:
                        ret = FindSoftRegName(add2, motion, "P2E.DL", InstParamType.REF_BIT);
                        break;
                }
                if (null != ret)
                {
                    param = param.Replace(k == 0 ? "_$b1" : "_$b2", ret);
                    codes.softs.Add(ret);
                }
            }
            if (ret == null)
            {
                return false;
            }

            // Unlike WriteParam_test, the lines are written without indentation and under a
            // CANMASTER header.
            codes.lad.Add("//DEBUG CANMASTER " + motion.DName);
            codes.lad.Add(param);
            codes.lad.Add("");
            return true;
        }
        /// <summary>
        /// Used only for CurFieldBus devices. Areas 25 and 26 build names directly from the device
        /// name and do not call FindSoftRegName. The edited param is added to codes.lad when a
        /// name resolved; otherwise, or for a device of another type, false is returned.
        /// </summary>
        public bool WriteParam_Cur(CodeBuilder codes, int i, MotionController.MotionDevice motion, string param, InstParamType insParamType)
        {
            if (motion is CurFieldBus)
            {
                // Names for areas 25 and 26 are built on channel 1 of the device, written as the
                // device name followed by ".1".
                string channel = motion.DName + ".1";
                string ret = null;
                if (insParamType == InstParamType.REF_IN16 || insParamType == InstParamType.REF_INT24 || insParamType == InstParamType.REF_INT32)
                {
                    switch (add1)
                    {
                        case 21:
                            ret = motion.GetSoftRegName(InstParamType.REF_INT24, add2);
                            break;
                        case 22:
                            ret = motion.GetSoftRegName(InstParamType.REF_INT24, add2);
                            break;
                        case 23:
                            ret = motion.GetSoftRegName(InstParamType.REF_INT24, add2);
                            break;
                        case 24:
                            ret = motion.GetSoftRegName(InstParamType.REF_INT24, add2);
                            break;
                        case 25:
                            // Integer links are numbered from 1, so add2 = 0 appends ".P2E.IL1" to
                            // the channel.
                            ret = channel + ".P2E.IL" + (add2 + 1).ToString();
                            break;
                        case 26:
                            ret = channel + ".P2E.OL" + (add2 + 1).ToString();
                            break;
                        case 27:
                            ret = motion.GetSoftRegName(insParamType, add2);
                            break;
                    }
                    if (null != ret)
                    {
                        param = param.Replace(k == 0 ? "_$i1" : "_$i2", ret + "__IO");
                        codes.softs.Add(ret);
                    }
                }
                if (insParamType == InstParamType.REF_BIT)
                {
                    switch (add1)
                    {
                        case 21:
                            ret = motion.GetSoftRegName(InstParamType.REF_BIT, add2);
                            break;
                        case 22:
                            ret = motion.GetSoftRegName(InstParamType.REF_BIT, add2);
                            break;
                        case 23:
                            ret = motion.GetSoftRegName(InstParamType.REF_BIT, add2);
                            break;
                        case 24:
                            ret = motion.GetSoftRegName(InstParamType.REF_BIT, add2);
                            break;
                        case 25:
                            // A bit index splits into a 16-bit link and a bit within it. add2 = 37
                            // gives link 37 / 16 + 1 = 3 and bit 37 % 16 = 5, so the name ends in
                            // ".P2E.IL3:5".
                            ret = channel + ".P2E.IL" + (add2 / 16 + 1).ToString();
                            ret += ":" + (add2 % 16);
                            break;
                        case 26:
                            ret = channel + ".P2E.OL" + (add2 / 16 + 1).ToString();
                            ret += ":" + (add2 % 16);
                            break;
                        case 27:
                            ret = motion.GetSoftRegName(insParamType, add2);
                            break;
                    }
                    if (null != ret)
                    {
                        param = param.Replace(k == 0 ? "_$b1" : "_$b2", ret);
                        codes.softs.Add(ret);
                    }
                }
                if (null != ret)
                {
                    // Only the edited parameter is added here, with no header or blank line.
                    codes.lad.Add(param);
                    return true;
                }
            }
            return false;
        }

        public bool WriteParam(CodeBuilder codes, int i, MotionController.MotionDevice motion, string param, InstParamType insParamType)
        {
            // A failed variant adds nothing to codes, so each later variant starts from the same
            // state. True is returned as soon as either of the first two succeeds.
            if (!WriteParam_test(codes, i, motion, param, insParamType))
            {
                if (!WriteParam_221(codes, i, motion, param, insParamType))
                {
                    return WriteParam_Cur(codes, i, motion, param, insParamType);
                }
            }
            return true;

        }
    }
}
