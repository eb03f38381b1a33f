/*
 * Reads one slave's EDS and makes two passes over it. The first pass walks the mandatory, optional
 * and manufacturer sections and prints each object, with its subobjects indented beneath it. The
 * second pass builds the slave's default PDO map and resolves each mapped entry back to its EDS
 * object to get its name and type. The exit code is 1 when the slave yields no EDS and 0 after a
 * full run.
 */
using System;
using CanopenConfig.Doc;

namespace CanopenExample
{
    /// <summary>
    /// Loads a slave's EDS ("Key:file" -> eds/file.eds beside the program), prints its object
    /// dictionary and the default PDO map the slave takes from it.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // With no argument the run uses a fixed slave name, so the example runs without input
            // as long as the matching EDS file is present.
            string name = args.Length > 0 ? args[0] : "Drive1:ServoDrive";
            CanopenSlave slave = new CanopenSlave(name);
            slave.NodeID = 5;
            Eds eds = slave.EdsFile;
            if (eds == null)
            {
                Console.WriteLine("no EDS for " + name);
                return 1;
            }

            Console.WriteLine("{0} (product 0x{1:X}), EDS {2}", eds.DeviceInfo.ProductName, eds.DeviceInfo.ProductNumber, eds.FileInfo.EDSVersion);
            Console.WriteLine("Objects:");
            // The three sections are printed in this order, one after another, into a single
            // listing.
            foreach (CanopenObjects section in new[] { eds.Mandatory, eds.Optional, eds.Manufacturer })
            {
                foreach (CanopenObjItem item in section.Items)
                {
                    // Top-level objects get a 0x-prefixed four-digit hex index as their head, and
                    // subobjects get a blank indent of the same width instead.
                    Print(item, "  0x" + item.ID.ToString("X4"));
                    foreach (CanopenObjItem sub in item.SubItems)
                    {
                        Print(sub, "      ");
                    }
                }
            }

            slave.AddDefaultPDOMap();
            Console.WriteLine("Default PDO map (node {0}):", slave.NodeID);
            foreach (PDOItem pdo in slave.PdoMapItems)
            {
                // The COB-ID shown is the value of ReadEdsDefValue at index pdo.Index - 0x200,
                // subindex 1. For example, a PDO at 0x1A00 reads index 0x1800, subindex 1.
                Console.WriteLine("  PDO 0x{0:X4}, COB-ID 0x{1:X}:", pdo.Index, slave.ReadEdsDefValue(pdo.Index - 0x200, 1));
                foreach (PDOMapItem map in pdo.Items)
                {
                    // The map entry's CobID is used as the object index for the EDS lookup,
                    // together with its SubID.
                    CanopenObjItem item = eds.GetItem(map.CobID, map.SubID);
                    Console.WriteLine("    0x{0:X4}sub{1:X} {2} ({3})", map.CobID, map.SubID, item.ParameterName,
                        CanopenHelper.Instance.CanopenDataType2Description(item.DataType));
                }
            }
            return 0;
        }

        static void Print(CanopenObjItem item, string head)
        {
            // The name, data type and access columns are left-aligned and padded to 32, 14 and 7
            // characters, and " PDO" is appended only for mappable objects.
            Console.WriteLine("{0} {1,-32} {2,-14} {3,-7} default={4}{5}", head, item.ParameterName, item.DataType,
                item.Access, item.DefaultValue, item.PDOMapping ? " PDO" : "");
        }
    }
}
