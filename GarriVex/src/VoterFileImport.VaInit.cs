/*
 * Writes numbered field positions into shared static fields of WindowCommands.Functions, choosing
 * one of three layouts by the nUpdate argument. Every call first writes a base layout with
 * positions from 2 to 47. A value of 1 then adds four leading fields and moves each base position
 * four places right, while a value of 2 overwrites a subset with a separate layout. Because the
 * positions are static, any code that reads them sees the layout set by the most recent VAInit
 * call, so this method has to run before those positions are used.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XSharp;

public partial class VoterFileImport : MergeImport
{
    /// <summary>
    /// The attribute records the Clipper-style parameter name, so callers pass nUpdate positionally
    /// through the params array rather than as a typed parameter.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nUpdate" })]
    public virtual __Usual VAInit(params __Usual[] x)
    {
        // A null argument array counts as zero arguments, so calling with nothing does not throw
        // and simply leaves nUpdate as NIL.
        int argCount = x?.Length ?? 0;
        // Only the first argument is read and any extras are ignored; the base layout alone stays
        // in effect unless nUpdate compares equal to 1 or 2 below.
        __Usual nUpdate = argCount >= 1 ? x[0] : __Usual._NIL;
        // Positions start at 2, and no field in this method is ever given position 1. A_TRANSDATE,
        // A_TRANSTIME, A_TYPE, A_REASON and the election fields are not written here, so with no
        // matching nUpdate they keep whatever values an earlier call left.
        WindowCommands.Functions.A_REG_NUM = (byte)(2);
        WindowCommands.Functions.A_LNAME = (byte)(3);
        WindowCommands.Functions.A_FNAME = (byte)(4);
        WindowCommands.Functions.A_MNAME = (byte)(5);
        WindowCommands.Functions.A_NAMESUF = (byte)(6);
        WindowCommands.Functions.A_HOUSENUMBER = (byte)(7);
        WindowCommands.Functions.A_HSE_NM_SUF = (byte)(8);
        WindowCommands.Functions.A_ST_NAME = (byte)(9);
        WindowCommands.Functions.A_ST_TYPE = (byte)(10);
        WindowCommands.Functions.A_ST_PREDIR = (byte)(11);
        WindowCommands.Functions.A_ST_DIR = (byte)(12);
        WindowCommands.Functions.A_APT_PO = (byte)(13);
        WindowCommands.Functions.A_RCITY = (byte)(14);
        WindowCommands.Functions.A_RSTATE = (byte)(15);
        WindowCommands.Functions.A_ZIP5 = (byte)(16);
        WindowCommands.Functions.A_REG_1 = (byte)(17);
        WindowCommands.Functions.A_REG_2 = (byte)(18);
        WindowCommands.Functions.A_REG_3 = (byte)(19);
        WindowCommands.Functions.A_LOC = (byte)(20);
        WindowCommands.Functions.A_LOCNAME = (byte)(21);
        WindowCommands.Functions.A_PREC = (byte)(22);
        WindowCommands.Functions.A_PRECNAME = (byte)(23);
        WindowCommands.Functions.A_TOWN = (byte)(24);
        WindowCommands.Functions.A_TOWNNAME = (byte)(25);
        WindowCommands.Functions.A_TOWNPREC = (byte)(26);
        WindowCommands.Functions.A_TOWNPRECNM = (byte)(27);
        WindowCommands.Functions.A_CD = (byte)(28);
        WindowCommands.Functions.A_SEN_DIST = (byte)(29);
        WindowCommands.Functions.A_HSE_DIST = (byte)(30);
        WindowCommands.Functions.A_GENDER = (byte)(31);
        WindowCommands.Functions.A_DOB = (byte)(32);
        WindowCommands.Functions.A_REGDATE = (byte)(33);
        // Position 34 is skipped in the base layout, as is 45 further down; no field here takes
        // either value.
        WindowCommands.Functions.A_MAIL_1 = (byte)(35);
        WindowCommands.Functions.A_MAIL_2 = (byte)(36);
        WindowCommands.Functions.A_MAIL_3 = (byte)(37);
        WindowCommands.Functions.A_MAIL_CITY = (byte)(38);
        WindowCommands.Functions.A_MAIL_ST = (byte)(39);
        WindowCommands.Functions.A_MAIL_ZIP = (byte)(40);
        WindowCommands.Functions.A_SUPER_CODE = (byte)(41);
        WindowCommands.Functions.A_SUPER_NAME = (byte)(42);
        WindowCommands.Functions.A_MAIL_FLAG = (byte)(43);
        WindowCommands.Functions.A_PENTRYDATE = (byte)(44);
        WindowCommands.Functions.A_PROTECTED = (byte)(46);
        WindowCommands.Functions.A_ABSENTEE = (byte)(47);
        // The base assignments above must come first: the nUpdate 1 branch adds 4 to the values
        // just written, and the nUpdate 2 branch overwrites only some of them, relying on the rest
        // keeping their base values.
        if (__Usual.__InexactEquals(nUpdate, (__Usual)1))
        {
            // In this layout the four fields set here take positions 2 to 5, which is why each
            // base field is then moved four places right.
            WindowCommands.Functions.A_TRANSDATE = (byte)(2);
            WindowCommands.Functions.A_TRANSTIME = (byte)(3);
            WindowCommands.Functions.A_TYPE = (byte)(4);
            WindowCommands.Functions.A_REASON = (byte)(5);
            // Each shift reads only its own field, so the order of these lines does not matter;
            // A_ST_PREDIR and A_ST_TYPE appear in a different order than in the base block with no
            // effect. Example: A_REG_NUM goes from 2 to 6, and A_ZIP5 from 16 to 20.
            WindowCommands.Functions.A_REG_NUM = checked((byte)(WindowCommands.Functions.A_REG_NUM + 4));
            WindowCommands.Functions.A_LNAME = checked((byte)(WindowCommands.Functions.A_LNAME + 4));
            WindowCommands.Functions.A_FNAME = checked((byte)(WindowCommands.Functions.A_FNAME + 4));
            WindowCommands.Functions.A_MNAME = checked((byte)(WindowCommands.Functions.A_MNAME + 4));
            WindowCommands.Functions.A_NAMESUF = checked((byte)(WindowCommands.Functions.A_NAMESUF + 4));
            WindowCommands.Functions.A_HOUSENUMBER = checked((byte)(WindowCommands.Functions.A_HOUSENUMBER + 4));
            WindowCommands.Functions.A_HSE_NM_SUF = checked((byte)(WindowCommands.Functions.A_HSE_NM_SUF + 4));
            WindowCommands.Functions.A_ST_NAME = checked((byte)(WindowCommands.Functions.A_ST_NAME + 4));
            WindowCommands.Functions.A_ST_PREDIR = checked((byte)(WindowCommands.Functions.A_ST_PREDIR + 4));
            WindowCommands.Functions.A_ST_TYPE = checked((byte)(WindowCommands.Functions.A_ST_TYPE + 4));
            WindowCommands.Functions.A_ST_DIR = checked((byte)(WindowCommands.Functions.A_ST_DIR + 4));
            WindowCommands.Functions.A_APT_PO = checked((byte)(WindowCommands.Functions.A_APT_PO + 4));
            WindowCommands.Functions.A_RCITY = checked((byte)(WindowCommands.Functions.A_RCITY + 4));
            WindowCommands.Functions.A_RSTATE = checked((byte)(WindowCommands.Functions.A_RSTATE + 4));
            WindowCommands.Functions.A_ZIP5 = checked((byte)(WindowCommands.Functions.A_ZIP5 + 4));
            WindowCommands.Functions.A_REG_1 = checked((byte)(WindowCommands.Functions.A_REG_1 + 4));
            WindowCommands.Functions.A_REG_2 = checked((byte)(WindowCommands.Functions.A_REG_2 + 4));
            WindowCommands.Functions.A_REG_3 = checked((byte)(WindowCommands.Functions.A_REG_3 + 4));
            WindowCommands.Functions.A_LOC = checked((byte)(WindowCommands.Functions.A_LOC + 4));
            WindowCommands.Functions.A_LOCNAME = checked((byte)(WindowCommands.Functions.A_LOCNAME + 4));
            WindowCommands.Functions.A_PREC = checked((byte)(WindowCommands.Functions.A_PREC + 4));
            WindowCommands.Functions.A_PRECNAME = checked((byte)(WindowCommands.Functions.A_PRECNAME + 4));
            WindowCommands.Functions.A_TOWN = checked((byte)(WindowCommands.Functions.A_TOWN + 4));
            WindowCommands.Functions.A_TOWNNAME = checked((byte)(WindowCommands.Functions.A_TOWNNAME + 4));
            WindowCommands.Functions.A_TOWNPREC = checked((byte)(WindowCommands.Functions.A_TOWNPREC + 4));
            WindowCommands.Functions.A_TOWNPRECNM = checked((byte)(WindowCommands.Functions.A_TOWNPRECNM + 4));
            WindowCommands.Functions.A_CD = checked((byte)(WindowCommands.Functions.A_CD + 4));
            WindowCommands.Functions.A_SEN_DIST = checked((byte)(WindowCommands.Functions.A_SEN_DIST + 4));
            WindowCommands.Functions.A_HSE_DIST = checked((byte)(WindowCommands.Functions.A_HSE_DIST + 4));
            WindowCommands.Functions.A_GENDER = checked((byte)(WindowCommands.Functions.A_GENDER + 4));
            WindowCommands.Functions.A_DOB = checked((byte)(WindowCommands.Functions.A_DOB + 4));
            WindowCommands.Functions.A_REGDATE = checked((byte)(WindowCommands.Functions.A_REGDATE + 4));
            WindowCommands.Functions.A_MAIL_1 = checked((byte)(WindowCommands.Functions.A_MAIL_1 + 4));
            WindowCommands.Functions.A_MAIL_2 = checked((byte)(WindowCommands.Functions.A_MAIL_2 + 4));
            WindowCommands.Functions.A_MAIL_3 = checked((byte)(WindowCommands.Functions.A_MAIL_3 + 4));
            WindowCommands.Functions.A_MAIL_CITY = checked((byte)(WindowCommands.Functions.A_MAIL_CITY + 4));
            WindowCommands.Functions.A_MAIL_ST = checked((byte)(WindowCommands.Functions.A_MAIL_ST + 4));
            WindowCommands.Functions.A_MAIL_ZIP = checked((byte)(WindowCommands.Functions.A_MAIL_ZIP + 4));
            WindowCommands.Functions.A_SUPER_CODE = checked((byte)(WindowCommands.Functions.A_SUPER_CODE + 4));
            WindowCommands.Functions.A_SUPER_NAME = checked((byte)(WindowCommands.Functions.A_SUPER_NAME + 4));
            WindowCommands.Functions.A_MAIL_FLAG = checked((byte)(WindowCommands.Functions.A_MAIL_FLAG + 4));
            WindowCommands.Functions.A_PENTRYDATE = checked((byte)(WindowCommands.Functions.A_PENTRYDATE + 4));
            WindowCommands.Functions.A_PROTECTED = checked((byte)(WindowCommands.Functions.A_PROTECTED + 4));
            // The largest result is A_ABSENTEE at 47 + 4 = 51, well inside a byte; the checked
            // casts would raise OverflowException only if a base value above 251 were used. The
            // election fields are not written in this layout.
            WindowCommands.Functions.A_ABSENTEE = checked((byte)(WindowCommands.Functions.A_ABSENTEE + 4));
        }
        else
        {
            // For nUpdate 2 the base values are partly replaced: A_REG_NUM stays at 2, election
            // fields take positions 3 to 7, and the remaining listed fields get new, lower
            // positions.
            if (__Usual.__InexactEquals(nUpdate, (__Usual)2))
            {
                // A_REG_NUM receives the same value 2 it already got in the base block, so this
                // line leaves it unchanged.
                WindowCommands.Functions.A_REG_NUM = (byte)(2);
                WindowCommands.Functions.A_ELECTDATE = (byte)(3);
                WindowCommands.Functions.A_ELECTNAME = (byte)(4);
                WindowCommands.Functions.A_ELECTYEAR = (byte)(5);
                WindowCommands.Functions.A_ELECTTYPE = (byte)(6);
                WindowCommands.Functions.A_PRIMARY = (byte)(7);
                WindowCommands.Functions.A_TRANSDATE = (byte)(8);
                WindowCommands.Functions.A_TRANSTIME = (byte)(9);
                WindowCommands.Functions.A_TYPE = (byte)(10);
                WindowCommands.Functions.A_LNAME = (byte)(11);
                WindowCommands.Functions.A_FNAME = (byte)(12);
                WindowCommands.Functions.A_MNAME = (byte)(13);
                WindowCommands.Functions.A_NAMESUF = (byte)(14);
                // Example of the renumbering: A_GENDER moves from its base position 31 to 15, and
                // A_DOB from 32 to 16.
                WindowCommands.Functions.A_GENDER = (byte)(15);
                WindowCommands.Functions.A_DOB = (byte)(16);
                WindowCommands.Functions.A_LOC = (byte)(17);
                WindowCommands.Functions.A_PREC = (byte)(18);
                WindowCommands.Functions.A_TOWN = (byte)(19);
                WindowCommands.Functions.A_CD = (byte)(20);
                WindowCommands.Functions.A_SEN_DIST = (byte)(21);
                WindowCommands.Functions.A_HSE_DIST = (byte)(22);
                WindowCommands.Functions.A_TOWNPREC = (byte)(23);
                WindowCommands.Functions.A_SUPER_CODE = (byte)(24);
                // Position 25 is not assigned in this layout. Fields not listed in this branch,
                // such as the street, mailing and name fields, keep their base values; for example
                // A_MAIL_ZIP stays 40. A_REASON is not written here and keeps any earlier value.
                WindowCommands.Functions.A_PROTECTED = (byte)(26);
                WindowCommands.Functions.A_ABSENTEE = (byte)(27);
            }
        }

        // Always returns NIL; the method's whole effect lies in the static fields it writes.
        return __Usual._NIL;
    }
}
