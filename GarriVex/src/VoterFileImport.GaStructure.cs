/*
 * Supplies two pieces for importing voter files. GAStruct returns a field layout for a named file
 * kind as an array of {name, type letter, length, decimals} rows. Only "VOTER" and "VHIST" have
 * layouts; any other name gets an empty array. GAUdef takes no input and works only through the
 * global tables GLOoIVSETSYS and GLOoIVCODES0. It writes a fixed label string into the FUDEF1
 * field of the GLOoIVSETSYS record, then adds any of seven race codes that GLOoIVCODES0 does not
 * already hold. The two methods share no state and can be called in either order.
 */
using VO;
using XSharp;
using System.Runtime.CompilerServices;
using solreTor.bBrowser;


public partial class VoterFileImport : MergeImport {
   /// <summary>
   /// The attribute lists the single named parameter "cFile", while the method itself receives its
   /// arguments positionally through the params array.
   /// </summary>
   [XSharp.Internal.ClipperCallingConvention(new string[] { "cFile" })]
   public virtual XSharp.__Usual GAStruct(params XSharp.__Usual[] x){
      // A null or empty argument array gives a count of zero, so cFile falls back to NIL. NIL
      // matches neither file name, and the method then returns an empty layout.
      int argCount = x != null ? x.Length : 0;
      XSharp.__Usual cFile = argCount >= 1 ? x[0] : XSharp.__Usual._NIL;
      // The array starts empty and is filled by at most one branch. It is returned unchanged when
      // cFile names neither file kind.
      XSharp.__Array aStruct = new XSharp.__Array(new XSharp.__Usual[] {});
      // __InexactEquals is the xBase "=" comparison. With the exact setting off, it compares only
      // as many characters as the right-hand literal has, so a value such as "VOTER2" also selects
      // this branch. Because "VOTER" is tested first, a value that matches both literals in that
      // way gets this layout.
      if (XSharp.__Usual.__InexactEquals(cFile,"VOTER")) {
      // Each row is {name, type, length, decimals}, and names in this layout are space-padded to
      // ten characters. The 63 rows in this branch have lengths that add up to 472 characters.
      // Adding, removing or resizing a row changes that total and moves every later field, so keep
      // the row order as it is.
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FCOUNTY   "), (XSharp.__Usual)("C"), (XSharp.__Usual)(2), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FSSN      "), (XSharp.__Usual)("C"), (XSharp.__Usual)(8), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("STATUS    "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FLAST     "), (XSharp.__Usual)("C"), (XSharp.__Usual)(24), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FFIRST    "), (XSharp.__Usual)("C"), (XSharp.__Usual)(20), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FMIDDLE   "), (XSharp.__Usual)("C"), (XSharp.__Usual)(21), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FSUFF     "), (XSharp.__Usual)("C"), (XSharp.__Usual)(3), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FPREF     "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FHOUSENUM "), (XSharp.__Usual)("C"), (XSharp.__Usual)(5), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FSTREET   "), (XSharp.__Usual)("C"), (XSharp.__Usual)(37), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FSTRTYPE  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FAPT      "), (XSharp.__Usual)("C"), (XSharp.__Usual)(17), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FCITY     "), (XSharp.__Usual)("C"), (XSharp.__Usual)(13), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FZIP      "), (XSharp.__Usual)("C"), (XSharp.__Usual)(9), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FDOB      "), (XSharp.__Usual)("C"), (XSharp.__Usual)(4), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FREGDATE  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(8), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FUDEF1    "), (XSharp.__Usual)("C"), (XSharp.__Usual)(2), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FSEX      "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("LAND_DIST "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("LAND_LOT  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(5), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("STAT_DESC "), (XSharp.__Usual)("C"), (XSharp.__Usual)(13), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FPCTCODE  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(10), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FPCT      "), (XSharp.__Usual)("C"), (XSharp.__Usual)(5), (XSharp.__Usual)(0)})));
      // FCONG, FSENATE and FHOUSE are the only numeric ("N") fields, all with zero decimals. A
      // length of 2 with 0 decimals holds whole numbers up to 99, and FHOUSE's length of 3 allows
      // up to 999. Every other field in both layouts is character ("C").
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FCONG     "), (XSharp.__Usual)("N"), (XSharp.__Usual)(2), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FSENATE   "), (XSharp.__Usual)("N"), (XSharp.__Usual)(2), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FHOUSE    "), (XSharp.__Usual)("N"), (XSharp.__Usual)(3), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("JUD       "), (XSharp.__Usual)("C"), (XSharp.__Usual)(4), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("COMM      "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("SCH       "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("DISTA     "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("DISTACODE "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("DISTB     "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("DISTBCODE "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FMUNTWP   "), (XSharp.__Usual)("C"), (XSharp.__Usual)(13), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("MUNYCODE  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(3), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("WARDNAME  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(5), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FWARD     "), (XSharp.__Usual)("C"), (XSharp.__Usual)(3), (XSharp.__Usual)(0)})));
      // The ten rows from here through CDISTDCODE are each a single character wide. Widening any
      // of them raises the 472-character total noted above.
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("CITYDNAME "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("CITYDCODE "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("CDISTANAME"), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("CDISTACODE"), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("CDISTBNAME"), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("CDISTBCODE"), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("CDISTCNAME"), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("CDISTCCODE"), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("CDISTDNAME"), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("CDISTDCODE"), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("LASTVOTE  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(8), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FPARTY    "), (XSharp.__Usual)("C"), (XSharp.__Usual)(2), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FEDATE    "), (XSharp.__Usual)("C"), (XSharp.__Usual)(8), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FUPDATE   "), (XSharp.__Usual)("C"), (XSharp.__Usual)(8), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("DIST_COMB "), (XSharp.__Usual)("C"), (XSharp.__Usual)(3), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("RACE_DESC "), (XSharp.__Usual)("C"), (XSharp.__Usual)(33), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("LASTCONT  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(8), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("MHOUSENUM "), (XSharp.__Usual)("C"), (XSharp.__Usual)(6), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("MSTREET   "), (XSharp.__Usual)("C"), (XSharp.__Usual)(45), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("MAPT      "), (XSharp.__Usual)("C"), (XSharp.__Usual)(17), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("MCITY     "), (XSharp.__Usual)("C"), (XSharp.__Usual)(28), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("MSTATE    "), (XSharp.__Usual)("C"), (XSharp.__Usual)(2), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("MZIP      "), (XSharp.__Usual)("C"), (XSharp.__Usual)(9), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("MADDR2    "), (XSharp.__Usual)("C"), (XSharp.__Usual)(29), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("MADDR3    "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("COUNTRY   "), (XSharp.__Usual)("C"), (XSharp.__Usual)(3), (XSharp.__Usual)(0)})));
      } else if (XSharp.__Usual.__InexactEquals(cFile,"VHIST")) {
      // The eight VHIST rows have lengths 3+8+8+3+2+1+1+1, which add up to 27 characters.
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FCOUNTY  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(3), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FSTATEID "), (XSharp.__Usual)("C"), (XSharp.__Usual)(8), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FELDATE  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(8), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FELTYPE  "), (XSharp.__Usual)("C"), (XSharp.__Usual)(3), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FPARTY   "), (XSharp.__Usual)("C"), (XSharp.__Usual)(2), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FABSENTEE"), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FPROV    "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      XSharp.RT.Functions.AAdd(aStruct,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("FSUPP    "), (XSharp.__Usual)("C"), (XSharp.__Usual)(1), (XSharp.__Usual)(0)})));
      }
      // Callers get either one of the two filled layouts or an array with ALen 0, so an empty
      // result means the file name was not recognised.
      return aStruct ;
   }
   /// <summary>
   /// The attribute declares no named parameters. The method reads nothing from its argument array
   /// and always returns NIL.
   /// </summary>
   [XSharp.Internal.ClipperCallingConvention(new string[] { })]
   public virtual XSharp.__Usual GAUdef(params XSharp.__Usual[] x){


      // The record is locked before FIELDPUT and released by RecUnLockCommit afterwards. Keep this
      // lock, write, unlock order so the write to the settings record happens under the lock.
      ZipCodes.Functions.GLOoIVSETSYS.RecLock();
      // The string is stored verbatim in the FUDEF1 field, with its internal spacing included, and
      // it replaces whatever that field held before.
      ZipCodes.Functions.GLOoIVSETSYS.FIELDPUT(FieldSymbols._fudef1,"Race           1C 50");
      ZipCodes.Functions.GLOoIVSETSYS.RecUnLockCommit();

      // Each entry is a {code, description} pair. Every code is exactly five characters, with
      // "HISP " and "UNK  " padded by spaces, so each seek key built below is six characters long.
      XSharp.__Array aRace = new XSharp.__Array(new XSharp.__Usual[] {});
      XSharp.RT.Functions.AAdd(aRace,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("BLACK"), (XSharp.__Usual)("Black not of Hispanic Origin")})));
      XSharp.RT.Functions.AAdd(aRace,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("WHITE"), (XSharp.__Usual)("White not of Hispanic Origin")})));
      XSharp.RT.Functions.AAdd(aRace,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("HISP "), (XSharp.__Usual)("Hispanic")})));
      XSharp.RT.Functions.AAdd(aRace,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("ASIAN"), (XSharp.__Usual)("Asian or Pacific Islander")})));
      XSharp.RT.Functions.AAdd(aRace,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("UNK  "), (XSharp.__Usual)("Unknown")})));
      XSharp.RT.Functions.AAdd(aRace,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("AMIND"), (XSharp.__Usual)("American Indian or Alaskan Native")})));
      XSharp.RT.Functions.AAdd(aRace,(XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {(XSharp.__Usual)("OTHER"), (XSharp.__Usual)("Other")})));


      // The "CODE" order must be set before the loop, because Seek searches using the active
      // order. Without this call the lookups would run against whatever order was active before.
      ZipCodes.Functions.GLOoIVCODES0.SetOrder("CODE");
      // The loop counts from 1 to ALen in xBase style, which is why the element accesses use j-1
      // to reach the zero-based C# index. The checked increment throws on overflow instead of
      // wrapping.
      for (int j = 1; j <= XSharp.RT.Functions.ALen(aRace); j = checked(j + 1)) {
         // The key is "1" followed by the padded code, for example "1BLACK" or "1HISP ". A record
         // is added only when its key is not found. Rerunning the method therefore adds no
         // duplicates, and it also leaves the descriptions of existing codes unchanged.
         if (!(bool)(ZipCodes.Functions.GLOoIVCODES0.Seek((XSharp.__Usual)"1"+aRace[j-1,0]))) {
            // LockAppend adds a new record. The type, code and description fields are then set on
            // that record, XReplQ is called, and only after that is the record's lock released.
            ZipCodes.Functions.GLOoIVCODES0.LockAppend();
            ZipCodes.Functions.GLOoIVCODES0.FIELDPUT(FieldSymbols._ftype,"1");
            // The code is stored with its trailing spaces so that a later seek with the same
            // six-character key finds it. For example, "UNK  " is stored as written, not as "UNK".
            ZipCodes.Functions.GLOoIVCODES0.FIELDPUT(FieldSymbols._fcode,aRace[j-1,0]);
            ZipCodes.Functions.GLOoIVCODES0.FIELDPUT(FieldSymbols._fdesc,aRace[j-1,1]);
            ZipCodes.Functions.GLOoIVCODES0.XReplQ();
            ZipCodes.Functions.GLOoIVCODES0.RecUnLock();
         }
      }

      // NIL is returned however many codes were added, including none, so a caller cannot tell
      // from the result whether anything was written.
      return XSharp.__Usual._NIL;
   }
}
