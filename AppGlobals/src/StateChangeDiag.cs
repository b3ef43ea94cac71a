/*
 * Builds a small lookup table of sample city rows for a two-letter US state code, which is passed
 * as the first argument of DemoCity. The one method first unpacks its loosely typed argument list.
 * It then walks an if/else-if chain of 51 codes (the 50 states plus DC, in alphabetical order) and
 * appends exactly five four-element rows for the matching code to a fresh array. Each row holds
 * four text values: a five-digit code, a city name, a short code and a three-digit code. An
 * unmatched code yields an empty array rather than NIL. No fields or other shared state are
 * touched, so calls are independent and need no set-up order.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class StateChangeDiag : XDialogWindow
{
	/// <summary>
	/// Under the Clipper calling convention the arguments arrive as an untyped params array. The
	/// attribute only records that position 0 is known as cTemSt, so the method has to unpack that
	/// slot itself. Callers may pass zero, one or more values.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cTemSt" })]
	public virtual __Usual DemoCity(params __Usual[] a)
	{
		// A null argument array is treated like an empty one, so count is 0 and no element is
		// read; without this guard, reading a.Length would throw a NullReferenceException.
		int count = a != null ? a.Length : 0;
		// Only the first argument is read and any extra ones are ignored. When none is supplied,
		// the state code becomes NIL rather than causing an index error, and that NIL value is
		// what every comparison below receives.
		__Usual cTemSt = count >= 1 ? a[0] : __Usual._NIL;
		// The result starts with zero rows, and the single matching branch adds five. When no
		// branch matches, this empty array is returned as is, so a length of 0 is the not-found
		// signal. For example, passing "ZZ" matches no code and returns an array of length 0.
		__Array c = new __Array(new __Usual[0]);
		// Branches are tested top to bottom and only the first match runs, so at most five rows
		// are ever added. The test uses the runtime's inexact equality rather than strict string
		// equality, so how case, padding or longer inputs are treated follows that runtime rule
		// rather than anything in this method.
		if (__Usual.__InexactEquals(cTemSt, "AK"))
		{
			// AAdd appends at the end, so the result keeps source order and this entry is always
			// row 1. In every state's first row, the third slot holds a single space; the later
			// rows hold a short code there instead.
			AAdd(c, new __Array(new __Usual[] { "99502", "Anchorage", " ", "907" }));
			AAdd(c, new __Array(new __Usual[] { "99509", "Anchorage", "011", "907" }));
			AAdd(c, new __Array(new __Usual[] { "99521", "Anchorage", "011", "907" }));
			AAdd(c, new __Array(new __Usual[] { "99687", "Wasilla", "086", "907" }));
			AAdd(c, new __Array(new __Usual[] { "99611", "Kenai", "062", "907" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "AL"))
		{
			// The width of the third slot differs between states: three characters for AK, two
			// here and one for CT. Nothing should assume a fixed length for it.
			AAdd(c, new __Array(new __Usual[] { "35202", "Birmingham", " ", "205" }));
			AAdd(c, new __Array(new __Usual[] { "35219", "Birmingham", "37", "205" }));
			AAdd(c, new __Array(new __Usual[] { "35280", "Birmingham", "37", "205" }));
			AAdd(c, new __Array(new __Usual[] { "35071", "Gardendale", "37", "205" }));
			AAdd(c, new __Array(new __Usual[] { "35902", "Gadsden", "28", "256" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "AR"))
		{
			AAdd(c, new __Array(new __Usual[] { "72202", "Little Rock", " ", "501" }));
			AAdd(c, new __Array(new __Usual[] { "72116", "North Little Rock", "60", "501" }));
			AAdd(c, new __Array(new __Usual[] { "72124", "North Little Rock", "60", "501" }));
			AAdd(c, new __Array(new __Usual[] { "72078", "Jacksonville", "60", "501" }));
			AAdd(c, new __Array(new __Usual[] { "72033", "Conway", "23", "501" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "AZ"))
		{
			AAdd(c, new __Array(new __Usual[] { "85002", "Phoenix", " ", "602" }));
			AAdd(c, new __Array(new __Usual[] { "85205", "Mesa", "07", "602" }));
			AAdd(c, new __Array(new __Usual[] { "85215", "Mesa", "07", "602" }));
			AAdd(c, new __Array(new __Usual[] { "85251", "Scottsdale", "07", "602" }));
			AAdd(c, new __Array(new __Usual[] { "85225", "Chandler", "07", "602" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "CA"))
		{
			// The fourth slot is not constant within a state. Here rows 1 and 5 hold 949 while
			// rows 2 to 4 hold 714, so a caller wanting one such value per state cannot read an
			// arbitrary row and expect the same answer.
			AAdd(c, new __Array(new __Usual[] { "92603", "Irvine", " ", "949" }));
			AAdd(c, new __Array(new __Usual[] { "92805", "Anaheim", "30", "714" }));
			AAdd(c, new __Array(new __Usual[] { "92817", "Anaheim", "30", "714" }));
			AAdd(c, new __Array(new __Usual[] { "92841", "Garden Grove", "30", "714" }));
			AAdd(c, new __Array(new __Usual[] { "92627", "Costa Mesa", "30", "949" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "CO"))
		{
			AAdd(c, new __Array(new __Usual[] { "80202", "Denver", " ", "303" }));
			AAdd(c, new __Array(new __Usual[] { "80014", "Aurora", "03", "303" }));
			AAdd(c, new __Array(new __Usual[] { "80042", "Aurora", "01", "303" }));
			AAdd(c, new __Array(new __Usual[] { "80226", "Lakewood", "30", "303" }));
			AAdd(c, new __Array(new __Usual[] { "80002", "Arvada", "30", "303" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "CT"))
		{
			// Values that begin with a zero, such as 06102, are kept as strings. Converting them
			// to numbers would drop the leading zero and shorten the five-digit code to four
			// digits.
			AAdd(c, new __Array(new __Usual[] { "06102", "Hartford", " ", "860" }));
			AAdd(c, new __Array(new __Usual[] { "06109", "Wethersfield", "2", "860" }));
			AAdd(c, new __Array(new __Usual[] { "06129", "Wethersfield", "2", "860" }));
			AAdd(c, new __Array(new __Usual[] { "06110", "W Hartford", "2", "860" }));
			AAdd(c, new __Array(new __Usual[] { "06011", "Bristol", "2", "860" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "DC"))
		{
			AAdd(c, new __Array(new __Usual[] { "20002", "Washington", " ", "202" }));
			// DC is the only state whose later rows hold an empty string in the third slot rather
			// than a code. A caller may therefore see both a single space (row 1) and an empty
			// string in that slot.
			AAdd(c, new __Array(new __Usual[] { "20088", "Washington", "", "202" }));
			AAdd(c, new __Array(new __Usual[] { "20470", "Washington", "", "202" }));
			// Rows are added exactly as written, with no duplicate check. Rows 4 and 5 here are
			// identical and share their first value with row 1, so a caller that needs distinct
			// entries has to filter them itself.
			AAdd(c, new __Array(new __Usual[] { "20002", "Washington", "", "202" }));
			AAdd(c, new __Array(new __Usual[] { "20002", "Washington", "", "202" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "DE"))
		{
			AAdd(c, new __Array(new __Usual[] { "19802", "Wilmington", " ", "302" }));
			AAdd(c, new __Array(new __Usual[] { "19807", "Wilmington", "2", "302" }));
			AAdd(c, new __Array(new __Usual[] { "19892", "Wilmington", "2", "302" }));
			AAdd(c, new __Array(new __Usual[] { "19711", "Newark", "2", "302" }));
			AAdd(c, new __Array(new __Usual[] { "19709", "Middletown", "2", "302" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "FL"))
		{
			AAdd(c, new __Array(new __Usual[] { "32802", "Orlando", " ", "407" }));
			AAdd(c, new __Array(new __Usual[] { "32790", "Winter Park", "48", "407" }));
			AAdd(c, new __Array(new __Usual[] { "32793", "Winter Park", "48", "407" }));
			AAdd(c, new __Array(new __Usual[] { "32714", "Altamonte Springs", "59", "407" }));
			AAdd(c, new __Array(new __Usual[] { "34731", "Fruitland Park", "35", "352" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "GA"))
		{
			AAdd(c, new __Array(new __Usual[] { "30302", "Atlanta", " ", "404" }));
			AAdd(c, new __Array(new __Usual[] { "30060", "Marietta", "034", "770" }));
			AAdd(c, new __Array(new __Usual[] { "30067", "Marietta", "034", "770" }));
			AAdd(c, new __Array(new __Usual[] { "30076", "Roswell", "061", "770" }));
			AAdd(c, new __Array(new __Usual[] { "30152", "Kennesaw", "034", "770" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "HI"))
		{
			// As in every branch, the first two rows repeat the same city name with different
			// first values. The city name is therefore not a unique key within one state's five
			// rows.
			AAdd(c, new __Array(new __Usual[] { "96802", "Honolulu", " ", "808" }));
			AAdd(c, new __Array(new __Usual[] { "96812", "Honolulu", "2", "808" }));
			AAdd(c, new __Array(new __Usual[] { "96839", "Honolulu", "2", "808" }));
			AAdd(c, new __Array(new __Usual[] { "96782", "Pearl City", "2", "808" }));
			AAdd(c, new __Array(new __Usual[] { "96733", "Kahului", "5", "808" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "IA"))
		{
			AAdd(c, new __Array(new __Usual[] { "52402", "Cedar Rapids", " ", "319" }));
			AAdd(c, new __Array(new __Usual[] { "52404", "Cedar Rapids", "57", "319" }));
			AAdd(c, new __Array(new __Usual[] { "52411", "Cedar Rapids", "57", "319" }));
			AAdd(c, new __Array(new __Usual[] { "52302", "Marion", "57", "319" }));
			AAdd(c, new __Array(new __Usual[] { "52242", "Iowa City", "52", "319" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "ID"))
		{
			AAdd(c, new __Array(new __Usual[] { "83702", "Boise", " ", "208" }));
			AAdd(c, new __Array(new __Usual[] { "83711", "Boise", "01", "208" }));
			AAdd(c, new __Array(new __Usual[] { "83730", "Boise", "01", "208" }));
			AAdd(c, new __Array(new __Usual[] { "83606", "Caldwell", "14", "208" }));
			AAdd(c, new __Array(new __Usual[] { "83652", "Nampa", "14", "208" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "IL"))
		{
			// The fourth slot takes three different values within this one state (312, then 847
			// for rows 2 to 4, then 815), so any grouping by that slot splits the state's rows.
			AAdd(c, new __Array(new __Usual[] { "60602", "Chicago", " ", "312" }));
			AAdd(c, new __Array(new __Usual[] { "60004", "Arlington Heights", "016", "847" }));
			AAdd(c, new __Array(new __Usual[] { "60005", "Arlington Heights", "016", "847" }));
			AAdd(c, new __Array(new __Usual[] { "60011", "Barrington", "049", "847" }));
			AAdd(c, new __Array(new __Usual[] { "60014", "Crystal Lake", "056", "815" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "IN"))
		{
			AAdd(c, new __Array(new __Usual[] { "46202", "Indianapolis", " ", "317" }));
			AAdd(c, new __Array(new __Usual[] { "46220", "Indianapolis", "49", "317" }));
			AAdd(c, new __Array(new __Usual[] { "46260", "Indianapolis", "49", "317" }));
			AAdd(c, new __Array(new __Usual[] { "46033", "Carmel", "29", "317" }));
			AAdd(c, new __Array(new __Usual[] { "46052", "Lebanon", "06", "765" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "KS"))
		{
			AAdd(c, new __Array(new __Usual[] { "66102", "Kansas City", " ", "913" }));
			// The third slot is not always digits. Kansas rows use letter pairs here, so code that
			// parses that slot as a number would fail for this state.
			AAdd(c, new __Array(new __Usual[] { "66209", "Shawnee Mission", "JO", "913" }));
			AAdd(c, new __Array(new __Usual[] { "66226", "Shawnee Mission", "JO", "913" }));
			AAdd(c, new __Array(new __Usual[] { "66061", "Olathe", "JO", "913" }));
			AAdd(c, new __Array(new __Usual[] { "66045", "Lawrence", "DG", "785" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "KY"))
		{
			AAdd(c, new __Array(new __Usual[] { "40502", "Lexington", " ", "606" }));
			AAdd(c, new __Array(new __Usual[] { "40513", "Lexington", "034", "606" }));
			AAdd(c, new __Array(new __Usual[] { "40584", "Lexington", "034", "606" }));
			AAdd(c, new __Array(new __Usual[] { "40392", "Winchester", "025", "606" }));
			AAdd(c, new __Array(new __Usual[] { "40476", "Richmond", "076", "606" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "LA"))
		{
			AAdd(c, new __Array(new __Usual[] { "70113", "New Orleans", " ", "504" }));
			AAdd(c, new __Array(new __Usual[] { "70004", "Metairie", "26", "504" }));
			AAdd(c, new __Array(new __Usual[] { "70033", "Metairie", "26", "504" }));
			AAdd(c, new __Array(new __Usual[] { "70063", "Kenner", "26", "504" }));
			AAdd(c, new __Array(new __Usual[] { "70069", "La Place", "48", "504" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "MA"))
		{
			AAdd(c, new __Array(new __Usual[] { "01102", "Springfield", " ", "413" }));
			AAdd(c, new __Array(new __Usual[] { "01107", "Springfield", "07", "413" }));
			AAdd(c, new __Array(new __Usual[] { "01133", "Springfield", "07", "413" }));
			AAdd(c, new __Array(new __Usual[] { "01086", "Westfield", "07", "413" }));
			AAdd(c, new __Array(new __Usual[] { "01061", "Northampton", "08", "413" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "MD"))
		{
			AAdd(c, new __Array(new __Usual[] { "20902", "Silver Spring", " ", "301" }));
			AAdd(c, new __Array(new __Usual[] { "20904", "Silver Spring", "16", "301" }));
			AAdd(c, new __Array(new __Usual[] { "20914", "Silver Spring", "16", "301" }));
			AAdd(c, new __Array(new __Usual[] { "20848", "Rockville", "16", "301" }));
			AAdd(c, new __Array(new __Usual[] { "20878", "Gaithersburg", "16", "301" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "ME"))
		{
			AAdd(c, new __Array(new __Usual[] { "04102", "Portland", " ", "207" }));
			AAdd(c, new __Array(new __Usual[] { "04103", "Portland", "03", "207" }));
			AAdd(c, new __Array(new __Usual[] { "04122", "Portland", "03", "207" }));
			AAdd(c, new __Array(new __Usual[] { "04098", "Westbrook", "03", "207" }));
			AAdd(c, new __Array(new __Usual[] { "04011", "Brunswick", "03", "207" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "MI"))
		{
			AAdd(c, new __Array(new __Usual[] { "48151", "Livonia", " ", "734" }));
			// A first value can repeat in consecutive rows with a different third slot: 48151
			// appears in rows 1 and 2. The first slot is therefore not unique within a state's
			// rows either.
			AAdd(c, new __Array(new __Usual[] { "48151", "Livonia", "82", "734" }));
			AAdd(c, new __Array(new __Usual[] { "48153", "Livonia", "82", "734" }));
			AAdd(c, new __Array(new __Usual[] { "48037", "Southfield", "63", "248" }));
			AAdd(c, new __Array(new __Usual[] { "48236", "Grosse Pointe", "82", "313" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "MN"))
		{
			AAdd(c, new __Array(new __Usual[] { "55402", "Minneapolis", " ", "612" }));
			AAdd(c, new __Array(new __Usual[] { "55418", "Minneapolis", "27", "612" }));
			AAdd(c, new __Array(new __Usual[] { "55455", "Minneapolis", "27", "612" }));
			AAdd(c, new __Array(new __Usual[] { "55346", "Eden Prairie", "27", "612" }));
			AAdd(c, new __Array(new __Usual[] { "55345", "Minnetonka", "27", "612" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "MO"))
		{
			AAdd(c, new __Array(new __Usual[] { "63102", "St Louis", " ", "314" }));
			AAdd(c, new __Array(new __Usual[] { "63043", "Maryland Heights", "095", "314" }));
			// Another exact repeat: rows 2 and 3 for MO carry the same four values, and both are
			// kept in the returned array.
			AAdd(c, new __Array(new __Usual[] { "63043", "Maryland Heights", "095", "314" }));
			AAdd(c, new __Array(new __Usual[] { "63006", "Chesterfield", "095", "314" }));
			AAdd(c, new __Array(new __Usual[] { "63383", "Warrenton", "110", "314" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "MS"))
		{
			// Rows 1 and 2 here share the first value 39501 and differ only in the third slot,
			// which is blank in row 1 as in every state.
			AAdd(c, new __Array(new __Usual[] { "39501", "Gulfport", " ", "228" }));
			AAdd(c, new __Array(new __Usual[] { "39501", "Gulfport", "24", "228" }));
			AAdd(c, new __Array(new __Usual[] { "39505", "Gulfport", "24", "228" }));
			AAdd(c, new __Array(new __Usual[] { "39531", "Biloxi", "24", "228" }));
			AAdd(c, new __Array(new __Usual[] { "39568", "Pascagoula", "30", "228" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "MT"))
		{
			AAdd(c, new __Array(new __Usual[] { "59102", "Billings", " ", "406" }));
			AAdd(c, new __Array(new __Usual[] { "59104", "Billings", "56", "406" }));
			AAdd(c, new __Array(new __Usual[] { "59114", "Billings", "56", "406" }));
			AAdd(c, new __Array(new __Usual[] { "59044", "Laurel", "56", "406" }));
			AAdd(c, new __Array(new __Usual[] { "59034", "Hardin", "02", "406" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "NC"))
		{
			AAdd(c, new __Array(new __Usual[] { "27602", "Raleigh", " ", "919" }));
			AAdd(c, new __Array(new __Usual[] { "27611", "Raleigh", "092", "919" }));
			AAdd(c, new __Array(new __Usual[] { "27650", "Raleigh", "092", "919" }));
			AAdd(c, new __Array(new __Usual[] { "27512", "Cary", "092", "919" }));
			AAdd(c, new __Array(new __Usual[] { "27702", "Durham", "032", "919" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "ND"))
		{
			AAdd(c, new __Array(new __Usual[] { "58103", "Fargo", " ", "701" }));
			AAdd(c, new __Array(new __Usual[] { "58105", "Fargo", "09", "701" }));
			AAdd(c, new __Array(new __Usual[] { "58123", "Fargo", "09", "701" }));
			AAdd(c, new __Array(new __Usual[] { "58078", "West Fargo", "09", "701" }));
			AAdd(c, new __Array(new __Usual[] { "58202", "Grand Forks", "18", "701" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "NE"))
		{
			AAdd(c, new __Array(new __Usual[] { "68102", "Omaha", " ", "402" }));
			AAdd(c, new __Array(new __Usual[] { "68114", "Omaha", "28", "402" }));
			AAdd(c, new __Array(new __Usual[] { "68157", "Omaha", "77", "402" }));
			AAdd(c, new __Array(new __Usual[] { "68123", "Bellevue", "77", "402" }));
			AAdd(c, new __Array(new __Usual[] { "68026", "Fremont", "27", "402" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "NH"))
		{
			AAdd(c, new __Array(new __Usual[] { "03102", "Manchester", " ", "603" }));
			AAdd(c, new __Array(new __Usual[] { "03103", "Manchester", "06", "603" }));
			AAdd(c, new __Array(new __Usual[] { "03108", "Manchester", "06", "603" }));
			AAdd(c, new __Array(new __Usual[] { "03061", "Nashua", "06", "603" }));
			AAdd(c, new __Array(new __Usual[] { "03302", "Concord", "07", "603" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "NJ"))
		{
			AAdd(c, new __Array(new __Usual[] { "08602", "Trenton", " ", "609" }));
			AAdd(c, new __Array(new __Usual[] { "08608", "Trenton", "11", "609" }));
			AAdd(c, new __Array(new __Usual[] { "08647", "Trenton", "11", "609" }));
			AAdd(c, new __Array(new __Usual[] { "08541", "Princeton", "11", "609" }));
			AAdd(c, new __Array(new __Usual[] { "08701", "Lakewood", "15", "732" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "NM"))
		{
			AAdd(c, new __Array(new __Usual[] { "87102", "Albuquerque", " ", "505" }));
			AAdd(c, new __Array(new __Usual[] { "87112", "Albuquerque", "01", "505" }));
			AAdd(c, new __Array(new __Usual[] { "87187", "Albuquerque", "01", "505" }));
			AAdd(c, new __Array(new __Usual[] { "87545", "Los Alamos", "15", "505" }));
			AAdd(c, new __Array(new __Usual[] { "87501", "Santa Fe", "25", "505" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "NV"))
		{
			AAdd(c, new __Array(new __Usual[] { "89102", "Las Vegas", " ", "702" }));
			AAdd(c, new __Array(new __Usual[] { "89116", "Las Vegas", "02", "702" }));
			AAdd(c, new __Array(new __Usual[] { "89153", "Las Vegas", "02", "702" }));
			AAdd(c, new __Array(new __Usual[] { "89031", "North Las Vegas", "02", "702" }));
			AAdd(c, new __Array(new __Usual[] { "89006", "Boulder City", "02", "702" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "NY"))
		{
			AAdd(c, new __Array(new __Usual[] { "14902", "Elmira", " ", "607" }));
			// The first value of row 1 repeats in row 2 here as well, so lookups by that value can
			// return two rows for one state.
			AAdd(c, new __Array(new __Usual[] { "14902", "Elmira", "08", "607" }));
			AAdd(c, new __Array(new __Usual[] { "14905", "Elmira", "08", "607" }));
			AAdd(c, new __Array(new __Usual[] { "14831", "Corning", "51", "607" }));
			AAdd(c, new __Array(new __Usual[] { "14810", "Bath", "51", "607" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "OH"))
		{
			AAdd(c, new __Array(new __Usual[] { "43215", "Columbus", " ", "614" }));
			AAdd(c, new __Array(new __Usual[] { "43235", "Columbus", "25", "614" }));
			AAdd(c, new __Array(new __Usual[] { "43221", "Columbus", "25", "714" }));
			AAdd(c, new __Array(new __Usual[] { "43017", "Dublin", "25", "614" }));
			AAdd(c, new __Array(new __Usual[] { "43065", "Powell", "21", "614" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "OK"))
		{
			AAdd(c, new __Array(new __Usual[] { "74102", "Tulsa", " ", "918" }));
			AAdd(c, new __Array(new __Usual[] { "74119", "Tulsa", "72", "918" }));
			AAdd(c, new __Array(new __Usual[] { "74159", "Tulsa", "72", "918" }));
			AAdd(c, new __Array(new __Usual[] { "74012", "Broken Arrow", "72", "918" }));
			AAdd(c, new __Array(new __Usual[] { "74402", "Muskogee", "51", "918" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "OR"))
		{
			// The same city name can appear under different state codes; Portland also appears
			// under ME. A city name alone does not identify a row without its state code.
			AAdd(c, new __Array(new __Usual[] { "97202", "Portland", " ", "503" }));
			AAdd(c, new __Array(new __Usual[] { "97216", "Portland", "26", "503" }));
			AAdd(c, new __Array(new __Usual[] { "97269", "Portland", "03", "503" }));
			AAdd(c, new __Array(new __Usual[] { "97006", "Beaverton", "34", "503" }));
			AAdd(c, new __Array(new __Usual[] { "97045", "Oregon City", "03", "503" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "PA"))
		{
			AAdd(c, new __Array(new __Usual[] { "19092", "Philadelphia", " ", "215" }));
			AAdd(c, new __Array(new __Usual[] { "19406", "King of Prussia", "46", "610" }));
			AAdd(c, new __Array(new __Usual[] { "19487", "King of Prussia", "15", "610" }));
			AAdd(c, new __Array(new __Usual[] { "19482", "Valley Forge", "15", "610" }));
			AAdd(c, new __Array(new __Usual[] { "19026", "Drexel Hill", "23", "610" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "RI"))
		{
			AAdd(c, new __Array(new __Usual[] { "02902", "Providence", " ", "401" }));
			AAdd(c, new __Array(new __Usual[] { "02904", "Providence", "4", "401" }));
			AAdd(c, new __Array(new __Usual[] { "02912", "Providence", "4", "401" }));
			AAdd(c, new __Array(new __Usual[] { "02887", "Warwick", "2", "401" }));
			AAdd(c, new __Array(new __Usual[] { "02841", "Newport", "3", "401" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "SC"))
		{
			// Third-slot codes within one state are not in any sorted order (10, 18, 10, 18 here).
			// Row order comes only from the order of the AAdd calls.
			AAdd(c, new __Array(new __Usual[] { "29402", "Charleston", " ", "843" }));
			AAdd(c, new __Array(new __Usual[] { "29407", "Charleston", "10", "843" }));
			AAdd(c, new __Array(new __Usual[] { "29420", "Charleston", "18", "843" }));
			AAdd(c, new __Array(new __Usual[] { "29465", "Mount Pleasant", "10", "843" }));
			AAdd(c, new __Array(new __Usual[] { "29484", "Summerville", "18", "843" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "SD"))
		{
			AAdd(c, new __Array(new __Usual[] { "57103", "Sioux Falls", " ", "605" }));
			AAdd(c, new __Array(new __Usual[] { "57107", "Sioux Falls", "50", "605" }));
			AAdd(c, new __Array(new __Usual[] { "57193", "Sioux Falls", "50", "605" }));
			AAdd(c, new __Array(new __Usual[] { "57047", "Monroe", "63", "605" }));
			AAdd(c, new __Array(new __Usual[] { "57042", "Madison", "40", "605" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "TN"))
		{
			AAdd(c, new __Array(new __Usual[] { "37902", "Knoxville", " ", "423" }));
			AAdd(c, new __Array(new __Usual[] { "37918", "Knoxville", "47", "423" }));
			AAdd(c, new __Array(new __Usual[] { "37940", "Knoxville", "47", "423" }));
			AAdd(c, new __Array(new __Usual[] { "38557", "Crossville", "18", "931" }));
			AAdd(c, new __Array(new __Usual[] { "37831", "Oak Ridge", "01", "423" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "TX"))
		{
			// The fourth slot takes three different values for TX (214, 972 and 903), which again
			// shows it can vary row by row within a state.
			AAdd(c, new __Array(new __Usual[] { "75202", "Dallas", " ", "214" }));
			AAdd(c, new __Array(new __Usual[] { "75165", "Waxahachie", "070", "972" }));
			AAdd(c, new __Array(new __Usual[] { "75167", "Waxahachie", "070", "972" }));
			AAdd(c, new __Array(new __Usual[] { "75120", "Ennis", "070", "972" }));
			AAdd(c, new __Array(new __Usual[] { "75151", "Corsicana", "175", "903" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "UT"))
		{
			AAdd(c, new __Array(new __Usual[] { "84244", "Ogden", " ", "801" }));
			AAdd(c, new __Array(new __Usual[] { "84402", "Ogden", "29", "801" }));
			AAdd(c, new __Array(new __Usual[] { "84409", "Ogden", "29", "801" }));
			AAdd(c, new __Array(new __Usual[] { "84302", "Brigham City", "02", "435" }));
			AAdd(c, new __Array(new __Usual[] { "84322", "Logan", "03", "435" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "VA"))
		{
			// Third-slot codes reach three digits here too. Across all branches the width of that
			// slot runs from zero characters (DC) up to three.
			AAdd(c, new __Array(new __Usual[] { "23451", "Virginia Beach", " ", "757" }));
			AAdd(c, new __Array(new __Usual[] { "23456", "Virginia Beach", "406", "757" }));
			AAdd(c, new __Array(new __Usual[] { "23466", "Virginia Beach", "406", "757" }));
			AAdd(c, new __Array(new __Usual[] { "23321", "Chesapeake", "276", "757" }));
			AAdd(c, new __Array(new __Usual[] { "23433", "Suffolk", "401", "757" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "VT"))
		{
			AAdd(c, new __Array(new __Usual[] { "05402", "Burlington", " ", "802" }));
			AAdd(c, new __Array(new __Usual[] { "05402", "Burlington", "04", "802" }));
			AAdd(c, new __Array(new __Usual[] { "05406", "Burlington", "04", "802" }));
			AAdd(c, new __Array(new __Usual[] { "05407", "South Burlington", "04", "802" }));
			AAdd(c, new __Array(new __Usual[] { "05453", "Essex Junction", "04", "802" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "WA"))
		{
			// The first row's city differs from the other four in several states, including this
			// one. A caller cannot assume that all five rows name the same place.
			AAdd(c, new __Array(new __Usual[] { "98101", "Seattle", " ", "206" }));
			AAdd(c, new __Array(new __Usual[] { "98005", "Bellevue", "17", "425" }));
			AAdd(c, new __Array(new __Usual[] { "98008", "Bellevue", "17", "425" }));
			AAdd(c, new __Array(new __Usual[] { "98053", "Redmond", "17", "425" }));
			AAdd(c, new __Array(new __Usual[] { "98034", "Kirkland", "17", "425" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "WI"))
		{
			AAdd(c, new __Array(new __Usual[] { "53202", "Milwaukee", " ", "414" }));
			// Letters in the first slot never occur; every first value in every branch is exactly
			// five digit characters, stored as a string.
			AAdd(c, new __Array(new __Usual[] { "53403", "Racine", "51", "414" }));
			AAdd(c, new __Array(new __Usual[] { "53407", "Racine", "51", "414" }));
			AAdd(c, new __Array(new __Usual[] { "53141", "Kenosha", "30", "414" }));
			AAdd(c, new __Array(new __Usual[] { "53147", "Lake Geneva", "64", "414" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "WV"))
		{
			AAdd(c, new __Array(new __Usual[] { "25302", "Charleston", " ", "304" }));
			AAdd(c, new __Array(new __Usual[] { "25315", "Charleston", "20", "304" }));
			AAdd(c, new __Array(new __Usual[] { "25356", "Charleston", "20", "304" }));
			AAdd(c, new __Array(new __Usual[] { "25064", "Dunbar", "20", "304" }));
			AAdd(c, new __Array(new __Usual[] { "25177", "St Albans", "20", "304" }));
		}
		else if (__Usual.__InexactEquals(cTemSt, "WY"))
		{
			// WY is the last code tested. Any input not matched by this branch or an earlier one
			// falls through with c still empty.
			AAdd(c, new __Array(new __Usual[] { "82002", "Cheyenne", " ", "307" }));
			AAdd(c, new __Array(new __Usual[] { "82003", "Cheyenne", "11", "307" }));
			AAdd(c, new __Array(new __Usual[] { "82009", "Cheyenne", "11", "307" }));
			AAdd(c, new __Array(new __Usual[] { "82201", "Wheatland", "16", "307" }));
			AAdd(c, new __Array(new __Usual[] { "82071", "Laramie", "01", "307" }));
		}
		// The array built during this call is returned, and every call creates new arrays for both
		// the result and its rows. A caller may change or extend the result without affecting what
		// later calls return.
		return c;
	}
}
