/*
 * Imports a voter history file into the MASTER table. It first makes sure MASTER has an SSN order,
 * then builds a VOTERID index on the chosen file and loops over that file in voter-ID order until
 * end of file or until the user aborts through lAbortPrint. For each ID, OKVoteHistory is
 * consulted and MASTER is searched. When both succeed, the shared cVotes and cPoll values are
 * written into MASTER. Form counters show checked, updated and other records as the loop runs.
 * OKVoteStru returns a three-column field layout.
 */
using System.Runtime.CompilerServices;
using XSharp;
#pragma warning disable 1591

public partial class VoterFileImport : MergeImport
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual OKVoteImport([CompilerGenerated] params __Usual[] x)
    {
        int checkedCount;
        int updatedCount;
        int addedCount;
        string fileName = "";
        string indexFile = "";
        OKInit();
        // XOrderNo returning 0 means no SSN order is open, so MASTER is closed, passed to XCdxfile
        // and reopened before SetOrder below needs the tag.
        if (oIvMaster.XOrderNo("SSN") == 0)
        {
            oIvMaster.Close();
            ZipCodes.Functions.XCdxfile("MASTER", (byte)7);
            oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
        }
        // If MASTER is not open, the method returns false without touching the import file.
        if (oIvMaster.Used)
        {
            oIvMaster.SetOrder("SSN");
            fileName = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.Upper((string)this.oDCFileNameSLE.Buffer));
            // The index sits beside the data file, so VOTES.DBF gives VOTES.CDX. The name is
            // upper-cased first so the replace matches.
            indexFile = XSharp.RT.Functions.StrTran(fileName, ".DBF", ".CDX");
            WindowCommands.Functions.oIMPORT.Close();
            WindowCommands.Functions.oVOTES = new XUseFile(fileName, " ", false, false, 7);
            XOrderSpec orderSpec = new XOrderSpec("ID", indexFile, "VOTERID", new CodeBlock3(new ResultFactory<__Usual>(() => XSharp.RT.Functions.__FieldGet("VOTERID")), " { || _FIELD->VOTERID }"));
            orderSpec.FileDesc = indexFile;
            orderSpec.OrderDesc = "VOTER ID";
            WindowCommands.Functions.oVOTES.OrderListAdd(orderSpec);
            WindowCommands.Functions.oVOTES.IndexWindow = new IndexFileWindow();
            // The order is created on a first open, and the file is then reopened with that index
            // so the ID order can be selected.
            WindowCommands.Functions.oVOTES.CreateOrder();
            WindowCommands.Functions.oVOTES.Close();
            WindowCommands.Functions.oVOTES = new XUseFile(fileName, indexFile, false, false, 7);
            WindowCommands.Functions.oVOTES.SetOrder("ID");
            WindowCommands.Functions.oVOTES.GoTop();
            this.HelpText.Buffer = "Processing " + XSharp.Core.Functions.RTrim((string)this.oDCFileNameSLE.Buffer);
            checkedCount = updatedCount = addedCount = 0;
            while (!WindowCommands.Functions.oVOTES.EoF)
            {
                XSharp.RT.Functions.DoEvents();
                if (lAbortPrint)
                {
                    break;
                }
                CurrentVoterId = (string)WindowCommands.Functions.oVOTES.FIELDGET(FieldSymbols._voterid);
                this.oDCFxChecked.Buffer = XSharp.RT.Functions.Transform(++checkedCount, "9,999,999");
                // OKVoteHistory runs before the seek. The seek key is padded with spaces to 11
                // characters, so a nine-character ID gains two trailing spaces.
                if ((bool)this.OKVoteHistory(CurrentVoterId) && (bool)oIvMaster.Seek(XSharp.RT.Functions.PadR(CurrentVoterId, 11, " "), false, false))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._fvotes, WindowCommands.Functions.cVotes);
                    oIvMaster.FIELDPUT(FieldSymbols._fpoll, WindowCommands.Functions.cPoll);
                    this.oDCFxUpdate.Buffer = XSharp.RT.Functions.Transform(++updatedCount, "9,999,999");
                }
                else
                {
                    // Records with no history or no MASTER match are counted here, though nothing
                    // is written.
                    this.oDCFxAdded.Buffer = XSharp.RT.Functions.Transform(++addedCount, "9,999,999");
                }
            }

            // The checked count is reported whether the loop finished or was interrupted.
            ZipCodes.Functions.MsgBox(((!lAbortPrint) ? "FINISHED.  " : "INTERRUPTED.  ") + XSharp.RT.Functions.Transform(checkedCount, "9,999,999") + " records processed.", "Oklahoma Voter History");
            return true;
        }
        return false;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual OKVoteStru([CompilerGenerated] params __Usual[] x)
    {
        return new __Array(new __Usual[] {new __Array(new __Usual[] {"VOTERID", "C", 9, 0}), new __Array(new __Usual[] {"VHDATE", "C", 10, 0}), new __Array(new __Usual[] {"VHMETHOD", "C", 2, 0})});
    }
}
