/*
 * Converts register-relative addresses into mapped addresses using a shared table of base
 * addresses, and also keeps a list of register names with their data types. maps holds the base
 * table; in the form CreateDefault builds, it has six RegAddress entries. GetMapAddress picks an
 * entry based on which group or enum range a RegType falls in. Axis-like input and output types
 * scale their base by 16; the other groups use the base as it is. registerMaps is a separate name
 * and type list; Clear, AddMap and the foreach enumerator read and change it. Global is the
 * instance shared by the rest of the program.
 */
using System;
using System.Collections.Generic;

namespace PLCBuilder.Doc
{
    [Serializable]
    public class RegMapping
    {
        /// <summary>
        /// Shared, writable static instance; code that reads it sees whatever table was last
        /// assigned.
        /// </summary>
        public static RegMapping Global = new RegMapping();

        /// <summary>
        /// Null until assigned. GetMapAddress indexes entries 1 to 5 of this list, so it needs at
        /// least six entries.
        /// </summary>
        private List<RegAddress> maps;

        public RegMapping()
        {
        }

        public List<RegAddress> Maps
        {
            set { maps = value; }
            get { return maps; }
        }

        private List<RegisterMap> registerMaps = new List<RegisterMap>();

        /// <summary>
        /// 寄存器名称及其数据类型
        /// </summary>
        public List<RegisterMap> RegisterMaps
        {
            set { registerMaps = value; }
            get { return registerMaps; }
        }

        /// <summary>
        /// 逐项给出（名称, 数据类型）
        /// </summary>
        public IEnumerator<Tuple<string, DataType>> GetEnumerator()
        {
            // With a public GetEnumerator, foreach works directly on a RegMapping and yields each
            // (Name, Type) pair in list order.
            foreach (RegisterMap map in registerMaps)
                yield return Tuple.Create(map.Name, map.Type);
        }

        public void Clear()
        {
            registerMaps.Clear();
        }

        public void AddMap(RegisterMap map)
        {
            registerMaps.Add(map);
        }

        public static List<RegAddress> CreateDefault()
        {
            // Six entries, all with address 0, so every offset starts at zero. Index 1 is the
            // shared DefaultReg, and indexes 2 to 5 are separate Word0 entries.
            return new List<RegAddress>() { RegAddress.DefaultCoil,
                RegAddress.DefaultReg,
                new RegAddress(MotionController.RegType.Word0,0),
                new RegAddress(MotionController.RegType.Word0,0),
                new RegAddress(MotionController.RegType.Word0,0),
                new RegAddress(MotionController.RegType.Word0,0)
            };
        }

        /// <summary>
        /// Returns only the base for a type: 0 for start types, maps[1].address * 16 for the axis
        /// and interval-position types, and maps[1].address for the status, act, high and extra
        /// types. For example, if maps[1].address is 5, InputAxis gives 80 and InputAct gives 5.
        /// </summary>
        public int GetMapAddress(MotionController.RegType r)
        {
            switch (r)
            {
                case MotionController.RegType.InputStart:
                case MotionController.RegType.OutputStart:
                    return 0;
                case MotionController.RegType.InputAxis:
                case MotionController.RegType.OutputAxis:
                case MotionController.RegType.InputIntervalPos:
                case MotionController.RegType.OutputIntervalPos:
                    return maps[1].address * 16;
                case MotionController.RegType.InputAxisStatus:
                case MotionController.RegType.OutputAxisStatus:
                case MotionController.RegType.InputAct:
                case MotionController.RegType.OutputAct:
                case MotionController.RegType.InputHighReg:
                case MotionController.RegType.OutputHighReg:
                case MotionController.RegType.InputExtraReg:
                case MotionController.RegType.OutputExtraReg:
                    return maps[1].address;
                default:
                    // These range tests depend on the declared order of RegType, so each group's
                    // members must stay between its first and last enum values.
                    if (r >= MotionController.RegType.Word0 && r <= MotionController.RegType.Word3999)
                        return maps[2].address;
                    else if (r >= MotionController.RegType.DWord0 && r <= MotionController.RegType.DWord1999)
                        return maps[3].address;
                    else if (r >= MotionController.RegType.VariableW && r <= MotionController.RegType.VariableW511)
                        return maps[4].address;
                    else if (r >= MotionController.RegType.VariableD && r <= MotionController.RegType.VariableD255)
                        return maps[5].address;
                    return 0;
            }
        }
        public int GetMapAddress(MotionController.RegType r, int srcAdd)
        {
            switch (r)
            {
                case MotionController.RegType.InputStart:
                case MotionController.RegType.OutputStart:
                    return srcAdd;
                case MotionController.RegType.InputAxis:
                case MotionController.RegType.OutputAxis:
                case MotionController.RegType.InputIntervalPos:
                case MotionController.RegType.OutputIntervalPos:
                    // Adds the source address to the base the one-argument overload gives. For
                    // example, with maps[1].address = 5 and srcAdd = 3, OutputAxis gives 83 and
                    // OutputHighReg gives 8. Start types return srcAdd unchanged.
                    return maps[1].address * 16 + srcAdd;
                case MotionController.RegType.InputAxisStatus:
                case MotionController.RegType.OutputAxisStatus:
                case MotionController.RegType.InputAct:
                case MotionController.RegType.OutputAct:
                case MotionController.RegType.InputHighReg:
                case MotionController.RegType.OutputHighReg:
                case MotionController.RegType.InputExtraReg:
                case MotionController.RegType.OutputExtraReg:
                    return maps[1].address + srcAdd;
                default:
                    if (r >= MotionController.RegType.Word0 && r <= MotionController.RegType.Word3999)
                        return maps[2].address + srcAdd;
                    else if (r >= MotionController.RegType.DWord0 && r <= MotionController.RegType.DWord1999)
                        return maps[3].address + srcAdd;
                    else if (r >= MotionController.RegType.VariableW && r <= MotionController.RegType.VariableW511)
                        return maps[4].address + srcAdd;
                    else if (r >= MotionController.RegType.VariableD && r <= MotionController.RegType.VariableD255)
                        return maps[5].address + srcAdd;
                    // A type outside every case and range maps to 0 and srcAdd is discarded, so
                    // the result cannot be told apart from a real address 0.
                    return 0;
            }
        }
    }
}
