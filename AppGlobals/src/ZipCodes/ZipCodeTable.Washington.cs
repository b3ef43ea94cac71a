/*
 * Assembles Washington postal codes into one text table that WAZIPS returns, one record per code
 * with town, county number and area code. The method keeps no state between calls. It starts from
 * an empty local, appends fixed pieces in a fixed order and returns the finished text, so any two
 * calls give equal strings. Records run in strictly ascending code order from 98001 to 99403. The
 * code is therefore the only field that never repeats, since one town can hold many codes and even
 * several counties or area codes. Every record starts with a bar and its code is followed by a
 * tilde, so a pattern such as "|98001~" occurs exactly once.
 */
using System;

namespace ZipCodes
{
	/// <summary>
	/// Static holder for the built-in Washington postal-code table; it keeps no state, so every
	/// call to WAZIPS builds the same text again.
	/// </summary>
	internal static partial class ZipCodeTable
	{
		/// <summary>
		/// Returns one flat string. Records are separated by '|' and the fields inside a record by
		/// '~', always in the order code, town, county number, area code. For example
		/// "|98001~Auburn~17~253" gives code 98001, town Auburn, county 17 and area code 253.
		/// </summary>
		internal static string WAZIPS()
		{
			// The string is built up by repeated concatenation. Each step copies the whole text
			// built so far, so the work grows with the square of the table size. It runs once per
			// call, so callers that look codes up often may want to keep the result.
			string a = "";
			// The first piece is assigned, not appended, so the empty start value above is always
			// replaced. Every later line appends with a leading '|', which keeps one separator
			// between neighbouring records.
			a = "|98001~Auburn~17~253|98002~Auburn~17~253|98003~Federal Way~17~253|98004~Bellevue~17~425|98005~Bellevue~17~425";
			// Bellevue covers 98004 to 98009 with the same county and area code, so a town name
			// picks out several rows. Only the code picks out one. Black Diamond at 98010 carries
			// 360 while its neighbours carry 425, so area codes can't be inferred from nearby
			// records.
			a = a + "|98006~Bellevue~17~425|98007~Bellevue~17~425|98008~Bellevue~17~425|98009~Bellevue~17~425|98010~Black Diamond~17~360";
			// Bothell is 17 at 98011 but 31 at 98012 and 98021, so a town can span two county
			// numbers. Codes 98016 to 98018 are absent, and a search for any code between listed
			// records finds nothing.
			a = a + "|98011~Bothell~17~425|98012~Bothell~31~425|98013~Burton~17~206|98014~Carnation~17~425|98015~Bellevue~17~425|98019~Duvall~17~425";
			a = a + "|98020~Edmonds~31~425|98021~Bothell~31~425|98022~Enumclaw~17~360|98023~Federal Way~17~253|98024~Fall City~17~425";
			a = a + "|98025~Hobart~17~360|98026~Edmonds~31~425|98027~Issaquah~17~425|98028~Kenmore~17~425|98029~Issaquah~17~425|98031~Kent~17~253";
			// Kent 98032 has area code 206, while 98031, 98035, 98042 and 98064 use 253. Each
			// record carries its own area code, so it has to be read from that record and not
			// borrowed from another row for the same town.
			a = a + "|98032~Kent~17~206|98033~Kirkland~17~425|98034~Kirkland~17~425|98035~Kent~17~253|98036~Lynnwood~31~425|98037~Lynnwood~31~425";
			a = a + "|98038~Maple Valley~17~425|98039~Medina~17~425|98040~Mercer Island~17~206|98041~Bothell~17~425|98042~Kent~17~253";
			a = a + "|98043~Mountlake Terrace~31~425|98045~North Bend~17~425|98046~Lynnwood~31~425|98047~Pacific~17~253|98050~Preston~17~425";
			a = a + "|98051~Ravensdale~17~360|98052~Redmond~17~425|98053~Redmond~17~425|98054~Redondo~17~253|98055~Renton~17~425|98056~Renton~17~425";
			// 98061 Rollingbay sits among county 17 records but carries 18. County numbers don't
			// follow code ranges, so no county can be worked out from where a code falls in the
			// list.
			a = a + "|98057~Renton~17~425|98058~Renton~17~425|98059~Renton~17~425|98060~Seattle~17~206|98061~Rollingbay~18~206|98062~Seahurst~17~206";
			a = a + "|98063~Federal Way~17~253|98064~Kent~17~253|98065~Snoqualmie~17~425|98068~Snoqualmie Pass~17~425|98070~Vashon~17~206";
			a = a + "|98071~Auburn~17~253|98072~Woodinville~17~425|98073~Redmond~17~425|98082~Bothell~17~425|98083~Kirkland~17~425";
			a = a + "|98092~Auburn~17~253|98093~Federal Way~17~253|98101~Seattle~17~206|98102~Seattle~17~206|98103~Seattle~17~206|98104~Seattle~17~206";
			a = a + "|98105~Seattle~17~206|98106~Seattle~17~206|98107~Seattle~17~206|98108~Seattle~17~206|98109~Seattle~17~206|98110~Bainbridge Island~18~206";
			// The tilde after the code keeps matches exact. For example, "|9811" would match
			// 98110, 98111, 98112, 98114 and more, while "|98112~" matches only one record. The
			// missing 98113 simply has no entry.
			a = a + "|98111~Seattle~17~206|98112~Seattle~17~206|98114~Seattle~17~206|98115~Seattle~17~206|98116~Seattle~17~206|98117~Seattle~17~206";
			a = a + "|98118~Seattle~17~206|98119~Seattle~17~206|98121~Seattle~17~206|98122~Seattle~17~206|98124~Seattle~17~206|98125~Seattle~17~206";
			a = a + "|98126~Seattle~17~206|98129~Seattle~17~206|98130~Seattle~17~206|98131~Seattle~17~206|98132~Seattle~17~206|98133~Seattle~17~206";
			a = a + "|98134~Seattle~17~206|98136~Seattle~17~206|98138~Seattle~17~206|98140~Seattle~17~206|98144~Seattle~17~206|98145~Seattle~17~206";
			a = a + "|98146~Seattle~17~206|98148~Seattle~17~206|98150~Seattle~17~206|98151~Seattle~17~206|98154~Seattle~17~206|98155~Seattle~17~206";
			// This line holds only four records. Line breaks in the source carry no meaning:
			// record boundaries come only from the '|' characters, and each appended piece must
			// start with one.
			a = a + "|98158~Seattle~17~206|98160~Seattle~17~206|98161~Seattle~17~206|98164~Seattle~17~206";
			a = a + "|98166~Seattle~17~206|98168~Seattle~17~206|98171~Seattle~17~206|98174~Seattle~17~206|98177~Seattle~17~206|98178~Seattle~17~206";
			a = a + "|98181~Seattle~17~206|98184~Seattle~17~206|98185~Seattle~17~206|98188~Seattle~17~206|98191~Seattle~17~206|98195~Seattle~17~206";
			a = a + "|98198~Seattle~17~206|98199~Seattle~17~206|98201~Everett~31~425|98203~Everett~31~425|98204~Everett~31~425|98205~Everett~31~425";
			// Town names may contain spaces, as in "Blakely Island", but none contains '~' or '|'.
			// A name holding either character would split into extra fields or records and shift
			// the town, county and area code of that entry.
			a = a + "|98206~Everett~31~425|98207~Everett~31~425|98208~Everett~31~425|98220~Acme~37~360|98221~Anacortes~29~360|98222~Blakely Island~28~360";
			a = a + "|98223~Arlington~31~360|98224~Baring~17~360|98225~Bellingham~37~360|98226~Bellingham~37~360|98227~Bellingham~37~360";
			a = a + "|98228~Bellingham~37~360|98230~Blaine~37~360|98231~Blaine~37~360|98232~Bow~29~360|98233~Burlington~29~360|98235~Clearlake~29~360";
			a = a + "|98236~Clinton~15~360|98237~Concrete~29~360|98238~Conway~29~360|98239~Coupeville~15~360|98240~Custer~37~360|98241~Darrington~31~360";
			a = a + "|98243~Deer Harbor~28~360|98244~Deming~37~360|98245~Eastsound~28~360|98246~Bow~29~360|98247~Everson~37~360|98248~Ferndale~37~360";
			a = a + "|98249~Freeland~15~360|98250~Friday Harbor~28~360|98251~Gold Bar~31~360|98252~Granite Falls~31~360|98253~Greenbank~15~360";
			// Lake Stevens at 98258 carries 425, although the records around it use 360. Grouping
			// by area code therefore holds only roughly, and every record's own field is the one
			// to trust.
			a = a + "|98255~Hamilton~29~360|98256~Index~31~360|98257~La Conner~29~360|98258~Lake Stevens~31~425|98259~North Lakewood~31~360";
			a = a + "|98260~Langley~15~360|98261~Lopez Island~28~360|98262~Lummi Island~37~360|98263~Lyman~29~360|98264~Lynden~37~360|98266~Maple Falls~37~360";
			a = a + "|98267~Marblemount~29~360|98270~Marysville~31~360|98271~Marysville~31~360|98272~Monroe~31~360|98273~Mount Vernon~29~360";
			a = a + "|98274~Mount Vernon~29~360|98275~Mukilteo~31~425|98276~Nooksack~37~360|98277~Oak Harbor~15~360|98278~Oak Harbor~15~360";
			a = a + "|98279~Olga~28~360|98280~Orcas~28~360|98281~Point Roberts~37~360|98283~Rockport~29~360|98284~Sedro Woolley~29~360";
			// Skykomish 98288 pairs county 17 with area code 360, while most county 17 rows use
			// 206, 253 or 425. No fixed mapping from county number to area code can be built from
			// this table.
			a = a + "|98286~Shaw Island~28~360|98287~Silvana~31~360|98288~Skykomish~17~360|98290~Snohomish~31~360|98291~Snohomish~31~360";
			a = a + "|98292~Stanwood~31~360|98293~Startup~31~360|98294~Sultan~31~360|98295~Sumas~37~360|98296~Snohomish~31~360|98297~Waldron~28~360";
			// County numbers are always two digits and keep their leading zero, as in "05".
			// Callers that parse this field as a number lose the zero, while callers that compare
			// it as text keep it. Both sides of a comparison must use the same form.
			a = a + "|98303~Anderson Island~27~253|98304~Ashford~27~360|98305~Beaver~05~360|98310~Bremerton~18~360|98311~Bremerton~18~360";
			// Burley 98322 is county 18 with area code 253, among county 18 rows that mostly use
			// 360. Both fields vary independently per record.
			a = a + "|98312~Bremerton~18~360|98314~Bremerton~18~360|98315~Silverdale~18~360|98320~Brinnon~16~360|98321~Buckley~27~253|98322~Burley~18~253";
			a = a + "|98323~Carbonado~27~360|98324~Carlsborg~05~360|98325~Chimacum~16~360|98326~Clallam Bay~05~360|98327~Dupont~27~253|98328~Eatonville~27~253";
			a = a + "|98329~Gig Harbor~27~253|98330~Elbe~27~360|98331~Forks~05~360|98332~Gig Harbor~27~253|98333~Fox Island~27~253|98334~Sequim~16~360";
			a = a + "|98335~Gig Harbor~27~253|98336~Glenoma~21~360|98337~Bremerton~18~360|98338~Graham~27~253|98339~Port Hadlock~16~360|98340~Hansville~18~360";
			a = a + "|98342~Indianola~18~360|98343~Joyce~05~360|98344~Kapowsin~27~360|98345~Keyport~18~360|98346~Kingston~18~360|98348~La Grande~27~360";
			a = a + "|98349~Lakebay~27~253|98350~La Push~05~360|98351~Longbranch~27~253|98352~Sumner~27~253|98353~Manchester~18~360|98354~Milton~27~253";
			a = a + "|98355~Mineral~21~360|98356~Morton~21~360|98357~Neah Bay~05~360|98358~Nordland~16~360|98359~Olalla~18~253|98360~Orting~27~360";
			a = a + "|98361~Packwood~21~360|98362~Port Angeles~05~360|98363~Port Angeles~05~360|98364~Port Gamble~18~360|98365~Port Ludlow~16~360";
			a = a + "|98366~Port Orchard~18~360|98367~Port Orchard~18~360|98368~Port Townsend~16~360|98370~Poulsbo~18~360|98371~Puyallup~27~253";
			a = a + "|98372~Puyallup~27~253|98373~Puyallup~27~253|98374~Puyallup~27~253|98375~Puyallup~27~253|98376~Quilcene~16~360|98377~Randle~21~360";
			// Sequim appears twice with different counties: 98334 under 16 and 98382 under 05. A
			// lookup from town to county can return two answers, so a code-keyed lookup is the
			// only one with a single result.
			a = a + "|98378~Retsil~18~360|98380~Seabeck~18~360|98381~Sekiu~05~360|98382~Sequim~05~360|98383~Silverdale~18~360|98384~South Colby~18~360";
			a = a + "|98385~South Prairie~27~360|98386~Southworth~18~360|98387~Spanaway~27~253|98388~Steilacoom~27~253|98390~Sumner~27~253|98392~Suquamish~18~360";
			a = a + "|98393~Tracyton~18~360|98394~Vaughn~27~360|98395~Wauna~27~360|98396~Wilkeson~27~360|98397~Longmire~27~360|98398~Paradise Inn~27~360";
			a = a + "|98401~Tacoma~27~253|98402~Tacoma~27~253|98403~Tacoma~27~253|98404~Tacoma~27~253|98405~Tacoma~27~253|98406~Tacoma~27~253";
			a = a + "|98407~Tacoma~27~253|98408~Tacoma~27~253|98409~Tacoma~27~253|98411~Tacoma~27~253|98412~Tacoma~27~253|98413~Tacoma~27~253";
			a = a + "|98415~Tacoma~27~253|98416~Tacoma~27~253|98418~Tacoma~27~253|98421~Tacoma~27~253|98422~Tacoma~27~253|98424~Tacoma~27~253";
			a = a + "|98430~Camp Murray~27~253|98431~Tacoma~27~253|98433~Tacoma~27~253|98434~Tacoma~27~253|98438~Tacoma~27~253|98439~Lakewood~27~253";
			a = a + "|98442~Tacoma~27~253|98443~Tacoma~27~253|98444~Tacoma~27~253|98445~Tacoma~27~253|98446~Tacoma~27~253|98447~Tacoma~27~253";
			a = a + "|98450~Tacoma~27~253|98455~Tacoma~27~253|98460~Tacoma~27~253|98464~Tacoma~27~253|98465~Tacoma~27~253|98466~Tacoma~27~253";
			a = a + "|98467~University Place~27~253|98471~Tacoma~27~253|98477~Tacoma~27~253|98481~Tacoma~27~253|98492~Lakewood~27~253|98493~Tacoma~27~253";
			// Tacoma and Lakewood codes interleave, as at 98493 Tacoma, 98497 Lakewood and 98494
			// Tacoma, and the list jumps from 98499 to 98501. Gaps and interleaving both stay
			// within the ascending order.
			a = a + "|98494~Tacoma~27~253|98497~Lakewood~27~253|98498~Lakewood~27~253|98499~Lakewood~27~253|98501~Olympia~34~360|98502~Olympia~34~360";
			a = a + "|98503~Olympia~34~360|98504~Olympia~34~360|98505~Olympia~34~360|98506~Olympia~34~360|98507~Olympia~34~360|98508~Olympia~34~360";
			a = a + "|98509~Lacey~34~360|98512~Olympia~34~360|98513~Olympia~34~360|98516~Olympia~34~360|98520~Aberdeen~14~360|98522~Adna~21~360";
			a = a + "|98524~Allyn~23~360|98526~Amanda Park~14~360|98527~Bay Center~25~360|98528~Belfair~23~360|98530~Bucoda~34~360|98531~Centralia~21~360";
			a = a + "|98532~Chehalis~21~360|98533~Cinebar~21~360|98535~Copalis Beach~14~360|98536~Copalis Crossing~14~360|98537~Cosmopolis~14~360";
			a = a + "|98538~Curtis~21~360|98539~Doty~21~360|98540~East Olympia~34~360|98541~Elma~14~360|98542~Ethel~21~360|98544~Galvin~21~360";
			a = a + "|98546~Grapeview~23~360|98547~Grayland~14~360|98548~Hoodsport~23~360|98550~Hoquiam~14~360|98552~Humptulips~14~360|98554~Lebam~25~360";
			a = a + "|98555~Lilliwaup~23~360|98556~Littlerock~34~360|98557~McCleary~14~360|98558~McKenna~27~360|98559~Malone~14~360|98560~Matlock~23~360";
			a = a + "|98561~Menlo~25~360|98562~Moclips~14~360|98563~Montesano~14~360|98564~Mossyrock~21~360|98565~Napavine~21~360|98566~Neilton~14~360";
			a = a + "|98568~Oakville~14~360|98569~Ocean Shores~14~360|98570~Onalaska~21~360|98571~Pacific Beach~14~360|98572~Pe Ell~21~360|98575~Quinault~14~360";
			// 98581 Ryderwood uses county "08", another two-digit value with a leading zero. Roy
			// at 98580 is county 27 with 253, in a run where most codes use 360.
			a = a + "|98576~Rainier~34~360|98577~Raymond~25~360|98579~Rochester~34~360|98580~Roy~27~253|98581~Ryderwood~08~360|98582~Salkum~21~360";
			a = a + "|98583~Satsop~14~360|98584~Shelton~23~360|98585~Silver Creek~21~360|98586~South Bend~25~360|98587~Taholah~14~360|98588~Tahuya~23~360";
			a = a + "|98589~Tenino~34~360|98590~Tokeland~25~360|98591~Toledo~21~360|98592~Union~23~360|98593~Vader~21~360|98595~Westport~14~360";
			// Area codes are three-digit text. In this table they are one of 206, 253, 360, 425 or
			// 509, and they are grouped roughly by code range. Appending a record needs only its
			// own four fields and places no other value elsewhere.
			a = a + "|98596~Winlock~21~360|98597~Yelm~34~360|98599~Olympia~34~360|98601~Amboy~06~360|98602~Appleton~20~509|98603~Ariel~08~360|98604~Battle Ground~06~360";
			// From 98602 onward, 509 and 360 mix within one code range. For example, county 20
			// rows use 509 and county 06 rows use 360, so the area code can differ between
			// neighbouring codes.
			a = a + "|98605~Bingen~20~509|98606~Brush Prairie~06~360|98607~Camas~06~360|98609~Carrolls~08~360|98610~Carson~30~509|98611~Castle Rock~08~360";
			a = a + "|98612~Cathlamet~35~360|98613~Centerville~20~509|98614~Chinook~25~360|98616~Cougar~08~360|98617~Dallesport~20~509|98619~Glenwood~20~509";
			a = a + "|98620~Goldendale~20~509|98621~Grays River~35~360|98622~Heisson~06~360|98623~Husum~20~509|98624~Ilwaco~25~360|98625~Kalama~08~360";
			a = a + "|98626~Kelso~08~360|98628~Klickitat~20~509|98629~La Center~06~360|98631~Long Beach~25~360|98632~Longview~08~360|98635~Lyle~20~509";
			a = a + "|98637~Nahcotta~25~360|98638~Naselle~25~360|98639~North Bonneville~30~509|98640~Ocean Park~25~360|98641~Oysterville~25~360";
			a = a + "|98642~Ridgefield~06~360|98643~Rosburg~35~360|98644~Seaview~25~360|98645~Silverlake~08~360|98647~Skamokawa~35~360|98648~Stevenson~30~509";
			a = a + "|98649~Toutle~08~360|98650~Trout Lake~20~509|98651~Underwood~30~509|98660~Vancouver~06~360|98661~Vancouver~06~360|98662~Vancouver~06~360";
			a = a + "|98663~Vancouver~06~360|98664~Vancouver~06~360|98665~Vancouver~06~360|98666~Vancouver~06~360|98667~Vancouver~06~360|98668~Vancouver~06~360";
			a = a + "|98670~Wahkiacus~20~509|98671~Washougal~06~360|98672~White Salmon~20~509|98673~Wishram~20~509|98674~Woodland~08~360|98675~Yacolt~06~360";
			a = a + "|98682~Vancouver~06~360|98683~Vancouver~06~360|98684~Vancouver~06~360|98685~Vancouver~06~360|98686~Vancouver~06~360|98687~Vancouver~06~360";
			// The 988xx block starts here after 98687, skipping 98688 to 98800. East Wenatchee
			// 98802 is county 09, while Wenatchee 98801 and 98807 are 04.
			a = a + "|98801~Wenatchee~04~509|98802~East Wenatchee~09~509|98807~Wenatchee~04~509|98811~Ardenvoir~04~509|98812~Brewster~24~509|98813~Bridgeport~09~509";
			a = a + "|98814~Carlton~24~509|98815~Cashmere~04~509|98816~Chelan~04~509|98817~Chelan Falls~04~509|98819~Conconully~24~509|98821~Dryden~04~509";
			a = a + "|98822~Entiat~04~509|98823~Ephrata~13~509|98824~George~13~509|98826~Leavenworth~04~509|98827~Loomis~24~509|98828~Malaga~04~509|98829~Malott~24~509";
			a = a + "|98830~Mansfield~09~509|98831~Manson~04~509|98832~Marlin~13~509|98833~Mazama~24~509|98834~Methow~24~509|98836~Monitor~04~509|98837~Moses Lake~13~509";
			a = a + "|98840~Okanogan~24~509|98841~Omak~24~509|98843~Orondo~09~509|98844~Oroville~24~509|98845~Palisades~09~509|98846~Pateros~24~509|98847~Peshastin~04~509";
			a = a + "|98848~Quincy~13~509|98849~Riverside~24~509|98850~Rock Island~09~509|98851~Soap Lake~13~509|98852~Stehekin~04~509|98853~Stratford~13~509";
			a = a + "|98855~Tonasket~24~509|98856~Twisp~24~509|98857~Warden~13~509|98858~Waterville~09~509|98859~Wauconda~24~509|98860~Wilson Creek~13~509";
			// The list moves from 98862 straight to 98901. Yakima then holds several codes in
			// county 39, all with area code 509.
			a = a + "|98862~Winthrop~24~509|98901~Yakima~39~509|98902~Yakima~39~509|98903~Yakima~39~509|98904~Yakima~39~509|98907~Yakima~39~509|98908~Yakima~39~509";
			a = a + "|98909~Yakima~39~509|98920~Brownstown~39~509|98921~Buena~39~509|98922~Cle Elum~19~509|98923~Cowiche~39~509|98925~Easton~19~509|98926~Ellensburg~19~509";
			a = a + "|98929~Goose Prairie~39~509|98930~Grandview~39~509|98932~Granger~39~509|98933~Harrah~39~509|98934~Kittitas~19~509|98935~Mabton~39~509";
			a = a + "|98936~Moxee~39~509|98937~Naches~39~509|98938~Outlook~39~509|98939~Parker~39~509|98940~Ronald~19~509|98941~Roslyn~19~509|98942~Selah~39~509";
			a = a + "|98943~South Cle Elum~19~509|98944~Sunnyside~39~509|98946~Thorp~19~509|98947~Tieton~39~509|98948~Toppenish~39~509|98950~Vantage~19~509";
			// The 990xx range starts at 99001 after 98953. From here to the end every record uses
			// area code 509, with counties varying freely.
			a = a + "|98951~Wapato~39~509|98952~White Swan~39~509|98953~Zillah~39~509|99001~Airway Heights~32~509|99003~Chattaroy~32~509|99004~Cheney~32~509";
			a = a + "|99005~Colbert~32~509|99006~Deer Park~32~509|99008~Edwall~22~509|99009~Elk~32~509|99011~Fairchild AFB~32~509|99012~Fairfield~32~509";
			a = a + "|99013~Ford~33~509|99014~Four Lakes~32~509|99015~Freeman~32~509|99016~Greenacres~32~509|99017~Lamont~38~509|99018~Latah~32~509";
			a = a + "|99019~Liberty Lake~32~509|99020~Marshall~32~509|99021~Mead~32~509|99022~Medical Lake~32~509|99023~Mica~32~509|99025~Newman Lake~32~509";
			a = a + "|99026~Nine Mile Falls~32~509|99027~Otis Orchards~32~509|99029~Reardan~32~509|99030~Rockford~32~509|99031~Spangle~32~509";
			a = a + "|99032~Sprague~22~509|99033~Tekoa~38~509|99034~Tumtum~33~509|99036~Valleyford~32~509|99037~Veradale~32~509|99039~Waverly~32~509";
			// 99105 Benge carries county "01", the lowest county value in the table. As text "01"
			// and "1" differ, while as numbers they are equal.
			a = a + "|99040~Wellpinit~33~509|99101~Addy~33~509|99102~Albion~38~509|99103~Almira~22~509|99104~Belmont~38~509|99105~Benge~01~509|99107~Boyds~10~509";
			a = a + "|99109~Chewelah~33~509|99110~Clayton~33~509|99111~Colfax~38~509|99113~Colton~38~509|99114~Colville~33~509|99115~Coulee City~13~509";
			a = a + "|99116~Coulee Dam~24~509|99117~Creston~22~509|99118~Curlew~10~509|99119~Cusick~26~509|99121~Danville~10~509|99122~Davenport~22~509";
			a = a + "|99123~Electric City~13~509|99124~Elmer City~24~509|99125~Endicott~38~509|99126~Evans~33~509|99127~St John~38~509|99128~Farmington~38~509";
			a = a + "|99129~Fruitland~33~509|99130~Garfield~38~509|99131~Gifford~33~509|99133~Grand Coulee~13~509|99134~Harrington~22~509|99135~Hartline~13~509";
			a = a + "|99136~Hay~38~509|99137~Hunters~33~509|99138~Inchelium~10~509|99139~Ione~26~509|99140~Keller~10~509|99141~Kettle Falls~33~509|99143~Lacrosse~38~509";
			a = a + "|99144~Lamona~22~509|99146~Laurier~10~509|99147~Lincoln~22~509|99148~Loon Lake~33~509|99149~Malden~38~509|99150~Malo~10~509|99151~Marcus~33~509";
			a = a + "|99152~Metaline~26~509|99153~Metaline Falls~26~509|99154~Mohler~22~509|99155~Nespelem~24~509|99156~Newport~26~509|99157~Northport~33~509|99158~Oakesdale~38~509";
			a = a + "|99159~Odessa~22~509|99160~Orient~10~509|99161~Palouse~38~509|99163~Pullman~38~509|99164~Pullman~38~509|99165~Pullman~38~509|99166~Republic~10~509";
			a = a + "|99167~Rice~33~509|99169~Ritzville~01~509|99170~Rosalia~38~509|99171~St John~38~509|99173~Springdale~33~509|99174~Steptoe~38~509";
			// Spokane starts at 99201 and runs through 99299 with gaps. All of these rows share
			// county 32 and area code 509, so one town name stands for dozens of records.
			a = a + "|99176~Thornton~38~509|99179~Uniontown~38~509|99180~Usk~26~509|99181~Valley~33~509|99185~Wilbur~22~509|99201~Spokane~32~509|99202~Spokane~32~509";
			a = a + "|99203~Spokane~32~509|99204~Spokane~32~509|99205~Spokane~32~509|99206~Spokane~32~509|99207~Spokane~32~509|99208~Spokane~32~509|99209~Spokane~32~509";
			// This line holds a single record. It follows the same separator rule as the other
			// lines, so splitting it off alone or joining it back changes nothing.
			a = a + "|99210~Spokane~32~509";
			// The run resumes at 99211 right after the lone 99210 record. Ascending order is kept
			// across that separate append.
			a = a + "|99211~Spokane~32~509|99212~Spokane~32~509|99213~Spokane~32~509|99214~Spokane~32~509|99215~Spokane~32~509|99216~Spokane~32~509";
			a = a + "|99217~Spokane~32~509|99218~Spokane~32~509|99219~Spokane~32~509|99220~Spokane~32~509|99223~Spokane~32~509|99224~Spokane~32~509";
			a = a + "|99228~Spokane~32~509|99251~Spokane~32~509|99252~Spokane~32~509|99256~Spokane~32~509|99258~Spokane~32~509|99260~Spokane~32~509";
			// 99299 is the last Spokane record. The jump to 99301 Pasco starts the 993xx range,
			// and Pasco begins county 11 in this part of the table.
			a = a + "|99299~Spokane~32~509|99301~Pasco~11~509|99302~Pasco~11~509|99320~Benton City~03~509|99321~Beverly~13~509|99322~Bickleton~20~509";
			a = a + "|99323~Burbank~36~509|99324~College Place~36~509|99326~Connell~11~509|99327~Cunningham~01~509|99328~Dayton~07~509|99329~Dixie~36~509";
			a = a + "|99330~Eltopia~11~509|99332~Hatton~01~509|99333~Hooper~38~509|99335~Kahlotus~11~509|99336~Kennewick~03~509|99337~Kennewick~03~509";
			// 99347 Pomeroy is the only record here with county 12. Each record stands alone, so a
			// county number that appears once is still fully described by that single row.
			a = a + "|99338~Kennewick~03~509|99341~Lind~01~509|99343~Mesa~11~509|99344~Othello~01~509|99345~Paterson~03~509|99346~Plymouth~03~509|99347~Pomeroy~12~509";
			a = a + "|99348~Prescott~36~509|99349~Mattawa~13~509|99350~Prosser~03~509|99352~Richland~03~509|99353~West Richland~03~509|99356~Roosevelt~20~509";
			// This is the last full line before the closing append. Walla Walla records are county
			// 36, and the order stays ascending up to 99363 before the list moves on to 99371.
			a = a + "|99357~Royal City~13~509|99359~Starbuck~07~509|99360~Touchet~36~509|99361~Waitsburg~36~509|99362~Walla Walla~36~509|99363~Wallula~36~509";
			// Only the final record ends with a trailing '|'. That closing bar is what makes the
			// search pattern "|code~" and any split on '|' behave the same for the last record as
			// for the rest.
			a = a + "|99371~Washtucna~01~509|99401~Anatone~02~509|99402~Asotin~02~509|99403~Clarkston~02~509|";

			// The caller receives the full text every time. The method never returns null or an
			// empty string, and callers do any splitting or lookup themselves.
			return a;
		}
	}
}
