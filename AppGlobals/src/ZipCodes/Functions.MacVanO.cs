/*
 * Normalizes name fields for lookup and display, with three functions that share no state and can
 * be called in any order. XMacVanO uppercases a name. If the result exactly equals one of 350
 * listed Mac, O and Van surnames, it returns a stored spelling with internal capitals or an
 * apostrophe; any other value goes to XCapFirstSub. XMakeLookup turns a company name into a key:
 * it drops the leading article, periods and two comma fragments, and cuts at a blank when the key
 * runs past 50 characters. XMIDDLE divides a first-name entry into first and middle parts when the
 * middle part is blank.
 */
using System.Linq;
using XSharp;
using XSharp.Internal;
using XSharp.VO;
using System.Windows.Forms;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    static public partial class Functions
    {

        /* This v7.0 version of XMACVANO(), buggy as it was,*/
        /* preserved for other programs with occasional McXX input */
        static public string XMacVanO(string cParStr)
        {
            // cMcMac first holds the uppercased input that every test reads. It is then
            // overwritten with the result, so after any branch runs it no longer holds the
            // uppercase form.
            string cMcMac = "";

            // Every comparison below is against an all-uppercase literal, so this uppercasing must
            // stay ahead of the chain. Without it, mixed-case input would never match an entry.
            cMcMac = Upper(cParStr);

            // C# string == is an exact, ordinal comparison. "MACDONALD " with a trailing blank
            // does not match here and goes to the final else.
            if (cMcMac=="MACALLISTER")
            {
                // Entries keep mixed spelling for the same root (MacCartey and MacCarthy, O'Brian
                // and O'Brien). A new entry must be added as its full uppercase spelling. There is
                // no partial or prefix matching.
                cMcMac="MacAllister";
            }
            else if ( cMcMac=="MACARDLE" )
            {
                // Each branch replaces the whole value with one fixed literal and copies nothing
                // from the input, so "macardle", "MacArdle" and "MACARDLE" all give "MacArdle".
                cMcMac="MacArdle";
            }
            else if ( cMcMac=="MACARTHUR" )
            {
                // For Mac entries the result has the same letters and length as the key, and only
                // the case changes: "MACARTHUR" (9 characters) becomes "MacArthur" (9 characters).
                cMcMac="MacArthur";
            }
            else if ( cMcMac=="MACAULEY" )
            {
                cMcMac="MacAuley";
            }
            else if ( cMcMac=="MACBETH" )
            {
                // In every Mac result the internal capital is the fourth letter, right after
                // "Mac", and the rest is lowercase, as in "MACBETH" giving "MacBeth".
                cMcMac="MacBeth";
            }
            else if ( cMcMac=="MACBRIAR" )
            {
                cMcMac="MacBriar";
            }
            else if ( cMcMac=="MACBURNEY" )
            {
                cMcMac="MacBurney";
            }
            else if ( cMcMac=="MACCALLUM" )
            {
                cMcMac="MacCallum";
            }
            else if ( cMcMac=="MACCARTEY" )
            {
                cMcMac="MacCartey";
            }
            else if ( cMcMac=="MACCARTHY" )
            {
                cMcMac="MacCarthy";
            }
            else if ( cMcMac=="MACCLEENS" )
            {
                cMcMac="MacCleens";
            }
            else if ( cMcMac=="MACCLENNY" )
            {
                cMcMac="MacClenny";
            }
            else if ( cMcMac=="MACCONLEY" )
            {
                cMcMac="MacConley";
            }
            else if ( cMcMac=="MACCONNELL" )
            {
                cMcMac="MacConnell";
            }
            else if ( cMcMac=="MACCORMICK" )
            {
                cMcMac="MacCormick";
            }
            else if ( cMcMac=="MACCRACKEN" )
            {
                cMcMac="MacCracken";
            }
            else if ( cMcMac=="MACDERMID" )
            {
                cMcMac="MacDermid";
            }
            else if ( cMcMac=="MACDIARMID" )
            {
                cMcMac="MacDiarmid";
            }
            else if ( cMcMac=="MACDONALD" )
            {
                // The table holds no Mc forms. "McDonald" uppercases to "MCDONALD", matches no
                // literal here or below, and reaches the final else.
                cMcMac="MacDonald";
            }
            else if ( cMcMac=="MACDOUGAL" )
            {
                cMcMac="MacDougal";
            }
            else if ( cMcMac=="MACDOWELL" )
            {
                cMcMac="MacDowell";
            }
            else if ( cMcMac=="MACEACHEN" )
            {
                cMcMac="MacEachen";
            }
            else if ( cMcMac=="MACEWEN" )
            {
                cMcMac="MacEwen";
            }
            else if ( cMcMac=="MACFARLAND" )
            {
                cMcMac="MacFarland";
            }
            else if ( cMcMac=="MACFARLANE" )
            {
                cMcMac="MacFarlane";
            }
            else if ( cMcMac=="MACGEE" )
            {
                cMcMac="MacGee";
            }
            else if ( cMcMac=="MACGREGOR" )
            {
                cMcMac="MacGregor";
            }
            else if ( cMcMac=="MACHATTON" )
            {
                // Only names listed in full get an internal capital. A word that merely starts
                // with MAC, such as "MACHINE" or "MACE", matches nothing and goes to XCapFirstSub
                // instead.
                cMcMac="MacHatton";
            }
            else if ( cMcMac=="MACINNIS" )
            {
                cMcMac="MacInnis";
            }
            else if ( cMcMac=="MACINTOSH" )
            {
                cMcMac="MacIntosh";
            }
            else if ( cMcMac=="MACINTYRE" )
            {
                cMcMac="MacIntyre";
            }
            else if ( cMcMac=="MACKAY" )
            {
                cMcMac="MacKay";
            }
            else if ( cMcMac=="MACKENDRICK" )
            {
                cMcMac="MacKendrick";
            }
            else if ( cMcMac=="MACKENZIE" )
            {
                cMcMac="MacKenzie";
            }
            else if ( cMcMac=="MACKINNON" )
            {
                cMcMac="MacKinnon";
            }
            else if ( cMcMac=="MACKNIGHT" )
            {
                cMcMac="MacKnight";
            }
            else if ( cMcMac=="MACLAUGHLIN" )
            {
                cMcMac="MacLaughlin";
            }
            else if ( cMcMac=="MACLEAN" )
            {
                cMcMac="MacLean";
            }
            else if ( cMcMac=="MACLEID" )
            {
                cMcMac="MacLeid";
            }
            else if ( cMcMac=="MACLELLAN" )
            {
                cMcMac="MacLellan";
            }
            else if ( cMcMac=="MACLEOD" )
            {
                cMcMac="MacLeod";
            }
            else if ( cMcMac=="MACMASTER" )
            {
                cMcMac="MacMaster";
            }
            else if ( cMcMac=="MACMEANS" )
            {
                cMcMac="MacMeans";
            }
            else if ( cMcMac=="MACMILLAN" )
            {
                cMcMac="MacMillan";
            }
            else if ( cMcMac=="MACMORLAND" )
            {
                cMcMac="MacMorland";
            }
            else if ( cMcMac=="MACMULLEN" )
            {
                cMcMac="MacMullen";
            }
            else if ( cMcMac=="MACMURDO" )
            {
                cMcMac="MacMurdo";
            }
            else if ( cMcMac=="MACNAB" )
            {
                cMcMac="MacNab";
            }
            else if ( cMcMac=="MACNAUGHT" )
            {
                cMcMac="MacNaught";
            }
            else if ( cMcMac=="MACNAUGHTON" )
            {
                // MACNAUGHT is listed before MACNAUGHTON, yet "MACNAUGHTON" still reaches this
                // branch because each test is whole-string equality. A shorter key never captures
                // a longer name that begins with it, so the order of entries changes no result.
                cMcMac="MacNaughton";
            }
            else if ( cMcMac=="MACNEILL" )
            {
                cMcMac="MacNeill";
            }
            else if ( cMcMac=="MACPHAIL" )
            {
                cMcMac="MacPhail";
            }
            else if ( cMcMac=="MACPHEE" )
            {
                cMcMac="MacPhee";
            }
            else if ( cMcMac=="MACPHERSON" )
            {
                cMcMac="MacPherson";
            }
            else if ( cMcMac=="MACQUISTON" )
            {
                cMcMac="MacQuiston";
            }
            else if ( cMcMac=="MACRAE" )
            {
                cMcMac="MacRae";
            }
            else if ( cMcMac=="MACROBERTS" )
            {
                cMcMac="MacRoberts";
            }
            else if ( cMcMac=="MACVEIGH" )
            {
                cMcMac="MacVeigh";
            }
            else if ( cMcMac=="MACWATT" )
            {
                cMcMac="MacWatt";
            }
            else if ( cMcMac=="MACWHYTE" )
            {
                // Every key is distinct, so at most one branch can match. A key listed twice would
                // leave its later branch unreachable, so a new entry should be checked against the
                // whole chain. Keeping keys in alphabetical order within each group makes such a
                // repeat easy to find.
                cMcMac="MacWhyte";
            }
            else if ( cMcMac=="OBANION" )
            {
                // The O entries add an apostrophe that the key lacks, so the result is one
                // character longer than the input: "OBANION" (7) becomes "O'Banion" (8). Mac and
                // Van results keep the input length.
                cMcMac="O'Banion";
            }
            else if ( cMcMac=="OBANNON" )
            {
                cMcMac="O'Bannon";
            }
            else if ( cMcMac=="OBIAL" )
            {
                cMcMac="O'Bial";
            }
            else if ( cMcMac=="OBOYLE" )
            {
                cMcMac="O'Boyle";
            }
            else if ( cMcMac=="OBRIAN" )
            {
                cMcMac="O'Brian";
            }
            else if ( cMcMac=="OBRIEN" )
            {
                // Input that already has the apostrophe is not recognised. "O'Brien" uppercases to
                // "O'BRIEN", which does not equal "OBRIEN", so it goes to the final else instead
                // of this branch.
                cMcMac="O'Brien";
            }
            else if ( cMcMac=="OBRYAN" )
            {
                cMcMac="O'Bryan";
            }
            else if ( cMcMac=="OBRYANT" )
            {
                cMcMac="O'Bryant";
            }
            else if ( cMcMac=="OBRYON" )
            {
                cMcMac="O'Bryon";
            }
            else if ( cMcMac=="OBYRNE" )
            {
                cMcMac="O'Byrne";
            }
            else if ( cMcMac=="OCAIN" )
            {
                cMcMac="O'Cain";
            }
            else if ( cMcMac=="OCALLAGHAN" )
            {
                // Every O result capitalises the O and the first letter after the apostrophe, and
                // leaves the rest lowercase, as in "O'Callaghan".
                cMcMac="O'Callaghan";
            }
            else if ( cMcMac=="OCAMPO" )
            {
                cMcMac="O'Campo";
            }
            else if ( cMcMac=="OCONNELL" )
            {
                cMcMac="O'Connell";
            }
            else if ( cMcMac=="OCONNER" )
            {
                cMcMac="O'Conner";
            }
            else if ( cMcMac=="OCONNOR" )
            {
                cMcMac="O'Connor";
            }
            else if ( cMcMac=="OCULL" )
            {
                cMcMac="O'Cull";
            }
            else if ( cMcMac=="ODANIEL" )
            {
                cMcMac="O'Daniel";
            }
            else if ( cMcMac=="ODAUGHERTY" )
            {
                cMcMac="O'Daugherty";
            }
            else if ( cMcMac=="ODAY" )
            {
                cMcMac="O'Day";
            }
            else if ( cMcMac=="ODEA" )
            {
                cMcMac="O'Dea";
            }
            else if ( cMcMac=="ODOHERTY" )
            {
                cMcMac="O'Doherty";
            }
            else if ( cMcMac=="ODOM" )
            {
                // Being listed is all that decides the apostrophe. "ODOM" always comes back as
                // "O'Dom", and a caller cannot get the plain form back through this function.
                cMcMac="O'Dom";
            }
            else if ( cMcMac=="ODONNEL" )
            {
                cMcMac="O'Donnel";
            }
            else if ( cMcMac=="ODONNELL" )
            {
                cMcMac="O'Donnell";
            }
            else if ( cMcMac=="ODONOHOE" )
            {
                cMcMac="O'Donohoe";
            }
            else if ( cMcMac=="ODONOVAN" )
            {
                cMcMac="O'Donovan";
            }
            else if ( cMcMac=="ODOWD" )
            {
                cMcMac="O'Dowd";
            }
            else if ( cMcMac=="ODRISCOLL" )
            {
                cMcMac="O'Driscoll";
            }
            else if ( cMcMac=="ODROBINAK" )
            {
                cMcMac="O'Drobinak";
            }
            else if ( cMcMac=="ODWYER" )
            {
                cMcMac="O'Dwyer";
            }
            else if ( cMcMac=="OFARRELL" )
            {
                cMcMac="O'Farrell";
            }
            else if ( cMcMac=="OFLAHERTY" )
            {
                cMcMac="O'Flaherty";
            }
            else if ( cMcMac=="OFLINN" )
            {
                cMcMac="O'Flinn";
            }
            else if ( cMcMac=="OGARA" )
            {
                cMcMac="O'Gara";
            }
            else if ( cMcMac=="OGORMAN" )
            {
                cMcMac="O'Gorman";
            }
            else if ( cMcMac=="OGRADY" )
            {
                cMcMac="O'Grady";
            }
            else if ( cMcMac=="OGUINN" )
            {
                cMcMac="O'Guinn";
            }
            else if ( cMcMac=="OHAGAN" )
            {
                cMcMac="O'Hagan";
            }
            else if ( cMcMac=="OHAIR" )
            {
                cMcMac="O'Hair";
            }
            else if ( cMcMac=="OHALLORAN" )
            {
                cMcMac="O'Halloran";
            }
            else if ( cMcMac=="OHANDLEY" )
            {
                cMcMac="O'Handley";
            }
            else if ( cMcMac=="OHARA" )
            {
                cMcMac="O'Hara";
            }
            else if ( cMcMac=="OHARE" )
            {
                cMcMac="O'Hare";
            }
            else if ( cMcMac=="OHARRA" )
            {
                cMcMac="O'Harra";
            }
            else if ( cMcMac=="OHEAREN" )
            {
                cMcMac="O'Hearen";
            }
            else if ( cMcMac=="OHEARN" )
            {
                cMcMac="O'Hearn";
            }
            else if ( cMcMac=="OHERN" )
            {
                cMcMac="O'Hern";
            }
            else if ( cMcMac=="OHERRON" )
            {
                cMcMac="O'Herron";
            }
            else if ( cMcMac=="OKANE" )
            {
                cMcMac="O'Kane";
            }
            else if ( cMcMac=="OKEEFE" )
            {
                cMcMac="O'Keefe";
            }
            else if ( cMcMac=="OKOON" )
            {
                cMcMac="O'Koon";
            }
            else if ( cMcMac=="OLEAR" )
            {
                cMcMac="O'Lear";
            }
            else if ( cMcMac=="OLEARY" )
            {
                cMcMac="O'Leary";
            }
            else if ( cMcMac=="OLONE" )
            {
                cMcMac="O'Lone";
            }
            else if ( cMcMac=="OMALEY" )
            {
                cMcMac="O'Maley";
            }
            else if ( cMcMac=="OMALLEY" )
            {
                cMcMac="O'Malley";
            }
            else if ( cMcMac=="OMALLY" )
            {
                cMcMac="O'Mally";
            }
            else if ( cMcMac=="OMARA" )
            {
                cMcMac="O'Mara";
            }
            else if ( cMcMac=="OMEARA" )
            {
                cMcMac="O'Meara";
            }
            else if ( cMcMac=="OMERA" )
            {
                cMcMac="O'Mera";
            }
            else if ( cMcMac=="ONEAL" )
            {
                cMcMac="O'Neal";
            }
            else if ( cMcMac=="ONEIL" )
            {
                // ONEAL, ONEIL, ONEILE and ONEILL are four separate keys. Each returns its own
                // spelling, and no variant is ever mapped to another.
                cMcMac="O'Neil";
            }
            else if ( cMcMac=="ONEILE" )
            {
                cMcMac="O'Neile";
            }
            else if ( cMcMac=="ONEILL" )
            {
                cMcMac="O'Neill";
            }
            else if ( cMcMac=="ONESTI" )
            {
                cMcMac="O'Nesti";
            }
            else if ( cMcMac=="OREAR" )
            {
                cMcMac="O'Rear";
            }
            else if ( cMcMac=="OREGAN" )
            {
                cMcMac="O'Regan";
            }
            else if ( cMcMac=="OREILLEY" )
            {
                cMcMac="O'Reilley";
            }
            else if ( cMcMac=="OREILLY" )
            {
                cMcMac="O'Reilly";
            }
            else if ( cMcMac=="ORILEY" )
            {
                cMcMac="O'Riley";
            }
            else if ( cMcMac=="ORORKE" )
            {
                cMcMac="O'Rorke";
            }
            else if ( cMcMac=="OROURKE" )
            {
                cMcMac="O'Rourke";
            }
            else if ( cMcMac=="ORYAN" )
            {
                cMcMac="O'Ryan";
            }
            else if ( cMcMac=="OSHAUGHNESSY" )
            {
                // OSHAUGHNESSY is the longest O key at 12 letters and gives a 13-character result.
                cMcMac="O'Shaughnessy";
            }
            else if ( cMcMac=="OSHAUGNESSY" )
            {
                cMcMac="O'Shaugnessy";
            }
            else if ( cMcMac=="OSHEA" )
            {
                cMcMac="O'Shea";
            }
            else if ( cMcMac=="OSHELL" )
            {
                cMcMac="O'Shell";
            }
            else if ( cMcMac=="OSULLIVAN" )
            {
                cMcMac="O'Sullivan";
            }
            else if ( cMcMac=="OTOOLE" )
            {
                cMcMac="O'Toole";
            }
            else if ( cMcMac=="VANABBEMA" )
            {
                // The Van entries follow. As with the Mac entries, each output has the same length
                // as its key and differs only in case.
                cMcMac="VanAbbema";
            }
            else if ( cMcMac=="VANAGTHOVEN" )
            {
                cMcMac="VanAgthoven";
            }
            else if ( cMcMac=="VANALEN" )
            {
                cMcMac="VanAlen";
            }
            else if ( cMcMac=="VANALLEN" )
            {
                cMcMac="VanAllen";
            }
            else if ( cMcMac=="VANANTWERP" )
            {
                cMcMac="VanAntwerp";
            }
            else if ( cMcMac=="VANARK" )
            {
                cMcMac="VanArk";
            }
            else if ( cMcMac=="VANARNEM" )
            {
                cMcMac="VanArnem";
            }
            else if ( cMcMac=="VANARSDALE" )
            {
                cMcMac="VanArsdale";
            }
            else if ( cMcMac=="VANARSDALL" )
            {
                cMcMac="VanArsdall";
            }
            else if ( cMcMac=="VANATTA" )
            {
                cMcMac="VanAtta";
            }
            else if ( cMcMac=="VANATTER" )
            {
                cMcMac="VanAtter";
            }
            else if ( cMcMac=="VANAUSDALL" )
            {
                cMcMac="VanAusdall";
            }
            else if ( cMcMac=="VANBEBBER" )
            {
                cMcMac="VanBebber";
            }
            else if ( cMcMac=="VANBEBER" )
            {
                cMcMac="VanBeber";
            }
            else if ( cMcMac=="VANBENSCHOTEN" )
            {
                cMcMac="VanBenschoten";
            }
            else if ( cMcMac=="VANBENTHUYSEN" )
            {
                cMcMac="VanBenthuysen";
            }
            else if ( cMcMac=="VANBIBBER" )
            {
                cMcMac="VanBibber";
            }
            else if ( cMcMac=="VANBREE" )
            {
                cMcMac="VanBree";
            }
            else if ( cMcMac=="VANBRINE" )
            {
                cMcMac="VanBrine";
            }
            else if ( cMcMac=="VANBROCKLIN" )
            {
                cMcMac="VanBrocklin";
            }
            else if ( cMcMac=="VANBUREN" )
            {
                // A name entered with a blank between its parts, such as "Van Buren", uppercases
                // to "VAN BUREN" and does not equal "VANBUREN". Only the joined form reaches this
                // branch.
                cMcMac="VanBuren";
            }
            else if ( cMcMac=="VANBUSKIRK" )
            {
                cMcMac="VanBuskirk";
            }
            else if ( cMcMac=="VANCAMP" )
            {
                cMcMac="VanCamp";
            }
            else if ( cMcMac=="VANCAMPEN" )
            {
                cMcMac="VanCampen";
            }
            else if ( cMcMac=="VANCLEAF" )
            {
                cMcMac="VanCleaf";
            }
            else if ( cMcMac=="VANCLEAVE" )
            {
                cMcMac="VanCleave";
            }
            else if ( cMcMac=="VANCLEEF" )
            {
                cMcMac="VanCleef";
            }
            else if ( cMcMac=="VANCONEY" )
            {
                cMcMac="VanConey";
            }
            else if ( cMcMac=="VANCOURT" )
            {
                cMcMac="VanCourt";
            }
            else if ( cMcMac=="VANCUREN" )
            {
                cMcMac="VanCuren";
            }
            else if ( cMcMac=="VANDAM" )
            {
                cMcMac="VanDam";
            }
            else if ( cMcMac=="VANDEMARK" )
            {
                // Van results follow no single capitalisation rule. "VANDEMARK" gives "VanDeMark"
                // but "VANDERMARK" gives "VanDermark", and "VANDENEYNDEN" gives "VandenEynden"
                // with a lowercase d. Each spelling lives only in its own literal, so editing one
                // leaves the others unchanged.
                cMcMac="VanDeMark";
            }
            else if ( cMcMac=="VANDEMBRINK" )
            {
                cMcMac="VanDemBrink";
            }
            else if ( cMcMac=="VANDENBERG" )
            {
                cMcMac="VanDenBerg";
            }
            else if ( cMcMac=="VANDENEYNDEN" )
            {
                cMcMac="VandenEynden";
            }
            else if ( cMcMac=="VANDENOVER" )
            {
                cMcMac="VanDenover";
            }
            else if ( cMcMac=="VANDEPAS" )
            {
                cMcMac="VandePas";
            }
            else if ( cMcMac=="VANDERBANK" )
            {
                cMcMac="VanderBank";
            }
            else if ( cMcMac=="VANDERHORST" )
            {
                cMcMac="VanderHorst";
            }
            else if ( cMcMac=="VANDERKERCHOVE" )
            {
                cMcMac="VanDerKerchove";
            }
            else if ( cMcMac=="VANDERKLAAUW" )
            {
                cMcMac="VanDerKlaauw";
            }
            else if ( cMcMac=="VANDERKLAY" )
            {
                cMcMac="VanderKlay";
            }
            else if ( cMcMac=="VANDERLAAN" )
            {
                cMcMac="VanderLaan";
            }
            else if ( cMcMac=="VANDERMARK" )
            {
                cMcMac="VanDermark";
            }
            else if ( cMcMac=="VANDERMEER" )
            {
                cMcMac="VanderMeer";
            }
            else if ( cMcMac=="VANDERMOLEN" )
            {
                cMcMac="VanderMolen";
            }
            else if ( cMcMac=="VANDERVALK" )
            {
                cMcMac="VanderValk";
            }
            else if ( cMcMac=="VANDERVEER" )
            {
                cMcMac="VanDerveer";
            }
            else if ( cMcMac=="VANDERVELDE" )
            {
                cMcMac="VanDerVelde";
            }
            else if ( cMcMac=="VANDERVOORT" )
            {
                cMcMac="VanDerVoort";
            }
            else if ( cMcMac=="VANDERWEELE" )
            {
                cMcMac="VanderWeele";
            }
            else if ( cMcMac=="VANDERYT" )
            {
                cMcMac="VanDeRyt";
            }
            else if ( cMcMac=="VANDERZEE" )
            {
                cMcMac="VanDerzee";
            }
            else if ( cMcMac=="VANDESTADT" )
            {
                cMcMac="VandeStadt";
            }
            else if ( cMcMac=="VANDETTI" )
            {
                cMcMac="VanDetti";
            }
            else if ( cMcMac=="VANDEVEIRE" )
            {
                cMcMac="VanDeVeire";
            }
            else if ( cMcMac=="VANDEVELDE" )
            {
                cMcMac="VanDeVelde";
            }
            else if ( cMcMac=="VANDEVENTER" )
            {
                cMcMac="VandeVenter";
            }
            else if ( cMcMac=="VANDEWALLE" )
            {
                cMcMac="VanDeWalle";
            }
            else if ( cMcMac=="VANDIERENDONCK" )
            {
                cMcMac="VanDierendonck";
            }
            else if ( cMcMac=="VANDIEST" )
            {
                cMcMac="VanDiest";
            }
            else if ( cMcMac=="VANDILLA" )
            {
                cMcMac="VanDilla";
            }
            else if ( cMcMac=="VANDOORNIK" )
            {
                cMcMac="VanDoornik";
            }
            else if ( cMcMac=="VANDOREN" )
            {
                cMcMac="VanDoren";
            }
            else if ( cMcMac=="VANDRIEL" )
            {
                cMcMac="VanDriel";
            }
            else if ( cMcMac=="VANDRIESSCHE" )
            {
                cMcMac="VanDriessche";
            }
            else if ( cMcMac=="VANDRUNEN" )
            {
                cMcMac="VanDrunen";
            }
            else if ( cMcMac=="VANDRUTEN" )
            {
                cMcMac="VanDruten";
            }
            else if ( cMcMac=="VANDULMAN" )
            {
                cMcMac="VanDulman";
            }
            else if ( cMcMac=="VANDUNK" )
            {
                cMcMac="VanDunk";
            }
            else if ( cMcMac=="VANDUYNE" )
            {
                cMcMac="VanDuyne";
            }
            else if ( cMcMac=="VANDYKE" )
            {
                cMcMac="VanDyke";
            }
            else if ( cMcMac=="VANDYNE" )
            {
                cMcMac="VanDyne";
            }
            else if ( cMcMac=="VANEATON" )
            {
                cMcMac="VanEaton";
            }
            else if ( cMcMac=="VANEE" )
            {
                cMcMac="VanEe";
            }
            else if ( cMcMac=="VANEGEREN" )
            {
                cMcMac="VanEgeren";
            }
            else if ( cMcMac=="VANEPPS" )
            {
                cMcMac="VanEpps";
            }
            else if ( cMcMac=="VANERP" )
            {
                cMcMac="VanErp";
            }
            else if ( cMcMac=="VANESS" )
            {
                cMcMac="VanEss";
            }
            else if ( cMcMac=="VANFLANDERN" )
            {
                cMcMac="VanFlandern";
            }
            else if ( cMcMac=="VANFLEET" )
            {
                cMcMac="VanFleet";
            }
            else if ( cMcMac=="VANFOSSAN" )
            {
                cMcMac="VanFossan";
            }
            else if ( cMcMac=="VANFOSSEN" )
            {
                cMcMac="VanFossen";
            }
            else if ( cMcMac=="VANGELDER" )
            {
                cMcMac="VanGelder";
            }
            else if ( cMcMac=="VANGILS" )
            {
                cMcMac="VanGils";
            }
            else if ( cMcMac=="VANGILSE" )
            {
                cMcMac="VanGilse";
            }
            else if ( cMcMac=="VANGINKEL" )
            {
                cMcMac="VanGinkel";
            }
            else if ( cMcMac=="VANGOMBOS" )
            {
                cMcMac="VanGombos";
            }
            else if ( cMcMac=="VANGORDEN" )
            {
                cMcMac="VanGorden";
            }
            else if ( cMcMac=="VANGORDER" )
            {
                cMcMac="VanGorder";
            }
            else if ( cMcMac=="VANGUELPEN" )
            {
                cMcMac="VanGuelpen";
            }
            else if ( cMcMac=="VANHAALEN" )
            {
                cMcMac="VanHaalen";
            }
            else if ( cMcMac=="VANHARLINGEN" )
            {
                cMcMac="VanHarlingen";
            }
            else if ( cMcMac=="VANHART" )
            {
                cMcMac="VanHart";
            }
            else if ( cMcMac=="VANHARTESVELDT" )
            {
                cMcMac="VanHartesveldt";
            }
            else if ( cMcMac=="VANHEMERT" )
            {
                cMcMac="VanHemert";
            }
            else if ( cMcMac=="VANHERP" )
            {
                cMcMac="VanHerp";
            }
            else if ( cMcMac=="VANHOLTE" )
            {
                cMcMac="VanHolte";
            }
            else if ( cMcMac=="VANHOOK" )
            {
                cMcMac="VanHook";
            }
            else if ( cMcMac=="VANHOOSE" )
            {
                cMcMac="VanHoose";
            }
            else if ( cMcMac=="VANHOOSIER" )
            {
                cMcMac="VanHoosier";
            }
            else if ( cMcMac=="VANHORN" )
            {
                // Leading blanks also defeat the match: " VANHORN" fails this test just as a
                // trailing blank does, so a padded field is recognised only if it is trimmed
                // before the call.
                cMcMac="VanHorn";
            }
            else if ( cMcMac=="VANHORNE" )
            {
                cMcMac="VanHorne";
            }
            else if ( cMcMac=="VANHOSIER" )
            {
                cMcMac="VanHosier";
            }
            else if ( cMcMac=="VANHOUTEN" )
            {
                cMcMac="VanHouten";
            }
            else if ( cMcMac=="VANHOY" )
            {
                cMcMac="VanHoy";
            }
            else if ( cMcMac=="VANHUFFEL" )
            {
                cMcMac="VanHuffel";
            }
            else if ( cMcMac=="VANHULLE" )
            {
                cMcMac="VanHulle";
            }
            else if ( cMcMac=="VANHYNING" )
            {
                cMcMac="VanHyning";
            }
            else if ( cMcMac=="VANKALKER" )
            {
                cMcMac="VanKalker";
            }
            else if ( cMcMac=="VANKERCHOVE" )
            {
                cMcMac="VanKerchove";
            }
            else if ( cMcMac=="VANKEUREN" )
            {
                cMcMac="VanKeuren";
            }
            else if ( cMcMac=="VANKIRK" )
            {
                cMcMac="VanKirk";
            }
            else if ( cMcMac=="VANKUIKEN" )
            {
                cMcMac="VanKuiken";
            }
            else if ( cMcMac=="VANLAHR" )
            {
                cMcMac="VanLahr";
            }
            else if ( cMcMac=="VANLANDINGHAM" )
            {
                cMcMac="VanLandingham";
            }
            else if ( cMcMac=="VANLEAR" )
            {
                cMcMac="VanLear";
            }
            else if ( cMcMac=="VANLEEN" )
            {
                cMcMac="VanLeen";
            }
            else if ( cMcMac=="VANLEERSUM" )
            {
                cMcMac="VanLeersum";
            }
            else if ( cMcMac=="VANLEEUWE" )
            {
                cMcMac="VanLeeuwe";
            }
            else if ( cMcMac=="VANLEEUWEN" )
            {
                cMcMac="VanLeeuwen";
            }
            else if ( cMcMac=="VANLIEU" )
            {
                cMcMac="VanLieu";
            }
            else if ( cMcMac=="VANLOAN" )
            {
                cMcMac="VanLoan";
            }
            else if ( cMcMac=="VANLOKEREN" )
            {
                cMcMac="VanLokeren";
            }
            else if ( cMcMac=="VANLOVEREN" )
            {
                cMcMac="VanLoveren";
            }
            else if ( cMcMac=="VANLUIT" )
            {
                cMcMac="VanLuit";
            }
            else if ( cMcMac=="VANMATRE" )
            {
                cMcMac="VanMatre";
            }
            else if ( cMcMac=="VANMAULDIN" )
            {
                cMcMac="VanMauldin";
            }
            else if ( cMcMac=="VANMETER" )
            {
                cMcMac="VanMeter";
            }
            else if ( cMcMac=="VANMETRE" )
            {
                cMcMac="VanMetre";
            }
            else if ( cMcMac=="VANNATTA" )
            {
                cMcMac="VanNatta";
            }
            else if ( cMcMac=="VANNESS" )
            {
                cMcMac="VanNess";
            }
            else if ( cMcMac=="VANNEST" )
            {
                cMcMac="VanNest";
            }
            else if ( cMcMac=="VANNEVEL" )
            {
                cMcMac="VanNevel";
            }
            else if ( cMcMac=="VANNIEUWKERK" )
            {
                cMcMac="VanNieuwkerk";
            }
            else if ( cMcMac=="VANNIMAN" )
            {
                cMcMac="VanNiman";
            }
            else if ( cMcMac=="VANNOCKER" )
            {
                cMcMac="VanNocker";
            }
            else if ( cMcMac=="VANNORTWICK" )
            {
                cMcMac="VanNortwick";
            }
            else if ( cMcMac=="VANNOSTRAN" )
            {
                cMcMac="VanNostran";
            }
            else if ( cMcMac=="VANNOTTINGHAM" )
            {
                cMcMac="VanNottingham";
            }
            else if ( cMcMac=="VANNUIS" )
            {
                cMcMac="VanNuis";
            }
            else if ( cMcMac=="VANNUYS" )
            {
                // VANNUIS and VANNUYS differ by one letter, and each returns its own literal. The
                // function never corrects one spelling into another.
                cMcMac="VanNuys";
            }
            else if ( cMcMac=="VANOFLEN" )
            {
                cMcMac="VanOflen";
            }
            else if ( cMcMac=="VANORNUM" )
            {
                cMcMac="VanOrnum";
            }
            else if ( cMcMac=="VANORSDEL" )
            {
                cMcMac="VanOrsdel";
            }
            else if ( cMcMac=="VANOSDOL" )
            {
                cMcMac="VanOsdol";
            }
            else if ( cMcMac=="VANOUTER" )
            {
                cMcMac="VanOuter";
            }
            else if ( cMcMac=="VANOVER" )
            {
                cMcMac="VanOver";
            }
            else if ( cMcMac=="VANOVERLOOP" )
            {
                cMcMac="VanOverloop";
            }
            else if ( cMcMac=="VANOWEN" )
            {
                cMcMac="VanOwen";
            }
            else if ( cMcMac=="VANPATTEN" )
            {
                cMcMac="VanPatten";
            }
            else if ( cMcMac=="VANPELT" )
            {
                cMcMac="VanPelt";
            }
            else if ( cMcMac=="VANPIETERSON" )
            {
                cMcMac="VanPieterson";
            }
            else if ( cMcMac=="VANPOTTELSBERGHE" )
            {
                // VANPOTTELSBERGHE is the longest key at 16 letters, so no result from this table
                // is longer than 16 characters. Only O results grow, and they grow by one
                // character.
                cMcMac="VanPottelsberghe";
            }
            else if ( cMcMac=="VANPRAAG" )
            {
                cMcMac="VanPraag";
            }
            else if ( cMcMac=="VANRAFELGHEM" )
            {
                cMcMac="VanRafelghem";
            }
            else if ( cMcMac=="VANREENEN" )
            {
                cMcMac="VanReenen";
            }
            else if ( cMcMac=="VANRIPER" )
            {
                cMcMac="VanRiper";
            }
            else if ( cMcMac=="VANRISSEGHEM" )
            {
                cMcMac="VanRisseghem";
            }
            else if ( cMcMac=="VANROEKEL" )
            {
                cMcMac="VanRoekel";
            }
            else if ( cMcMac=="VANSANT" )
            {
                cMcMac="VanSant";
            }
            else if ( cMcMac=="VANSAUN" )
            {
                cMcMac="VanSaun";
            }
            else if ( cMcMac=="VANSCHAIK" )
            {
                cMcMac="VanSchaik";
            }
            else if ( cMcMac=="VANSCHOIK" )
            {
                cMcMac="VanSchoik";
            }
            else if ( cMcMac=="VANSCIVER" )
            {
                cMcMac="VanSciver";
            }
            else if ( cMcMac=="VANSCYOC" )
            {
                cMcMac="VanScyoc";
            }
            else if ( cMcMac=="VANSICE" )
            {
                cMcMac="VanSice";
            }
            else if ( cMcMac=="VANSICKLE" )
            {
                cMcMac="VanSickle";
            }
            else if ( cMcMac=="VANSKAIK" )
            {
                cMcMac="VanSkaik";
            }
            else if ( cMcMac=="VANSLAARS" )
            {
                cMcMac="VanSlaars";
            }
            else if ( cMcMac=="VANSLUYS" )
            {
                cMcMac="VanSluys";
            }
            else if ( cMcMac=="VANSTEENBERG" )
            {
                cMcMac="VanSteenberg";
            }
            else if ( cMcMac=="VANSTEENWYK" )
            {
                cMcMac="VanSteenwyk";
            }
            else if ( cMcMac=="VANSTONE" )
            {
                cMcMac="VanStone";
            }
            else if ( cMcMac=="VANSTORY" )
            {
                cMcMac="VanStory";
            }
            else if ( cMcMac=="VANSTYN" )
            {
                cMcMac="VanStyn";
            }
            else if ( cMcMac=="VANTILBURG" )
            {
                cMcMac="VanTilburg";
            }
            else if ( cMcMac=="VANTREECK" )
            {
                cMcMac="VanTreeck";
            }
            else if ( cMcMac=="VANTREESE" )
            {
                cMcMac="VanTreese";
            }
            else if ( cMcMac=="VANTUINEN" )
            {
                cMcMac="VanTuinen";
            }
            else if ( cMcMac=="VANTUYL" )
            {
                cMcMac="VanTuyl";
            }
            else if ( cMcMac=="VANTUYLE" )
            {
                cMcMac="VanTuyle";
            }
            else if ( cMcMac=="VANVACTOR" )
            {
                cMcMac="VanVactor";
            }
            else if ( cMcMac=="VANVALEY" )
            {
                cMcMac="VanValey";
            }
            else if ( cMcMac=="VANVALKEN" )
            {
                cMcMac="VanValken";
            }
            else if ( cMcMac=="VANVALKENBURG" )
            {
                cMcMac="VanValkenburg";
            }
            else if ( cMcMac=="VANVALKENBURGH" )
            {
                cMcMac="VanValkenburgh";
            }
            else if ( cMcMac=="VANVEEN" )
            {
                cMcMac="VanVeen";
            }
            else if ( cMcMac=="VANVELZEL" )
            {
                cMcMac="VanVelzel";
            }
            else if ( cMcMac=="VANVLEET" )
            {
                cMcMac="VanVleet";
            }
            else if ( cMcMac=="VANVLIET" )
            {
                cMcMac="VanVliet";
            }
            else if ( cMcMac=="VANVOLKENBURGH" )
            {
                cMcMac="VanVolkenburgh";
            }
            else if ( cMcMac=="VANVOORHIS" )
            {
                cMcMac="VanVoorhis";
            }
            else if ( cMcMac=="VANVUREN" )
            {
                cMcMac="VanVuren";
            }
            else if ( cMcMac=="VANVURST" )
            {
                cMcMac="VanVurst";
            }
            else if ( cMcMac=="VANVYVEN" )
            {
                cMcMac="VanVyven";
            }
            else if ( cMcMac=="VANWAGENEN" )
            {
                cMcMac="VanWagenen";
            }
            else if ( cMcMac=="VANWAGNER" )
            {
                cMcMac="VanWagner";
            }
            else if ( cMcMac=="VANWEELDEN" )
            {
                cMcMac="VanWeelden";
            }
            else if ( cMcMac=="VANWEELE" )
            {
                cMcMac="VanWeele";
            }
            else if ( cMcMac=="VANWICKLEN" )
            {
                cMcMac="VanWicklen";
            }
            else if ( cMcMac=="VANWINDLE" )
            {
                cMcMac="VanWindle";
            }
            else if ( cMcMac=="VANWINKLE" )
            {
                cMcMac="VanWinkle";
            }
            else if ( cMcMac=="VANWOENSEL" )
            {
                cMcMac="VanWoensel";
            }
            else if ( cMcMac=="VANWORMER" )
            {
                cMcMac="VanWormer";
            }
            else if ( cMcMac=="VANWYE" )
            {
                cMcMac="VanWye";
            }
            else if ( cMcMac=="VANWYNSBERG" )
            {
                cMcMac="VanWynsberg";
            }
            else if ( cMcMac=="VANZANDT" )
            {
                cMcMac="VanZandt";
            }
            else if ( cMcMac=="VANZANT" )
            {
                cMcMac="VanZant";
            }
            else if ( cMcMac=="VANZILE" )
            {
                // This is the last of 350 entries (60 Mac, 80 O, 210 Van). A name that matches
                // none of them is compared against all 350 literals before the else runs, while a
                // Mac name matches within the first 60 tests.
                cMcMac="VanZile";
            }
            else
            {
                // Any value not in the table is handed to XCapFirstSub unchanged from its
                // uppercased form.
                cMcMac = XCapFirstSub(cMcMac);
            }

            // The result is either one of the stored literals or what XCapFirstSub returns for the
            // uppercased value. An empty or all-blank input matches no key and also takes the
            // XCapFirstSub path.
            return cMcMac;
        }


        /// <summary>
        /// Builds a sort and lookup key from a company name. It drops a leading "THE ", removes all
        /// periods and the ", INC " and ", THE " fragments, trims the trailing blank, and shortens
        /// results over 50 characters at a word break.
        /// </summary>
        static public string XMakeLookup(string cLookup)
        // Vers. 7.0 version of XMAKELOOKUP*() function
        {
            // Only the article test below works on an uppercased copy. Every other step works on
            // the text in its own case, and the returned key keeps that case.
            string cCompName = "";

            // The work is done on cCompName, so reassigning it never changes the caller's string.
            // Trace for "The Acme Co., Inc.": trimming and the added blank give "The Acme Co.,
            // Inc. ", the article step gives "Acme Co., Inc. ", and period removal gives "Acme Co,
            // Inc ". The fragment removals compare the text as given, so ", Inc " stays and the
            // key is "Acme Co, Inc". By contrast "ACME, THE" becomes "ACME".
            cCompName = cLookup;

            // Appending one blank after trimming lets the ", INC " and ", THE " removals below
            // match when the fragment is the last word. For example, "ACME, INC" becomes "ACME,
            // INC " so the fragment can be found.
            cCompName = AllTrim(cCompName) + Space(1);

            // Under the VO runtime's non-exact string comparison, this test is true when the
            // uppercased name begins with "THE ". That makes it a prefix check rather than a
            // whole-string match.
            if (__StringEquals(Upper(cCompName), "THE "))
            {
                // Keeps everything from position 4 on, which is the blank after THE, and then
                // left-trims it. "THE ACME CO " becomes "ACME CO ".
                cCompName = LTrim(SubStr2(cCompName, 4));
            }


            // Periods plague misalphabetization due to wrong sorting.
            // We must get rid of them .
            cCompName = StrTran(cCompName, ".");

            // Eliminate aditional roadblocks to smoothbrowsing sorting
            cCompName = StrTran(cCompName, ", INC ");
            // Both removals run after the periods are stripped, so "ACME, INC." has already become
            // "ACME, INC " by the time it is checked here. Moving the period step below these
            // would stop that form from matching.
            cCompName = StrTran(cCompName, ", THE ");

            // Chop off any remaining trailing spaces
            cCompName = RTrim(cCompName);

            // Lookup field MUST also not exceed 50 characters,
            // so we take off one character at a time, beginning at
            // position 50, until we find a space, or get down to
            // the old setup standard of positions 1-20
            if (SLen(cCompName)>50)
            {
                // Scans down from position 50 to PROGRAM_SETUP (20) looking for a blank, and cuts
                // just before the first one found. If no blank exists in positions 20 to 50, no
                // cut is made and the name keeps its full length. A byte counter is enough because
                // the range never goes below 19.
                for (byte nCnt = 50; nCnt >=PROGRAM_SETUP; nCnt-=1)
                {
                    // The check is one-based, because SubStr3 counts character positions from 1.
                    if (SubStr3(cCompName, (uint)nCnt, 1)==Space(1))
                    {
                        // Keeps positions 1 to nCnt-1 and right-trims them. With a blank at 48,
                        // the key becomes the first 47 characters, minus any blanks at their end.
                        cCompName = RTrim(SubStr3(cCompName, 1, (uint)nCnt-1));
                        // The break ends the scan at the highest blank at or below position 50, so
                        // the key keeps as many words as fit. For a 60-character name with blanks
                        // at 45 and 52, the scan starts at 50, meets 45 first, and keeps positions
                        // 1 to 44.
                        break;
                    }
                }
            }

            // An empty or all-blank input becomes a single blank, fails the article test because
            // it is shorter than "THE ", and is trimmed back to an empty key. A name that is only
            // "The" also gives an empty key, while "THEATER CO" keeps its first word because its
            // fourth character is not a blank.
            return cCompName;
        }

	    /// <summary>
	    /// Splits a first-name entry into first and middle parts, but only when no middle value was
	    /// supplied. It returns a two-element array of {first, middle}. A non-empty cMiddle is
	    /// passed back together with the unchanged cFirst.
	    /// </summary>
	    static public __Array XMIDDLE(string cFirst, string cMiddle)
        {
            // Empty is true for a string of only blanks as well as for an empty one, so an
            // unfilled padded middle field still lets the split run. Any other middle value skips
            // the whole block.
            if ( Empty(cMiddle) )
            {
                // CMIDDLE is broken out, if part of input string */
                var atSpot = At(" AND ", Upper(cFirst));
                // The search order is " AND ", then "&", then the first blank. A joined entry such
                // as "JOHN AND MARY" is therefore cut at the conjunction rather than at an earlier
                // blank.
                if (atSpot == 0)
                {
                    // At returns a one-based position, or 0 when the text is absent. The "&"
                    // search runs on cFirst directly because the sign has no letter case, while
                    // the " AND " search above used an uppercased copy so that "John and Mary" is
                    // found too.
                    atSpot = At("&", cFirst);
                }
                // Each later search runs only while atSpot is still 0. A "&" at position 1, as in
                // "&MARY", therefore stops the blank search and sends the value to the period
                // test, just as a leading blank in " JOHN" does by giving position 1.
                if (atSpot == 0)
                {
                    // The value is right-trimmed before searching, so trailing padding alone is
                    // never taken as a split point.
                    atSpot = At(" ", RTrim(cFirst));
                }
                
                // A position of 1 would mean the break is the first character, which would leave
                // the first name empty. In that case the code falls through to the period check.
                if ( atSpot > 1 )
                {
                    // The middle part starts at the break and is trimmed, so a conjunction stays
                    // with it. "JOHN AND MARY" gives middle "AND MARY" and first "JOHN", and "JOHN
                    // & MARY" gives middle "& MARY" and first "JOHN ", keeping its trailing blank.
                    cMiddle = AllTrim(SubStr2(cFirst, atSpot));
                    // For a blank split, atSpot is the first blank: "MARY ANN LEE" gives first
                    // "MARY" and middle "ANN LEE", so only the first blank divides the parts. For
                    // " AND ", atSpot is the blank before AND, so the first part carries no
                    // trailing blank.
                    cFirst = SubStr3(cFirst, 1, atSpot - 1);
                }
                else
                {
                    // This path is reached only when no usable blank, "&" or " AND " was found. An
                    // initial joined to a name by a period, such as "J.ROBERT", is split here.
                    atSpot = At(".", cFirst);
                    // A period at position 1, as in ".ROBERT", gives no split. With no other break
                    // found, both inputs go back unchanged.
                    if ( atSpot > 1 )
                    {
                        // Unlike the blank split, the period stays with the first part. "J.ROBERT"
                        // gives first "J." and middle "ROBERT".
                        cMiddle = AllTrim(SubStr2(cFirst, atSpot+1));
                        // Only the first period counts: "J.R." gives first "J." and middle "R.". A
                        // trailing period leaves the middle empty, since "JOHN." gives first
                        // "JOHN." and a middle taken from past the end, which trims to an empty
                        // string.
                        cFirst = SubStr3(cFirst, 1, atSpot);
                    }
                }
            }
            // With neither a usable break nor a period past position 1, both inputs are returned
            // as they came in.
            return new __Array(new __Usual[] { cFirst, cMiddle });
        }
    }
}
