/*
 * Builds a fixed postal-code table for one state as a single delimited string and hands it back to
 * the caller to parse. The one method declares a local string and sets it to empty. It then
 * appends each entry in turn with +=, so the result grows in the order written, with codes rising
 * from 73002 to 74966. The class holds no fields, so calls share nothing and can be made in any
 * order. Splitting, searching and matching are all left to the caller, which has to split on '|',
 * then on '~', and read each value by its position.
 */
namespace ZipCodes
{
	/// <summary>
	/// Holds a single fixed postal-code table as text. The class keeps no state, so every caller
	/// gets its own copy of the table.
	/// </summary>
	internal static partial class ZipCodeTable
	{
		/// <summary>
		/// Returns the whole table as one string. Each entry starts with '|' and holds seven
		/// '~'-separated fields in this order: postal code, town, county number, telephone area
		/// code and three regional codes. For example, "|73002~Alex~26~405~4~23~51" splits on '~'
		/// into "73002", "Alex", "26", "405", "4", "23" and "51". The string always begins with '|'
		/// and never ends with one. Splitting the whole result on '|' therefore gives an empty
		/// first element, followed by exactly one element per entry. Each call builds the string
		/// again from nothing, and this class caches nothing.
		/// </summary>
		internal static string BuildZipCodeList()
		{
			// Declared without a value. C# rejects += on an unassigned local, so the empty-string
			// assignment below has to stay ahead of the first append, even if entries are moved or
			// reordered.
			string local;
		
			// The table starts empty so each entry can be added with +=. Every += makes a new,
			// longer string. The method never returns an empty string, because the entries below
			// are always added.
			local = "";
			
			   // Oklahoma Zip Codes
            local += "|73002~Alex~26~405~4~23~51";
            // Empty fields are kept in place rather than left out, so every entry still has seven
            // fields. "73003~Edmond~55~405~5~~" splits into seven parts, and the last two are "".
            // Splitting with StringSplitOptions.RemoveEmptyEntries would shorten such entries and
            // move the fields after a gap into the wrong positions.
            local += "|73003~Edmond~55~405~5~~";
            // Indexes here count from zero after splitting one entry on '~', so index 0 is the
            // postal code. Alex and Amber agree at indexes 2 to 5 ("26", "405", "4", "23") but
            // differ at index 6, "51" against "56". Entries that agree on their early fields can
            // still differ at the end, so a match has to compare every field it relies on.
            local += "|73004~Amber~26~405~4~23~56";
            // County numbers are written with two digits and a leading zero, as in "08". Comparing
            // them as strings means "08" and "8" do not match. Parsing them to a number drops the
            // zero.
            local += "|73005~Anadarko~08~405~3~26~56";
            // Apache and Anadarko agree at every index from 2 to 5 and differ only at index 6,
            // "65" against "56". Reading that field as text or as a number gives the same answer
            // here, because neither value has a leading zero.
            local += "|73006~Apache~08~405~3~26~65";
            local += "|73007~Arcadia~55~405~5~41~96";
            local += "|73008~Bethany~55~405~5~30~84";
            local += "|73009~Binger~08~405~3~26~56";
            // Blanchard ends in "~~", so the text between its code and the next '|' finishes with
            // two delimiters. Trimming '~' from the end of an entry before splitting would drop
            // indexes 5 and 6 and leave five fields instead of seven.
            local += "|73010~Blanchard~44~405~4~~";
            // Bradley shares "26" at index 2 with Alex and Amber, but it carries "43" at index 5
            // where they carry "23". Index 5 cannot be filled in from index 2, so each entry's own
            // value has to be read.
            local += "|73011~Bradley~26~405~4~43~51";
            local += "|73012~Edmond~55~405~5~22~82";
            // Apart from the postal code, this entry is identical to 73003 Edmond. Removing
            // duplicates on the town and later fields would merge the two codes into one entry, so
            // any such step has to keep index 0 in its key.
            local += "|73013~Edmond~55~405~5~~";
            // Only index 6 is empty here, so the entry ends with a single '~'. Splitting
            // "73014~Calumet~09~405~3~23~" on '~' still yields seven elements, the last of them
            // "". That keeps the count the same as for a fully filled entry.
            local += "|73014~Calumet~09~405~3~23~";
            // Within one run of nearby postal codes, the area code does not always match its
            // neighbours. Here 580 sits among entries that use 405. The area code has to be read
            // from the entry itself and cannot be worked out from the postal code prefix.
            local += "|73015~Carnegie~08~580~3~26~60";
            local += "|73016~Cashion~37~405~3~20~";
            // Any of the three regional fields can be empty, and so can all of them together. Here
            // fields 4, 5 and 6 are all "". Code that reads these fields must accept an empty
            // string before it tries to parse a number.
            local += "|73017~Cement~08~405~~~";
            // Chickasha repeats Amber's indexes 2 to 6 exactly ("26~405~4~23~56"), and Minco,
            // Pocasset and Verden below do the same. A reverse lookup from those values back to a
            // town therefore returns several towns.
            local += "|73018~Chickasha~26~405~4~23~56";
            // Norman recurs at 73026, 73069, 73071 and 73072. Its index 5 and 6 pairs are
            // "16"/"44", "15"/"", "16"/"", ""/"45" and ""/"46". Any summary per town has to decide
            // how to merge values that differ and blanks that fall between them.
            local += "|73019~Norman~14~405~4~16~44";
            local += "|73020~Choctaw~55~405~~17~";
            local += "|73021~Colony~75~405~3~38~55";
            local += "|73022~Concho~09~405~3~23~59";
            // Corn matches Colony at 73021 in every field except index 0 and index 3, where it has
            // "580" against "405". Each entry is written out in full, so changing one entry's area
            // code leaves the other unchanged.
            local += "|73024~Corn~75~580~3~38~55";
            // The same town name can appear with different county numbers and different area
            // codes. Compare this Edmond (county 42, area 580) with 73003 Edmond (county 55, area
            // 405). A lookup by town name can return several entries, and they may not agree. Only
            // the postal code picks out a single entry.
            local += "|73025~Edmond~42~580~~~";
            local += "|73026~Norman~14~405~4~15~";
            // Coyle leaves index 5 empty but fills index 6 with "33", so blanks are not only at
            // the end. A reader that stopped at the first empty field, or took the last non-empty
            // value as index 6, would put "33" in the wrong place.
            local += "|73027~Coyle~42~405~3~~33";
            // Crescent, Mulhall, Orlando and Marshall all share "42", "3", "20" and "38" at
            // indexes 2, 4, 5 and 6. Index 3 is "405" for the first two and "580" for the last
            // two.
            local += "|73028~Crescent~42~405~3~20~38";
            local += "|73029~Cyril~08~580~3~26~65";
            // Davis, Dougherty and Sulphur carry the same "50~580~4~14~22" fields. Hennepin at
            // 73046 keeps indexes 2 to 5 the same but changes index 6 to "48".
            local += "|73030~Davis~50~580~4~14~22";
            local += "|73032~Dougherty~50~580~4~14~22";
            local += "|73033~Eakly~08~405~3~26~60";
            local += "|73034~Edmond~55~405~5~41~";
            local += "|73036~El Reno~09~405~3~23~60";
            local += "|73038~Fort Cobb~08~405~3~26~56";
            local += "|73040~Geary~06~405~3~26~57";
            local += "|73041~Gotebo~38~580~3~38~56";
            local += "|73042~Gracemont~08~405~3~26~56";
            local += "|73043~Greenfield~06~405~3~26~59";
            // Guthrie has the same indexes 3 to 6 ("405~3~20~31") as 73083 Edmond below, although
            // index 2 is "42" here and "55" there. Matching on those later fields alone pairs
            // towns that have different index-2 values.
            local += "|73044~Guthrie~42~405~3~20~31";
            // Harrah and Luther share "55~405~5~17~96". Jones at 73049 matches them except for an
            // empty index 5. That blank stays a blank in the returned text, because nothing in
            // this method fills it from neighbouring entries.
            local += "|73045~Harrah~55~405~5~17~96";
            local += "|73046~Hennepin~50~580~4~14~48";
            local += "|73047~Hinton~08~405~3~26~60";
            local += "|73048~Hydro~08~405~3~26~57";
            local += "|73049~Jones~55~405~5~~96";
            local += "|73050~Langston~42~405~3~20~32";
            // Index 6 is "20" both here and at Newcastle and Byars below. Index 5 differs ("16"
            // against "43"), and so does index 2. Equal values at one index say nothing about the
            // others.
            local += "|73051~Lexington~14~405~4~16~20";
            local += "|73052~Lindsay~25~405~4~43~42";
            local += "|73053~Lookeba~08~405~3~26~60";
            local += "|73054~Luther~55~405~5~17~96";
            local += "|73055~Marlow~69~405~4~43~51";
            local += "|73056~Marshall~42~580~3~20~38";
            local += "|73057~Maysville~25~405~4~13~42";
            local += "|73058~Meridian~42~405~3~20~";
            local += "|73059~Minco~26~405~4~23~56";
            local += "|73061~Morrison~52~580~3~20~35";
            // The name is stored in the abbreviated form "Mt. View". An exact, case-sensitive text
            // search for a spelled-out or differently cased name finds nothing, so name lookups
            // depend on matching this spelling.
            local += "|73062~Mt. View~38~580~3~38~56";
            local += "|73063~Mulhall~42~405~3~20~38";
            // Mustang pairs "09" at index 2 with "4" at index 4. Calumet, Concho, El Reno,
            // Piedmont, Union City and Yukon pair "09" with "3". Index 4 is stored per entry and
            // cannot be derived from index 2.
            local += "|73064~Mustang~09~405~4~45~47";
            local += "|73065~Newcastle~44~405~4~43~20";
            // Regional codes are not a fixed width. They can be one, two or three digits, as in
            // "4", "17" and "101" here. Code must split on '~' and must not cut the string at
            // fixed positions.
            local += "|73066~Nicoma Park~55~405~4~17~101";
            local += "|73067~Ninnekah~26~405~4~23~51";
            local += "|73068~Noble~14~405~4~~";
            local += "|73069~Norman~14~405~4~16~";
            local += "|73071~Norman~14~405~4~~45";
            local += "|73072~Norman~14~405~4~~46";
            local += "|73073~Orlando~42~580~3~20~38";
            local += "|73074~Paoli~25~405~4~13~42";
            local += "|73075~Pauls Valley~25~405~4~13~";
            local += "|73077~Perry~52~580~3~20~35";
            local += "|73078~Piedmont~09~405~3~22~41";
            local += "|73079~Pocasset~26~405~4~23~56";
            local += "|73080~Purcell~44~405~4~43~42";
            local += "|73081~Ratliff City~10~580~4~14~48";
            local += "|73082~Rush Springs~26~405~4~43~65";
            // This Edmond has "3" at index 4. The other Edmond entries with "55" at index 2
            // (73003, 73012, 73013 and 73034) have "5". Values for one town and one index-2 value
            // still vary by postal code.
            local += "|73083~Edmond~55~405~3~20~31";
            local += "|73084~Spencer~55~405~5~48~97";
            local += "|73086~Sulphur~50~580~4~14~22";
            // Tuttle has "580" at index 3, while the other entries with "26" at index 2, from Alex
            // to Verden, have "405". So the area code is not tied to index 2 either.
            local += "|73089~Tuttle~26~580~4~23~";
            local += "|73090~Union City~09~405~3~23~60";
            local += "|73092~Verden~26~405~4~23~56";
            local += "|73093~Washington~44~405~4~43~";
            local += "|73095~Wayne~44~405~4~43~";
            local += "|73096~Weatherford~20~580~3~38~57";
            local += "|73097~Wheatland~55~405~5~44~90";
            local += "|73098~Wynnewood~25~405~4~13~";
            local += "|73099~Yukon~09~405~3~~";
            // Entries follow in rising postal-code order, and each code is written with exactly
            // five digits. Because of that, plain string comparison of the codes gives the same
            // order as comparing them as numbers.
            local += "|73102~Oklahoma City~55~405~5~46~92";
            local += "|73103~Oklahoma City~55~405~5~46~88";
            local += "|73104~Oklahoma City~55~405~5~48~99";
            local += "|73105~Oklahoma City~55~405~5~48~";
            local += "|73106~Oklahoma City~55~405~5~~";
            local += "|73107~Oklahoma City~55~405~5~~";
            local += "|73108~Oklahoma City~55~405~5~46~89";
            local += "|73109~Oklahoma City~55~405~5~~";
            // Midwest City ends in "4~42~95" here and in "4~42~101" at 73130, and 73145 Oklahoma
            // City repeats "55~405~4~42~95" exactly. In ordinal string order "101" sorts before
            // "95", so regional values sort correctly only after they are parsed as numbers.
            local += "|73110~Midwest City~55~405~4~42~95";
            local += "|73111~Oklahoma City~55~405~5~48~97";
            local += "|73112~Oklahoma City~55~405~5~40~87";
            local += "|73114~Oklahoma City~55~405~5~48~99";
            local += "|73115~Del City~55~405~5~42~94";
            local += "|73116~Oklahoma City~55~405~5~40~85";
            local += "|73117~Oklahoma City~55~405~5~48~99";
            local += "|73118~Oklahoma City~55~405~5~~";
            local += "|73119~Oklahoma City~55~405~5~~";
            local += "|73120~Oklahoma City~55~405~5~~";
            local += "|73121~Oklahoma City~55~405~5~48~97";
            local += "|73122~Oklahoma City~55~405~5~40~";
            local += "|73127~Oklahoma City~55~405~5~30~";
            // A town name can span more than one county number. Most Oklahoma City entries carry
            // 55, but this one carries 09 and some later ones carry 14. This entry also has an
            // empty fourth field while the fifth field is filled in.
            local += "|73128~Oklahoma City~09~405~~44~";
            local += "|73129~Oklahoma City~55~405~5~~92";
            local += "|73130~Midwest City~55~405~4~42~101";
            local += "|73131~Oklahoma City~55~405~5~~";
            local += "|73132~Oklahoma City~55~405~5~~";
            local += "|73134~Oklahoma City~55~405~5~47~";
            local += "|73135~Oklahoma City~55~405~5~~94";
            // This entry, like 73159 and 73179 below, leaves indexes 4 to 6 empty. Counts or
            // totals over those fields have to skip blanks. Passing "" to int.Parse throws a
            // FormatException, and it does not yield zero.
            local += "|73139~Oklahoma City~14~405~~~";
            local += "|73141~Oklahoma City~55~405~5~48~97";
            local += "|73142~Oklahoma City~55~405~5~47~";
            local += "|73145~Oklahoma City~55~405~4~42~95";
            local += "|73149~Oklahoma City~55~405~5~~";
            local += "|73150~Oklahoma City~55~405~~42~";
            local += "|73151~Oklahoma City~55~405~5~17~97";
            local += "|73159~Oklahoma City~55~405~~~";
            // Moore and 73170 Oklahoma City below carry the same "14~405~4~24~" fields. Only index
            // 0 and index 1 tell them apart.
            local += "|73160~Moore~14~405~4~24~";
            local += "|73162~Oklahoma City~55~405~5~47~";
            local += "|73165~Oklahoma City~14~405~4~15~27";
            local += "|73169~Oklahoma City~55~405~5~44~90";
            local += "|73170~Oklahoma City~14~405~4~24~";
            local += "|73173~Oklahoma City~14~405~4~45~90";
            local += "|73179~Oklahoma City~55~405~~~";
            // Codes jump here from 73179 to 73401, and smaller gaps appear throughout, for example
            // 73031 and 73035, which have no entry. Code that steps from one postal code to the
            // next by adding one lands on codes with no entry, and lookups for those find nothing.
            local += "|73401~Ardmore~10~580~4~14~48";
            local += "|73425~Countyline~69~580~4~43~51";
            local += "|73430~Burneyville~43~580~4~14~49";
            local += "|73432~Coleman~35~580~2~6~22";
            local += "|73433~Elmore City~25~580~4~13~42";
            local += "|73434~Foster~69~580~4~~";
            local += "|73435~Fox~10~580~4~14~48";
            local += "|73437~Graham~10~580~4~14~48";
            local += "|73438~Healdton~10~580~4~14~48";
            local += "|73439~Kingston~48~580~2~6~49";
            local += "|73440~Lebanon~48~580~2~6~49";
            local += "|73441~Leon~43~580~4~14~49";
            local += "|73442~Loco~69~580~4~43~50";
            local += "|73443~Lone Grove~10~580~4~14~49";
            // This town name also appears at 73046 with a different county number and different
            // regional codes. The name alone does not identify one entry.
            local += "|73444~Hennepin~25~580~4~~48";
            local += "|73446~Madill~48~580~2~6~49";
            local += "|73447~Mannsville~35~580~2~14~22";
            local += "|73448~Marietta~43~580~4~14~49";
            local += "|73449~Mead~07~580~2~6~21";
            local += "|73450~Milburn~35~580~2~6~22";
            local += "|73453~Overbrook~43~580~4~14~49";
            local += "|73455~Ravia~35~580~2~14~22";
            local += "|73456~Ringling~34~580~4~31~50";
            local += "|73458~Springer~10~580~4~14~48";
            local += "|73459~Thackerville~43~580~4~14~49";
            local += "|73460~Tishomingo~35~580~2~14~22";
            local += "|73461~Wapanucka~35~580~2~6~22";
            local += "|73463~Wilson~10~580~4~14~";
            // A town can have several postal codes that are far apart in the list. This one also
            // appears at 73081 with the same fields apart from the code. Code that groups entries
            // by town must gather them from across the whole table.
            local += "|73481~Ratliff City~10~580~4~14~48";
            local += "|73487~Tatums~10~580~4~14~48";
            local += "|73488~Tussy~10~580~4~14~48";
            local += "|73491~Velma~69~580~4~43~51";
            // The four Lawton entries, with Fort Sill at 73503 among them, differ in which
            // regional fields are filled. 73501 has only index 5, 73502 and 73507 have only index
            // 6, and 73505 has both. No single Lawton entry holds every value the town has across
            // them.
            local += "|73501~Lawton~16~580~4~31~";
            local += "|73502~Lawton~16~580~4~~63";
            local += "|73503~Fort Sill~16~580~4~32~65";
            local += "|73505~Lawton~16~580~4~32~62";
            local += "|73507~Lawton~16~580~4~~64";
            local += "|73520~Addington~34~580~4~31~50";
            local += "|73521~Altus~33~580~3~38~52";
            // The name is stored as "Altus Afb" in mixed case. An ordinal comparison is
            // case-sensitive, so a search for "Altus AFB" misses this entry unless the caller
            // compares while ignoring case.
            local += "|73523~Altus Afb~33~580~3~38~52";
            local += "|73526~Blair~33~580~3~38~52";
            local += "|73527~Cache~16~580~4~32~63";
            local += "|73528~Chattanooga~16~580~4~31~63";
            local += "|73529~Comanche~69~580~4~43~50";
            local += "|73530~Davidson~71~580~4~31~63";
            local += "|73531~Devol~17~580~4~31~65";
            local += "|73532~Duke~33~580~3~38~52";
            local += "|73533~Duncan~69~580~4~43~50";
            local += "|73534~Duncan~69~580~4~43~";
            local += "|73537~Eldorado~33~580~3~38~52";
            local += "|73538~Elgin~16~580~4~31~65";
            local += "|73539~Elmer~33~580~3~38~52";
            local += "|73540~Faxon~16~580~4~31~63";
            local += "|73541~Fletcher~16~580~4~31~65";
            local += "|73542~Frederick~71~580~4~31~63";
            local += "|73543~Geronimo~16~580~4~31~63";
            local += "|73544~Gould~29~580~3~38~52";
            local += "|73546~Grandfield~71~580~4~31~63";
            local += "|73547~Granite~28~580~3~38~52";
            local += "|73548~Hastings~34~580~4~31~50";
            local += "|73549~Headrick~33~580~3~38~52";
            local += "|73550~Hollis~29~580~3~38~52";
            local += "|73551~Hollister~71~580~4~31~63";
            local += "|73552~Indiahoma~16~580~4~32~63";
            local += "|73553~Loveland~71~580~4~31~63";
            local += "|73554~Mangum~28~580~3~38~52";
            local += "|73555~Manitou~71~580~4~31~63";
            local += "|73556~Martha~33~580~3~38~52";
            local += "|73557~Medicine Park~16~580~4~32~63";
            local += "|73558~Meers~16~580~4~32~63";
            // Mt. Park holds "38" at both index 2 and index 5. A substring search for "~38~"
            // matches either position, so to test a value at one index, first split the entry and
            // then check that index alone.
            local += "|73559~Mt. Park~38~580~3~38~52";
            local += "|73560~Olustee~33~580~3~38~52";
            local += "|73562~Randlett~17~580~4~31~65";
            // Roosevelt ends in "56", as Gotebo does. Snyder and Mt. Park, with the same
            // "38~580~3~38" before it, end in "52", and Hobart and Lone Wolf end in "55".
            local += "|73564~Roosevelt~38~580~3~38~56";
            local += "|73565~Ryan~34~580~4~31~50";
            local += "|73566~Snyder~38~580~3~38~52";
            local += "|73567~Sterling~16~580~4~31~65";
            local += "|73568~Temple~17~580~4~31~65";
            local += "|73569~Terral~34~580~4~31~50";
            local += "|73570~Tipton~71~580~4~31~63";
            local += "|73571~Vinson~29~580~3~38~52";
            local += "|73572~Walters~17~580~4~31~65";
            local += "|73573~Waurika~34~580~4~31~50";
            local += "|73601~Clinton~20~580~3~38~57";
            local += "|73620~Arapaho~20~580~3~26~57";
            local += "|73622~Bessie~75~580~3~38~55";
            local += "|73624~Burns Flat~75~580~3~38~55";
            local += "|73625~Butler~20~580~3~26~57";
            local += "|73626~Canute~75~580~3~38~55";
            local += "|73627~Carter~05~580~3~26~55";
            local += "|73628~Cheyenne~65~580~3~26~55";
            local += "|73632~Cordell~75~580~3~38~55";
            local += "|73638~Crawford~65~580~3~26~55";
            local += "|73639~Custer City~20~580~3~26~57";
            local += "|73641~Dill City~75~580~3~38~55";
            local += "|73642~Durham~65~580~3~26~55";
            // Elk City appears here with "05" at index 2 and again at 73648 with "20". Both
            // entries leave index 6 blank. A dictionary keyed by town name either throws on the
            // second Add or, if filled through the indexer, overwrites the first value.
            local += "|73644~Elk City~05~580~3~26~";
            local += "|73645~Erick~05~580~3~26~55";
            local += "|73646~Fay~06~580~3~~59";
            local += "|73647~Foss~75~580~3~~";
            local += "|73648~Elk City~20~580~3~26~";
            local += "|73650~Hammon~65~580~3~26~55";
            local += "|73651~Hobart~38~580~3~38~55";
            local += "|73654~Leedey~22~580~3~27~59";
            local += "|73655~Lone Wolf~38~580~3~38~55";
            local += "|73658~Oakwood~22~580~3~27~59";
            local += "|73659~Putnam~22~580~3~27~59";
            local += "|73660~Reydon~65~580~3~26~55";
            local += "|73661~Rocky~75~580~3~38~55";
            local += "|73662~Sayre~05~580~3~26~55";
            local += "|73663~Seiling~22~580~3~27~59";
            local += "|73664~Sentinel~75~580~3~38~55";
            local += "|73666~Sweetwater~65~580~3~26~55";
            local += "|73667~Taloga~22~580~3~27~59";
            local += "|73668~Texola~05~580~3~26~55";
            local += "|73669~Thomas~20~580~3~26~57";
            local += "|73673~Willow~28~580~3~38~55";
            // The three Enid entries have the same "24~580~3~19" and end in "40", "" and "41". So
            // the last field varies even within one town and one index-2 value.
            local += "|73701~Enid~24~580~3~19~40";
            local += "|73703~Enid~24~580~3~19~";
            local += "|73705~Enid~24~580~3~19~41";
            local += "|73716~Aline~02~580~3~19~58";
            local += "|73717~Alva~76~580~3~27~58";
            local += "|73718~Ames~47~580~3~27~58";
            local += "|73719~Amorita~02~580~3~19~58";
            local += "|73720~Bison~24~580~3~19~41";
            local += "|73722~Burlington~02~580~3~19~58";
            local += "|73724~Canton~06~580~3~26~59";
            local += "|73726~Carmen~02~580~3~19~58";
            local += "|73727~Carrier~24~580~3~19~41";
            local += "|73728~Cherokee~02~580~3~19~58";
            local += "|73729~Cleo Springs~47~580~3~27~58";
            local += "|73730~Covington~24~580~3~19~38";
            local += "|73731~Dacoma~76~580~3~27~58";
            local += "|73733~Douglas~24~580~3~19~";
            // Dover carries "405" among neighbours that carry "580". Cashion, Hennessey,
            // Kingfisher, Loyal, Okarche and Omega, which share "37" at index 2 with Dover, also
            // carry "405".
            local += "|73734~Dover~37~405~3~20~59";
            local += "|73735~Drummond~24~580~3~19~41";
            local += "|73736~Fairmont~24~580~3~19~38";
            local += "|73737~Fairview~47~580~3~27~58";
            local += "|73738~Garber~24~580~3~19~38";
            local += "|73739~Goltry~02~580~3~19~58";
            local += "|73741~Helena~02~580~3~19~58";
            local += "|73742~Hennessey~37~405~3~20~59";
            local += "|73743~Hillsdale~24~580~3~19~41";
            local += "|73744~Hitchcock~06~580~3~26~59";
            local += "|73746~Hopeton~76~580~3~27~58";
            local += "|73747~Isabella~47~580~3~27~58";
            local += "|73749~Jet~02~580~3~19~58";
            // Kingfisher has "26" at index 5. Dover, Hennessey and Loyal, with the same "37~405~3"
            // before it, have "20".
            local += "|73750~Kingfisher~37~405~3~26~59";
            local += "|73753~Kremlin~24~580~3~19~38";
            local += "|73754~Lahoma~24~580~3~19~41";
            local += "|73755~Longdale~06~580~3~26~59";
            local += "|73756~Loyal~37~405~3~20~59";
            local += "|73757~Lucien~52~580~3~20~38";
            local += "|73758~Manchester~27~580~3~19~38";
            local += "|73759~Medford~27~580~3~19~38";
            local += "|73760~Meno~47~580~3~27~58";
            local += "|73761~Nash~27~580~3~19~38";
            local += "|73762~Okarche~37~405~3~23~59";
            local += "|73763~Okeene~06~580~3~26~59";
            local += "|73764~Omega~37~405~3~~59";
            local += "|73766~Pond Creek~27~580~3~19~38";
            local += "|73768~Ringwood~47~580~3~27~58";
            local += "|73770~Southard~06~580~3~26~59";
            local += "|73771~Wakita~27~580~3~19~38";
            local += "|73772~Watonga~06~580~3~26~59";
            local += "|73773~Waukomis~24~580~3~19~41";
            local += "|73801~Woodward~77~580~3~27~58";
            local += "|73832~Arnett~23~580~3~27~61";
            local += "|73834~Buffalo~30~580~3~27~61";
            local += "|73835~Camargo~22~580~3~27~59";
            local += "|73838~Chester~47~580~3~27~58";
            local += "|73840~Fargo~23~580~3~27~61";
            local += "|73841~Fort Supply~77~580~3~27~61";
            local += "|73842~Freedom~76~580~3~27~58";
            local += "|73843~Gage~23~580~3~27~61";
            local += "|73844~Gate~04~580~3~27~61";
            local += "|73847~Knowles~04~580~3~27~61";
            local += "|73848~Laverne~30~580~3~27~61";
            // The area code field can itself be empty, as it is here. It is not a fixed "580",
            // "405" or "918" in every entry. Code that reads the area code must expect "".
            local += "|73849~Logan~04~~3~27~61";
            local += "|73851~May~30~580~3~27~61";
            local += "|73852~Mooreland~77~580~3~27~58";
            local += "|73853~Mutual~77~580~3~27~59";
            local += "|73855~Rosston~30~580~3~27~61";
            local += "|73857~Sharon~77~580~3~27~59";
            local += "|73858~Shattuck~23~580~3~27~61";
            local += "|73859~Vici~22~580~3~27~59";
            local += "|73860~Waynoka~76~580~3~27~58";
            // Adams at 73901 follows Waynoka at 73860. The entries stay in ascending order across
            // such gaps, so a binary search on index 0 as text works. It keeps working only if new
            // entries are inserted in their place, not appended at the end.
            local += "|73901~Adams~70~580~3~27~61";
            local += "|73931~Balko~04~580~3~27~61";
            local += "|73932~Beaver~04~580~3~27~61";
            local += "|73933~Boise City~13~580~3~27~61";
            local += "|73937~Felt~13~580~3~27~61";
            local += "|73938~Forgan~04~580~3~27~61";
            local += "|73939~Goodwell~70~580~3~27~61";
            local += "|73942~Guymon~70~580~3~27~61";
            local += "|73944~Hardesty~70~580~3~27~61";
            local += "|73945~Hooker~70~580~3~27~61";
            local += "|73946~Kenton~13~580~3~27~61";
            local += "|73947~Keyes~13~580~3~27~61";
            local += "|73949~Texhoma~70~580~3~27~61";
            local += "|73950~Turpin~04~580~3~27~61";
            local += "|73951~Tyrone~70~580~3~27~61";
            // Codes from here on begin with "74". Many carry "918" at index 3, though "580", "405"
            // and blank values also appear below, as at Glencoe, Perkins and Alluwe.
            local += "|74001~Avant~57~918~3~10~36";
            local += "|74002~Barnsdall~57~918~3~10~36";
            // Index 2 here is "74", the same text as the first two digits of the postal code. A
            // search for "74" without delimiters hits postal codes, index-2 values and longer
            // numbers alike, so searches should anchor on '|' and '~'.
            local += "|74003~Bartlesville~74~918~1~29~";
            local += "|74006~Bartlesville~74~918~1~29~";
            local += "|74008~Bixby~72~918~1~25~";
            local += "|74010~Bristow~19~918~3~12~29";
            local += "|74011~Broken Arrow~72~918~1~33~80";
            local += "|74012~Broken Arrow~72~918~1~~";
            // This Broken Arrow entry has "73" at index 2, while 74011 and 74012 have "72". Its
            // indexes 4 to 6 match 74012: "1" followed by two blanks.
            local += "|74014~Broken Arrow~73~918~1~~";
            local += "|74015~Catoosa~66~918~1~2~23";
            // A regional field can hold a single digit even where nearby entries hold two, as "6"
            // does here. It should be compared as a number or as exact text, never by length.
            local += "|74016~Chelsea~66~918~2~29~6";
            // Claremore holds "2" at both index 4 and index 5. Taking the first field equal to "2"
            // as index 5 would pick index 4 instead, so values have to be read by position.
            local += "|74017~Claremore~66~918~2~2~9";
            // This entry also has an empty area code while the other fields are filled in. Only
            // the fourth field is blank.
            local += "|74019~Claremore~66~~2~2~9";
            local += "|74020~Cleveland~59~918~3~20~35";
            local += "|74021~Collinsville~72~918~1~34~";
            local += "|74022~Copan~74~918~1~29~10";
            local += "|74023~Cushing~60~918~3~21~33";
            local += "|74026~Davenport~41~918~3~28~32";
            local += "|74027~Delaware~53~918~2~29~10";
            local += "|74028~Depew~19~918~3~12~29";
            local += "|74029~Dewey~74~918~1~29~10";
            local += "|74030~Drumright~19~918~3~12~35";
            local += "|74031~Foyil~66~918~2~29~6";
            // Entries with "60" at index 2 carry three different area codes: "918" at Cushing,
            // Ripley and Yale, "580" here, and "405" at Perkins and Stillwater.
            local += "|74032~Glencoe~60~580~3~21~35";
            local += "|74033~Glenpool~72~918~1~~";
            local += "|74034~Hallett~59~918~3~20~35";
            local += "|74035~Hominy~57~918~3~10~36";
            local += "|74036~Inola~66~918~2~3~8";
            local += "|74037~Jenks~72~918~1~37~";
            local += "|74038~Jennings~59~918~3~~35";
            local += "|74039~Kellyville~19~918~3~12~29";
            local += "|74041~Kiefer~19~918~1~12~30";
            local += "|74042~Lenapah~53~918~2~29~10";
            local += "|74043~Leonard~72~918~1~33~";
            local += "|74044~Mannford~19~918~3~12~";
            local += "|74045~Maramec~59~918~3~20~35";
            local += "|74046~Milfay~19~918~3~12~29";
            // Mounds leaves all three regional fields blank, as do 74050 Oakhurst below and 74127
            // Tulsa later. Code that groups entries by regional value has to put such entries
            // somewhere of their own.
            local += "|74047~Mounds~56~918~~~";
            local += "|74048~Nowata~53~918~2~29~10";
            local += "|74049~Alluwe~53~~2~29~10";
            local += "|74050~Oakhurst~72~918~~~";
            local += "|74051~Ochelata~74~918~1~29~10";
            local += "|74052~Oilton~19~918~3~12~35";
            local += "|74053~Oologah~66~918~2~29~6";
            local += "|74054~Osage~57~918~3~10~35";
            // Owasso has a blank index 5 and "74" at index 6, its final field. Its text therefore
            // ends in "~~74". A search for "~74~" does not find it, because no '~' follows the
            // last field.
            local += "|74055~Owasso~72~918~1~~74";
            local += "|74056~Pawhuska~57~918~3~10~";
            local += "|74058~Pawnee~59~918~3~20~35";
            local += "|74059~Perkins~60~405~3~21~33";
            local += "|74060~Prue~57~918~3~10~35";
            local += "|74061~Ramona~74~918~1~29~";
            local += "|74062~Ripley~60~918~3~21~33";
            local += "|74063~Sand Springs~72~918~1~37~66";
            local += "|74066~Sapulpa~19~918~3~12~";
            local += "|74068~Shamrock~19~918~3~12~29";
            local += "|74070~Skiatook~57~918~3~10~36";
            local += "|74071~Slick~19~918~3~12~29";
            // Town names can contain spaces, periods and apostrophes, as this one does. No name
            // contains '|' or '~'. Adding a name that contained either one would break the entry
            // into the wrong number of fields and throw off every entry after it.
            local += "|74072~So. C'ville~53~918~2~29~10";
            local += "|74073~Sperry~72~918~~~36";
            // The five Stillwater entries, 74074 to 74078, are identical except for index 0 and
            // whether index 6 is "34" or blank.
            local += "|74074~Stillwater~60~405~3~21~";
            local += "|74075~Stillwater~60~405~3~21~34";
            local += "|74076~Stillwater~60~405~3~21~";
            local += "|74077~Stillwater~60~405~3~21~34";
            local += "|74078~Stillwater~60~405~3~21~34";
            local += "|74079~Stroud~41~918~3~28~32";
            local += "|74080~Talala~66~918~2~29~6";
            local += "|74081~Terlton~59~918~3~20~35";
            local += "|74082~Vera~74~918~1~29~11";
            local += "|74083~Wann~53~918~~29~10";
            local += "|74084~Wynona~57~918~3~10~36";
            local += "|74085~Yale~60~918~3~21~33";
            local += "|74103~Tulsa~72~918~1~11~73";
            local += "|74104~Tulsa~72~918~1~35~";
            local += "|74105~Tulsa~72~918~1~35~";
            local += "|74106~Tulsa~72~918~1~11~73";
            local += "|74107~Tulsa~72~918~1~37~68";
            local += "|74108~Tulsa~72~918~1~34~23";
            local += "|74110~Tulsa~72~918~1~11~72";
            local += "|74112~Tulsa~72~918~1~39~";
            local += "|74114~Tulsa~72~918~1~39~";
            local += "|74115~Tulsa~72~918~1~~77";
            // This Tulsa entry, like 74131 below, has an index-2 value other than "72", here "66".
            // Tulsa's codes thus fall under three index-2 values in this table: "72", "66" and
            // "19".
            local += "|74116~Tulsa~66~918~1~~77";
            local += "|74117~Tulsa~72~918~1~~72";
            local += "|74119~Tulsa~72~918~1~35~66";
            local += "|74120~Tulsa~72~918~1~~";
            local += "|74126~Tulsa~72~918~1~11~";
            local += "|74127~Tulsa~72~918~~~";
            local += "|74128~Tulsa~72~918~1~34~";
            local += "|74129~Tulsa~72~918~1~~";
            local += "|74130~Tulsa~72~918~1~11~72";
            // This entry's county number differs from most other entries with the same town name.
            // A filter on county number would split this town's codes into two groups.
            local += "|74131~Tulsa~19~918~3~12~30";
            local += "|74132~Tulsa~72~918~~~68";
            local += "|74133~Tulsa~72~918~1~25~";
            local += "|74134~Tulsa~72~918~1~36~75";
            local += "|74135~Tulsa~72~918~1~39~70";
            local += "|74136~Tulsa~72~918~1~~";
            local += "|74137~Tulsa~72~918~1~~";
            local += "|74145~Tulsa~72~918~1~25~";
            local += "|74146~Tulsa~72~918~1~36~75";
            local += "|74171~Tulsa~72~918~1~35~69";
            // Indexes 5 and 6 drop to single digits here, "1" and "6". As text, "6" sorts after
            // "16", the opposite of numeric order, so numeric sorting needs parsing first.
            local += "|74301~Vinita~18~918~2~1~6";
            local += "|74330~Adair~49~918~2~1~6";
            local += "|74331~Afton~21~918~2~1~5";
            local += "|74332~Big Cabin~18~918~2~1~6";
            local += "|74333~Bluejacket~18~918~2~1~6";
            local += "|74337~Chouteau~49~918~2~3~8";
            local += "|74338~Colcord~21~918~2~3~86";
            local += "|74339~Commerce~58~918~2~1~7";
            local += "|74340~Disney~49~918~2~1~5";
            local += "|74342~Eucha~21~918~2~1~5";
            local += "|74343~Fairland~58~918~2~1~7";
            local += "|74344~Grove~21~918~2~3~";
            local += "|74346~Jay~21~918~2~~5";
            local += "|74347~Kansas~21~918~2~3~86";
            local += "|74349~Ketchum~49~918~2~1~5";
            local += "|74350~Langley~49~918~2~1~5";
            local += "|74352~Locust Grove~49~918~2~~8";
            local += "|74354~Miami~58~918~2~1~7";
            local += "|74358~North Miami~58~918~2~1~7";
            local += "|74359~Oaks~21~918~2~3~86";
            local += "|74360~Picher~58~918~2~1~7";
            local += "|74361~Pryor~49~918~2~2~8";
            local += "|74363~Quapaw~58~918~2~1~7";
            local += "|74364~Rose~21~918~2~3~";
            local += "|74365~Salina~49~918~2~1~5";
            local += "|74366~Spavinaw~49~918~2~1~5";
            local += "|74367~Strang~49~918~2~1~5";
            local += "|74368~Twin Oaks~21~918~2~3~86";
            local += "|74369~Welch~18~918~2~1~6";
            local += "|74370~Wyandotte~58~918~2~1~7";
            local += "|74401~Muskogee~51~918~2~9~13";
            local += "|74403~Muskogee~51~918~2~9~14";
            local += "|74421~Beggs~56~918~2~8~24";
            local += "|74422~Boynton~51~918~2~~16";
            local += "|74423~Braggs~51~918~2~9~14";
            local += "|74425~Canadian~61~918~2~7~17";
            local += "|74426~Checotah~46~918~2~8~";
            local += "|74427~Cookson~11~918~2~3~4";
            local += "|74428~Council Hill~46~918~2~~";
            local += "|74429~Coweta~73~918~1~18~12";
            local += "|74430~Crowder~61~918~2~7~17";
            local += "|74431~Dewar~56~918~2~8~16";
            local += "|74432~Eufaula~46~918~2~8~";
            local += "|74434~Fort Gibson~51~918~2~18~14";
            local += "|74435~Gore~68~918~2~4~15";
            local += "|74436~Haskell~51~918~2~18~16";
            local += "|74437~Henryetta~56~918~2~8~";
            local += "|74438~Hitchita~46~918~2~8~18";
            local += "|74440~Hoyt~31~918~2~7~15";
            local += "|74441~Hulbert~11~918~2~18~";
            local += "|74442~Indianola~61~918~2~7~18";
            local += "|74445~Morris~56~918~2~8~16";
            local += "|74446~Okay~73~918~1~18~12";
            local += "|74447~Okmulgee~56~918~2~8~16";
            local += "|74450~Oktaha~51~918~2~9~13";
            local += "|74451~Park Hill~11~918~2~9~4";
            local += "|74452~Peggs~11~918~2~~";
            local += "|74454~Porter~73~918~1~18~12";
            local += "|74455~Porum~51~918~2~8~15";
            local += "|74456~Preston~56~918~2~8~24";
            local += "|74457~Proctor~11~918~2~3~86";
            local += "|74458~Red Bird~73~918~1~18~12";
            local += "|74459~Rentiesville~46~918~2~8~13";
            local += "|74460~Schulter~56~918~2~8~16";
            local += "|74461~Stidham~46~918~2~8~18";
            local += "|74462~Stigler~31~918~2~7~15";
            local += "|74463~Taft~51~918~2~9~13";
            local += "|74464~Tahlequah~11~918~2~9~4";
            local += "|74467~Wagoner~73~918~1~18~12";
            local += "|74468~Wainwright~51~918~2~18~13";
            local += "|74469~Warner~51~918~2~8~13";
            local += "|74470~Webbers Falls~51~918~2~8~";
            local += "|74471~Welling~11~918~2~3~4";
            local += "|74472~Whitefield~31~918~2~7~15";
            // The two McAlester entries are identical apart from index 0, as are Ponca City 74601
            // and 74604 later.
            local += "|74501~McAlester~61~918~2~7~";
            local += "|74502~McAlester~61~918~2~7~";
            local += "|74521~Albion~64~918~2~5~19";
            local += "|74522~Alderson~61~918~2~7~17";
            // The index-2 value "64" appears with "918" at Albion and Clayton, with "580" here and
            // at Rattan, and with a blank index 3 at Cloudy and Sobol.
            local += "|74523~Antlers~64~580~2~5~19";
            local += "|74525~Atoka~03~580~2~6~22";
            local += "|74528~Blanco~61~918~2~7~17";
            local += "|74529~Blocker~61~918~2~7~17";
            local += "|74530~Bromide~35~580~2~14~22";
            local += "|74531~Calvin~32~405~2~7~18";
            local += "|74533~Caney~03~580~2~6~22";
            local += "|74534~Centrahoma~15~580~2~6~18";
            local += "|74535~Clarita~15~580~2~6~18";
            local += "|74536~Clayton~64~918~2~5~19";
            local += "|74537~Cloudy~64~~2~5~19";
            local += "|74538~Coalgate~15~580~2~6~18";
            local += "|74540~Daisy~03~580~2~5~19";
            local += "|74542~Farris~03~580~2~5~19";
            local += "|74543~Finley~64~580~2~5~19";
            // Krebs appears here with a blank index 3 and again at 74554 with "918". Apart from
            // index 0, all its other fields are the same. Merging entries by town would have to
            // choose between "" and "918".
            local += "|74544~Krebs~61~~2~7~17";
            local += "|74545~Gowen~39~918~2~7~17";
            local += "|74546~Haileyville~61~918~2~7~17";
            local += "|74547~Hartshorne~61~918~2~7~17";
            local += "|74548~Haywood~61~~2~7~18";
            local += "|74549~Honobia~64~580~2~5~";
            local += "|74552~Kinta~31~918~2~7~15";
            local += "|74553~Kiowa~61~918~2~7~18";
            local += "|74554~Krebs~61~918~2~7~17";
            local += "|74555~Lane~03~580~2~6~19";
            local += "|74556~Lehigh~15~580~2~6~18";
            local += "|74557~Moyers~64~580~2~5~19";
            local += "|74558~Nashoba~64~918~2~5~19";
            local += "|74559~Panola~39~918~2~7~17";
            local += "|74560~Pittsburg~61~918~2~7~17";
            local += "|74561~Quinton~61~918~2~7~";
            local += "|74562~Rattan~64~580~2~5~19";
            local += "|74563~Red Oak~39~918~2~7~17";
            local += "|74565~Savanna~61~918~2~7~17";
            local += "|74567~Snow~64~580~2~5~19";
            local += "|74569~Stringtown~03~580~2~5~19";
            local += "|74570~Stuart~32~918~2~7~18";
            local += "|74571~Talihina~40~918~2~~17";
            local += "|74572~Tupelo~15~580~2~6~18";
            local += "|74574~Tuskahoma~39~918~2~~";
            // Wardville has "918" at index 3. Atoka, Caney, Daisy, Farris, Lane and Stringtown,
            // which share "03" at index 2, have "580".
            local += "|74576~Wardville~03~918~2~5~19";
            // The last regional field can be one digit, as "1" is here. It then compares as
            // different from "01" if someone adds a leading zero elsewhere.
            local += "|74577~Whitesboro~40~918~2~5~1";
            local += "|74578~Wilburton~39~918~2~7~17";
            local += "|74601~Ponca City~36~580~3~10~37";
            local += "|74604~Ponca City~36~580~3~10~37";
            local += "|74630~Billings~52~580~3~20~38";
            local += "|74631~Blackwell~36~580~3~19~38";
            local += "|74632~Braman~36~580~3~19~38";
            local += "|74633~Burbank~57~918~3~10~37";
            local += "|74636~Deer Creek~27~580~3~19~38";
            local += "|74637~Fairfax~57~918~3~10~36";
            local += "|74640~Hunter~24~580~3~19~38";
            local += "|74641~Kaw City~36~580~3~10~37";
            local += "|74643~Lamont~27~580~3~19~38";
            local += "|74644~Marland~52~580~3~20~38";
            local += "|74646~Nardin~36~580~3~19~38";
            local += "|74647~Newkirk~36~580~3~10~38";
            local += "|74650~Ralston~59~918~3~~";
            local += "|74651~Red Rock~52~580~3~20~38";
            local += "|74652~Shidler~57~918~3~10~37";
            local += "|74653~Tonkawa~36~580~3~10~38";
            local += "|74701~Durant~07~580~2~6~21";
            local += "|74720~Achille~07~580~2~6~21";
            local += "|74721~Albany~07~580~2~6~19";
            // From here on, many entries with "45" at index 2 end in "1" at index 6. Ringold at
            // 74754 shows that the same field can be blank within that run.
            local += "|74722~Battiest~45~580~2~5~1";
            local += "|74723~Bennington~07~580~2~6~19";
            local += "|74724~Bethel~45~580~2~5~1";
            local += "|74726~Bokchito~07~580~2~6~19";
            local += "|74727~Boswell~12~580~2~5~19";
            local += "|74728~Broken Bow~45~580~2~5~1";
            local += "|74729~Caddo~07~580~2~6~";
            local += "|74730~Calera~07~580~2~6~21";
            local += "|74731~Cartwright~07~580~2~6~21";
            local += "|74733~Colbert~07~580~2~6~21";
            local += "|74734~Eagletown~45~580~2~5~1";
            local += "|74735~Fort Towson~12~580~2~5~19";
            local += "|74736~Garvin~45~580~2~5~1";
            local += "|74737~Golden~45~580~2~5~1";
            local += "|74738~Grant~12~580~2~5~19";
            local += "|74740~Haworth~45~580~2~5~1";
            local += "|74741~Hendrix~07~580~2~6~21";
            local += "|74743~Hugo~12~580~2~5~19";
            local += "|74745~Idabel~45~580~2~5~1";
            // Valliant recurs at 74764 with "580" where this entry's index 3 is blank. Its other
            // fields beyond index 0 match.
            local += "|74746~Valliant~45~~2~5~1";
            local += "|74747~Kemp~07~580~2~6~21";
            local += "|74748~Kenefic~35~580~2~6~";
            local += "|74750~Millerton~45~580~2~5~1";
            local += "|74752~Pickens~45~580~2~5~1";
            local += "|74753~Platter~07~580~2~6~21";
            local += "|74754~Ringold~45~580~2~5~";
            local += "|74755~Rufe~45~580~2~5~1";
            local += "|74756~Sawyer~12~580~2~5~19";
            local += "|74758~Sobol~64~~2~5~19";
            local += "|74759~Soper~12~580~2~5~19";
            local += "|74760~Spencerville~12~580~2~5~19";
            local += "|74761~Swink~12~580~2~5~19";
            local += "|74764~Valliant~45~580~2~5~1";
            local += "|74766~Wright City~45~580~2~5~1";
            // Shawnee 74801 has index 5 blank and index 6 "26", 74802 leaves both blank, and 74804
            // fills both. The same town shows three different blank patterns in a row.
            local += "|74801~Shawnee~63~405~5~~26";
            local += "|74802~Shawnee~63~405~5~~";
            local += "|74804~Shawnee~63~405~5~17~26";
            // Seminole holds "28" at both index 5 and index 6, as Bowlegs, Cromwell and Wewoka do
            // below. Splitting on '~' yields two separate "28" values, and collapsing repeated
            // values would drop a field.
            local += "|74818~Seminole~67~405~5~28~28";
            local += "|74820~Ada~62~580~4~13~25";
            local += "|74824~Agra~41~918~3~28~32";
            local += "|74825~Allen~62~580~4~13~25";
            local += "|74826~Asher~63~405~5~13~27";
            local += "|74827~Atwood~32~405~2~13~18";
            local += "|74829~Boley~54~918~2~8~24";
            local += "|74830~Bowlegs~67~405~5~28~28";
            local += "|74831~Byars~44~405~4~43~20";
            local += "|74832~Carney~41~405~3~28~32";
            local += "|74833~Castle~54~918~2~8~24";
            local += "|74834~Chandler~41~405~3~28~32";
            local += "|74836~Connerville~35~580~2~14~22";
            local += "|74837~Cromwell~67~405~5~28~28";
            local += "|74839~Dustin~32~918~2~7~24";
            local += "|74840~Earlsboro~63~405~5~28~";
            local += "|74842~Fittstown~62~580~4~13~25";
            local += "|74843~Fitzhugh~62~580~4~13~25";
            local += "|74844~Francis~62~580~4~13~25";
            local += "|74845~Hanna~46~918~2~8~18";
            local += "|74848~Holdenville~32~405~2~13~24";
            // Konawa has "580" at index 3, where the other "67" entries, such as Seminole and
            // Wewoka, have "405".
            local += "|74849~Konawa~67~580~5~13~28";
            local += "|74850~Lamar~32~405~2~7~24";
            local += "|74851~McLoud~63~405~5~~";
            local += "|74852~Macomb~63~405~5~13~27";
            local += "|74854~Maud~63~405~5~13~";
            local += "|74855~Meeker~41~405~3~28~32";
            local += "|74856~Mill Creek~35~580~2~14~22";
            // Newalla repeats 73165 Oklahoma City's "14~405~4~15~27" exactly, though the two sit
            // far apart in the list. Identical groups of fields can appear anywhere in the table,
            // not only next to each other.
            local += "|74857~Newalla~14~405~4~15~27";
            local += "|74859~Okemah~54~918~2~8~24";
            // Paden has "405" where Boley, Castle and Okemah, which share "54" at index 2, have
            // "918". Weleetka also carries "405", and Welty has a blank.
            local += "|74860~Paden~54~405~2~8~24";
            local += "|74864~Prague~41~405~3~28~32";
            local += "|74865~Roff~62~580~4~13~25";
            local += "|74866~Saint Louis~63~405~5~13~27";
            local += "|74867~Sasakwa~67~405~5~13~28";
            local += "|74868~Seminole~67~405~5~28~28";
            local += "|74869~Sparks~41~918~3~28~32";
            local += "|74871~Stonewall~62~580~4~13~25";
            local += "|74872~Stratford~25~580~4~13~";
            local += "|74873~Tecumseh~63~405~5~28~27";
            local += "|74875~Tryon~41~918~3~28~32";
            local += "|74878~Wanette~63~405~5~13~";
            local += "|74880~Weleetka~54~405~2~~24";
            local += "|74881~Wellston~41~405~3~28~32";
            local += "|74882~Welty~54~~2~8~24";
            local += "|74883~Wetumka~32~405~2~7~24";
            local += "|74884~Wewoka~67~405~5~28~28";
            local += "|74901~Arkoma~40~918~2~4~3";
            local += "|74902~Pocola~40~918~2~4~3";
            local += "|74930~Bokoshe~40~918~2~4~15";
            // Bunch, Stilwell, Watts and Westville share "01" at index 2. Bunch leaves index 6
            // blank, where those three have "86".
            local += "|74931~Bunch~01~918~2~3~";
            local += "|74932~Cameron~40~918~2~4~3";
            local += "|74935~Fanshawe~40~918~2~5~17";
            // Gans and most other "68" entries pair "4" at index 5 with "2" at index 6. Gore has
            // "15" instead, and Vian leaves index 6 blank.
            local += "|74936~Gans~68~918~2~4~2";
            local += "|74937~Heavener~40~918~2~5~3";
            local += "|74939~Hodgen~40~918~2~5~1";
            local += "|74940~Howe~40~918~2~5~3";
            local += "|74941~Keota~31~918~2~7~15";
            local += "|74943~Lequire~31~918~2~7~15";
            local += "|74944~McCurtain~31~918~2~7~15";
            local += "|74945~Marble City~68~918~2~4~2";
            local += "|74946~Moffett~68~918~2~4~2";
            local += "|74947~Monroe~40~918~2~4~3";
            local += "|74948~Muldrow~68~918~2~4~2";
            local += "|74949~Muse~40~918~2~5~1";
            local += "|74951~Panama~40~918~2~4~15";
            local += "|74953~Poteau~40~918~2~4~3";
            local += "|74954~Roland~68~918~2~4~2";
            local += "|74955~Sallisaw~68~918~2~4~2";
            local += "|74956~Shady Point~40~918~2~4~15";
            local += "|74957~Smithville~45~580~2~5~1";
            local += "|74959~Spiro~40~918~2~4~3";
            local += "|74960~Stilwell~01~918~2~3~86";
            local += "|74962~Vian~68~918~2~4~";
            local += "|74963~Watson~45~580~2~5~1";
            local += "|74964~Watts~01~918~2~3~86";
            // Westville is the last entry before Wister. Adding entries after Wister keeps the
            // ascending order only if their codes are above 74966.
            local += "|74965~Westville~01~918~2~3~86";
            // This is the last entry. It ends without a trailing '|', so splitting on '|' produces
            // no extra empty element at the end. Any new entry must be added with its own leading
            // '|' and must keep all seven fields, writing "" for any field that is unknown.
            local += "|74966~Wister~40~918~2~~";
			
			// The caller receives the text exactly as built here, with the leading '|' and any
			// empty fields left in place. This method does no trimming, sorting or checking of the
			// entries.
			return local;
		
		}
	}
}
