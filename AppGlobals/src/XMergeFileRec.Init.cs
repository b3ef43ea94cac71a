// The constructor of XMergeFileRec, which its file lacks: it takes the work file and finds the row
// of each merge field the record writes (the n…Fld indexes), worked out from MakeNewRec2,
// InitDiscards and the callers.
using XSharp;
using VO;

public partial class XMergeFileRec
{
    /// <summary>(cStyle, oWorkFile, cAlias, oMaster, oMastr2, oMasSup, oFxInfo), see XOutputFile.</summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cStyle", "oWorkFile", "cAlias", "oMaster", "oMastr2", "oMasSup", "oFxInfo" })]
    public XMergeFileRec(params __Usual[] args) : base(args)
    {
        oLetxxx = args != null && args.Length >= 2 ? __Usual.ToObject(args[1]) as XUseFile : null;
        LoadMergeFields(oLetxxx);

        nCompanyFld = MergeFieldPos("COMPANY");
        nAddr1Fld = MergeFieldPos("ADDRESS1");
        nAddr2Fld = MergeFieldPos("ADDRESS2");
        nAmountFld = MergeFieldPos("AMOUNT");
        nCityFld = MergeFieldPos("CITY");
        nCodeFld = MergeFieldPos("ITEMCODE");
        nDateFld = MergeFieldPos("ITEMDATE");
        nDescFld = MergeFieldPos("DESC");
        nEmplFld = MergeFieldPos("EMPLOYER");
        nFileNumFld = MergeFieldPos("FILENUM");
        nFirstFld = MergeFieldPos("FIRSTNAME");
        nFullFld = MergeFieldPos("ENVNAME");
        nGreetFld = MergeFieldPos("GREETING");
        nHWMFld = MergeFieldPos("HWM");
        nKeyFld = MergeFieldPos("KEY");
        nLookupFld = MergeFieldPos("NAME");
        nLastFld = MergeFieldPos("LASTNAME");
        nMiddleFld = MergeFieldPos("MNAME");
        nPosFld = MergeFieldPos("POS");
        nPrefixFld = MergeFieldPos("PREFIX");
        nStateFld = MergeFieldPos("STATE");
        nSuffixFld = MergeFieldPos("SUFFIX");
        nTitleFld = MergeFieldPos("TITLE");
        nTypeFld = MergeFieldPos("TYPE");
        nUtilFld = MergeFieldPos("UTIL");
        nZipFld = MergeFieldPos("ZIP");
        nPhone1Fld = MergeFieldPos("PHONE1");
        nPhone2Fld = MergeFieldPos("PHONE2");
        nPhone3Fld = MergeFieldPos("PHONE3");
        nCellFld = MergeFieldPos("CELL");
        nFaxFld = MergeFieldPos("FAX");
        nEMail1Fld = MergeFieldPos("EMAIL1");
        nEMail2Fld = MergeFieldPos("EMAIL2");

        // The name, address and code columns are filled only when the work file has one of them.
        lNameFields = nPrefixFld + nFirstFld + nMiddleFld + nLastFld + nSuffixFld + nFullFld + nGreetFld + nTitleFld + nCompanyFld != 0;
        lAddrFields = nAddr1Fld + nAddr2Fld + nCityFld + nStateFld + nZipFld != 0;
        lCodeFields = nCodeFld + nDateFld + nDescFld + nAmountFld != 0;

        // KEY, FILENUM and NAME are written on every row: a work file without them writes them
        // to the spare row like the others.
        if (nKeyFld == 0)
        {
            nKeyFld = nLength + 1;
        }
        if (nFileNumFld == 0)
        {
            nFileNumFld = nLength + 1;
        }
        if (nLookupFld == 0)
        {
            nLookupFld = nLength + 1;
        }
        InitDiscards();
    }
}
