/*
 * Runs one pass from ESI files to a saved network document. It loads every ESI file under a folder
 * and prints the first device's identity and its Rx and Tx PDOs. It then builds an EtherCat
 * document holding a master, a bus and one slave of that device, whose RPDO and TPDO lists are
 * filled from the device's PDOs by position. The document is saved to the temp folder and loaded
 * back, and the two serialized forms are compared. Finally, the saved file itself is fed to the
 * ESI loader to show it is rejected. Exit code 1 means no ESI file was found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using EtherCatConfig.Doc;

namespace EtherCatExample
{
    /// <summary>
    /// Loads the ESI files of a folder (default: esi/ beside the exe), prints the devices and their
    /// PDOs, builds a network document with one slave and its default PDO mapping, saves it and
    /// loads it back, and shows that a file that is not ESI is reported.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // The first argument, if given, replaces the default esi folder beside the executable.
            string esiDir = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "esi");

            List<EtherCATInfo> infos = EsiUtilities.LoadEsiSource(esiDir);
            Console.WriteLine("ESI files in " + esiDir + ": " + infos.Count);
            if (infos.Count == 0)
                return 1;
            // Only the first ESI file and its first device are used; any others are counted but
            // ignored.
            EtherCATInfo info = infos[0];
            EtherCATInfoDescriptionsDevice device = info.Descriptions.Devices[0];
            // Name[0] takes the first name entry of the vendor. The Id string is passed through
            // ParseHexDecString before printing.
            Console.WriteLine("Vendor " + info.Vendor.Name[0].Value + " (Id " + EsiUtilities.ParseHexDecString(info.Vendor.Id) + ")");
            Console.WriteLine("Device " + device.Type.Value + " \"" + device.Name[0].Value + "\" ProductCode 0x"
                + EsiUtilities.ParseHexDecString(device.Type.ProductCode).ToString("X8")
                + " RevisionNo 0x" + EsiUtilities.ParseHexDecString(device.Type.RevisionNo).ToString("X8"));
            PrintPdos("RxPdo", device.RxPdo);
            PrintPdos("TxPdo", device.TxPdo);

            // The network document: master, bus and one slave of this device
            EtherCat cat = new EtherCat();
            cat.Master = new EtherCatMaster();
            cat.Master.Name = "Master";
            cat.Bus = new EtherCatBus();
            cat.Bus.PtStart = new Point(10, 40);
            cat.Bus.PtEnd = new Point(400, 40);
            cat.Slaves = new List<EtherCatSlave>();

            // Finds the file under the folder whose loaded ESI compares equal (==) to the chosen
            // info. First throws if no file does. The slave is then created from that file's name
            // alone, without its folder.
            string esiFile = EsiUtilities.EnumerateFiles(esiDir, "*.xml", SearchOption.AllDirectories).First(f => EsiUtilities.LoadEsiByPath(f) == info);
            EtherCatSlave slave = new EtherCatSlave(Path.GetFileName(esiFile), 0);
            slave.Name = device.Type.Value;
            slave.Rect = new Rectangle(20, 60, 80, 40);
            slave.IsEnable = true;
            slave.RPDOs = new List<PDOMaps>();
            slave.TPDOs = new List<PDOMaps>();
            // The loop index i is each PDO's position in the device's list, and it is passed to
            // AddDefaultItems along with the slave and the PDO.
            for (int i = 0; i < device.RxPdo.Length; i++)
            {
                PDOMaps maps = new PDOMaps(device.RxPdo[i].Name[0].Value);
                maps.AddDefaultItems(slave, device.RxPdo[i], i);
                slave.RPDOs.Add(maps);
            }
            // TxPdo is handled the same way as RxPdo, filling TPDOs in device order.
            for (int i = 0; i < device.TxPdo.Length; i++)
            {
                PDOMaps maps = new PDOMaps(device.TxPdo[i].Name[0].Value);
                maps.AddDefaultItems(slave, device.TxPdo[i], i);
                slave.TPDOs.Add(maps);
            }
            slave.Sdos = new List<SDOMapItem>();
            slave.Sdos.Add(SDOMapItem.CreateItem("Output 1", 0x7000, 1, 16));
            // The slave is added only after its PDO and SDO lists are complete, so the printing
            // below and the save that follows see the full mapping.
            cat.AddDev(slave);

            Console.WriteLine("Slave " + slave.Name + " NodeID " + slave.NodeID + " default mapping:");
            PrintMaps("RPDO", slave.RPDOs);
            PrintMaps("TPDO", slave.TPDOs);

            // Save and load the network document
            string file = Path.Combine(Path.GetTempPath(), "EtherCatExample.ecat.xml");
            Console.WriteLine("Save " + file + ": " + cat.Save(file));
            EtherCat loaded = EtherCat.Load(file);
            // Equality is judged by comparing the XmlSerializer text of both documents. It
            // therefore holds only if every serialized field survives the save and load, not just
            // the slave count.
            Console.WriteLine("Loaded back: " + loaded.Slaves.Count + " slave(s), equal: " + (ToXml(cat) == ToXml(loaded)));
            // A non-null result shows that the loaded slave can find its device again from what
            // was saved.
            Console.WriteLine("Loaded slave finds its device again: " + (loaded.Slaves[0].CurEtherCATDevice() != null));

            // A file that is not ESI
            EtherCATInfo notEsi = EsiUtilities.LoadEsiByPath(file);
            Console.WriteLine(notEsi == null ? "Not an ESI file: " + file : "unexpected: loaded as ESI");
            return 0;
        }

        static void PrintPdos(string kind, PdoType[] pdos)
        {
            foreach (PdoType pdo in pdos)
            {
                // IndexString2Index turns the ESI index text into a number, which is printed as
                // four hex digits. The subindex below goes through the same conversion but prints
                // in decimal.
                Console.WriteLine("  " + kind + " 0x" + EtherCatHelper.IndexString2Index(pdo.Index.Value).ToString("X4") + " " + pdo.Name[0].Value);
                foreach (PdoTypeEntry entry in pdo.Entry)
                    Console.WriteLine("    0x" + EtherCatHelper.IndexString2Index(entry.Index.Value).ToString("X4") + ":"
                        + EtherCatHelper.IndexString2Index(entry.SubIndex) + " " + (entry.Name == null ? "" : entry.Name[0].Value) + " " + entry.BitLen + " bit");
            }
        }

        static void PrintMaps(string kind, List<PDOMaps> list)
        {
            foreach (PDOMaps maps in list)
                foreach (PDOMapItem item in maps.Items)
                    Console.WriteLine("  " + kind + " 0x" + item.CobID.ToString("X4") + ":" + item.SubID + " " + item.Name + " " + item.BitSize + " bit");
        }

        static string ToXml(EtherCat cat)
        {
            StringWriter writer = new StringWriter();
            // A new XmlSerializer is created on each call and writes into an in-memory
            // StringWriter.
            new XmlSerializer(typeof(EtherCat)).Serialize(writer, cat);
            return writer.ToString();
        }
    }
}
