/*
 * A search window reports which field of a record holds a keyword and, once a record is chosen,
 * moves a master file onto it and has the parent window redraw. InitValues must run first: it
 * stores the master XUseFile and the tip text, and builds the caption from that tip. FindMatch
 * uses no instance state; it reads fields by name from whatever server it is given and returns a
 * symbol naming the first field that holds the keyword. EndSearch then uses the stored master: it
 * writes the chosen number into the parent's FileNum, switches the master to the FILE order,
 * seeks, and sends RenewWindow to the parent.
 */
using System.IO;
using System.Windows.Forms;
using XSharp;
using XSharp.VO;

/// <summary>
/// Derives from XDataWindow, so it is built from an owner window and a resource through the base
/// constructor, while the master file and tip fields below come only from InitValues.
/// </summary>
public class AdvSearchWin : XDataWindow
{

    /// <summary>
    /// Set only by InitValues and read by EndSearch; the object comes from the caller, so the order
    /// and record position EndSearch leaves on it are seen by any other code holding the same
    /// XUseFile.
    /// </summary>
    protected XUseFile oIvMaster;

    protected XUseFile oIvMastr2;

    protected XSharp.@__Symbol sActiveSearch;

    protected bool lGridExists;

    protected bool lSearching;

    /// <summary>
    /// Holds the key text given to InitValues; the shown code uses only whether it is empty and its
    /// XSayKey form, both when building the caption.
    /// </summary>
    protected string Tip;

    protected int nFound;

    protected int nChecked;


    /// <summary>
    /// Finishes a search by making the given client the current record of the master file and the
    /// main window.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nClient" })]
    public virtual XSharp.__Usual EndSearch(params XSharp.__Usual[] x)
    {
        #region Get First Parameter
        // A call with no argument leaves xMaster as NIL, and that NIL is still written to FileNum
        // and used as the seek key. If InitValues has not run, oIvMaster is still null, so the
        // SetOrder call below throws after FileNum has already been changed.
        var xMaster = (XSharp.__Usual)(x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL);
        #endregion

        // The parent window's FileNum is set before the seek, so it holds the chosen value even if
        // the seek finds no record.
        XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(this.ParentWd), "FileNum", xMaster);
        // The seek below is done by file number, so the order is switched first. The switch is not
        // undone afterwards, and oIvMaster stays on this order for later users.
        this.oIvMaster.SetOrder((XSharp.__Usual) "FILE");
        // Leaves the master file positioned on the chosen record. The main window reads from that
        // position.
        this.oIvMaster.Seek(xMaster, false, false);
        // used a method on the main window so we can call it from anywhere
        XSharp.RT.Functions.__InternalSend(this.ParentWd, "RenewWindow");
        // Always returns NIL, whether or not the seek found a record; the result of Seek is not
        // kept, so the outcome shows only in the master file's position.
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Tests one record for a keyword. Each test reads one field from oFrom with a FIELDGET sent by
    /// name, upper-cases it, and asks whether the keyword occurs inside that text. The flag picks
    /// one of three ordered field lists, and the chain stops at the first hit, so fields after it
    /// are never read. For example, with keyword "SMITH", flag "W", a pref field of "MR" and a last
    /// field of "Smith", the pref test fails, the last test finds "SMITH" inside "SMITH", and the
    /// symbol for last is returned.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cSearch", "cKeyword", "oServer" })]
    public virtual XSharp.__Usual FindMatch(params XSharp.__Usual[] x)
    {
        #region Get First Parameter
        // Selects the field list. Instr(cFlag, "15") is true when this value occurs inside the
        // text "15", so a flag of "1", "5" or "15" takes the first list.
        var cFlag = (XSharp.__Usual)(x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL);
        #endregion

        #region Get Second Parameter
        // The keyword is the first argument of every Instr test, so it must occur inside the field
        // text, not the other way round; a keyword longer than a field's text can never match that
        // field.
        var cIn = (XSharp.__Usual)(x != null && x.Length >= 2 ? x[1] : XSharp.__Usual._NIL);
        #endregion

        #region Get Third Parameter
        // Any object that answers FIELDGET with a field symbol; the message is resolved by name at
        // run time, so nothing checks at compile time that the server has the listed fields.
        var oFrom = (XSharp.__Usual)(x != null && x.Length >= 3 ? x[2] : XSharp.__Usual._NIL);
        #endregion

        // This stays the default symbol when no field contains the keyword, and that value is what
        // the method returns.
        XSharp.__Symbol sSearchHit = default;

        // The three branches differ only in which fields they check and in what order. The first
        // field that contains the keyword wins, so moving a line changes which field is reported
        // when several fields hold the keyword.
        if (XSharp.Core.Functions.Instr(cFlag, "15"))
        {
            // Only the field value is upper-cased; the keyword is not. The caller must pass the
            // keyword already upper-cased, or a keyword with lower-case letters never matches.
            if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._flookup))))
            {
                // The first list of 24 fields starts with lookup, so a keyword found there is
                // reported as lookup even when a name field also holds it: with keyword "SMITH", a
                // lookup of "SMITHCO" and a last name of "SMITH", the result is the lookup symbol.
                sSearchHit = SymbolTable._flookup;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fpref))))
            {
                sSearchHit = SymbolTable._fpref;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._flast))))
            {
                sSearchHit = SymbolTable._flast;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ffirst))))
            {
                sSearchHit = SymbolTable._ffirst;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fmiddle))))
            {
                sSearchHit = SymbolTable._fmiddle;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fsuff))))
            {
                sSearchHit = SymbolTable._fsuff;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fspouse))))
            {
                // Spouse is checked only in this first list; under the other flags a keyword that
                // appears only in the spouse field gives no hit.
                sSearchHit = SymbolTable._fspouse;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._faddr1))))
            {
                sSearchHit = SymbolTable._faddr1;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._faddr2))))
            {
                sSearchHit = SymbolTable._faddr2;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fcity))))
            {
                sSearchHit = SymbolTable._fcity;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fstate))))
            {
                sSearchHit = SymbolTable._fstate;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fzip))))
            {
                sSearchHit = SymbolTable._fzip;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft1))))
            {
                // The three t fields, cell and fax are read here and in the third list, but never
                // under "W".
                sSearchHit = SymbolTable._ft1;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft2))))
            {
                sSearchHit = SymbolTable._ft2;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft3))))
            {
                sSearchHit = SymbolTable._ft3;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fcell))))
            {
                sSearchHit = SymbolTable._fcell;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ffax))))
            {
                sSearchHit = SymbolTable._ffax;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fgreeting))))
            {
                // Greeting and company come late in this list, after the phone fields, while the
                // third list checks company second and greeting seventh.
                sSearchHit = SymbolTable._fgreeting;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fcompany))))
            {
                sSearchHit = SymbolTable._fcompany;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ftitle))))
            {
                sSearchHit = SymbolTable._ftitle;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._femail))))
            {
                sSearchHit = SymbolTable._femail;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft1desc))))
            {
                sSearchHit = SymbolTable._ft1desc;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft2desc))))
            {
                sSearchHit = SymbolTable._ft2desc;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft3desc))))
            {
                sSearchHit = SymbolTable._ft3desc;
            }

        }

        else if (XSharp.__Usual.__InexactEquals(cFlag, "W"))
        {
            // A flag that compares inexactly equal to "W", as a lone "W" does, gets this 15-field
            // list. It starts with pref and leaves out lookup, company, spouse, greeting and the
            // phone, cell and fax fields.
            if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fpref))))
            {
                sSearchHit = SymbolTable._fpref;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._flast))))
            {
                sSearchHit = SymbolTable._flast;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ffirst))))
            {
                sSearchHit = SymbolTable._ffirst;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fmiddle))))
            {
                sSearchHit = SymbolTable._fmiddle;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fsuff))))
            {
                sSearchHit = SymbolTable._fsuff;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ftitle))))
            {
                // Title comes right after suffix here, ahead of the address fields, so a keyword
                // in both title and an address line is reported as title.
                sSearchHit = SymbolTable._ftitle;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._faddr1))))
            {
                sSearchHit = SymbolTable._faddr1;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._faddr2))))
            {
                sSearchHit = SymbolTable._faddr2;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fcity))))
            {
                sSearchHit = SymbolTable._fcity;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fstate))))
            {
                sSearchHit = SymbolTable._fstate;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fzip))))
            {
                sSearchHit = SymbolTable._fzip;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._femail))))
            {
                sSearchHit = SymbolTable._femail;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft1desc))))
            {
                sSearchHit = SymbolTable._ft1desc;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft2desc))))
            {
                sSearchHit = SymbolTable._ft2desc;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft3desc))))
            {
                sSearchHit = SymbolTable._ft3desc;
            }

        }

        else
        {
            // Any other flag takes this 22-field list. It checks lookup and company before the
            // name fields, reads first before last, the reverse of the other two lists, and leaves
            // out suffix and spouse.
            if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._flookup))))
            {
                sSearchHit = SymbolTable._flookup;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fcompany))))
            {
                // Company ranks second here, ahead of every name field, so a keyword found in both
                // company and a name is reported as company.
                sSearchHit = SymbolTable._fcompany;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fpref))))
            {
                sSearchHit = SymbolTable._fpref;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ffirst))))
            {
                sSearchHit = SymbolTable._ffirst;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._flast))))
            {
                sSearchHit = SymbolTable._flast;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fmiddle))))
            {
                sSearchHit = SymbolTable._fmiddle;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fgreeting))))
            {
                sSearchHit = SymbolTable._fgreeting;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ftitle))))
            {
                sSearchHit = SymbolTable._ftitle;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._faddr1))))
            {
                sSearchHit = SymbolTable._faddr1;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._faddr2))))
            {
                sSearchHit = SymbolTable._faddr2;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fcity))))
            {
                sSearchHit = SymbolTable._fcity;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fstate))))
            {
                sSearchHit = SymbolTable._fstate;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fzip))))
            {
                sSearchHit = SymbolTable._fzip;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft1))))
            {
                sSearchHit = SymbolTable._ft1;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft2))))
            {
                sSearchHit = SymbolTable._ft2;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft3))))
            {
                sSearchHit = SymbolTable._ft3;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._fcell))))
            {
                sSearchHit = SymbolTable._fcell;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ffax))))
            {
                sSearchHit = SymbolTable._ffax;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._femail))))
            {
                sSearchHit = SymbolTable._femail;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft1desc))))
            {
                sSearchHit = SymbolTable._ft1desc;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft2desc))))
            {
                sSearchHit = SymbolTable._ft2desc;
            }

            else if (XSharp.Core.Functions.Instr(cIn, XSharp.Core.Functions.Upper(XSharp.RT.Functions.__InternalSend(oFrom, "FIELDGET", SymbolTable._ft3desc))))
            {
                // The three desc fields close every list in the same order, so they are reached
                // only when no other listed field holds the keyword.
                sSearchHit = SymbolTable._ft3desc;
            }

        }


        // Returns a symbol naming the matched field, or the default symbol when nothing matched.
        return sSearchHit;
    }


    /// <summary>
    /// Must be called before searching or ending a search, because it stores the master file that
    /// EndSearch seeks on.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cTip", "oMaster" })]
    public virtual XSharp.__Usual InitValues(params XSharp.__Usual[] x)
    {
        #region Get First Parameter
        // Arguments are read by position; a call with none leaves both values NIL before the casts
        // below.
        var xTip = (XSharp.__Usual)(x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL);
        #endregion

        #region Get Second Parameter
        // The new reference replaces any earlier one, so calling InitValues again points EndSearch
        // at the new file.
        var xMaster = (XSharp.__Usual)(x != null && x.Length >= 2 ? x[1] : XSharp.__Usual._NIL);
        #endregion

        // The tip value is cast straight to string, so a caller must pass a string.
        this.Tip = (string)xTip;
        // The master must be an XUseFile. This window keeps the reference and moves its record
        // pointer.
        this.oIvMaster = (XUseFile)XSharp.__Usual.ToObject(xMaster);
        // An empty tip falls back to the generic master file caption.
        if (!XSharp.RT.Functions.Empty(this.Tip))
        {
            // Builds the plural caption from the key text for the tip, for example "Advanced
            // Search ... " plus that text plus "s".
            this.Caption = (XSharp.__Usual)("Advanced Search ... " + ZipCodes.Functions.XSayKey(this.Tip) + "s");
        }
        else
        {
            // Chosen when Tip is empty, so the caption names no key type.
            this.Caption = (XSharp.__Usual)"Advanced Search ... Master File";
        }
        // Always NIL; the method works only through what it sets on Tip, oIvMaster and Caption.
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// The three arguments go unchanged to the XDataWindow constructor. No search state is set
    /// here, and oIvMaster keeps its default null until InitValues runs, so that call is still
    /// needed before EndSearch.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public AdvSearchWin(params XSharp.__Usual[] x) : base(x) 
    {
        // Ensures Tip is never null before InitValues runs, so later string use does not meet a
        // null.
        this.Tip = this.Tip ?? "";

        return;
        if (GetType() == typeof(AdvSearchWin)) PostInit(x);
    }
}
