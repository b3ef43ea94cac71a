// Part 005: a data folder for the report tests, its tables made by the program's own code (the
// layouts of XFileStructureArray, the orders of XCdxfile), also the temp folder where the reports
// write their printouts, and the records the tests need.
using System;
using System.IO;
using XSharp;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    internal sealed class Data : IDisposable
    {
        public readonly string Path;
        private readonly string cOldPath = Zip.GLOcDATAPATH;
        private readonly string cOldTemp = Zip.GLOcTEMPPATH;

        public Data(params string[] aTables)
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p005-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            XSharp.RT.Functions.RddSetDefault("DBFCDX");
            Zip.GLOcDATAPATH = XSharp.Internal.PathMap.ToProgram(Path) + "\\";
            Zip.GLOcTEMPPATH = Zip.GLOcDATAPATH;
            foreach (string cTable in aTables)
            {
                XSharp.RT.Functions.DbCreate(Zip.GLOcDATAPATH + cTable + ".KSH", Zip.XFileStructureArray(cTable + ".KSH"), "DBFCDX");
                Zip.XCdxfile(cTable, 0);
            }
        }

        public static XUseFile Open(string cTable, string cOrder)
        {
            var o = new XUseFile(cTable, cTable, true, false, 7);
            if (cOrder != "") o.SetOrder(cOrder);
            return o;
        }

        /// <summary>Appends a record: field/value pairs.</summary>
        public static void Add(XUseFile oFile, params object[] aFields)
        {
            oFile.Append();
            for (int i = 0; i + 1 < aFields.Length; i += 2)
            {
                oFile.FIELDPUT((string)aFields[i], __Usual.FromObject(aFields[i + 1]));
            }
            oFile.Commit();
        }

        /// <summary>The printout the report numbered nReportNo wrote.</summary>
        public static string Printout(int nReportNo)
        {
            return File.ReadAllText(XSharp.Internal.PathMap.ToLocal(Zip.XGetReportPtfFile(nReportNo)));
        }

        public void Dispose()
        {
            Zip.GLOcDATAPATH = cOldPath;
            Zip.GLOcTEMPPATH = cOldTemp;
            try { Directory.Delete(Path, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
