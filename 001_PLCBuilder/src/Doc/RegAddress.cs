using Newtonsoft.Json;

namespace PLCBuilder.Doc
{
    [JsonObject(MemberSerialization.OptIn)]
    public class RegAddress
    {
        /// <summary>
        /// Shared instances: callers that change regType or address through these change the
        /// default for every later user.
        /// </summary>
        static public readonly RegAddress DefaultCoil = new RegAddress(MotionController.RegType.OutputStart, 0);
        static public readonly RegAddress DefaultReg = new RegAddress(MotionController.RegType.Word0, 0);

        private MotionController.RegType reg;
        private int add;

        static public RegAddress Create(MotionController.RegType reg, int add)
        {
            return new RegAddress(reg, add);
        }

        public RegAddress()
        { }

        public RegAddress(MotionController.RegType reg, int add)
        {
            this.reg = reg;
            this.add = add;
        }

        [JsonProperty]
        public MotionController.RegType regType
        {
            get { return reg; }
            set { reg = value; }
        }
        [JsonProperty]
        public int address
        {
            get { return add; }
            set { add = value; }
        }

        /// <summary>
        /// 元件类型
        /// </summary>
        public string ElementType { get; set; }

        /// <summary>
        /// The name is built from the numeric address, which MakeRegName rewrites in place for the
        /// register type.
        /// </summary>
        public override string ToString()
        {
            string s = add.ToString();
            MotionController.RegTypeMap.MakeRegName(reg, ref s);
            return s;
        }
    }
}
