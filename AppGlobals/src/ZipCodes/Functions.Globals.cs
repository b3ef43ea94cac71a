using XSharp;

namespace ZipCodes
{
    // Globals that the parts use and no file declared. Where the program already holds the same
    // value under another name (the file handles opened in XGlobalFiles, the branch record number,
    // the X# flag), the GLO name is a property over that field, so both names see one value.
    public static partial class Functions
    {
        // Paths, set by XDefaultPathGlobals; each ends with a backslash.
        public static string GLOcDATAPATH = "";
        public static string GLOcPROGPATH = "";
        public static string GLOcTEMPPATH = "";
        public static string GLOcTRANPATH = "";
        public static string GLOcDCLPPATH = "";
        public static string GLOcFECPPATH = "";
        public static string GLOcLETRPATH = "";
        public static string GLOcHELPFILE = "";

        // Program, user and computer.
        public static string GLOcPROGNAME = "";
        public static string GLOcVERSION = "";
        public static string GLOcOPERATOR = "";
        public static string GLOcUSERNO = "0";
        public static string GLOcCOMPUTER = "";
        public static string GLOcPRINTER = "";
        public static string GLOcEUSERNAME = "";
        public static string GLOcEPASSWORD = "";
        public static string GLOcIMESSAGE = "";
        public static bool GLOlValidCodes;

        // Settings read from IVSETSYS and IVBRANCH.
        public static string GLOcASSOC = "N";
        public static string GLOcCNSIDXYN = "N";
        public static string GLOcHSHIDXYN = "N";
        public static string GLOcLOCIDXYN = "N";
        public static string GLOcSSNIDXYN = "N";
        public static string GLOcLOCLABEL = "Location";
        public static string GLOcSSNLABEL = "Voter ID";
        public static string GLOcSCHFORM = "Line";
        public static string GLOcELECTCODE = "";
        public static string GLOcLETORDER = "";

        // The code picked last in a code entry dialog.
        public static string GLOcENTRYTYPE = "";
        public static string GLOcENTRYCODE = "";
        public static string GLOcENTRYDESC = "";

        // Address of the current contact, filled by XCAddr and the link windows.
        public static string C_TITLE = "";
        public static string C_COMPANY = "";
        public static string C_ADDR1 = "";
        public static string C_ADDR2 = "";
        public static string C_CITY = "";
        public static string C_STATE = "";
        public static string C_ZIP = "";
        public static string C_EMPL = "";
        public static string C_POS = "";
        public static string C_HWM = "";

        // Same values as the fields declared beside the other globals.
        public static bool GLOlISXSHARP { get { return IsXSharp; } set { IsXSharp = value; } }
        public static byte GLOnBRNRECNO { get { return BranchRecordNumber; } set { BranchRecordNumber = value; } }
        public static XUseFile GLOoIVPCTKSH { get { return PacKshFile; } set { PacKshFile = value; } }
        public static XUseFile GLOoIVCPGKSH { get { return CommitteeCodeFile; } set { CommitteeCodeFile = value; } }
        public static XUseFile GLOoIVPGYR { get { return PgyrFile; } set { PgyrFile = value; } }
        public static XUseFile GLOoIVROPNKSH { get { return OpenTransactionsFile; } set { OpenTransactionsFile = value; } }
        public static XUseFile GLOoIVVOPNKSH { get { return VoucherOpenFile; } set { VoucherOpenFile = value; } }
        public static XUseFile GLOoIVWOPNKSH { get { return WorkOpenFile; } set { WorkOpenFile = value; } }
        public static XUseFile GLOoIVGOPNKSH { get { return GeneralOpenFile; } set { GeneralOpenFile = value; } }
        public static XUseFile GLOoIVLETWRK { get { return LetterWorkFile; } set { LetterWorkFile = value; } }

        // Work variables of the name, suffix and precinct parsers (SepName, SepSuffix, SepPct,
        // XEnvName, XPersonAccName and the search scan).
        public static string BoyNames = "";
        public static string GirlNames = "";
        public static string CachedEnvelopeName = "";
        public static string NamePrefix = "";
        public static string FirstName = "";
        public static string MiddleName = "";
        public static string NameSuffix = "";
        public static string Greeting = "";
        public static string Spouse = "";
        public static string FullName = "";
        public static string ShortName = "";
        public static string Address1 = "";
        public static string FirstName2 = "";
        public static string MiddleName2 = "";
        public static string FullAddress = "";
        public static string Prefix = "";
        public static string ParsedLastName = "";
        public static string ParsedMiddleName = "";
        public static string Suffix = "";
        public static string Designation = "";
        public static string Scratch = "";
        public static string ScratchText2 = "";
        public static string UpperFull = "";
        public static string Letters = "";
        public static string Digits = "";
        public static string PrecinctText = "";
        public static string PrecinctNumber = "";
        public static string WardNumber = "";
        public static string WardName = "";
        public static string TownshipName = "";
        public static string SuffixWorkText = "";
        public static string SuffixToken = "";
        public static string CommaToken = "";
        public static string NoBlanksToken = "";
        public static string FillToken = "";
    }
}
