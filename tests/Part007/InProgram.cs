// Part 007: the program started on a new data folder (Tests.Part008.ShellCommandTests) with the
// questions of the imports and tools answered as a user who goes on answers them (Yes, OK, the
// supervisor password); records put in and read through the program's own table class.
using System;
using System.Collections.Generic;
using System.IO;
using VO;
using XSharp;
using static XSharp.RT.Functions;
using Zip = ZipCodes.Functions;
using Shell = Tests.Part008.ShellCommandTests;

namespace Tests.Part007
{
    internal static class InProgram
    {
        /// <summary>
        /// Runs fAct in the started program; a modal window it opens goes to fDialog; a question
        /// holding cNo is answered No.
        /// </summary>
        internal static void Run(Action<MainShellWindow> fAct, Action<object> fDialog = null, string cNo = null)
        {
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                var fOld = GuiTestHooks.AutoAnswer;
                GuiTestHooks.AutoAnswer = oRequest =>
                {
                    if (oRequest is GuiTestHooks.MessageBoxRequest m) return (m.Flags & 0xF) == 3 || (m.Flags & 0xF) == 4 ? (cNo != null && m.Text.Contains(cNo) ? 7 : 6) : 1;
                    if (oRequest is ZipCodes.PassWordWindow oPass) oPass.PBOK();
                    else fDialog?.Invoke(oRequest);
                    return 1;
                };
                try { fAct(oShell); }
                finally { GuiTestHooks.AutoAnswer = fOld; }
            });
        }

        /// <summary>Appends a record to the table: field/value pairs, stamped as the program stamps it.</summary>
        internal static void Add(string cTable, params object[] aPairs)
        {
            var oFile = new XUseFile(cTable, cTable, true, false, 7);
            oFile.Append();
            for (int i = 0; i + 1 < aPairs.Length; i += 2)
            {
                oFile.FIELDPUT((string)aPairs[i], __Usual.FromObject(aPairs[i + 1]));
            }
            oFile.XReplQ();
            oFile.Close();
        }

        /// <summary>A master record: John Smith, 12 Oak St, Springfield OH, file number 1.</summary>
        internal static void AddSmith()
            => Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 1, "1", "John", "Smith", "FADDR1", "12 Oak St", "FCITY", "Springfield", "FSTATE", "OH", "FZIP", "43215");

        /// <summary>The field of each record of the table that is not deleted, as text, trimmed.</summary>
        internal static List<string> Values(string cTable, string cField)
        {
            var aValues = new List<string>();
            var oFile = new XUseFile(cTable, "", true, false, 7);
            for (oFile.GoTop(); !(bool)oFile.EoF; oFile.Skip(1))
            {
                if (!(bool)oFile.Deleted) aValues.Add(AsString(oFile.FIELDGET(cField)).Trim());
            }
            oFile.Close();
            return aValues;
        }

        /// <summary>Sets a property of a control of the window (oDC..., Buffer, TextValue, Checked ...).</summary>
        internal static void Set(object oWin, string cControl, string cProperty, object uValue)
            => IVarPut(__Usual.ToObject(IVarGet(oWin, cControl)), cProperty, __Usual.FromObject(uValue));

        /// <summary>Writes a file of the data folder; gives its name as the program writes it.</summary>
        internal static string Write(string cName, string cText)
        {
            File.WriteAllText(Path.Combine(XSharp.Internal.PathMap.ToLocal(Zip.GLOcDATAPATH), cName), cText);
            return Zip.GLOcDATAPATH + cName;
        }
    }
}
