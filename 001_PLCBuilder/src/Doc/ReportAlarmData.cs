/*
 * Builds the report and alarm part of a download image from project data. ReportModify and Alarm
 * are loaded from JSON along with Version and IDMagic, and GenerateData needs both to be set. For
 * each ReportModifyData in Coils, then Registers, ReportModifyToBytes produces a record and
 * GenerateData appends it to the Type0x0201 buffer. AlarmDataToBytes produces a single record that
 * goes to the Type0x0202 buffer. Both record writers describe registers through WriteReg, a fixed
 * 6-byte entry. The nested ReportAlarm type and the alarms array are separate from this path and
 * are never serialized.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PLCBuilder.Doc.Data;
using System.IO;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// With opt-in serialization, only members marked JsonProperty are saved or loaded: Version,
    /// IDMagic, ReportModify and Alarm.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ReportAlarmData
    {
        [JsonProperty]
        public readonly int Version = 1;
        private int idNum = 0;
        private ReportModifyNode report;
        private AlarmNode alarm;

        public ReportAlarmData()
        {
        }

        /// <summary>
        /// 编译时生成的报警项
        /// </summary>
        public class ReportAlarm
        {
            /// <summary>
            /// Sets only Monitor; Address stays 0 and Description stays null.
            /// </summary>
            public ReportAlarm(MonitorData m)
            {
                Monitor = m;
            }

            /// <summary>
            /// Sets only Address and Description; Monitor stays null.
            /// </summary>
            public ReportAlarm(uint address, string description)
            {
                Address = address;
                Description = description;
            }

            public MonitorData Monitor { get; private set; }
            public uint Address { get; private set; }
            public string Description { get; private set; }
        }

        /// <summary>
        /// Only the array constructor assigns this; the parameterless constructor leaves it null.
        /// </summary>
        private ReportAlarm[] alarms;

        public ReportAlarmData(ReportAlarm[] alarms)
        {
            this.alarms = alarms;
        }

        public ReportAlarm[] Alarms
        {
            get { return alarms; }
        }
        
        [JsonProperty]
        public int IDMagic
        {
            get { return idNum; }
            set { idNum = value; }
        }
        [JsonProperty]
        public ReportModifyNode ReportModify
        {
            get { return report; }
            set { report = value; }
        }
        [JsonProperty]
        public AlarmNode Alarm
        {
            get { return alarm; }
            set { alarm = value; }
        }
        /// <summary>
        /// Writes one 6-byte register entry in BinaryWriter's little-endian order: a type byte, the
        /// address as a 4-byte int, then the byte 4. InputHighReg and OutputHighReg get the fixed
        /// type bytes 2 and 3.
        /// </summary>
        private void WriteReg(BinaryWriter bw, RegAddress reg)
        {
            byte r;
            switch (reg.regType)
            {
                case MotionController.RegType.InputHighReg:
                    r = 2;
                    break;
                case MotionController.RegType.OutputHighReg:
                    r = 3;
                    break;
                default:
                    // Every other type is written with bit 7 set, keeping the low eight bits. A
                    // type whose value is 5, for example, is written as 133.
                    r = (byte)(reg.regType | (MotionController.RegType)128);
                    break;
            }
            bw.Write(r);
            bw.Write(reg.address);
            bw.Write((byte)4);
        }
        /// <summary>
        /// Layout: the int 0x201, IDMagic, the trigger coil as a 6-byte entry, then period, flags
        /// and the register and coil counts. After that come one key/value pair of register
        /// entries, 12 bytes, for each coil line, followed by one for each register line.
        /// </summary>
        private byte[] ReportModifyToBytes(ReportModifyData data)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(0x201);
            bw.Write(data.IDMagic);
            WriteReg(bw, data.TrigerCoil);
            bw.Write(data.ReportPeriod);
            bw.Write(data.Flags);
            bw.Write(data.RegisterNum);
            bw.Write(data.CoilNum);
            // The lines are copied into an array and ordered by the key's address before writing,
            // so the output order does not depend on the collection's own order.
            KeyValuePair<RegAddress, RegAddress>[] dls = data.CoilLines.ToArray();
            Array.Sort(dls, delegate(KeyValuePair<RegAddress, RegAddress> kv1, KeyValuePair<RegAddress, RegAddress> kv2)
            {
                return kv1.Key.address - kv2.Key.address;
            });
            foreach (var o in dls)
            {
                WriteReg(bw, o.Key);
                WriteReg(bw, o.Value);
            }
            // Register lines are ordered the same way and written after every coil line.
            dls = data.RegisterLines.ToArray();
            Array.Sort(dls, delegate(KeyValuePair<RegAddress, RegAddress> kv1, KeyValuePair<RegAddress, RegAddress> kv2)
            {
                return kv1.Key.address - kv2.Key.address;
            });
            foreach (var o in dls)
            {
                WriteReg(bw, o.Key);
                WriteReg(bw, o.Value);
            }
            // The bytes are copied out first. Close then releases the writer along with its
            // MemoryStream.
            byte[] d = ms.ToArray();
            bw.Close();
            return d;
        }
        /// <summary>
        /// Layout: the int 0x202, then the alarm header fields in a fixed order, then one 6-byte
        /// register entry for each record address, in list order.
        /// </summary>
        private byte[] AlarmDataToBytes(AlarmData data)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(0x202);
            bw.Write(data.IDMagic);
            bw.Write(data.AlarmMaxCount);
            bw.Write(data.RuleNum);
            bw.Write(data.MemoryType);
            bw.Write(data.AddressNum);
            bw.Write(data.ByteNum);
            bw.Write(data.IDCount);
            bw.Write(data.AlarmAddr);
            foreach (RegAddress reg in data.RecordAddresses)
            {
                WriteReg(bw, reg);
            }
            byte[] d = ms.ToArray();
            bw.Close();
            return d;
        }
        private bool SaveCoilFlag(BinaryWriter bw)
        {
            bw.Write(0x08120401);
            RegAddress[] addrs = { new RegAddress(MotionController.RegType.OutputIO, 133), new RegAddress(MotionController.RegType.OutputIO, 135), new RegAddress(MotionController.RegType.OutputIO, 137), new RegAddress(MotionController.RegType.OutputIO, 139), new RegAddress(MotionController.RegType.OutputIO, 141) };
            const int typeSet = 2;
            byte[] funcParams = { 1, (byte)typeSet };
            for (int i = 0; i < 3; ++i)
            {
                bw.Seek(12, SeekOrigin.Begin);
                bw.Write((UInt32)i + 1);
                funcParams[typeSet - 1] = (byte)(25 + i);
                bw.Write(funcParams);
                bw.Write((byte)addrs[i + 2].regType);
                bw.Write(addrs[i + 2].address);
                bw.Write((byte)addrs[0].regType);
                bw.Write(addrs[0].address);
                bw.Write((byte)addrs[1].regType);
                bw.Write(addrs[1].address);
            }
            bw.Seek(12, SeekOrigin.Begin);
            bw.Write((UInt32)6);
            void Write0x202Func(int dataLen, int funcNo, RegAddress target, RegAddress addr1, RegAddress addr2)
            {
                bw.Write(0x202);
                bw.Write(dataLen);
                bw.Write(funcNo);
                bw.Write((byte)target.regType);
                bw.Write(target.address);
                bw.Write((byte)addr1.regType);
                bw.Write(addr1.address);
                bw.Write((byte)addr2.regType);
                bw.Write(addr2.address);
            }
            void Write0x202Reg(int funcNo, RegAddress src1, RegAddress src2, RegAddress trg)
            {
                bw.Write(0x202);
                bw.Write(27);
                bw.Write(funcNo);
                bw.Write((byte)trg.regType);
                bw.Write(trg.address);
                bw.Write((byte)src1.regType);
                bw.Write(src1.address);
                bw.Write((byte)src2.regType);
                bw.Write(src2.address);
            }
            RegAddress rTrg = new RegAddress(MotionController.RegType.Word0, 365);
            RegAddress cTrg = new RegAddress(MotionController.RegType.OutputIO, 262);
            RegAddress counterAddr = new RegAddress(MotionController.RegType.VariableW, 0);
            RegAddress memType = new RegAddress(MotionController.RegType.Word0, 300);
            bw.Write(0x081f0401);
            bw.Write((UInt32)1);
            bw.Write((byte)24);
            bw.Write((byte)0);
            bw.Write((byte)rTrg.regType);
            bw.Write(rTrg.address);
            Write0x202Func(51, 1, memType, cTrg, cTrg);
            Write0x202Func(27, 28, memType, counterAddr, rTrg);
            Write0x202Func(27, 29, memType, counterAddr, rTrg);
            Write0x202Func(39, 16, memType, rTrg, counterAddr);
            Write0x202Func(27, 16, memType, counterAddr, counterAddr);
            memType = new RegAddress(MotionController.RegType.Word0, 307);
            Write0x202Func(51, 11, memType, counterAddr, counterAddr);
            memType = new RegAddress(MotionController.RegType.Word0, 308);
            Write0x202Func(39, 2, memType, counterAddr, counterAddr);
            memType = new RegAddress(MotionController.RegType.Word0, 311);
            Write0x202Func(27, 42, memType, counterAddr, memType);

            memType = new RegAddress(MotionController.RegType.Word0, 321);
            bw.Write(0x081f0401);
            bw.Write((UInt32)4);
            bw.Write((byte)0);
            bw.Write((byte)0);
            bw.Write(new byte[12]);
            Write0x202Reg(23, memType, counterAddr, memType);
            bw.Write(new byte[12]);
            Write0x202Reg(39, memType, new RegAddress(MotionController.RegType.Word0, 320), memType);
            Write0x202Reg(28, memType, RegAddress.Create(MotionController.RegType.Word0, 0x20000004), memType);
            Write0x202Reg(7, memType, RegAddress.Create(MotionController.RegType.Word0, 0x20000005), memType);
            Write0x202Reg(8, memType, RegAddress.Create(MotionController.RegType.Word0, 0x20000000), memType);
            bw.Write(new byte[12]);
            Write0x202Func(27, 11, RegAddress.Create(MotionController.RegType.Word0, 0x20000007), memType, RegAddress.Create(MotionController.RegType.Word0, 0x20000006));
            Write0x202Func(51, 9, memType, RegAddress.Create(MotionController.RegType.Word0, 0x20000006), RegAddress.Create(MotionController.RegType.Word0, 0x20000005));

            memType = new RegAddress(MotionController.RegType.Word0, 400);
            bw.Write(0x081f0401);
            bw.Write((UInt32)1);
            bw.Write((byte)0);
            bw.Write((byte)0);
            bw.Write(new byte[12]);
            Write0x202Func(75, 4, RegAddress.Create(MotionController.RegType.Word0, 0x20000007), memType, rTrg);

            memType = new RegAddress(MotionController.RegType.Word0, 330);
            bw.Write(0x081f0401);
            bw.Write((UInt32)4);
            bw.Write((byte)0);
            bw.Write((byte)0);
            bw.Write(new byte[12]);
            Write0x202Func(38, 1, new RegAddress(MotionController.RegType.Word0, 329), counterAddr, counterAddr);
            bw.Write(new byte[12]);
            Write0x202Func(27, 30, new RegAddress(MotionController.RegType.Word0, 329), rTrg, rTrg);
            bw.Write(new byte[12]);
            Write0x202Func(6, 12, RegAddress.Create(MotionController.RegType.Word0, 0x20000001), rTrg, new RegAddress(MotionController.RegType.Word0, 380));
            Write0x202Func(8, 2, RegAddress.Create(MotionController.RegType.Word0, 0x20000002), RegAddress.Create(MotionController.RegType.Word0, 0x20000001), RegAddress.Create(MotionController.RegType.Word0, 0x20000001));
            Write0x202Func(51, 4, RegAddress.Create(MotionController.RegType.Word0, 0x20000002), RegAddress.Create(MotionController.RegType.Word0, 0x20000002), new RegAddress(MotionController.RegType.Word0, 380));
            Write0x202Func(14, 9, rTrg, rTrg, rTrg);
            Write0x202Func(27, 9, rTrg, rTrg, rTrg);
            Write0x202Func(51, 15, rTrg, rTrg, rTrg);

            bw.Write(0);
            bw.Write(0);
            bw.Write(0);
            return true;
        }
        /// <summary>
        /// Needs ReportModify and Alarm to be non-null, and data.DldData to already hold both
        /// buffer types. Records are appended to the existing contents. Coil records come before
        /// register records. The method returns true on every path that finishes.
        /// </summary>
        public bool GenerateData(ref DownloadData data)
        {
            foreach (ReportModifyData rmd in report.Coils)
            {
                data.DldData[DownloadDataType.Type0x0201].AddRange(ReportModifyToBytes(rmd));
                int pos = data.DldData[DownloadDataType.Type0x0201].Count;
                // When the record ends with at least one key/value pair, its last 12 bytes are
                // that pair's two 6-byte entries. This line then zeroes the type byte of the final
                // key entry, but only for coil records.
                data.DldData[DownloadDataType.Type0x0201][pos - 12] = 0;
            }
            foreach (ReportModifyData rmd in report.Registers)
            {
                data.DldData[DownloadDataType.Type0x0201].AddRange(ReportModifyToBytes(rmd));
            }
            // Progress is reported as 25 once the report records are in and as 50 after the alarm
            // record.
            DownloadData.UpdateProgress(25);
            data.DldData[DownloadDataType.Type0x0202].AddRange(AlarmDataToBytes(alarm.Data));
            DownloadData.UpdateProgress(50);
            return true;
        }
    }
}
