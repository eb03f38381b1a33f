/*
 * Pairs a MotionController register type with an integer address, reads it from text and writes it
 * back as text. Because serialization is opt-in, only regType and address reach the JSON;
 * ElementType is not saved.
 */
using System;
using Newtonsoft.Json;

namespace PLCBuilder.Doc
{
    [JsonObject(MemberSerialization.OptIn)]
    public class RegAddress
    {
        /// <summary>
        /// These two are single shared instances with settable properties. Changing one changes it
        /// for every holder, including the first two entries of each list from
        /// RegMapping.CreateDefault.
        /// </summary>
        static public readonly RegAddress DefaultCoil = new RegAddress(MotionController.RegType.OutputStart, 0);
        static public readonly RegAddress DefaultReg = new RegAddress(MotionController.RegType.Word0, 0);

        private MotionController.RegType reg;
        private int add;

        static public RegAddress Create(MotionController.RegType reg, int add)
        {
            return new RegAddress(reg, add);
        }

        /// <summary>
        /// 由寄存器文本（元件名加地址，如 "D100"，即 ToString 的写法）得到地址；不是寄存器文本时返回null
        /// </summary>
        static public RegAddress Parse(string text)
        {
            if (text == null)
                return null;
            text = text.Trim();
            int i = 0;
            while (i < text.Length && char.IsLetter(text[i]))
                i++;
            MotionController.RegType reg;
            int add;
            // The leading run of letters must exactly match, case included, a defined RegType
            // name. Everything after it must be plain digits. NumberStyles.None rejects a sign,
            // inner spaces and separators, so "AB-5", "AB 5", "AB", "12" and "" all return null.
            if (i == 0 || !Enum.TryParse(text.Substring(0, i), false, out reg) || !Enum.IsDefined(typeof(MotionController.RegType), reg)
                || !int.TryParse(text.Substring(i), System.Globalization.NumberStyles.None, null, out add))
                return null;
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

        public override string ToString()
        {
            string s = add.ToString();
            MotionController.RegTypeMap.MakeRegName(reg, ref s);
            return s;
        }
    }
}
