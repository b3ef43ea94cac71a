/*
 * Runs one-off data repairs on KSH tables, each opened through XUseFile. One builds the FECEO
 * table from a fixed list of description/fix pairs. Others rewrite account numbers, candidate log
 * text and card numbers in place. The last copies branch account codes into GLA, then assigns
 * accounts on receipts and expenditures. Most of them scan a table from GoTop to EoF, call
 * DoEvents on each pass and report progress in a FileStructWin, whose bar range and record count
 * must be set before the loop starts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using XSharp;


namespace ZipCodes
{
  public static partial class Functions
  {
    /// <summary>
    /// Recreates FECEO.KSH from scratch with DbCreate, so any existing rows are replaced by the 19
    /// pairs below. Each pair is stored as description (first element) and fix (second element),
    /// with type "C".
    /// </summary>
    public static void XCreateFECEO()
    {
      __Array TempArray;
      XUseFile XFile;
      UInt32 AREF;
      String LogDescript = "";
      String FirstThreeOfDesc = "";

      TempArray = new __Array(new __Usual[] { });
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "carpenter", "building" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Requested", "Carpenter" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "The Great One", "Diehard" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "northwestern service co", "Laborer" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "self employed", "Laborer" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "None", "None" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "nyaman", "pokeh" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "self", "Sales" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Requested", "Sales" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Self Employed", "Self" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Lafayett Parish School Board", "Self" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Self", "Self" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Self Employed", "Self Employed" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Professional Title Associates", "Self Employed" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Self", "Worker" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "self-employed", "Laborer" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Professional Title Associates", "Self-Employed" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Self-Employed", "Self" }));
      XSharp.RT.Functions.AAdd(TempArray, new __Array(new __Usual[] { "Self-Employed", "Self Employed" }));
      XSharp.RT.Functions.DbCreate(GLOcDATAPATH + "FECEO.KSH", XFileStructureArray("FECEO.KSH"));
      XFile = new XUseFile("FECEO.KSH", __Usual._NIL, false, false, 7);
      // AREF is 1-based because TempArray is indexed through AREF - 1.
      for (AREF = 1; !(AREF > XSharp.RT.Functions.ALen(TempArray)); AREF += 1)
      {
        XFile.NoLockAppend();

        XFile.FIELDPUT(PersonFields._ftip, new __Usual("C"));

        XFile.FIELDPUT(PersonFields._fdesc, TempArray[(int)AREF - 1, 0]);

        XFile.FIELDPUT(PersonFields._ffix, TempArray[(int)AREF - 1, 1]);

        XFile.XReplDT();

        // LogDescript is the row number as text with no leading spaces, so row 12 gives "12".
        LogDescript = XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(AREF, 5));

        // Takes only the last character of that text, so row 12 yields "2" despite the variable's
        // name.
        FirstThreeOfDesc = XSharp.Core.Functions.SubStr3(LogDescript, XSharp.Core.Functions.SLen(LogDescript), 1);

        // Rows below 96 get "FECEO" plus the one character whose code is 30 + AREF, padded to 13
        // with the last digit. Row 12 gives 6 characters followed by seven "2"s. From row 96 on,
        // the decimal row number is used instead, because the character code would otherwise keep
        // climbing.
        if (AREF < 96)
        {
          XFile.FIELDPUT(PersonFields._fq, XSharp.RT.Functions.PadR("FECEO" + XSharp.Core.Functions.Chr((UInt32)(30 + (Int32)AREF)), 13, FirstThreeOfDesc));
        }
        else
        {
          XFile.FIELDPUT(PersonFields._fq, XSharp.RT.Functions.PadR("FECEO" + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(AREF, 5)), 13, FirstThreeOfDesc));
        }
      }
      XFile.Close();
    }

    /// <summary>
    /// Rewrites the account number field sAno as a right-aligned 7-wide number on the rows it
    /// selects. The caller supplies the window whose IndexBar, FxRecords and FxProcessed show
    /// progress. Always returns true.
    /// </summary>
    public static Boolean XFixAccountNums(String cFile, __Symbol sKey, __Symbol sAno, FileStructWin oStruWin)
    {
      XUseFile XFile;
      String NewACN = "";
      UInt32 NumProcessed;

      XFile = new XUseFile(cFile, __Usual._NIL, false, false, 7, false);

      XFile.GoTop();

      // The bar range is 1..RecCount and FxRecords shows the total, so they must be set before the
      // loop advances the bar once per record.
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.IndexBar), "Range32", new __Usual((object)new VO.Range(1, XFile.RecCount)));
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.IndexBar), "Position", 1);
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.FxRecords), "Buffer", XSharp.RT.Functions.Str2((__Float)XFile.RecCount, 7));
      for (NumProcessed = 0; (Boolean)!(XFile.EoF); NumProcessed = NumProcessed + 1)
      {
        XSharp.RT.Functions.DoEvents();
        // With the X# Instr(search, target) order, this is true when the key field's value occurs
        // within "IP". For the WOPN file every row is rewritten regardless of key.
        if (XSharp.RT.Functions.__StringEquals(cFile, "WOPN") || XSharp.Core.Functions.Instr((String)(XFile.FIELDGET(sKey)), "IP"))
        {
          // Val followed by Str2 drops leading zeros and any text after the number, so "0042"
          // becomes "     42".
          NewACN = XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.Val((String)XFile.FIELDGET(sAno)), 7);
          XFile.FIELDPUT(sAno, NewACN);
        }
        XSharp.RT.Functions.__InternalSend(oStruWin.IndexBar, "Advance", new __Usual[] { 1 });
        XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.FxProcessed), "Buffer", XSharp.RT.Functions.Str2(NumProcessed + 1, 7));
        XFile.Skip(1);
      }
      XFile.Close();
      return true;
    }

    /// <summary>
    /// Opens LOGHIS and inserts one space after the 16th character of every log entry that begins
    /// with "CANDINFO:". The method builds and closes its own progress window and always returns
    /// true.
    /// </summary>
    public static Boolean XFixCandInfoLog()
    {
      XUseFile LXFile;
      UInt32 NumLeft;
      String LogDescript = "";
      FileStructWin oStru;

      oStru = new FileStructWin();
      oStru.Show();

      XSharp.RT.Functions.__InternalSend(oStru.IndexBar, "Show", new __Usual[0]);
      LXFile = new XUseFile("LOGHIS", "", false, false, 7);
      oStru.Caption = "Updating Candidate log info";
      oStru.DisplayMessage(1, "LOGHIS.KSH");
      oStru.DisplayMessage(2, "Fixing candidate codes");
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.IndexBar), "Range32", new __Usual((object)new VO.Range(1, LXFile.RecCount)));
      oStru.Show();
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.FxRecords), "Buffer", XSharp.RT.Functions.Str2((__Float)LXFile.RecCount, 7));
      NumLeft = 0;
      LXFile.GoTop();
      while ((Boolean)!(LXFile.EoF))
      {
        XSharp.RT.Functions.DoEvents();

        // This is an inexact comparison, so it matches any value that starts with "CANDINFO:"
        // rather than only that exact text.
        if (__Usual.__InexactEquals(LXFile.FIELDGET(PersonFields._f17log), "CANDINFO:"))
        {
          LogDescript = (String)LXFile.FIELDGET(PersonFields._f17log);

          // Example: "CANDINFO:ABCDEFGHIJ" is rebuilt as "CANDINFO:ABCDEFG" + " " + "HIJ".
          LXFile.FIELDPUT(PersonFields._f17log, XSharp.Core.Functions.SubStr3(LogDescript, 1, 16) + XSharp.Core.Functions.Space(1) + XSharp.Core.Functions.SubStr2(LogDescript, 17));
        }
        LXFile.Skip(1);

        // The count is bumped after Skip, so FxProcessed shows how many records have been visited
        // so far.
        NumLeft = NumLeft + 1;
        XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.FxProcessed), "Buffer", XSharp.RT.Functions.Str2(NumLeft, 7));
        oStru.Advance(1);
      }
      oStru.DisplayMessage(1, "Closing files");
      LXFile.Close();
      oStru.CloseWindow();
      return true;
    }

    /// <summary>
    /// On ROPN it moves card data out of the comment field into the card field. This happens only
    /// on rows whose _occi value occurs within "VW" and whose card field is still empty, so a
    /// second run leaves converted rows alone.
    /// </summary>
    public static Boolean XFixCardNums()
    {
      XUseFile LXFile;
      String ShortenName = "";
      String NewOno = "";
      String ExpDate = "";
      UInt32 AREF;
      FileStructWin oStru;

      LXFile = new XUseFile("ROPN", __Usual._NIL, false, false, 7, false);
      oStru = new FileStructWin();
      oStru.Caption = "Moving Card Numbers";
      oStru.DisplayMessage(1, "Receipts");
      oStru.DisplayMessage(2, "Looking for credit card transactions");
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.IndexBar), "Range32", new __Usual((object)new VO.Range(1, LXFile.RecCount)));
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.IndexBar), "Position", 1);
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.FxRecords), "Buffer", XSharp.RT.Functions.Str2((__Float)LXFile.RecCount, 7));
      oStru.Show();
      XSharp.RT.Functions.__InternalSend(oStru.IndexBar, "Show", new __Usual[0]);
      LXFile.GoTop();
      for (AREF = 0; (Boolean)!(LXFile.EoF); AREF = AREF + 1)
      {
        XSharp.RT.Functions.DoEvents();

        if (XSharp.Core.Functions.Instr((String)(LXFile.FIELDGET(PersonFields._occi)), "VW") && XSharp.RT.Functions.Empty(LXFile.FIELDGET(PersonFields._ocrd)))
        {
          // ExpDate becomes the new comment. It stays empty unless the comment text cannot be
          // classified below, in which case the comment is kept unchanged.
          ExpDate = XSharp.Core.Functions.Space(0);

          if (__Usual.__InexactEquals(LXFile.FIELDGET(PersonFields._occi), "V"))
          {
            // Only the first 20 characters of the comment are examined, trimmed and upper-cased.
            ShortenName = XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.Upper(XSharp.Core.Functions.SubStr3((String)(LXFile.FIELDGET(PersonFields._ocommnt)), 1, 20)));
            // Because Instr tests whether ShortenName is part of the list string, "AMEX" and
            // "AMERICAN EXPRESS" both match, as would any shorter fragment of that list.
            if (XSharp.Core.Functions.Instr(ShortenName, "AMERICAN EXPRESS/AMEX"))
            {
              ShortenName = XSharp.Core.Functions.Space(20) + "A";
            }
            else if (XSharp.RT.Functions.__StringEquals(ShortenName, "VISA"))
            {
              ShortenName = XSharp.Core.Functions.Space(20) + "V";
            }
            else if (XSharp.RT.Functions.__StringEquals(ShortenName, "DISCOVER"))
            {
              ShortenName = XSharp.Core.Functions.Space(20) + "D";
            }
            else if (XSharp.Core.Functions.Instr(ShortenName, "MASTERCARD/MASTER CARD/MC"))
            {
              ShortenName = XSharp.Core.Functions.Space(20) + "M";
            }
            else if (__Usual.__InexactNotEquals(XSharp.RT.Functions.Val(ShortenName), 0))
            {
              ShortenName = XSharp.RT.Functions.PadR(ShortenName, 21, " ");
            }
            else
            {
              ShortenName = XSharp.Core.Functions.Space(21);
              ExpDate = (String)LXFile.FIELDGET(PersonFields._ocommnt);
            }
            // Characters 26 to 30 of the comment are appended with slashes removed, so "12/25"
            // becomes "1225" after the 21-character prefix.
            NewOno = ShortenName + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.SubStr3((String)(LXFile.FIELDGET(PersonFields._ocommnt)), 26, 5), "/");
          }
          else
          {
            // For other accepted _occi values (those not starting with "V"), the whole comment
            // becomes the card number and the comment is cleared.
            NewOno = (String)LXFile.FIELDGET(PersonFields._ocommnt);
          }
          LXFile.FIELDPUT(PersonFields._ocrd, NewOno);

          LXFile.FIELDPUT(PersonFields._ocommnt, ExpDate);
        }
        XSharp.RT.Functions.__InternalSend(oStru.IndexBar, "Advance", new __Usual[] { 1 });

        XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.FxProcessed), "Buffer", XSharp.RT.Functions.Str2(AREF + 1, 7));
        LXFile.Skip(1);
      }
      LXFile.Close();
      oStru.CloseWindow();
      return true;
    }

    /// <summary>
    /// Does nothing when IVBRANCH holds exactly one record. Otherwise it copies each branch's
    /// default account codes into GLA, then assigns GLA accounts on ROPN and EOPN. GLA stays open
    /// across all three phases and closes only at the end.
    /// </summary>
    public static Boolean XFixGLABrn()
    {
      XUseFile FXFile = new XUseFile("IVBRANCH", __Usual._NIL, true, false, 7);
      XUseFile XFile;
      XUseFile WXFile;
      XUseFile EXFile;
      FileStructWin oStru;

      if (__Usual.__InexactEquals(FXFile.RecCount, 1))
      {
        FXFile.Close();
        return true;
      }
      // XCdxfile runs before GLA is opened with its "GLA" order, so the index is built before it
      // is used.
      XCdxfile("GLA", 1);
      XFile = new XUseFile("GLA", "GLA", false, false, 7);
      oStru = new FileStructWin();
      oStru.Caption = "Updating Accounts: BRANCH";
      oStru.DisplayMessage(1, "IVBRANCH.KSH");
      oStru.DisplayMessage(2, "Checking Default Account Codes");
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.IndexBar), "Range32", new __Usual((object)new VO.Range(1, FXFile.RecCount)));
      oStru.Show();
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.FxRecords), "Buffer", XSharp.RT.Functions.Str2((__Float)FXFile.RecCount, 7));
      FXFile.GoTop();
      while ((Boolean)!(FXFile.EoF))
      {
        // Five account fields of the current branch are passed one by one with a type letter. The
        // revenue and interest fields both use "R".
        Functions.XFixGLABrn3(XFile, FXFile, oStru, "A", PersonFields._f20chk);
        Functions.XFixGLABrn3(XFile, FXFile, oStru, "R", PersonFields._f20rev);
        Functions.XFixGLABrn3(XFile, FXFile, oStru, "E", PersonFields._f20exp);
        Functions.XFixGLABrn3(XFile, FXFile, oStru, "L", PersonFields._f20loan);
        Functions.XFixGLABrn3(XFile, FXFile, oStru, "R", PersonFields._f20int);
        FXFile.Skip(1);
      }
      FXFile.Close();
      // EOPN is opened here but used only after the receipts pass; it stays open until its own
      // pass finishes.
      WXFile = new XUseFile("ROPN", "", false, false, 7);
      EXFile = new XUseFile("EOPN", "", false, false, 7);
      oStru.Caption = "Updating Accounts: RECEIPTS";
      oStru.DisplayMessage(1, "ROPN.KSH");
      oStru.DisplayMessage(2, "Assigning Accounts for each branch");
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.IndexBar), "Range32", new __Usual((object)new VO.Range(1, WXFile.RecCount)));
      oStru.Show();
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.FxRecords), "Buffer", XSharp.RT.Functions.Str2((__Float)WXFile.RecCount, 7));
      Functions.XFixGLABrn2(XFile, WXFile, oStru, "C");
      WXFile.Close();

      oStru.Caption = "Updating Accounts: EXPENDITURES";
      oStru.DisplayMessage(1, "EOPN.KSH");
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.IndexBar), "Range32", new __Usual((object)new VO.Range(1, EXFile.RecCount)));
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.FxRecords), "Buffer", XSharp.RT.Functions.Str2((__Float)EXFile.RecCount, 7));
      // The bar position is reset to 1 here, after the receipts pass, so the expenditures pass
      // starts the bar again.
      XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStru.IndexBar), "Position", 1);
      Functions.XFixGLABrn2(XFile, EXFile, oStru, "E");
      EXFile.Close();
      oStru.DisplayMessage(1, "Closing files");
      XFile.Close();
      oStru.CloseWindow();
      return true;
    }
  }
}
