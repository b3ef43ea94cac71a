/*
 * Supplies a fixed table of Illinois zip codes as one delimited string, with no parsing or lookup
 * logic of its own. ILZIPS takes no input and touches no state, so it can be called at any time
 * and in any order. Each record holds a five-digit zip code, a city name, a zero-padded
 * three-digit code and a three-digit area code. Records are separated by '|' and fields by '~'.
 * Callers split or search the text themselves.
 */
namespace ZipCodes
{
	internal static partial class ZipCodeTable
	{
		// Zip -> City, County, Area Code Table for IL
		internal static string ILZIPS()
		{
			// Every piece joined by + is a string literal, so the whole expression is a constant
			// and each call returns the same text without rebuilding it. The string starts and
			// ends with '|', so splitting on '|' gives an empty entry first and last; callers that
			// split must skip or drop those. For example, the first record "60001~Alden~056~815"
			// splits on '~' into "60001", "Alden", "056" and "815". City names can contain spaces
			// and an apostrophe, as in "Lincoln's New Salem", and one city can cover many zips, as
			// Palatine does. The city is therefore not a unique key. The three-digit code keeps
			// its leading zeros only while it is treated as text; parsing "056" as a number gives
			// 56. Every record begins right after a '|', so searching for '|' plus a zip plus '~'
			// can only match at the start of a record and never inside another field.
			return "|60001~Alden~056~815|60002~Antioch~049~847|60004~Arlington Heights~016~847" +
	"|60005~Arlington Heights~016~847|60006~Arlington Heights~016~847|60007~Elk Grove Village~016~847" +
	"|60008~Rolling Meadows~016~847|60009~Elk Grove Village~016~847|60010~Barrington~049~847" +
	"|60011~Barrington~049~847|60012~Crystal Lake~056~815|60013~Cary~056~847" +
	"|60014~Crystal Lake~056~815|60015~Deerfield~049~847|60016~Des Plaines~016~847" +
	"|60017~Des Plaines~016~847|60018~Des Plaines~016~847|60019~Des Plaines~016~847" +
	"|60020~Fox Lake~049~847|60021~Fox River Grove~056~847|60022~Glencoe~016~847" +
	"|60025~Glenview~016~847|60026~Glenview Nas~016~847|60029~Golf~016~847" +
	"|60030~Grayslake~049~847|60031~Gurnee~049~847|60033~Harvard~056~815" +
	"|60034~Hebron~056~815|60035~Highland Park~049~847|60037~Ft Sheridan~049~847" +
	"|60038~Palatine~016~847|60039~Crystal Lake~056~815|60040~Highwood~049~847" +
	"|60041~Ingleside~049~847|60042~Island Lake~049~847|60043~Kenilworth~016~847" +
	"|60044~Lake Bluff~049~847|60045~Lake Forest~049~847|60046~Lake Villa~049~847" +
	"|60047~Lake Zurich~049~847|60048~Libertyville~049~847|60049~Long Grove~049~847" +
	"|60050~McHenry~056~815|60051~McHenry~056~815|60053~Morton Grove~016~847" +
	"|60055~Palatine~016~847|60056~Mount Prospect~016~847|60060~Mundelein~049~847" +
	"|60061~Vernon Hills~049~847|60062~Northbrook~016~847|60064~North Chicago~049~847" +
	"|60065~Northbrook~016~847|60067~Palatine~016~847|60068~Park Ridge~016~847" +
	"|60069~Lincolnshire~049~847|60070~Prospect Heights~016~847|60071~Richmond~056~815" +
	"|60072~Ringwood~056~815|60073~Round Lake~049~847|60074~Palatine~016~847" +
	"|60075~Russell~049~847|60076~Skokie~016~847|60077~Skokie~016~847" +
	"|60078~Palatine~016~847|60079~Waukegan~049~847|60080~Solon Mills~056~815" +
	"|60081~Spring Grove~056~815|60082~Techny~016~847|60083~Wadsworth~049~847" +
	"|60084~Wauconda~049~847|60085~Waukegan~049~847|60086~North Chicago~049~847" +
	"|60087~Waukegan~049~847|60088~Great Lakes~049~847|60089~Buffalo Grove~049~847" +
	"|60090~Wheeling~016~847|60091~Wilmette~016~847|60092~Libertyville~049~847" +
	"|60093~Winnetka~016~847|60094~Palatine~016~847|60095~Palatine~016~847" +
	"|60096~Winthrop Harbor~049~847|60097~Wonder Lake~056~815" +
	"|60098~Woodstock~056~815|60099~Zion~049~847|60101~Addison~022~630" +
	"|60102~Algonquin~056~847|60103~Bartlett~016~630|60104~Bellwood~016~708" +
	"|60105~Bensenville~022~708|60106~Bensenville~022~630|60107~Streamwood~016~630" +
	"|60108~Bloomingdale~022~630|60109~Burlington~045~847|60110~Carpentersville~045~847" +
	"|60111~Clare~019~815|60112~Cortland~019~815|60113~Creston~071~815" +
	"|60114~Addison~022~630|60115~Dekalb~019~815|60116~Carol Stream~022~630" +
	"|60117~Bloomingdale~022~708|60118~Dundee~045~847|60119~Elburn~045~630" +
	"|60120~Elgin~045~847|60121~Elgin~045~847|60122~Elgin~045~847" +
	"|60123~Elgin~045~847|60125~Carol Stream~022~630|60126~Elmhurst~022~630" +
	"|60128~Carol Stream~022~630|60129~Esmond~019~815|60130~Forest Park~016~708" +
	"|60131~Franklin Park~016~847|60132~Carol Stream~022~630|60134~Geneva~045~630" +
	"|60135~Genoa~019~815|60136~Gilberts~045~847|60137~Glen Ellyn~022~630" +
	"|60138~Glen Ellyn~022~630|60139~Glendale Heights~022~630|60140~Hampshire~045~847" +
	"|60141~Hines~016~708|60142~Huntley~056~847|60143~Itasca~022~630" +
	"|60144~Kaneville~045~630|60145~Kingston~019~815|60146~Kirkland~019~815" +
	"|60147~Lafox~045~630|60148~Lombard~022~630|60150~Malta~019~815" +
	"|60151~Maple Park~045~815|60152~Marengo~056~815|60153~Maywood~016~708" +
	"|60154~Westchester~016~708|60157~Medinah~022~630|60159~Schaumburg~016~847" +
	"|60160~Melrose Park~016~708|60161~Melrose Park~016~708|60162~Hillside~016~708" +
	"|60163~Berkeley~016~708|60164~Melrose Park~016~708|60165~Stone Park~016~708" +
	"|60168~Schaumburg~016~847|60170~Plato Center~045~847|60171~River Grove~016~708" +
	"|60172~Roselle~022~630|60173~Schaumburg~016~847|60174~St Charles~045~630" +
	"|60175~St Charles~045~630|60176~Schiller Park~016~847|60177~South Elgin~045~847" +
	"|60178~Sycamore~019~815|60179~Hoffman Estates~016~847|60180~Union~056~815" +
	"|60181~Villa Park~022~630|60182~Virgil~045~630|60183~Wasco~045~630" +
	"|60184~Wayne~022~630|60185~West Chicago~022~630|60186~West Chicago~022~630" +
	"|60187~Wheaton~022~630|60188~Carol Stream~022~630|60189~Wheaton~022~630" +
	"|60190~Winfield~022~630|60191~Wood Dale~022~630|60192~Schaumburg~016~847" +
	"|60193~Schaumburg~016~847|60194~Schaumburg~016~847|60195~Schaumburg~016~847" +
	"|60196~Schaumburg~016~847|60197~Carol Stream~022~630|60198~Carol Stream~022~630" +
	"|60199~Carol Stream~022~630|60201~Evanston~016~847|60202~Evanston~016~847" +
	"|60203~Evanston~016~847|60204~Evanston~016~847|60208~Evanston~016~847" +
	"|60209~Evanston~016~847|60301~Oak Park~016~708|60302~Oak Park~016~708" +
	"|60303~Oak Park~016~708|60304~Oak Park~016~708|60305~River Forest~016~708" +
	"|60401~Beecher~099~708|60402~Berwyn~016~708|60406~Blue Island~016~708" +
	"|60407~Braceville~032~815|60408~Braidwood~099~815|60409~Calumet City~016~708" +
	"|60410~Channahon~099~815|60411~Chicago Heights~016~708|60412~Chicago Heights~016~708" +
	"|60415~Chicago Ridge~016~708|60416~Coal City~032~815|60417~Crete~099~708" +
	"|60419~Dolton~016~708|60420~Dwight~053~815|60421~Elwood~099~815" +
	"|60422~Flossmoor~016~708|60423~Frankfort~099~815|60424~Gardner~032~815" +
	"|60425~Glenwood~016~708|60426~Harvey~016~708|60429~Hazel Crest~016~708" +
	"|60430~Homewood~016~708|60431~Joliet~099~815|60432~Joliet~099~815" +
	"|60433~Joliet~099~815|60434~Joliet~099~815|60435~Joliet~099~815" +
	"|60436~Joliet~099~815|60437~Kinsman~032~815|60438~Lansing~016~708" +
	"|60439~Lemont~022~630|60440~Bolingbrook~099~630|60441~Lockport~099~815" +
	"|60442~Manhattan~099~815|60443~Matteson~016~708|60444~Mazon~032~815" +
	"|60445~Midlothian~016~708|60446~Romeoville~099~815|60447~Minooka~032~815" +
	"|60448~Mokena~099~708|60449~Monee~099~708|60450~Morris~032~815" +
	"|60451~New Lenox~099~815|60452~Oak Forest~016~708|60453~Oak Lawn~016~708" +
	"|60454~Oak Lawn~016~708|60455~Bridgeview~016~708|60456~Hometown~016~708" +
	"|60457~Hickory Hills~016~708|60458~Justice~016~708|60459~Burbank~016~708" +
	"|60460~Odell~053~815|60461~Olympia Fields~016~708|60462~Orland Park~016~708" +
	"|60463~Palos Heights~016~708|60464~Palos Park~016~708|60465~Palos Hills~016~708" +
	"|60466~Park Forest~016~708|60467~Orland Park~016~708|60468~Peotone~099~708" +
	"|60469~Posen~016~708|60470~Ransom~050~815|60471~Richton Park~016~708" +
	"|60472~Robbins~016~708|60473~South Holland~016~708|60474~South Wilmington~032~815" +
	"|60475~Steger~016~708|60476~Thornton~016~708|60477~Tinley Park~016~708" +
	"|60478~Country Club Hills~016~708|60479~Verona~032~815|60480~Willow Springs~016~708" +
	"|60481~Wilmington~099~815|60482~Worth~016~708|60490~Bolingbrook~099~630" +
	"|60499~Bedford Park~016~708|60501~Summit Argo~016~708|60504~Aurora~022~630" +
	"|60505~Aurora~045~630|60506~Aurora~045~630|60507~Aurora~045~630" +
	"|60510~Batavia~045~630|60511~Big Rock~045~630|60512~Bristol~047~630" +
	"|60513~Brookfield~016~708|60514~Clarendon Hills~022~630|60515~Downers Grove~022~630" +
	"|60516~Downers Grove~022~630|60517~Woodridge~022~630|60518~Earlville~050~815" +
	"|60519~Eola~022~630|60520~Hinckley~019~815|60521~Hinsdale~022~630" +
	"|60522~Hinsdale~022~630|60523~Oak Brook~022~630|60525~La Grange~016~708" +
	"|60526~La Grange Park~016~708|60527~Hinsdale~022~630|60530~Lee~052~815" +
	"|60531~Leland~050~815|60532~Lisle~022~630|60534~Lyons~016~708" +
	"|60536~Millbrook~047~630|60537~Millington~047~815|60538~Montgomery~047~630" +
	"|60539~Mooseheart~045~630|60540~Naperville~022~630|60541~Newark~047~815" +
	"|60542~North Aurora~045~630|60543~Oswego~047~630|60544~Plainfield~099~815" +
	"|60545~Plano~047~630|60546~Riverside~016~708|60548~Sandwich~019~815" +
	"|60549~Serena~050~815|60550~Shabbona~019~815|60551~Sheridan~050~815" +
	"|60552~Somonauk~019~815|60553~Steward~052~815|60554~Sugar Grove~045~630" +
	"|60555~Warrenville~022~630|60556~Waterman~019~815|60557~Wedron~050~815" +
	"|60558~Western Springs~016~708|60559~Westmont~022~630|60560~Yorkville~047~630" +
	"|60561~Darien~022~630|60563~Naperville~022~630|60564~Naperville~099~630" +
	"|60565~Naperville~022~630|60566~Naperville~022~630|60567~Naperville~022~630" +
	"|60568~Aurora~045~630|60570~Hinsdale~022~630|60572~Aurora~022~630" +
	"|60597~Fox Valley~022~630|60598~Aurora~022~630|60599~Fox Valley~022~630" +
	"|60601~Chicago~016~312|60602~Chicago~016~312|60603~Chicago~016~312" +
	"|60604~Chicago~016~312|60605~Chicago~016~312|60606~Chicago~016~312" +
	"|60607~Chicago~016~312|60608~Chicago~016~312|60609~Chicago~016~312" +
	"|60610~Chicago~016~312|60611~Chicago~016~312|60612~Chicago~016~312" +
	"|60613~Chicago~016~312|60614~Chicago~016~773|60615~Chicago~016~312" +
	"|60616~Chicago~016~312|60617~Chicago~016~773|60618~Chicago~016~773" +
	"|60619~Chicago~016~773|60620~Chicago~016~773|60621~Chicago~016~773" +
	"|60622~Chicago~016~773|60623~Chicago~016~773|60624~Chicago~016~773" +
	"|60625~Chicago~016~773|60626~Chicago~016~773|60627~Riverdale~016~708" +
	"|60628~Chicago~016~773|60629~Chicago~016~773|60630~Chicago~016~773" +
	"|60631~Chicago~016~773|60632~Chicago~016~773|60633~Chicago~016~773" +
	"|60634~Chicago~016~773|60635~Elmwood Park~016~708|60636~Chicago~016~773" +
	"|60637~Chicago~016~773|60638~Chicago~016~773|60639~Chicago~016~773" +
	"|60640~Chicago~016~773|60641~Chicago~016~773|60643~Chicago~016~773" +
	"|60644~Chicago~016~773|60645~Chicago~016~773|60646~Chicago~016~773" +
	"|60647~Chicago~016~773|60649~Chicago~016~773|60650~Cicero~016~708" +
	"|60651~Chicago~016~773|60652~Chicago~016~773|60653~Chicago~016~773" +
	"|60654~Chicago~016~312|60655~Chicago~016~773|60656~Chicago~016~773" +
	"|60657~Chicago~016~773|60659~Chicago~016~773|60660~Chicago~016~773" +
	"|60661~Chicago~016~312|60663~Chicago~016~312|60664~Chicago~016~312" +
	"|60665~Chicago~016~312|60666~Amf Ohare~016~773|60667~Chicago~016~312" +
	"|60668~Chicago~016~312|60669~Chicago~016~312|60670~Chicago~016~312" +
	"|60671~Chicago~016~312|60672~Chicago~016~312|60673~Chicago~016~312" +
	"|60674~Chicago~016~312|60675~Chicago~016~312|60677~Chicago~016~312" +
	"|60678~Chicago~016~312|60679~Chicago~016~312|60680~Chicago~016~312" +
	"|60681~Chicago~016~312|60684~Chicago~016~312|60685~Chicago~016~312" +
	"|60687~Chicago~016~312|60690~Chicago~016~312|60691~Chicago~016~312" +
	"|60693~Chicago~016~312|60694~Chicago~016~312|60697~Chicago~016~312" +
	"|60699~Chicago~016~312|60701~Chicago~016~773|60707~Elmwood Park~016~708" +
	"|60714~Niles~016~847|60803~Alsip~016~708|60804~Cicero~016~708" +
	"|60805~Evergreen Park~016~708|60827~Riverdale~016~708|60901~Kankakee~046~815" +
	"|60902~Kankakee~046~815|60910~Aroma Park~046~815|60911~Ashkum~038~815" +
	"|60912~Beaverville~038~815|60913~Bonfield~046~815|60914~Bourbonnais~046~815" +
	"|60915~Bradley~046~815|60917~Buckingham~046~815|60918~Buckley~038~217" +
	"|60919~Cabery~027~815|60920~Campus~053~815|60921~Chatsworth~053~815" +
	"|60922~Chebanse~038~815|60924~Cissna Park~038~815|60926~Claytonville~038~815" +
	"|60927~Clifton~038~815|60928~Crescent City~038~815|60929~Cullom~053~815" +
	"|60930~Danforth~038~815|60931~Donovan~038~815|60932~East Lynn~092~217" +
	"|60933~Elliott~027~217|60934~Emington~053~815|60935~Essex~046~815" +
	"|60936~Gibson City~027~217|60938~Gilman~038~815|60939~Goodwine~038~815" +
	"|60940~Grant Park~046~815|60941~Herscher~046~815|60942~Hoopeston~092~217" +
	"|60944~Hopkins Park~046~815|60945~Iroquois~038~815|60946~Kempton~027~815" +
	"|60948~Loda~038~217|60949~Ludlow~010~217|60950~Manteno~046~815" +
	"|60951~Martinton~038~815|60952~Melvin~027~217|60953~Milford~038~815" +
	"|60954~Momence~046~815|60955~Onarga~038~815|60956~Papineau~038~815" +
	"|60957~Paxton~027~217|60959~Piper City~027~815|60960~Rankin~092~217" +
	"|60961~Reddick~046~815|60962~Roberts~027~217|60963~Rossville~092~217" +
	"|60964~St Anne~046~815|60966~Sheldon~038~815|60967~Stockland~038~815" +
	"|60968~Thawville~038~217|60969~Union Hill~046~815|60970~Watseka~038~815" +
	"|60973~Wellington~038~815|60974~Woodland~038~815|61001~Apple River~043~815" +
	"|61006~Ashton~052~815|61007~Baileyville~071~815|61008~Belvidere~004~815" +
	"|61010~Byron~071~815|61011~Caledonia~004~815|61012~Capron~004~815" +
	"|61013~Cedarville~089~815|61014~Chadwick~008~815|61015~Chana~071~815" +
	"|61016~Cherry Valley~101~815|61017~Coleta~098~815|61018~Dakota~089~815" +
	"|61019~Davis~089~815|61020~Davis Junction~071~815|61021~Dixon~052~815" +
	"|61024~Durand~101~815|61025~East Dubuque~043~815|61027~Eleroy~089~815" +
	"|61028~Elizabeth~043~815|61030~Forreston~071~815|61031~Franklin Grove~052~815" +
	"|61032~Freeport~089~815|61036~Galena~043~815|61037~Galt~098~815" +
	"|61038~Garden Prairie~004~815|61039~German Valley~089~815|61041~Hanover~043~815" +
	"|61042~Harmon~052~815|61043~Holcomb~071~815|61044~Kent~089~815" +
	"|61046~Lanark~008~815|61047~Leaf River~071~815|61048~Lena~089~815" +
	"|61049~Lindenwood~071~815|61050~McConnell~089~815|61051~Milledgeville~008~815" +
	"|61052~Monroe Center~071~815|61053~Mount Carroll~008~815|61054~Mount Morris~071~815" +
	"|61057~Nachusa~052~815|61058~Nelson~052~815|61059~Nora~043~815" +
	"|61060~Orangeville~089~815|61061~Oregon~071~815|61062~Pearl City~089~815" +
	"|61063~Pecatonica~101~815|61064~Polo~071~815|61065~Poplar Grove~004~815" +
	"|61067~Ridott~089~815|61068~Rochelle~071~815|61070~Rock City~089~815" +
	"|61071~Rock Falls~098~815|61072~Rockton~101~815|61073~Roscoe~101~815" +
	"|61074~Savanna~008~815|61075~Scales Mound~043~815|61076~Scioto Mills~089~815" +
	"|61077~Seward~101~815|61078~Shannon~008~815|61079~Shirland~101~815" +
	"|61080~South Beloit~101~815|61081~Sterling~098~815|61084~Stillman Valley~071~815" +
	"|61085~Stockton~043~815|61087~Warren~043~815|61088~Winnebago~101~815" +
	"|61089~Winslow~089~815|61091~Woosung~071~815|61101~Rockford~101~815" +
	"|61102~Rockford~101~815|61103~Rockford~101~815|61104~Rockford~101~815" +
	"|61105~Rockford~101~815|61106~Rockford~101~815|61107~Rockford~101~815" +
	"|61108~Rockford~101~815|61109~Rockford~101~815|61110~Rockford~101~815" +
	"|61111~Loves Park~101~815|61112~Rockford~101~815|61114~Rockford~101~815" +
	"|61115~Machesney Park~101~815|61125~Rockford~101~815|61126~Rockford~101~815" +
	"|61130~Loves Park~101~815|61131~Loves Park~101~815|61132~Loves Park~101~815" +
	"|61201~Rock Island~081~309|61204~Rock Island~081~309|61206~Rock Island~081~309" +
	"|61230~Albany~098~309|61231~Aledo~066~309|61232~Andalusia~081~309" +
	"|61233~Andover~037~309|61234~Annawan~037~309|61235~Atkinson~037~309" +
	"|61236~Barstow~081~309|61237~Buffalo Prairie~081~309|61238~Cambridge~037~309" +
	"|61239~Carbon Cliff~081~309|61240~Coal Valley~081~309|61241~Colona~037~309" +
	"|61242~Cordova~081~309|61243~Deer Grove~098~815|61244~East Moline~081~309" +
	"|61250~Erie~098~309|61251~Fenton~098~309|61252~Fulton~098~815" +
	"|61254~Geneseo~037~309|61256~Hampton~081~309|61257~Hillsdale~081~309" +
	"|61258~Hooppole~037~815|61259~Illinois City~081~309|61260~Joy~066~309" +
	"|61261~Lyndon~098~815|61262~Lynn Center~037~309|61263~Matherville~066~309" +
	"|61264~Milan~081~309|61265~Moline~081~309|61266~Moline~081~309" +
	"|61270~Morrison~098~815|61272~New Boston~066~309|61273~Orion~037~309" +
	"|61274~Osco~037~309|61275~Port Byron~081~309|61276~Preemption~066~309" +
	"|61277~Prophetstown~098~815|61278~Rapids City~081~309|61279~Reynolds~081~309" +
	"|61281~Sherrard~066~309|61282~Silvis~081~309|61283~Tampico~098~815" +
	"|61284~Taylor Ridge~081~309|61285~Thomson~008~815|61299~Rock Island~081~309" +
	"|61301~La Salle~050~815|61310~Amboy~052~815|61311~Ancona~053~815" +
	"|61312~Arlington~006~815|61313~Blackstone~053~815|61314~Buda~006~309" +
	"|61315~Bureau~006~815|61316~Cedar Point~050~815|61317~Cherry~006~815" +
	"|61318~Compton~052~815|61319~Cornell~053~815|61320~Dalzell~006~815" +
	"|61321~Dana~050~815|61322~Depue~006~815|61323~Dover~006~815" +
	"|61324~Eldena~052~815|61325~Grand Ridge~050~815|61326~Granville~078~815" +
	"|61327~Hennepin~078~815|61328~Kasbeer~006~815|61329~Ladd~006~815" +
	"|61330~La Moille~006~815|61331~Lee Center~052~815|61332~Leonore~050~815" +
	"|61333~Long Point~053~815|61334~Lostant~050~815|61335~McNabb~078~815" +
	"|61336~Magnolia~078~815|61337~Malden~006~815|61338~Manlius~006~815" +
	"|61340~Mark~078~815|61341~Marseilles~050~815|61342~Mendota~050~815" +
	"|61344~Mineral~006~309|61345~Neponset~006~309|61346~New Bedford~006~815" +
	"|61348~Oglesby~050~815|61349~Ohio~006~815|61350~Ottawa~050~815" +
	"|61353~Paw Paw~052~815|61354~Peru~050~815|61356~Princeton~006~815" +
	"|61358~Rutland~050~815|61359~Seatonville~006~815|61360~Seneca~050~815" +
	"|61361~Sheffield~006~815|61362~Spring Valley~006~815|61363~Standard~078~815" +
	"|61364~Streator~050~815|61367~Sublette~052~815|61368~Tiskilwa~006~815" +
	"|61369~Toluca~062~815|61370~Tonica~050~815|61371~Triumph~050~815" +
	"|61372~Troy Grove~050~815|61373~Utica~050~815|61374~Van Orin~006~815" +
	"|61375~Varna~062~309|61376~Walnut~006~815|61377~Wenona~062~815" +
	"|61378~West Brooklyn~052~815|61379~Wyanet~006~815|61401~Galesburg~048~309" +
	"|61402~Galesburg~048~309|61410~Abingdon~048~309|61411~Adair~055~309" +
	"|61412~Alexis~066~309|61413~Alpha~037~309|61414~Altona~048~309" +
	"|61415~Avon~029~309|61416~Bardolph~055~309|61417~Berwick~094~309" +
	"|61418~Biggsville~036~309|61419~Bishop Hill~037~309|61420~Blandinsville~055~309" +
	"|61421~Bradford~088~309|61422~Bushnell~055~309|61423~Cameron~094~309" +
	"|61424~Camp Grove~062~309|61425~Carman~036~309|61426~Castleton~088~309" +
	"|61427~Cuba~029~309|61428~Dahinda~048~309|61430~East Galesburg~048~309" +
	"|61431~Ellisville~029~309|61432~Fairview~029~309|61433~Fiatt~029~309" +
	"|61434~Galva~037~309|61435~Gerlaw~094~309|61436~Gilson~048~309" +
	"|61437~Gladstone~036~309|61438~Good Hope~055~309|61439~Henderson~048~309" +
	"|61440~Industry~055~309|61441~Ipava~029~309|61442~Keithsburg~066~309" +
	"|61443~Kewanee~037~309|61447~Kirkwood~094~309|61448~Knoxville~048~309" +
	"|61449~La Fayette~088~309|61450~La Harpe~034~217|61451~Laura~072~309" +
	"|61452~Littleton~085~309|61453~Little York~094~309|61454~Lomax~036~217" +
	"|61455~Macomb~055~309|61458~Maquon~048~309|61459~Marietta~029~309" +
	"|61460~Media~036~309|61462~Monmouth~094~309|61465~New Windsor~066~309" +
	"|61466~North Henderson~066~309|61467~Oneida~048~309|61468~Opheim~037~309" +
	"|61469~Oquawka~036~309|61470~Prairie City~055~309|61471~Raritan~036~309" +
	"|61472~Rio~048~309|61473~Roseville~094~309|61474~St Augustine~048~309" +
	"|61475~Sciota~055~309|61476~Seaton~066~309|61477~Smithfield~029~309" +
	"|61478~Smithshire~094~309|61479~Speer~088~309|61480~Stronghurst~036~309" +
	"|61482~Table Grove~029~309|61483~Toulon~088~309|61484~Vermont~029~309" +
	"|61485~Victoria~048~309|61486~Viola~066~309|61488~Wataga~048~309" +
	"|61489~Williamsfield~048~309|61490~Woodhull~037~309|61491~Wyoming~088~309" +
	"|61501~Astoria~029~309|61516~Benson~102~309|61517~Brimfield~072~309" +
	"|61518~Brimfield~072~309|61519~Bryant~029~309|61520~Canton~029~309" +
	"|61523~Chillicothe~072~309|61524~Dunfermline~029~309|61525~Dunlap~072~309" +
	"|61526~Edelstein~072~309|61528~Edwards~072~309|61529~Elmwood~072~309" +
	"|61530~Eureka~102~309|61531~Farmington~029~309|61532~Forest City~063~309" +
	"|61533~Glasford~072~309|61534~Green Valley~090~309|61535~Groveland~090~309" +
	"|61536~Hanna City~072~309|61537~Henry~062~309|61539~Kingston Mines~072~309" +
	"|61540~Lacon~062~309|61541~La Rose~062~309|61542~Lewistown~029~309" +
	"|61543~Liverpool~029~309|61544~London Mills~029~309|61545~Lowpoint~102~309" +
	"|61546~Manito~063~309|61547~Mapleton~072~309|61548~Metamora~102~309" +
	"|61550~Morton~090~309|61552~Mossville~072~309|61553~Norris~029~309" +
	"|61554~Pekin~090~309|61555~Pekin~090~309|61558~Pekin~090~309" +
	"|61559~Princeville~088~309|61560~Putnam~078~815|61561~Roanoke~102~309" +
	"|61562~Rome~072~309|61563~St David~029~309|61564~South Pekin~090~309" +
	"|61565~Sparland~062~309|61567~Topeka~063~309|61568~Tremont~090~309" +
	"|61569~Trivoli~072~309|61570~Washburn~062~309|61571~Washington~090~309" +
	"|61572~Yates City~048~309|61601~Peoria~072~309|61602~Peoria~072~309" +
	"|61603~Peoria~072~309|61604~Peoria~072~309|61605~Peoria~072~309" +
	"|61606~Peoria~072~309|61607~Peoria~072~309|61610~Creve Coeur~090~309" +
	"|61611~East Peoria~090~309|61612~Peoria~072~309|61613~Peoria~072~309" +
	"|61614~Peoria~072~309|61615~Peoria~072~309|61625~Peoria~072~309" +
	"|61628~Peoria~072~309|61629~Peoria~072~309|61630~Peoria~072~309" +
	"|61632~Peoria~072~309|61633~Peoria~072~309|61634~Peoria~072~309" +
	"|61635~Peoria~072~309|61636~Peoria~072~309|61637~Peoria~072~309" +
	"|61638~Peoria~072~309|61639~Peoria~072~309|61640~Peoria~072~309" +
	"|61641~Peoria~072~309|61643~Peoria~072~309|61644~Peoria~072~309" +
	"|61650~Peoria~072~309|61651~Peoria~072~309|61652~Peoria~072~309" +
	"|61653~Peoria~072~309|61654~Peoria~072~309|61655~Peoria~072~309" +
	"|61656~Peoria~072~309|61701~Bloomington~057~309|61702~Bloomington~057~309" +
	"|61704~Bloomington~057~309|61709~Bloomington~057~309|61710~Bloomington~057~309" +
	"|61720~Anchor~057~309|61721~Armington~090~309|61722~Arrowsmith~057~309" +
	"|61723~Atlanta~054~217|61724~Bellflower~057~309|61725~Carlock~057~309" +
	"|61726~Chenoa~057~815|61727~Clinton~020~217|61728~Colfax~057~309" +
	"|61729~Congerville~102~309|61730~Cooksville~057~309|61731~Cropsey~057~309" +
	"|61732~Danvers~057~309|61733~Deer Creek~090~309|61734~Delavan~090~309" +
	"|61735~Dewitt~020~217|61736~Downs~057~309|61737~Ellsworth~057~309" +
	"|61738~El Paso~102~309|61739~Fairbury~053~815|61740~Flanagan~053~815" +
	"|61741~Forrest~053~815|61742~Goodfield~102~309|61743~Graymont~053~815" +
	"|61744~Gridley~057~309|61745~Heyworth~057~309|61747~Hopedale~090~309" +
	"|61748~Hudson~057~309|61749~Kenney~020~217|61750~Lane~020~217" +
	"|61751~Lawndale~054~217|61752~Le Roy~057~309|61753~Lexington~057~309" +
	"|61754~McLean~057~309|61755~Mackinaw~090~309|61756~Maroa~058~217" +
	"|61758~Merna~057~309|61759~Minier~090~309|61760~Minonk~102~309" +
	"|61761~Normal~057~309|61764~Pontiac~053~815|61769~Saunemin~053~815" +
	"|61770~Saybrook~057~309|61771~Secor~102~309|61772~Shirley~057~309" +
	"|61773~Sibley~027~217|61774~Stanford~057~309|61775~Strawn~053~815" +
	"|61776~Towanda~057~309|61777~Wapella~020~217|61778~Waynesville~020~217" +
	"|61790~Normal~057~309|61791~Bloomington~057~309|61799~Bloomington~057~309" +
	"|61801~Urbana~010~217|61802~Urbana~010~217|61803~Urbana~010~217" +
	"|61810~Allerton~092~217|61811~Alvin~092~217|61812~Armstrong~092~217" +
	"|61813~Bement~074~217|61814~Bismarck~092~217|61815~Bondville~010~217" +
	"|61816~Broadlands~010~217|61817~Catlin~092~217|61818~Cerro Gordo~074~217" +
	"|61820~Champaign~010~217|61821~Champaign~010~217|61822~Champaign~010~217" +
	"|61824~Champaign~010~217|61825~Champaign~010~217|61826~Champaign~010~217" +
	"|61830~Cisco~074~217|61831~Collison~092~217|61832~Danville~092~217" +
	"|61833~Tilton~092~217|61834~Danville~092~217|61839~De Land~074~217" +
	"|61840~Dewey~010~217|61841~Fairmount~092~217|61842~Farmer City~020~309" +
	"|61843~Fisher~010~217|61844~Fithian~092~217|61845~Foosland~010~217" +
	"|61846~Georgetown~092~217|61847~Gifford~010~217|61848~Henning~092~217" +
	"|61849~Homer~010~217|61850~Indianola~092~217|61851~Ivesdale~010~217" +
	"|61852~Longview~010~217|61853~Mahomet~010~217|61854~Mansfield~074~217" +
	"|61855~Milmine~074~217|61856~Monticello~074~217|61857~Muncie~092~217" +
	"|61858~Oakwood~092~217|61859~Ogden~010~217|61862~Penfield~010~217" +
	"|61863~Pesotum~010~217|61864~Philo~010~217|61865~Potomac~092~217" +
	"|61866~Rantoul~010~217|61870~Ridge Farm~092~217|61871~Royal~010~217" +
	"|61872~Sadorus~010~217|61873~St Joseph~010~217|61874~Savoy~010~217" +
	"|61875~Seymour~010~217|61876~Sidell~092~217|61877~Sidney~010~217" +
	"|61878~Thomasboro~010~217|61880~Tolono~010~217|61882~Weldon~020~217" +
	"|61883~Westville~092~217|61884~White Heath~074~217|61910~Arcola~021~217" +
	"|61911~Arthur~021~217|61912~Ashmore~015~217|61913~Atwood~021~217" +
	"|61914~Bethany~070~217|61917~Brocton~023~217|61919~Camargo~021~217" +
	"|61920~Charleston~015~217|61924~Chrisman~023~217|61925~Dalton City~070~217" +
	"|61928~Gays~070~217|61929~Hammond~074~217|61930~Hindsboro~021~217" +
	"|61931~Humboldt~015~217|61932~Hume~023~217|61933~Kansas~023~217" +
	"|61936~La Place~074~217|61937~Lovington~070~217|61938~Mattoon~015~217" +
	"|61940~Metcalf~023~217|61941~Murdock~021~217|61942~Newman~021~217" +
	"|61943~Oakland~015~217|61944~Paris~023~217|61949~Redmon~023~217" +
	"|61951~Sullivan~070~217|61953~Tuscola~021~217|61955~Vermilion~023~217" +
	"|61956~Villa Grove~021~217|61957~Windsor~087~217|62001~Alhambra~060~618" +
	"|62002~Alton~060~618|62006~Batchtown~007~618|62009~Benld~059~217" +
	"|62010~Bethalto~060~618|62011~Bingham~026~217|62012~Brighton~042~618" +
	"|62013~Brussels~007~618|62014~Bunker Hill~059~618|62015~Butler~068~217" +
	"|62016~Carrollton~031~217|62017~Coffeen~068~217|62018~Cottage Hills~060~618" +
	"|62019~Donnellson~003~217|62021~Dorsey~060~618|62022~Dow~042~618" +
	"|62023~Eagarville~059~217|62024~East Alton~060~618|62025~Edwardsville~060~618" +
	"|62026~Edwardsville~060~618|62027~Eldred~031~217|62028~Elsah~042~618" +
	"|62030~Fidelity~042~618|62031~Fieldon~042~618|62032~Fillmore~068~217" +
	"|62033~Gillespie~059~217|62034~Glen Carbon~060~618|62035~Godfrey~060~618" +
	"|62036~Golden Eagle~007~618|62037~Grafton~042~618|62040~Granite City~060~618" +
	"|62044~Greenfield~031~217|62045~Hamburg~007~618|62046~Hamel~060~618" +
	"|62047~Hardin~007~618|62048~Hartford~060~618|62049~Hillsboro~068~217" +
	"|62050~Hillview~031~217|62051~Irving~068~217|62052~Jerseyville~042~618" +
	"|62053~Kampsville~007~618|62054~Kane~031~217|62056~Litchfield~068~217" +
	"|62058~Livingston~060~618|62059~Lovejoy~082~618|62060~Madison~060~618" +
	"|62061~Marine~060~618|62062~Maryville~060~618|62063~Medora~042~618" +
	"|62065~Michael~007~618|62067~Moro~060~618|62069~Mount Olive~059~217" +
	"|62070~Mozier~007~618|62071~National Stock Yards~082~618|62074~New Douglas~060~217" +
	"|62075~Nokomis~068~217|62076~Ohlman~068~217|62077~Panama~068~217" +
	"|62078~Patterson~031~217|62079~Piasa~059~618|62080~Ramsey~026~618" +
	"|62081~Rockbridge~031~618|62082~Roodhouse~031~217|62083~Rosamond~011~217" +
	"|62084~Roxana~060~618|62085~Sawyerville~059~217|62086~Sorento~003~217" +
	"|62087~South Roxana~060~618|62088~Staunton~059~618|62089~Taylor Springs~068~217" +
	"|62090~Venice~060~618|62091~Walshville~068~217|62092~White Hall~031~217" +
	"|62093~Wilsonville~059~217|62094~Witt~068~217|62095~Wood River~060~618" +
	"|62097~Worden~060~618|62098~Wrights~031~217|62201~East St Louis~082~618" +
	"|62202~East St Louis~082~618|62203~East St Louis~082~618|62204~East St Louis~082~618" +
	"|62205~East St Louis~082~618|62206~East St Louis~082~618|62207~East St Louis~082~618" +
	"|62208~Fairview Heights~082~618|62214~Addieville~095~618|62215~Albers~014~618" +
	"|62216~Aviston~014~618|62217~Baldwin~079~618|62218~Bartelso~014~618" +
	"|62219~Beckemeyer~014~618|62220~Belleville~082~618|62221~Belleville~082~618" +
	"|62222~Belleville~082~618|62223~Belleville~082~618|62224~Mascoutah~082~618" +
	"|62225~Scott Air Force Base~082~618|62226~Belleville~082~618|62230~Breese~014~618" +
	"|62231~Carlyle~014~618|62232~Caseyville~082~618|62233~Chester~079~618" +
	"|62234~Collinsville~060~618|62236~Columbia~067~618|62237~Coulterville~079~618" +
	"|62238~Cutler~073~618|62239~Dupo~082~618|62240~East Carondelet~082~618" +
	"|62241~Ellis Grove~079~618|62242~Evansville~079~618|62243~Freeburg~082~618" +
	"|62244~Fults~067~618|62245~Germantown~014~618|62246~Greenville~003~618" +
	"|62247~Hagarstown~026~618|62248~Hecker~067~618|62249~Highland~060~618" +
	"|62250~Hoffman~014~618|62252~Huey~014~618|62253~Keyesport~014~618" +
	"|62254~Lebanon~082~618|62255~Lenzburg~082~618|62256~Maeystown~067~618" +
	"|62257~Marissa~082~618|62258~Mascoutah~082~618|62259~Menard~079~618" +
	"|62260~Millstadt~082~618|62261~Modoc~079~618|62262~Mulberry Grove~003~618" +
	"|62263~Nashville~095~618|62264~New Athens~082~618|62265~New Baden~014~618" +
	"|62266~New Memphis~014~618|62268~Oakdale~095~618|62269~O Fallon~082~618" +
	"|62271~Okawville~095~618|62272~Percy~079~618|62273~Pierron~003~618" +
	"|62274~Pinckneyville~073~618|62275~Pocahontas~003~618|62277~Prairie Du Rocher~079~618" +
	"|62278~Red Bud~079~618|62279~Renault~067~618|62280~Rockwood~079~618" +
	"|62281~St Jacob~060~618|62282~St Libory~082~618|62283~Shattuc~014~618" +
	"|62284~Smithboro~003~618|62285~Smithton~082~618|62286~Sparta~079~618" +
	"|62288~Steeleville~079~618|62289~Summerfield~082~618|62292~Tilden~079~618" +
	"|62293~Trenton~014~618|62294~Troy~060~618|62295~Valmeyer~067~618|62297~Walsh~079~618" +
	"|62298~Waterloo~067~618|62301~Quincy~001~217|62305~Quincy~001~217" +
	"|62306~Quincy~001~217|62310~Adrian~034~217|62311~Augusta~034~217" +
	"|62312~Barry~075~217|62313~Basco~034~217|62314~Baylis~075~217" +
	"|62316~Bowen~034~217|62318~Burnside~034~217|62319~Camden~085~217" +
	"|62320~Camp Point~001~217|62321~Carthage~034~217|62323~Chambersburg~075~217" +
	"|62324~Clayton~001~217|62325~Coatsburg~001~217|62326~Colchester~055~309" +
	"|62329~Colusa~034~217|62330~Dallas City~034~217|62334~Elvaston~034~217" +
	"|62336~Ferris~034~217|62338~Fowler~001~217|62339~Golden~001~217" +
	"|62340~Griggsville~075~217|62341~Hamilton~034~217|62343~Hull~075~217" +
	"|62344~Huntsville~085~217|62345~Kinderhook~075~217|62346~La Prairie~001~217" +
	"|62347~Liberty~001~217|62348~Lima~001~217|62349~Loraine~001~217" +
	"|62351~Mendon~001~217|62352~Milton~075~217|62353~Mount Sterling~005~217" +
	"|62354~Nauvoo~034~217|62355~Nebo~075~217|62356~New Canton~075~217" +
	"|62357~New Salem~075~217|62358~Niota~034~217|62359~Paloma~001~217" +
	"|62360~Payson~001~217|62361~Pearl~075~217|62362~Perry~075~217" +
	"|62363~Pittsfield~075~217|62365~Plainville~001~217|62366~Pleasant Hill~075~217" +
	"|62367~Plymouth~034~309|62370~Rockport~075~217|62373~Sutter~034~217" +
	"|62374~Tennessee~055~309|62375~Timewell~005~217|62376~Ursa~001~217" +
	"|62378~Versailles~005~217|62379~Warsaw~034~217|62380~West Point~034~217" +
	"|62401~Effingham~025~217|62410~Allendale~093~618|62411~Altamont~025~618" +
	"|62413~Annapolis~017~618|62414~Beecher City~025~618|62415~Birds~051~618" +
	"|62417~Bridgeport~051~618|62418~Brownstown~026~618|62419~Calhoun~080~618" +
	"|62420~Casey~012~217|62421~Claremont~080~618|62422~Cowden~087~217" +
	"|62423~Dennison~012~217|62424~Dieterich~025~217|62425~Dundas~080~618" +
	"|62426~Edgewood~025~618|62427~Flat Rock~017~618|62428~Greenup~018~217" +
	"|62431~Herrick~087~618|62432~Hidalgo~040~618|62433~Hutsonville~017~618" +
	"|62434~Ingraham~013~618|62435~Janesville~018~217|62436~Jewett~018~217" +
	"|62438~Lakewood~087~217|62439~Lawrenceville~051~618|62440~Lerna~015~217" +
	"|62441~Marshall~012~217|62442~Martinsville~012~217|62443~Mason~025~618" +
	"|62444~Mode~087~217|62445~Montrose~025~217|62446~Mount Erie~096~618" +
	"|62447~Neoga~018~217|62448~Newton~040~618|62449~Oblong~017~618" +
	"|62450~Olney~080~618|62451~Palestine~017~618|62452~Parkersburg~080~618" +
	"|62454~Robinson~017~618|62458~St Elmo~026~618|62459~Ste Marie~040~618" +
	"|62460~St Francisville~051~618|62461~Shumway~025~217|62462~Sigel~087~217" +
	"|62463~Stewardson~087~217|62464~Stoy~017~618|62465~Strasburg~087~217" +
	"|62466~Sumner~051~618|62467~Teutopolis~025~217|62468~Toledo~018~217" +
	"|62469~Trilla~015~217|62471~Vandalia~026~618|62473~Watson~025~217" +
	"|62474~Westfield~012~217|62475~West Liberty~040~618|62476~West Salem~024~618" +
	"|62477~West Union~012~217|62478~West York~017~618|62479~Wheeler~040~217" +
	"|62480~Willow Hill~040~618|62481~Yale~040~618|62501~Argenta~058~217" +
	"|62510~Assumption~011~217|62511~Atwater~059~217|62512~Beason~054~217" +
	"|62513~Blue Mound~058~217|62514~Boody~058~217|62515~Buffalo~084~217" +
	"|62517~Bulpitt~011~217|62518~Chestnut~054~217|62519~Cornland~054~217" +
	"|62520~Dawson~084~217|62521~Decatur~058~217|62522~Decatur~058~217" +
	"|62523~Decatur~058~217|62524~Decatur~058~217|62525~Decatur~058~217" +
	"|62526~Decatur~058~217|62527~Decatur~058~217|62530~Divernon~084~217" +
	"|62531~Edinburg~011~217|62532~Elwin~058~217|62533~Farmersville~068~217" +
	"|62534~Findlay~087~217|62535~Forsyth~058~217|62536~Glenarm~084~217" +
	"|62537~Harristown~058~217|62538~Harvel~068~217|62539~Illiopolis~084~217" +
	"|62540~Kincaid~011~217|62541~Lake Fork~054~217|62543~Latham~054~217" +
	"|62544~Macon~058~217|62545~Mechanicsburg~084~217|62546~Morrisonville~011~217" +
	"|62547~Mount Auburn~011~217|62548~Mount Pulaski~054~217|62549~Mt Zion~058~217" +
	"|62550~Moweaqua~087~217|62551~Niantic~058~217|62552~Oakley~058~217" +
	"|62553~Oconee~087~217|62554~Oreana~058~217|62555~Owaneco~011~217" +
	"|62556~Palmer~011~217|62557~Pana~011~217|62558~Pawnee~084~217" +
	"|62560~Raymond~068~217|62561~Riverton~084~217|62563~Rochester~084~217" +
	"|62565~Shelbyville~087~217|62567~Stonington~011~217|62568~Taylorville~011~217" +
	"|62570~Tovey~011~217|62571~Tower Hill~087~217|62572~Waggoner~068~217" +
	"|62573~Warrensburg~058~217|62601~Alexander~069~217|62610~Alsey~086~217" +
	"|62611~Arenzville~009~217|62612~Ashland~009~217|62613~Athens~065~217" +
	"|62615~Auburn~084~217|62617~Bath~063~309|62618~Beardstown~009~217" +
	"|62621~Bluffs~086~217|62622~Bluff Springs~009~217|62624~Browning~085~217" +
	"|62625~Cantrall~084~217|62626~Carlinville~059~217|62627~Chandlerville~009~217" +
	"|62628~Chapin~069~217|62629~Chatham~084~217|62630~Chesterfield~059~618" +
	"|62631~Concord~069~217|62633~Easton~063~309|62634~Elkhart~054~217" +
	"|62635~Emden~054~217|62638~Franklin~069~217|62639~Frederick~085~217" +
	"|62640~Girard~059~217|62642~Greenview~065~217|62643~Hartsburg~054~217" +
	"|62644~Havana~063~309|62649~Hettick~059~618|62650~Jacksonville~069~217" +
	"|62651~Jacksonville~069~217|62655~Kilbourne~063~309|62656~Lincoln~054~217" +
	"|62659~Lincoln's New Salem~065~217|62660~Literberry~069~217|62661~Loami~084~217" +
	"|62662~Lowder~084~217|62663~Manchester~086~217|62664~Mason City~063~217" +
	"|62665~Meredosia~069~217|62666~Middletown~054~217|62667~Modesto~059~217" +
	"|62668~Murrayville~069~217|62670~New Berlin~084~217|62671~New Holland~054~217" +
	"|62672~Nilwood~059~217|62673~Oakford~065~217|62674~Palmyra~059~217" +
	"|62675~Petersburg~065~217|62677~Pleasant Plains~084~217|62681~Rushville~085~217" +
	"|62682~San Jose~063~309|62683~Scottville~059~217|62684~Sherman~084~217" +
	"|62685~Shipman~059~618|62686~Standard City~059~217|62688~Tallula~065~217" +
	"|62689~Thayer~084~217|62690~Virden~059~217|62691~Virginia~009~217" +
	"|62692~Waverly~069~217|62693~Williamsville~084~217|62694~Winchester~086~217" +
	"|62695~Woodson~069~217|62701~Springfield~084~217|62702~Springfield~084~217" +
	"|62703~Springfield~084~217|62704~Springfield~084~217|62705~Springfield~084~217" +
	"|62706~Springfield~084~217|62707~Springfield~084~217|62708~Springfield~084~217" +
	"|62709~Springfield~084~217|62711~Springfield~084~217|62712~Springfield~084~217" +
	"|62713~Springfield~084~217|62715~Springfield~084~217|62716~Springfield~084~217" +
	"|62718~Springfield~084~217|62719~Springfield~084~217|62720~Springfield~084~217" +
	"|62721~Springfield~084~217|62722~Springfield~084~217|62723~Springfield~084~217" +
	"|62726~Springfield~084~217|62736~Springfield~084~217|62739~Springfield~084~217" +
	"|62746~Springfield~084~217|62756~Springfield~084~217|62757~Springfield~084~217" +
	"|62761~Springfield~084~217|62762~Springfield~084~217|62763~Springfield~084~217" +
	"|62764~Springfield~084~217|62765~Springfield~084~217|62766~Springfield~084~217" +
	"|62767~Springfield~084~217|62769~Springfield~084~217|62776~Springfield~084~217" +
	"|62777~Springfield~084~217|62781~Springfield~084~217|62786~Springfield~084~217" +
	"|62791~Springfield~084~217|62794~Springfield~084~217|62796~Springfield~084~217" +
	"|62801~Centralia~061~618|62803~Hoyleton~095~618|62805~Akin~028~618" +
	"|62806~Albion~024~618|62807~Alma~061~618|62808~Ashley~095~618" +
	"|62809~Barnhill~096~618|62810~Belle Rive~041~618|62811~Bellmont~093~618" +
	"|62812~Benton~028~618|62814~Bluford~041~618|62815~Bone Gap~024~618" +
	"|62816~Bonnie~041~618|62817~Broughton~033~618|62818~Browns~024~618" +
	"|62819~Buckner~028~618|62820~Burnt Prairie~097~618|62821~Carmi~097~618" +
	"|62822~Christopher~028~618|62823~Cisne~096~618|62824~Clay City~013~618" +
	"|62825~Coello~028~618|62827~Crossville~097~618|62828~Dahlgren~033~618" +
	"|62829~Dale~033~618|62830~Dix~041~618|62831~Du Bois~095~618" +
	"|62832~Du Quoin~073~618|62833~Ellery~024~618|62834~Emma~097~618" +
	"|62835~Enfield~097~618|62836~Ewing~028~618|62837~Fairfield~096~618" +
	"|62838~Farina~026~618|62839~Flora~013~618|62840~Frankfort Heights~028~618" +
	"|62841~Freeman Spur~100~618|62842~Geff~096~618|62843~Golden Gate~096~618" +
	"|62844~Grayville~097~618|62845~Herald~097~618|62846~Ina~041~618" +
	"|62847~Iola~013~618|62848~Irvington~095~618|62849~Iuka~061~618" +
	"|62850~Johnsonville~096~618|62851~Keenes~096~618|62852~Keensburg~093~618" +
	"|62853~Kell~061~618|62854~Kinmundy~061~618|62855~Lancaster~093~618" +
	"|62856~Logan~028~618|62857~Loogootee~026~618|62858~Louisville~013~618" +
	"|62859~McLeansboro~033~618|62860~Macedonia~033~618|62861~Maunie~097~618" +
	"|62862~Mill Shoals~097~618|62863~Mount Carmel~093~618|62864~Mount Vernon~041~618" +
	"|62865~Mulkeytown~028~618|62866~Nason~041~618|62867~New Haven~030~618" +
	"|62868~Noble~080~618|62869~Norris City~097~618|62870~Odin~061~618" +
	"|62871~Omaha~030~618|62872~Opdyke~041~618|62874~Orient~028~618" +
	"|62875~Patoka~061~618|62876~Radom~095~618|62877~Richview~095~618" +
	"|62878~Rinard~096~618|62879~Sailor Springs~013~618|62880~St Peter~026~618" +
	"|62881~Salem~061~618|62882~Sandoval~061~618|62883~Scheller~041~618" +
	"|62884~Sesser~028~618|62885~Shobonier~026~618|62886~Sims~096~618" +
	"|62887~Springerton~097~618|62888~Tamaroa~073~618|62889~Texico~041~618" +
	"|62890~Thompsonville~028~618|62891~Valier~028~618|62892~Vernon~061~618" +
	"|62893~Walnut Hill~061~618|62894~Waltonville~041~618|62895~Wayne City~096~618" +
	"|62896~West Frankfort~028~618|62897~Whittington~028~618|62898~Woodlawn~041~618" +
	"|62899~Xenia~013~618|62901~Carbondale~039~618|62902~Carbondale~039~618" +
	"|62903~Carbondale~039~618|62905~Alto Pass~091~618|62906~Anna~091~618" +
	"|62907~Ava~039~618|62908~Belknap~044~618|62909~Boles~044~618" +
	"|62910~Brookport~064~618|62912~Buncombe~044~618|62913~Cache~002~618" +
	"|62914~Cairo~002~618|62915~Cambria~100~618|62916~Campbell Hill~039~618" +
	"|62917~Carrier Mills~083~618|62918~Carterville~100~618|62919~Cave In Rock~035~618" +
	"|62920~Cobden~091~618|62921~Colp~100~618|62922~Creal Springs~100~618" +
	"|62923~Cypress~044~618|62924~De Soto~039~618|62926~Dongola~091~618" +
	"|62927~Dowell~039~618|62928~Eddyville~076~618|62930~Eldorado~083~618" +
	"|62931~Elizabethtown~035~618|62932~Elkville~039~618|62933~Energy~100~618" +
	"|62934~Equality~030~618|62935~Galatia~083~618|62938~Golconda~076~618" +
	"|62939~Goreville~044~618|62940~Gorham~039~618|62941~Grand Chain~077~618" +
	"|62942~Grand Tower~039~618|62943~Grantsburg~044~618|62944~Hamletsburg~076~618" +
	"|62946~Harrisburg~083~618|62947~Herod~076~618|62948~Herrin~100~618" +
	"|62949~Hurst~100~618|62950~Jacob~039~618|62951~Johnston City~100~618" +
	"|62952~Jonesboro~091~618|62953~Joppa~064~618|62954~Junction~030~618" +
	"|62955~Karbers Ridge~035~618|62956~Karnak~077~618|62957~McClure~002~618" +
	"|62958~Makanda~039~618|62959~Marion~100~618|62960~Metropolis~064~618" +
	"|62961~Millcreek~091~618|62962~Miller City~002~618|62963~Mound City~077~618" +
	"|62964~Mounds~077~618|62965~Muddy~083~618|62966~Murphysboro~039~618" +
	"|62967~New Burnside~044~618|62969~Olive Branch~002~618|62970~Olmsted~077~618" +
	"|62971~Oraville~039~618|62972~Ozark~044~618|62973~Perks~077~618" +
	"|62974~Pittsburg~100~618|62975~Pomona~039~618|62976~Pulaski~077~618" +
	"|62977~Raleigh~083~618|62979~Ridgway~030~618|62982~Rosiclare~035~618" +
	"|62983~Royalton~028~618|62984~Shawneetown~030~618|62985~Simpson~044~618" +
	"|62987~Stonefort~083~618|62988~Tamms~002~618|62990~Thebes~002~618" +
	"|62991~Tunnel Hill~044~618|62992~Ullin~077~618|62993~Unity~002~618" +
	"|62994~Vergennes~039~618|62995~Vienna~044~618|62996~Villa Ridge~077~618" +
	"|62997~Willisville~073~618|62998~Wolf Lake~091~618|62999~Zeigler~028~618|";
		}
	}
}
