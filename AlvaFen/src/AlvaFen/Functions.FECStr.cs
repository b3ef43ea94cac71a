/*
 * Removes double-quote characters, Chr(34), and Chr(28) characters from a string, then trims
 * spaces from both ends.
 */
namespace AlvaFen
{
    public static partial class Functions
    {
        /// <summary>
        /// Both characters are removed everywhere in the string, not only at the ends. Trimming
        /// runs last, so spaces that sat inside quotes at the edges are dropped too: the five
        /// characters quote, space, A, space, quote become space, A, space, and then just A.
        /// </summary>
        public static string FECStr(string cString)
        {
            cString = XSharp.RT.Functions.StrTran(cString, XSharp.Core.Functions.Chr(34), "");
            return XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.StrTran(cString, XSharp.Core.Functions.Chr(28), ""));
        }
    }
}
