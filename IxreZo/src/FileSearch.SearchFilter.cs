/*
 * Builds an xBase filter expression from a list of search values and ANDs it onto an existing
 * filter; a separate method checks whether a search may proceed. SearchFilter chooses the
 * comparison shape from cRange and from the type of the first value. It renders values with three
 * private helpers, for dates, numbers and text. Its result is not returned but written back into
 * the caller's first argument slot in a finally block, along with any rewritten field name and
 * range code.
 */
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class FileSearch : XDataWindow
{
    /// <summary>
    /// Arguments are positional and written back on exit: slots 0, 3 and 5 receive the built
    /// filter, the field name and the range code.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cInitFilter", "aParams", "nLength", "cField", "lExclude", "cRange" })]
    public virtual __Usual SearchFilter(params __Usual[] args)
    {
        // A null argument array counts as no arguments, and absent arguments start as NIL.
        int argCount = args != null ? args.Length : 0;
        __Usual cInitFilter = argCount >= 1 ? args[0] : __Usual._NIL;
        __Usual aParams = argCount >= 2 ? args[1] : __Usual._NIL;
        __Usual nLength = argCount >= 3 ? args[2] : __Usual._NIL;
        __Usual cField = argCount >= 4 ? args[3] : __Usual._NIL;
        __Usual lExclude = argCount >= 5 ? args[4] : __Usual._NIL;
        __Usual cRange = argCount >= 6 ? args[5] : __Usual._NIL;

        try
        {
            string cFilter = "";
            string cValue = "";
            string xType = "";

            // The default range code is a single space, which RT.Empty treats as empty, so it
            // selects the value-list branch below.
            RT.Default(ref cRange, (__Usual)Core.Space(1));

            __Array items = (__Array)aParams;
            // With no values the method returns an empty string, and cInitFilter goes back
            // unchanged.
            if (ZipCodes.Functions.ACount(items) == 0)
            {
                return (__Usual)Core.Space(0);
            }
            // The first value's type decides how every value is rendered.
            xType = RT.ValType(items[0]);

            if (!RT.Empty(cRange))
            {
                // A four-character FDOB value is compared against SUBSTR(FDOB,5,4), and that
                // rewritten field name reaches the caller too.
                if (__Usual.__InexactEquals(cField, "FDOB") && Core.SLen((string)items[0]) == 4)
                {
                    cField = (__Usual)"SUBSTR(FDOB,5,4)";
                }
                string fieldName = (string)cField;

                // Mode R tests equality for one value or an inclusive range over the first two,
                // e.g. FDATE>=CTOD(...) .AND. FDATE<=CTOD(...).
                if (__Usual.__InexactEquals(cRange, "R"))
                {
                    // Search for one value or between two entered values
                    bool single = ZipCodes.Functions.ACount(items) == 1;
                    if (RT.__StringEquals(xType, "D"))
                    {
                        cFilter = single
                            ? fieldName + "=" + DateLiteral(items[0])
                            : fieldName + ">=" + DateLiteral(items[0]) + " .AND. " + fieldName + "<=" + DateLiteral(items[1]);
                    }
                    else if (RT.__StringEquals(xType, "N"))
                    {
                        // Numbers in mode R always use length 7, not nLength.
                        cFilter = single
                            ? fieldName + "=" + NumberLiteral(items[0], 7)
                            : fieldName + ">=" + NumberLiteral(items[0], 7) + " .AND. " + fieldName + "<=" + NumberLiteral(items[1], 7);
                    }
                    else
                    {
                        // Default is Character
                        cFilter = single
                            ? fieldName + "=" + TextLiteral(Core.RTrim((string)items[0]))
                            : fieldName + ">=" + TextLiteral(Core.RTrim((string)items[0])) + " .AND. " + fieldName + "<=" + TextLiteral(Core.RTrim((string)items[1]));
                    }
                }
                else
                {
                    // Greater than, smaller than or equal to one value
                    string compare = null;
                    if (__Usual.__InexactEquals(cRange, "G"))
                    {
                        compare = ">=";
                    }
                    else if (__Usual.__InexactEquals(cRange, "L"))
                    {
                        compare = "<=";
                    }
                    else if (__Usual.__InexactEquals(cRange, "E"))
                    {
                        compare = "=";
                    }

                    // Range codes other than R, G, L and E leave cFilter empty.
                    if (compare != null)
                    {
                        if (RT.__StringEquals(xType, "D"))
                        {
                            cFilter = fieldName + compare + DateLiteral(items[0]);
                        }
                        else if (RT.__StringEquals(xType, "N"))
                        {
                            cFilter = fieldName + compare + NumberLiteral(items[0], (uint)nLength);
                        }
                        else
                        {
                            cFilter = fieldName + compare + TextLiteral(Core.RTrim((string)items[0]));
                        }
                    }
                }
            }
            else
            {
                // For FOPTIONS only SubStr3(FOPTIONS,6,5) is tested.
                if (__Usual.__InexactEquals(cField, "FOPTIONS"))
                {
                    cField = (__Usual)"SubStr3(FOPTIONS,6,5)";
                }
                string fieldName = (string)cField;
                bool exclude = (bool)lExclude;
                string compare = exclude ? "!=" : "=";

                if (RT.__StringEquals(xType, "N"))
                {
                    uint length = (uint)nLength;
                    // With FAMT, values 5 and 9 and nLength 3, this gives FAMT=5 .OR. FAMT=9.
                    cFilter = fieldName + compare + NumberLiteral(items[0], length);
                    // Each further value is joined with .OR., or with .AND. when exclude is set, so
                    // with exclude set the test is true only when every value differs.
                    for (uint i = 2; i <= RT.ALen(items); i++)
                    {
                        cFilter = cFilter + (exclude ? " .AND. " : " .OR. ") + fieldName + compare + NumberLiteral(items[(int)i - 1], length);
                    }
                }
                else if (__Usual.__InexactEquals(nLength, (__Usual)0))
                {
                    // Substring search in the field
                    cFilter = (exclude ? "!\"" : "\"") + Core.AllTrim((string)items[0]) + "\"$" + fieldName;
                    // Values abc and de on FLD give "abc"$FLD .OR. "de"$FLD, or with exclude set
                    // !"abc"$FLD .AND. (!"de"$FLD).
                    for (uint i = 2; i <= RT.ALen(items); i++)
                    {
                        cFilter = cFilter + (exclude ? " .AND. (!\"" : " .OR. \"") + Core.AllTrim((string)items[(int)i - 1]) + "\"$" + fieldName + (exclude ? ")" : "");
                    }
                }
                else if (ZipCodes.Functions.ACount(items) == 1)
                {
                    // The first filled value, padded to the field length
                    for (uint i = 1; i <= RT.ALen(items); i++)
                    {
                        // Blank entries are skipped; if all of them are blank, cFilter stays
                        // empty.
                        if (!RT.Empty(items[(int)i - 1]))
                        {
                            cFilter = fieldName + compare + TextLiteral((string)RT.PadR(items[(int)i - 1], (int)nLength, " "));
                            break;
                        }
                    }
                }
                else
                {
                    // XArray2Comma joins the values into one string, and the field is tested for
                    // containment in it, with the whole test negated on exclude.
                    cValue = ZipCodes.Functions.XArray2Comma(items, (uint)nLength, xType);
                    cFilter = fieldName + "$" + TextLiteral(cValue);
                    if (exclude)
                    {
                        cFilter = "!(" + cFilter + ")";
                    }
                }
            }

            if (!RT.Empty(cInitFilter))
            {
                // Under inexact comparison this checks whether the existing filter starts with
                // "(", so that it is not wrapped twice.
                if (__Usual.__InexactNotEquals(cInitFilter, "("))
                {
                    cInitFilter = (__Usual)"(" + cInitFilter + (__Usual)")";
                }
                // The new condition is ANDed on in parentheses, so earlier criteria keep narrowing
                // the result.
                cInitFilter = cInitFilter + (__Usual)(" .AND. (" + cFilter + ")");
            }
            else
            {
                cInitFilter = (__Usual)cFilter;
            }
            return __Usual._NIL;
        }
        finally
        {
            // Doing the write-back in finally covers the early empty-array return as well.
            if (argCount >= 1)
            {
                args[0] = cInitFilter;
            }
            if (argCount >= 4)
            {
                args[3] = cField;
            }
            if (argCount >= 6)
            {
                args[5] = cRange;
            }
        }
    }

    /// <summary>
    /// DToC uses the runtime's current date format, and CTOD must read it back the same way when
    /// the expression is evaluated.
    /// </summary>
    private static string DateLiteral(__Usual value)
    {
        return "CTOD(\"" + RT.DToC((__Date)value) + "\")";
    }

    /// <summary>
    /// Str2 right-aligns the number in length characters and LTrim removes the padding, so 42 with
    /// length 7 becomes 42.
    /// </summary>
    private static string NumberLiteral(__Usual value, uint length)
    {
        return Core.LTrim(RT.Str2((__Float)value, length));
    }

    private static string TextLiteral(string text)
    {
        return "\"" + text + "\"";
    }

    /// <summary>
    /// Only after more than one search is the record's _oano value stored in nClient and CheckemOut
    /// consulted; false comes back only when that check fails, after MakeItX("N").
    /// </summary>
    public virtual __Usual SearchFinal(string cType, XUseFile oIvServer)
    {
        if (nSearches > 1)
        {
            nClient = (uint)((DataServer)oIvServer).FIELDGET(FormFieldSymbols._oano);
            if ((bool)CheckemOut())
            {
                GoAhead();
            }
            else
            {
                MakeItX("N");
                return (__Usual)false;
            }
        }
        return (__Usual)true;
    }
}
