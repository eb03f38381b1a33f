// Stand-in for the libEDSsharp library (a CANopen EDS/DCF reader), which is not available here.
// A small real reader of EDS/DCF (INI) files with only the members CanopenConfigDoc calls:
// it parses [FileInfo], [DeviceInfo], [DummyUsage], [Comments], the three object lists and
// each listed object's section with its "<index>sub<n>" sub-sections.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace libEDSsharp
{
    /// <summary>
    /// CANopen data type codes (CiA 301)
    /// </summary>
    public enum DataType
    {
        Boolean = 0x01,
        Integer8 = 0x02,
        Integer16 = 0x03,
        Integer32 = 0x04,
        Unsigned8 = 0x05,
        Unsigned16 = 0x06,
        Unsigned32 = 0x07,
        Real32 = 0x08,
        VisibleString = 0x09,
        OctetString = 0x0A,
        UnicodeString = 0x0B,
        TimeOfDay = 0x0C,
        TimeDifference = 0x0D,
        Domain = 0x0F,
        Integer24 = 0x10,
        Real64 = 0x11,
        Integer64 = 0x15,
        Unsigned24 = 0x16,
        Unsigned40 = 0x18,
        Unsigned64 = 0x1B
    }

    /// <summary>
    /// CANopen object codes (CiA 301); Undefined when an entry gives none
    /// </summary>
    public enum ObjectType
    {
        Undefined = 0,
        VAR = 7,
        ARRAY = 8,
        RECORD = 9
    }

    /// <summary>
    /// Base of the key=value sections: public fields are filled from the keys of the same name.
    /// </summary>
    public class InfoSection
    {
        public enum Filetype
        {
            File_EDS,
            File_DCF
        }

        internal void Parse(Dictionary<string, string> section)
        {
            foreach (FieldInfo f in GetType().GetFields())
            {
                string v;
                if (!section.TryGetValue(f.Name, out v))
                    continue;
                if (f.FieldType == typeof(string))
                    f.SetValue(this, v);
                else if (f.FieldType == typeof(bool))
                    f.SetValue(this, EDSsharp.ParseNumber(v) != 0);
                else
                    f.SetValue(this, Convert.ChangeType(EDSsharp.ParseNumber(v), f.FieldType));
            }
        }
    }

    /// <summary>
    /// [FileInfo]
    /// </summary>
    public class FileInfo : InfoSection
    {
        public string CreatedBy;
        public string ModifiedBy;
        public string Description;
        public string CreationTime;
        public string CreationDate;
        public string ModificationTime;
        public string ModificationDate;
        public string FileName;
        public string FileVersion;
        public string FileRevision;
        public string EDSVersion;
    }

    /// <summary>
    /// [DeviceInfo]
    /// </summary>
    public class DeviceInfo : InfoSection
    {
        public string VendorName;
        public uint VendorNumber;
        public string ProductName;
        public uint ProductNumber;
        public uint RevisionNumber;
        public string OrderCode;
        public bool BaudRate_10;
        public bool BaudRate_20;
        public bool BaudRate_50;
        public bool BaudRate_125;
        public bool BaudRate_250;
        public bool BaudRate_500;
        public bool BaudRate_800;
        public bool BaudRate_1000;
        public bool SimpleBootUpMaster;
        public bool SimpleBootUpSlave;
        public int Granularity;
        public bool DynamicChannelsSupported;
        public int CompactPDO;
        public bool GroupMessaging;
        public int NrOfRXPDO;
        public int NrOfTXPDO;
        public bool LSS_Supported;
    }

    /// <summary>
    /// [DummyUsage]
    /// </summary>
    public class Dummyusage : InfoSection
    {
        public int Dummy0001;
        public int Dummy0002;
        public int Dummy0003;
        public int Dummy0004;
        public int Dummy0005;
        public int Dummy0006;
        public int Dummy0007;
    }

    /// <summary>
    /// [MandatoryObjects], [OptionalObjects], [ManufacturerObjects]: the listed object indexes
    /// </summary>
    public class SupportedObjects : InfoSection
    {
        public List<ushort> Objects = new List<ushort>();

        internal SupportedObjects(Dictionary<string, string> section)
        {
            string count;
            if (section == null || !section.TryGetValue("SupportedObjects", out count))
                return;
            for (int i = 1; i <= EDSsharp.ParseNumber(count); i++)
                Objects.Add((ushort)EDSsharp.ParseNumber(section[i.ToString()]));
        }
    }

    /// <summary>
    /// One object dictionary entry, an object or a sub-object
    /// </summary>
    public class ODentry
    {
        public ushort Index;
        public ushort Subindex;
        public string ParameterName;
        public ObjectType ObjectType;
        public DataType DataType;
        public EDSsharp.AccessType AccessType;
        public string DefaultValue;
        public string LowLimit;
        public string HighLimit;
        public bool PDOMapping;
        public SortedDictionary<ushort, ODentry> SubObjects = new SortedDictionary<ushort, ODentry>();

        internal ODentry(ushort index, ushort subindex, Dictionary<string, string> section, InfoSection.Filetype type)
        {
            string v;
            Index = index;
            Subindex = subindex;
            section.TryGetValue("ParameterName", out ParameterName);
            ObjectType = (ObjectType)(section.TryGetValue("ObjectType", out v) ? EDSsharp.ParseNumber(v) : (long)ObjectType.VAR);
            if (section.TryGetValue("DataType", out v))
                DataType = (DataType)EDSsharp.ParseNumber(v);
            AccessType = EDSsharp.AccessType.Unknown;
            if (section.TryGetValue("AccessType", out v))
                Enum.TryParse(v.Trim(), true, out AccessType);
            section.TryGetValue("DefaultValue", out DefaultValue);
            if (type == InfoSection.Filetype.File_DCF && section.TryGetValue("ParameterValue", out v))
                DefaultValue = v;
            section.TryGetValue("LowLimit", out LowLimit);
            section.TryGetValue("HighLimit", out HighLimit);
            PDOMapping = section.TryGetValue("PDOMapping", out v) && EDSsharp.ParseNumber(v) != 0;
        }
    }

    /// <summary>
    /// A parsed EDS or DCF file
    /// </summary>
    public class EDSsharp
    {
        public enum AccessType
        {
            ro,
            wo,
            rw,
            rwr,
            rww,
            @const,
            Unknown
        }

        public InfoSection.Filetype Type;
        public FileInfo FileInfo = new FileInfo();
        public DeviceInfo DeviceInfo = new DeviceInfo();
        public Dummyusage Dummyusage = new Dummyusage();
        public List<string> Comments = new List<string>();
        public SupportedObjects MandatoryObjects;
        public SupportedObjects OptionalObjects;
        public SupportedObjects ManufacturerObjects;
        public SortedDictionary<ushort, ODentry> Ods = new SortedDictionary<ushort, ODentry>();

        /// <summary>
        /// Reads the file; a missing file, a missing [FileInfo], [DeviceInfo] or [MandatoryObjects]
        /// section, or a listed object without its section throws an exception naming it.
        /// </summary>
        public void LoadFile(string path, InfoSection.Filetype type)
        {
            // Callers build paths with '\' (e.g. "eds\\x.eds"); use the platform separator.
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            Type = type;
            Dictionary<string, Dictionary<string, string>> sections = ReadIni(path);

            FileInfo.Parse(Section(sections, path, "FileInfo"));
            DeviceInfo.Parse(Section(sections, path, "DeviceInfo"));
            if (sections.ContainsKey("DummyUsage"))
                Dummyusage.Parse(sections["DummyUsage"]);
            if (sections.ContainsKey("Comments"))
            {
                Dictionary<string, string> c = sections["Comments"];
                string lines;
                for (int i = 1; c.TryGetValue("Lines", out lines) && i <= ParseNumber(lines); i++)
                    Comments.Add(c.ContainsKey("Line" + i) ? c["Line" + i] : "");
            }

            MandatoryObjects = new SupportedObjects(Section(sections, path, "MandatoryObjects"));
            OptionalObjects = new SupportedObjects(sections.ContainsKey("OptionalObjects") ? sections["OptionalObjects"] : null);
            ManufacturerObjects = new SupportedObjects(sections.ContainsKey("ManufacturerObjects") ? sections["ManufacturerObjects"] : null);

            List<ushort> all = new List<ushort>(MandatoryObjects.Objects);
            all.AddRange(OptionalObjects.Objects);
            all.AddRange(ManufacturerObjects.Objects);
            foreach (ushort index in all)
            {
                string name = index.ToString("X4");
                ODentry od = new ODentry(index, 0, Section(sections, path, name), type);
                for (ushort sub = 0; sub <= 0xFF; sub++)
                {
                    Dictionary<string, string> s;
                    if (sections.TryGetValue(name + "sub" + sub.ToString("X"), out s))
                        od.SubObjects[sub] = new ODentry(index, sub, s, type);
                }
                Ods[index] = od;
            }
        }

        private static Dictionary<string, string> Section(Dictionary<string, Dictionary<string, string>> sections, string path, string name)
        {
            Dictionary<string, string> s;
            if (!sections.TryGetValue(name, out s))
                throw new Exception("EDS file \"" + path + "\": section [" + name + "] is missing");
            return s;
        }

        private static Dictionary<string, Dictionary<string, string>> ReadIni(string path)
        {
            Dictionary<string, Dictionary<string, string>> sections =
                new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';')
                    continue;
                if (line[0] == '[' && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(name, out current))
                        sections[name] = current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (current != null && eq > 0)
                    current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return sections;
        }

        /// <summary>
        /// EDS number: 0x.. hexadecimal, a leading 0 octal, else decimal
        /// </summary>
        public static long ParseNumber(string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return long.Parse(s.Substring(2), NumberStyles.HexNumber);
            if (s.Length > 1 && s[0] == '0')
                return Convert.ToInt64(s, 8);
            return long.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
