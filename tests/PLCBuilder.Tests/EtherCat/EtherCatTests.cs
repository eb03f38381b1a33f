/*
 * Loads a small ESI description from a Data folder beside this source file and checks how
 * EsiUtilities reads devices and PDOs, which files it accepts and how hex and decimal numbers
 * parse. A helper maps the device's first RxPdo and TxPdo into an EtherCatSlave with
 * PDOMaps.AddDefaultItems, and the mapped slave is then used to check item fields, the handling of
 * a gap entry, and an XML save and load of a whole EtherCat configuration. Every expected value
 * rests on the contents of TestEsi.xml and NotEsi.xml in that folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using EtherCatConfig.Doc;
using Xunit;

namespace PLCBuilder.Tests.EtherCat
{
    public class EtherCatTests
    {
        /// <summary>
        /// CallerFilePath supplies this source file's path at the call site, so the Data folder is
        /// found next to the tests wherever they run from.
        /// </summary>
        static string DataDir([CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "Data");
        }

        static EtherCATInfoDescriptionsDevice LoadDevice()
        {
            // Takes the first device of the Descriptions section in TestEsi.xml.
            return EsiUtilities.LoadEsiByPath(Path.Combine(DataDir(), "TestEsi.xml")).Descriptions.Devices[0];
        }

        [Fact]
        public void LoadEsiByPath_ReadsDeviceAndPdos()
        {
            EtherCATInfoDescriptionsDevice device = LoadDevice();

            // Type and index values are kept as the file writes them, with the #x prefix, not as
            // numbers.
            Assert.Equal("TST-2", device.Type.Value);
            Assert.Equal("#x00005678", device.Type.ProductCode);
            Assert.Equal("#x1600", device.RxPdo[0].Index.Value);
            Assert.Equal(2, device.RxPdo[0].Entry.Length);
            // Names are lists of values, and the first one is read.
            Assert.Equal("In B", device.TxPdo[0].Entry[1].Name[0].Value);
            Assert.Equal(32, device.TxPdo[0].Entry[1].BitLen);
        }

        [Fact]
        public void LoadEsiSource_SkipsFilesThatAreNotEsi()
        {
            // Of the files in the folder only TestEsi.xml yields a result, so NotEsi.xml is
            // skipped rather than failing the whole load.
            List<EtherCATInfo> infos = EsiUtilities.LoadEsiSource(DataDir());

            Assert.Single(infos);
            Assert.Equal("TST-2", infos[0].Descriptions.Devices[0].Type.Value);
        }

        [Fact]
        public void LoadEsiByPath_NotEsi_ReturnsNull()
        {
            // A file that is not ESI gives null rather than an exception.
            Assert.Null(EsiUtilities.LoadEsiByPath(Path.Combine(DataDir(), "NotEsi.xml")));
        }

        [Fact]
        public void EnumerateFiles_MatchesTheWholeFileName()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ecat_enum");
            // A folder named b.xml and a file named a.xml.bak both contain .xml, and neither may
            // be returned; c.txt sits inside the folder, so the search does go into subfolders.
            Directory.CreateDirectory(Path.Combine(dir, "b.xml"));
            foreach (string f in new[] { "a.xml", "a.xml.bak", "b.xml/c.txt" })
                File.WriteAllText(Path.Combine(dir, f), "");

            Assert.Equal(new[] { "a.xml" }, EsiUtilities.EnumerateFiles(dir, "*.xml", SearchOption.AllDirectories).Select(Path.GetFileName));
        }

        [Theory]
        [InlineData("#x1A00", 0x1A00)]
        [InlineData("10", 10)]
        public void ParseHexDecString_HexAndDecimalForms(string text, long expected)
        {
            // A #x prefix means hexadecimal, so #x1A00 gives 6656; text without it is read as
            // decimal.
            Assert.Equal(expected, EsiUtilities.ParseHexDecString(text));
        }

        static EtherCatSlave MappedSlave()
        {
            // The slave names its ESI only by the file name TestEsi.xml, and the folder's files
            // are loaded before it is built.
            EsiUtilities.LoadEsiSource(DataDir());
            EtherCATInfoDescriptionsDevice device = LoadDevice();
            EtherCatSlave slave = new EtherCatSlave("TestEsi.xml", 0);
            slave.Name = "TST-2";
            slave.RPDOs = new List<PDOMaps>();
            slave.TPDOs = new List<PDOMaps>();
            PDOMaps rx = new PDOMaps("Outputs");
            // Each entry of the first RxPdo goes into the Outputs list, and below the first TxPdo
            // goes into Inputs.
            rx.AddDefaultItems(slave, device.RxPdo[0], 0);
            slave.RPDOs.Add(rx);
            PDOMaps tx = new PDOMaps("Inputs");
            tx.AddDefaultItems(slave, device.TxPdo[0], 0);
            slave.TPDOs.Add(tx);
            slave.Sdos = new List<SDOMapItem> { SDOMapItem.CreateItem("Out A", 0x7000, 1, 8) };
            return slave;
        }

        [Fact]
        public void AddDefaultItems_MapsPdoEntriesOnceInFileOrder()
        {
            EtherCatSlave slave = MappedSlave();
            List<PDOMapItem> rx = slave.RPDOs[0].Items;
            List<PDOMapItem> tx = slave.TPDOs[0].Items;

            Assert.Equal(2, rx.Count);
            Assert.Equal(new[] { "Out A", "Out B" }, new[] { rx[0].Name, rx[1].Name });
            // CobID is the entry's index parsed from its hex text.
            Assert.Equal(0x7000, rx[1].CobID);
            Assert.Equal(10, rx[1].SubID);   // "#x0A"
            Assert.Equal(16, rx[1].BitSize);
            Assert.Equal(10, tx[1].SubID);   // "10" is decimal
            Assert.Equal(new[] { "In A", "In B" }, new[] { tx[0].Name, tx[1].Name });

            // Mapping the same PDO again must not add duplicates; the count stays at 2.
            slave.RPDOs[0].AddDefaultItems(slave, LoadDevice().RxPdo[0], 0);
            Assert.Equal(2, slave.RPDOs[0].Items.Count);
        }

        [Fact]
        public void AddDefaultItems_GapEntryWithoutSubIndexOrName_MapsAsIndex0()
        {
            // The third TxPdo entry has no subindex or name and maps as index 0, subindex 0, an
            // empty name and its 8-bit length.
            PDOMapItem gap = MappedSlave().TPDOs[0].Items[2];

            Assert.Equal(new object[] { 0, 0, "", 8 }, new object[] { gap.CobID, gap.SubID, gap.Name, gap.BitSize });
        }

        [Fact]
        public void MoveTo_TakesTheNewRectangle()
        {
            EtherCatSlave slave = new EtherCatSlave("TestEsi.xml", 0);
            System.Drawing.Rectangle rc = new System.Drawing.Rectangle(20, 60, 80, 40);

            // MoveTo reports whether the rectangle changed: true on the first call, false when the
            // same rectangle is given again.
            Assert.True(slave.MoveTo(rc));
            Assert.Equal(rc, slave.Rect);
            Assert.False(slave.MoveTo(rc));
        }

        [Fact]
        public void EtherCat_SaveLoad_RoundTrip()
        {
            EtherCatConfig.Doc.EtherCat cat = new EtherCatConfig.Doc.EtherCat();
            cat.Master = new EtherCatMaster();
            cat.Bus = new EtherCatBus();
            cat.Bus.PtEnd = new System.Drawing.Point(300, 20);
            cat.Slaves = new List<EtherCatSlave>();
            // AddDev accepts the slave and refuses a master, returning false for it.
            Assert.True(cat.AddDev(MappedSlave()));
            Assert.False(cat.AddDev(new EtherCatMaster()));
            string file = Path.Combine(Path.GetTempPath(), "ecat_roundtrip.xml");

            Assert.True(cat.Save(file));
            EtherCatConfig.Doc.EtherCat loaded = EtherCatConfig.Doc.EtherCat.Load(file);

            // Serializing both objects with XmlSerializer and comparing the text checks every
            // serialized field at once.
            Assert.Equal(ToXml(cat), ToXml(loaded));
            Assert.Equal("Out B", loaded.Slaves[0].RPDOs[0].Items[1].Name);
            // The loaded slave must still resolve its ESI device from the file name it saved.
            Assert.NotNull(loaded.Slaves[0].CurEtherCATDevice());
            // Loading an ESI file as a configuration gives null instead of throwing.
            Assert.Null(EtherCatConfig.Doc.EtherCat.Load(Path.Combine(DataDir(), "TestEsi.xml")));
        }

        static string ToXml(EtherCatConfig.Doc.EtherCat cat)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(EtherCatConfig.Doc.EtherCat)).Serialize(writer, cat);
            return writer.ToString();
        }
    }
}
