// Part 004: a data folder for the tests, its tables made by the program's own code (the layouts
// of XFileStructureArray, the orders of XCdxfile), and the master records the tests need.
using System;
using System.IO;
using XSharp;
using Zip = ZipCodes.Functions;

namespace Tests.Part004
{
    internal sealed class DataFolder : IDisposable
    {
        public readonly string Path;
        private readonly string cOldPath = Zip.GLOcDATAPATH;

        /// <summary>A new folder, made the program's data folder, holding the named tables with their orders.</summary>
        public DataFolder(params string[] aTables)
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p004-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            XSharp.RT.Functions.RddSetDefault("DBFCDX");
            Zip.GLOcDATAPATH = XSharp.Internal.PathMap.ToProgram(Path) + "\\";
            foreach (string cTable in aTables)
            {
                XSharp.RT.Functions.DbCreate(Zip.GLOcDATAPATH + cTable + ".KSH", Zip.XFileStructureArray(cTable + ".KSH"), "DBFCDX");
                Zip.XCdxfile(cTable, 0);
            }
        }

        /// <summary>The table opened as the windows open it (shared, read and write).</summary>
        public static XUseFile Open(string cTable, string cOrder)
        {
            var o = new XUseFile(cTable, cTable, true, false, 7);
            if (cOrder != "") o.SetOrder(cOrder);
            return o;
        }

        /// <summary>Appends a master record: file number, key, first and last name, then field/value pairs.</summary>
        public static void AddMaster(XUseFile oMaster, int nFile, string cKey, string cFirst, string cLast, params object[] aMore)
        {
            oMaster.Append();
            oMaster.FIELDPUT("FANO", nFile);
            oMaster.FIELDPUT("FKEY", cKey);
            oMaster.FIELDPUT("FFIRST", cFirst);
            oMaster.FIELDPUT("FLAST", cLast);
            oMaster.FIELDPUT("FLOOKUP", cLast + ", " + cFirst);
            for (int i = 0; i + 1 < aMore.Length; i += 2)
            {
                oMaster.FIELDPUT((string)aMore[i], __Usual.FromObject(aMore[i + 1]));
            }
            oMaster.Commit();
        }

        public void Dispose()
        {
            Zip.GLOcDATAPATH = cOldPath;
            try { Directory.Delete(Path, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
