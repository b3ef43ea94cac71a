// Part 005: a data folder for the report tests, its tables made by the program's own code (the
// layouts of XFileStructureArray, the orders of XCdxfile), also the temp folder where the reports
// write their printouts, and the records the tests need.
using System;
using System.Collections.Generic;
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
        private XGlobalFiles oGlobals;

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

        /// <summary>
        /// Every table of the program made by its own code (XCheckFileStructures) with the orders of
        /// the tables named, and the global files open with a settings, operator and committee
        /// record, as the start leaves them for the report windows. Dispose closes them.
        /// </summary>
        public void OpenGlobals(params string[] aIndexed)
        {
            VO.GuiTestHooks.AutoAnswer = o => 6;
            Zip.XCheckFileStructures(false);
            var oSetSys = new XUseFile("IVSETSYS", " ", true, false, 7);
            Zip.XFillPudef(oSetSys);   // the code orders are built by the user-defined code types
            oSetSys.Close();
            foreach (string cTable in aIndexed)
            {
                Zip.XCdxfile(cTable, 0);
            }
            oGlobals = new XGlobalFiles();
            oGlobals.OpenAllGlobalFiles(2);
            Zip.GLOoIVSETSYS.Append();
            Zip.XFillPudef(Zip.GLOoIVSETSYS);
            Zip.GLOoIVOPERID.Append();
            Zip.GLOoIVBRANCH.Append();
            Zip.BranchRecordNumber = 1;   // the one committee (branch 0), with its settings in the globals
            Zip.GLOnBRANCHNO = 0;
            Zip.XBranchGlobals();
            VO.GuiTestHooks.AutoAnswer = Answer;
        }

        /// <summary>The texts of the message boxes shown since OpenGlobals (each answered Cancel).</summary>
        public readonly List<string> Messages = new List<string>();

        private __Usual Answer(object oRequest)
        {
            if (oRequest is VO.GuiTestHooks.MessageBoxRequest m)
            {
                Messages.Add(m.Text);
            }
            return 2;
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

        /// <summary>Sets a control of a window as a user does: a box ticked (a bool), else text typed.</summary>
        public static void Set(object oWindow, string cControl, object oValue)
        {
            object oControl = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oWindow, "oDC" + cControl));
            XSharp.RT.Functions.IVarPut(oControl, oValue is bool ? "Checked" : "CurrentText", __Usual.FromObject(oValue));
        }

        /// <summary>
        /// Runs the report of a report window as its Display button does (PrintDisplay, after the
        /// XPreShow that Show runs; the controls set by fill in between) and gives its printout.
        /// </summary>
        public static string Display(XDataWindow oWindow, int nReportNo, Action fill = null)
        {
            try
            {
                if (!(bool)oWindow.XPreShow())
                {
                    throw new InvalidOperationException("XPreShow refused");
                }
                fill?.Invoke();
                oWindow.PrintDisplay();
                return File.Exists(XSharp.Internal.PathMap.ToLocal(Zip.XGetReportPtfFile(nReportNo))) ? Printout(nReportNo) : "";
            }
            finally
            {
                oWindow.XWindowAxit();
            }
        }

        /// <summary>The printout the report numbered nReportNo wrote.</summary>
        public static string Printout(int nReportNo)
        {
            return File.ReadAllText(XSharp.Internal.PathMap.ToLocal(Zip.XGetReportPtfFile(nReportNo)));
        }

        public void Dispose()
        {
            oGlobals?.CloseAllGlobalFiles();
            Zip.GLOcDATAPATH = cOldPath;
            Zip.GLOcTEMPPATH = cOldTemp;
            VO.GuiTestHooks.AutoAnswer = null;
            try { Directory.Delete(Path, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
