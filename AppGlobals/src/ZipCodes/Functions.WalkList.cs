// The page breaks of the walk list (XPrintWalkList), which no file held, worked out from its
// caller and the search orders of BuildSeaCdxIndex: a new page starts when the area of the
// record changes: municipality (M), ward (W) or precinct (P).
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// The area of the current record at the break level cSIndex: for survey data (cFType
        /// "S") state, county and the first 20 (M), 22 (W) or all (P) characters of SGEO, the
        /// keys of the M, W and P search orders; for street address data ("L") state, county and
        /// GEO1, GEO1+GEO2 or GEO1+GEO2+GEO3.
        /// </summary>
        public static string PageBreakVar(string cSIndex, string cFType, XUseFile oServer)
        {
            string cArea;
            if (cFType == "L")
            {
                cArea = AsString(oServer.FIELDGET("STATE")) + AsString(oServer.FIELDGET("COUNTY")) + AsString(oServer.FIELDGET("GEO1"));
                if (cSIndex == "W" || cSIndex == "P")
                {
                    cArea += AsString(oServer.FIELDGET("GEO2"));
                }
                if (cSIndex == "P")
                {
                    cArea += AsString(oServer.FIELDGET("GEO3"));
                }
                return cArea;
            }
            cArea = AsString(oServer.FIELDGET("SSTATE")) + AsString(oServer.FIELDGET("SCOUNTY"));
            string cGeo = AsString(oServer.FIELDGET("SGEO"));
            if (cSIndex == "M")
            {
                return cArea + SubStr3(cGeo, 1, 20);
            }
            if (cSIndex == "W")
            {
                return cArea + SubStr3(cGeo, 1, 22);
            }
            return cArea + cGeo;
        }

        /// <summary>
        /// The page title of the area of the current record: the municipality (the first 20
        /// characters of SGEO), with the ward (the next 2) and the precinct (the rest) at those
        /// levels.
        /// </summary>
        public static string BreakName(string cSIndex, string cFType, XUseFile oServer)
        {
            string cGeo = AsString(oServer.FIELDGET("SGEO"));
            string cName = AllTrim(SubStr3(cGeo, 1, 20));
            if ((cSIndex == "W" || cSIndex == "P") && !Empty(SubStr3(cGeo, 21, 2)))
            {
                cName += " Ward " + AllTrim(SubStr3(cGeo, 21, 2));
            }
            if (cSIndex == "P" && !Empty(SubStr2(cGeo, 23)))
            {
                cName += " Precinct " + AllTrim(SubStr2(cGeo, 23));
            }
            return cName;
        }
    }
}
