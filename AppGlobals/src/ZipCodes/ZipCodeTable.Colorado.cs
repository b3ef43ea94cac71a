namespace ZipCodes;
 
internal static partial class ZipCodeTable
{
    /// <summary>
    /// Builds and returns the whole table as one string of records, each written as a leading '|'
    /// and then four fields joined by '~': a five-digit code, a place name, a two-digit field and a
    /// three-digit field. For example, the record "80001~Arvada~30~303" split on '~' gives "80001",
    /// "Arvada", "30" and "303". All fields stay text, so the leading zero in a value such as "03"
    /// for Aurora survives only if a caller keeps it as a string; parsing "03" as a number gives 3.
    /// </summary>
    internal static string COZIPS()
    {
        var cOZIPS = "";
        // Inside this one statement, every piece begins with '|' and none ends with it, so each
        // join between pieces leaves exactly one delimiter between two records. Dropping the
        // leading '|' from a piece would fuse two records into one, for example
        // "80007~Arvada~30~303" and "80010~Aurora~03~303" would become
        // "80007~Arvada~30~30380010~Aurora~03~303", and a split on '|' would return it as a single
        // entry with seven '~' fields. Because the whole string starts with '|', String.Split('|')
        // returns an empty first element; StringSplitOptions.RemoveEmptyEntries drops it. Place
        // names can contain spaces, as in "Commerce City" and "Eldorado Springs", so only '~' may
        // be treated as a field separator.
        cOZIPS = "|80001~Arvada~30~303|80002~Arvada~30~303|80003~Arvada~30~303|80004~Arvada~30~303|80005~Arvada~30~303|80006~Arvada~30~303|80007~Arvada~30~303"
            + "|80010~Aurora~03~303|80011~Aurora~01~303|80012~Aurora~03~303|80013~Aurora~03~303|80014~Aurora~03~303|80015~Aurora~03~303|80016~Aurora~03~303|80017~Aurora~03~303|80018~Aurora~03~303|80019~Aurora~01~303"
            + "|80020~Broomfield~07~303|80021~Broomfield~30~303"
            + "|80022~Commerce City~01~303"
            + "|80024~Dupont~01~303"
            + "|80025~Eldorado Springs~07~303"
            + "|80026~Lafayette~07~303"
            + "|80027~Louisville~07~303|80028~Louisville~07~303"
            + "|80030~Westminster~01~303|80031~Westminster~30~303"
            + "|80033~Wheat Ridge~30~303|80034~Wheat Ridge~30~303|80035~Westminster~30~303|80036~Westminster~30~303|80037~Commerce City~01~303|80038~Broomfield~07~303"
            + "|80040~Aurora~01~303|80041~Aurora~03~303|80042~Aurora~01~303|80044~Aurora~03~303|80045~Aurora~01~303|80046~Aurora~03~303|80047~Aurora~03~303"
            + "|80101~Agate~20~719|80102~Bennett~01~303|80103~Byers~03~303|80104~Castle Rock~18~303|80105~Deer Trail~03~303|80106~Elbert~20~303|80107~Elizabeth~20~303|80110~Englewood~03~303|80111~Englewood~03~303|80112~Englewood~03~303"
            + "|80116~Franktown~18~303|80117~Kiowa~20~303|80118~Larkspur~18~303"
            + "|80120~Littleton~03~303|80121~Littleton~03~303|80122~Littleton~03~303|80123~Littleton~30~303|80124~Littleton~18~303|80125~Littleton~18~303|80126~Littleton~18~303|80127~Littleton~30~303|80128~Littleton~30~303"
            + "|80131~Louviers~18~303|80132~Monument~21~719|80133~Palmer Lake~21~719|80134~Parker~18~303"
            + "|80135~Sedalia~18~303|80136~Strasburg~01~303|80137~Watkins~01~303|80138~Parker~18~303"
            + "|80150~Englewood~03~303|80151~Englewood~03~303|80154~Englewood~03~303|80155~Englewood~03~303"
            + "|80160~Littleton~03~303|80161~Littleton~03~303|80162~Littleton~30~303|80163~Littleton~18~303|80165~Littleton~03~303|80166~Littleton~03~303"
            + "|80201~Denver~16~303|80202~Denver~16~303|80203~Denver~16~303|80204~Denver~16~303|80205~Denver~16~303|80206~Denver~16~303|80207~Denver~16~303|80208~Denver~16~303|80209~Denver~16~303|80210~Denver~16~303"
            + "|80211~Denver~16~303|80212~Denver~16~303|80214~Denver~30~303|80215~Lakewood~30~303|80216~Denver~16~303|80217~Denver~16~303|80218~Denver~16~303|80219~Denver~16~303"
            + "|80220~Denver~16~303|80221~Denver~01~303|80222~Denver~16~303|80223~Denver~16~303|80224~Denver~16~303|80225~Denver~30~303|80226~Lakewood~30~303|80227~Denver~16~303|80228~Lakewood~30~303|80229~Denver~01~303"
            + "|80231~Denver~16~303|80232~Lakewood~30~303|80233~Denver~01~303";
        // Each += statement appends to the text built so far and yields a new string, and this
        // method runs six of them on every call. This piece starts with '|', so the join after
        // "80233~Denver~01~303" from the previous statement reads "...303|80234~Denver~01~303..."
        // with a single delimiter. Every appended piece must keep that leading '|', because the
        // previous statement ends on a field value and not on a delimiter.
        cOZIPS += "|80234~Denver~01~303|80235~Denver~16~303|80236~Denver~16~303|80237~Denver~16~303|80239~Denver~16~303"
            + "|80241~Denver~01~303|80243~Denver~16~303|80244~Denver~16~303|80246~Denver~16~303|80248~Denver~16~303|80249~Denver~16~303|80250~Denver~16~303|80251~Denver~16~303|80252~Denver~16~303|80254~Denver~16~303"
            + "|80255~Denver~16~303|80256~Denver~16~303|80257~Denver~16~303|80259~Denver~16~303|80261~Denver~16~303|80262~Denver~16~303|80263~Denver~16~303|80264~Denver~16~303|80265~Denver~16~303|80266~Denver~16~303"
            + "|80270~Denver~16~303|80271~Denver~16~303|80273~Denver~16~303|80274~Denver~16~303|80275~Denver~16~303|80279~Denver~16~303|80280~Denver~16~303|80281~Denver~16~303|80290~Denver~16~303"
            + "|80291~Denver~16~303|80292~Denver~16~303|80293~Denver~16~303|80294~Denver~16~303|80295~Denver~16~303|80299~Denver~16~303"
            + "|80301~Boulder~07~303|80302~Boulder~07~303|80303~Boulder~07~303|80304~Boulder~07~303|80306~Boulder~07~303|80307~Boulder~07~303|80308~Boulder~07~303|80309~Boulder~07~303|80310~Boulder~07~303"
            + "|80314~Boulder~07~303|80321~Boulder~07~303|80322~Boulder~07~303|80323~Boulder~07~303|80328~Boulder~07~303|80329~Boulder~07~303"
            + "|80401~Golden~30~303|80402~Golden~30~303|80403~Golden~30~303|80419~Golden~30~303"
            + "|80420~Alma~47~719|80421~Bailey~47~303|80422~Black Hawk~24~303|80423~Bond~19~303|80424~Breckenridge~59~970|80425~Buffalo Creek~30~303|80426~Burns~19~970|80427~Central City~24~303|80428~Clark~54~970|80429~Climax~33~719"
            + "|80430~Coalmont~29~970|80432~Como~47~719|80433~Conifer~30~303|80434~Cowdrey~29~970|80435~Dillon~59~970|80436~Dumont~10~303|80437~Evergreen~30~303|80438~Empire~10~303|80439~Evergreen~30~303|80440~Fairplay~47~719"
            + "|80442~Fraser~25~970|80443~Frisco~59~970|80444~Georgetown~10~303|80446~Granby~25~970|80447~Grand Lake~25~970|80448~Grant~47~303|80449~Hartsel~47~719|80451~Hot Sulphur Springs~25~970|80452~Idaho Springs~10~303|80453~Idledale~30~303"
            + "|80454~Indian Hills~30~303|80455~Jamestown~07~303|80456~Jefferson~47~719|80457~Kittredge~30~303|80459~Kremmling~25~970|80461~Leadville~33~719|80463~McCoy~19~970|80465~Morrison~30~303|80466~Nederland~07~303|80467~Oak Creek~54~970"
            + "|80468~Parshall~25~970|80469~Phippsburg~54~970|80470~Pine~30~303|80471~Pinecliffe~07~303|80473~Rand~29~970|80474~Rollinsville~24~303|80475~Shawnee~47~303|80476~Silver Plume~10~303|80477~Steamboat Springs~54~970|80478~Tabernash~25~970"
            + "|80479~Toponas~54~970|80480~Walden~29~970|80481~Ward~07~303|80482~Winter Park~25~970";
        // A place name can carry different values in the third field across its codes. Longmont
        // has "07" for 80501 through 80503 but "62" for 80504, and earlier Broomfield has "07" for
        // 80020 and "30" for 80021. A lookup that keys the third field by place name alone
        // therefore gets more than one answer; keying by the five-digit code avoids this. Names
        // are also abbreviated as stored, such as "Ft Collins" and "Ft Morgan", so an exact
        // comparison against a spelled-out form such as "Fort Collins" finds no match.
        cOZIPS += "|80483~Yampa~54~970|80487~Steamboat Springs~54~970|80488~Steamboat Springs~54~970|80498~Silverthorne~59~970"
            + "|80501~Longmont~07~303|80502~Longmont~07~303|80503~Longmont~07~303|80504~Longmont~62~303"
            + "|80510~Allenspark~07~303|80511~Estes Park~35~970|80512~Bellvue~35~970|80513~Berthoud~35~970|80514~Dacono~62~303|80515~Drake~35~970|80516~Erie~62~303|80517~Estes Park~35~970|80520~Firestone~62~303|80521~Ft Collins~35~970|80522~Ft Collins~35~970|80523~Ft Collins~35~970|80524~Ft Collins~35~970|80525~Ft Collins~35~970|80526~Ft Collins~35~970|80527~Ft Collins~35~970|80528~Ft Collins~35~970|80530~Frederick~62~303|80532~Glen Haven~35~970|80533~Hygiene~07~303|80534~Johnstown~62~970|80535~Laporte~35~970|80536~Livermore~35~970|80537~Loveland~35~970|80538~Loveland~35~970|80539~Loveland~35~970|80540~Lyons~07~303|80541~Masonville~35~970|80542~Mead~62~970|80543~Milliken~62~970|80544~Niwot~07~303|80545~Red Feather Lakes~35~970|80546~Severance~62~970|80547~Timnath~35~970|80549~Wellington~35~970|80550~Windsor~62~970|80551~Windsor~62~970|80553~Ft Collins~35~970"
            + "|80601~Brighton~01~303|80610~Ault~62~970|80611~Briggsdale~62~970|80612~Carr~62~970|80614~Eastlake~01~303|80615~Eaton~62~970|80620~Evans~62~970|80621~Ft Lupton~62~303|80622~Galeton~62~970|80623~Gilcrest~62~970|80624~Gill~62~970|80631~Greeley~62~970|80632~Greeley~62~970|80633~Greeley~62~970|80634~Greeley~62~970|80638~Greeley~62~970|80639~Greeley~62~970|80640~Henderson~01~303|80641~Greeley~62~970|80642~Hudson~62~303|80643~Keenesburg~62~303|80644~Kersey~62~970|80645~La Salle~62~970|80646~Lucerne~62~970|80648~Nunn~62~970|80649~Orchard~44~970|80650~Pierce~62~970|80651~Platteville~62~970|80652~Roggen~62~303|80653~Weldona~44~970|80654~Wiggins~44~970"
            + "|80701~Ft Morgan~44~970|80705~Log Lane Village~44~970"
            + "|80720~Akron~61~970|80721~Amherst~48~970|80722~Atwood~38~970|80723~Brush~44~970|80726~Crook~38~970|80727~Eckley~63~970|80728~Fleming~38~970|80729~Grover~62~970|80731~Haxtun~48~970|80732~Hereford~62~303|80733~Hillrose~44~970|80734~Holyoke~48~970|80735~Idalia~63~970|80736~Iliff~38~970|80737~Julesburg~58~970|80740~Lindon~61~970|80741~Merino~38~970|80742~New Raymer~62~970|80743~Otis~61~970|80744~Ovid~58~970|80745~Padroni~38~970|80746~Paoli~48~970|80747~Peetz~38~970|80749~Sedgwick~58~303|80750~Snyder~44~970|80751~Sterling~38~970|80754~Stoneham~62~970|80755~Vernon~63~970|80757~Woodrow~61~970|80758~Wray~63~970|80759~Yuma~63~970"
            + "|80801~Anton~61~970";
        // The fourth field is not uniform within a run of neighbouring codes. Stratton at 80836
        // has "970", while the codes on either side of it have "719", and Cope at 80812 has "970"
        // among "719" entries. A caller must therefore read the field from each record and not
        // infer it from the code range. Some places also appear under codes that are not
        // consecutive, such as Limon at 80826 and 80828 and Woodland Park at 80863 and 80866, so a
        // single place can map to several separate entries.
        cOZIPS += "|80802~Arapahoe~09~719|80804~Arriba~37~719|80805~Bethune~32~719|80807~Burlington~32~719|80808~Calhan~21~719|80809~Cascade~21~719|80810~Cheyenne Wells~09~719|80812~Cope~61~970|80813~Cripple Creek~60~719|80814~Divide~60~719|80815~Flagler~32~719|80816~Florissant~60~719|80817~Fountain~21~719|80818~Genoa~37~719|80819~Green Mountain Falls~21~719|80820~Guffey~47~719|80821~Hugo~37~719|80822~Joes~63~970|80823~Karval~37~719|80824~Kirk~63~970|80825~Kit Carson~09~719|80826~Limon~37~719|80827~Lake George~47~719|80828~Limon~37~719|80829~Manitou Springs~21~719|80830~Matheson~20~719|80831~Peyton~21~719|80832~Ramah~21~719|80833~Rush~21~719|80834~Seibert~32~719|80835~Simla~20~719|80836~Stratton~32~970|80840~U S A F Academy~21~719|80841~U S A F Academy~21~719|80860~Victor~60~719|80861~Vona~32~719|80862~Wild Horse~09~719|80863~Woodland Park~60~719|80864~Yoder~21~719|80866~Woodland Park~60~719|80901~Colorado Springs~21~719|80903~Colorado Springs~21~719|80904~Colorado Springs~21~719|80905~Colorado Springs~21~719|80906~Colorado Springs~21~719|80907~Colorado Springs~21~719|80908~Colorado Springs~21~719|80909~Colorado Springs~21~719|80910~Colorado Springs~21~719|80911~Colorado Springs~21~719|80912~Colorado Springs~21~719|80913~Colorado Springs~21~719|80914~Colorado Springs~21~719|80915~Colorado Springs~21~719|80916~Colorado Springs~21~719|80917~Colorado Springs~21~719|80918~Colorado Springs~21~719|80919~Colorado Springs~21~719|80920~Colorado Springs~21~719|80921~Colorado Springs~21~719|80922~Colorado Springs~21~719|80925~Colorado Springs~21~719|80926~Colorado Springs~21~719|80928~Colorado Springs~21~719|80929~Colorado Springs~21~719|80930~Colorado Springs~21~719|80931~Colorado Springs~21~719|80932~Colorado Springs~21~719|80933~Colorado Springs~21~719|80934~Colorado Springs~21~719|80935~Colorado Springs~21~719|80936~Colorado Springs~21~719|80937~Colorado Springs~21~719|80940~Colorado Springs~21~719|80941~Colorado Springs~21~719|80942~Colorado Springs~21~719|80943~Colorado Springs~21~719|80944~Colorado Springs~21~719|80945~Colorado Springs~21~719|80946~Colorado Springs~21~719|80947~Colorado Springs~21~719|80949~Colorado Springs~21~719|80950~Colorado Springs~21~719|80960~Colorado Springs~21~719|80962~Colorado Springs~21~719|80970~Colorado Springs~21~719|80977~Colorado Springs~21~719|80995~Colorado Springs~21~719|80997~Colorado Springs~21~719"
            + "|81001~Pueblo~51~719|81002~Pueblo~51~719";
        // This piece continues the Pueblo run from 81003, straight after the 81001 and 81002
        // entries that close the previous statement. The run is split across two statements, so
        // the records for one place are not all in one literal. Names such as "Ft Lyon", "La
        // Junta" and "Two Buttes" again contain spaces or abbreviations, so a split on whitespace
        // would break them into pieces.
        cOZIPS += "|81003~Pueblo~51~719|81004~Pueblo~51~719|81005~Pueblo~51~719|81006~Pueblo~51~719|81007~Pueblo~51~719|81008~Pueblo~51~719|81009~Pueblo~51~719|81010~Pueblo~51~719|81011~Pueblo~51~719|81012~Pueblo~51~719|81013~Pueblo~51~719|81014~Pueblo~51~719|81015~Pueblo~51~719|81019~Colorado City~51~719|81020~Aguilar~36~719|81021~Arlington~31~719|81022~Avondale~51~719|81023~Beulah~51~719|81024~Boncarbo~36~719|81025~Boone~51~719|81027~Branson~36~719|81029~Campo~05~719|81030~Cheraw~45~719|81033~Crowley~13~719|81034~Crowley~13~719|81036~Eads~31~719|81038~Ft Lyon~06~719|81039~Fowler~45~719|81040~Gardner~28~719|81041~Granada~50~719|81042~Gulnare~36~719|81043~Hartman~50~719|81044~Hasty~06~719|81045~Haswell~31~719|81046~Hoehne~36~719|81047~Holly~50~719|81049~Kim~36~719|81050~La Junta~45~719|81052~Lamar~50~719|81054~Las Animas~06~719|81055~La Veta~28~719|81057~McClave~06~719|81058~Manzanola~45~719|81059~Model~36~719|81062~Olney Springs~13~719|81063~Ordway~13~719|81064~Pritchett~05~719|81066~Red Wing~28~719|81067~Rocky Ford~45~719|81069~Rye~51~719|81071~Sheridan Lake~31~719|81073~Springfield~05~719|81074~Starkville~36~719|81076~Sugar City~13~719|81077~Swink~45~719|81081~Trinchera~36~719|81082~Trinidad~36~719|81084~Two Buttes~05~719|81087~Vilas~05~719|81089~Walsenburg~28~719|81090~Walsh~05~719|81091~Weston~36~719|81092~Wiley~50~719"
            + "|81101~Alamosa~02~719|81102~Alamosa~02~719|81120~Antonito~11~719|81121~Arboles~04~970|81122~Bayfield~34~970|81123~Blanca~12~719|81124~Capulin~11~719|81125~Center~53~719|81126~Chama~12~719|81127~Chimney Rock~04~970|81128~Chromo~04~970|81129~Conejos~11~719|81130~Creede~40~719|81131~Crestone~55~719|81132~Del Norte~53~719|81133~Ft Garland~12~719|81134~Garcia~12~719|81135~Homelake~53~719|81136~Hooper~02~719|81137~Ignacio~34~970|81138~Jaroso~12~719|81140~La Jara~11~719|81141~Manassa~11~719|81143~Moffat~55~719|81144~Monte Vista~53~719|81146~Mosca~02~719|81147~Pagosa Springs~04~970|81148~Romeo~11~719|81149~Saguache~55~719|81151~Sanford~11~719|81152~San Luis~12~719|81153~San Pablo~12~719|81154~South Fork~53~719|81155~Villa Grove~55~719|81157~Pagosa Springs~04~970"
            + "|81201~Salida~08~719|81210~Almont~26~970|81211~Buena Vista~08~719|81212~Canon City~22~719|81215~Canon City~22~719|81220~Cimarron~43~970|81221~Coal Creek~22~719|81222~Coaldale~22~719|81223~Cotopaxi~22~719|81224~Crested Butte~26~970|81225~Crested Butte~26~970|81226~Florence~22~719|81227~Monarch~08~719";
        // Names are stored in plain ASCII as written here, for example "Canon City" and "Mesa
        // Verde Natl Park". An exact, case-sensitive comparison against an accented or spelled-out
        // form returns no match. The same name can appear under several non-adjacent codes, as
        // with Canon City at 81212, 81215 and 81246, and Florence at 81226 and 81290, so grouping
        // by name collects records from scattered positions in the string.
        cOZIPS += "|81228~Granite~08~719|81230~Gunnison~26~970|81231~Gunnison~26~970|81232~Hillside~22~719|81233~Howard~22~719|81235~Lake City~27~970|81236~Nathrop~08~719|81237~Ohio City~26~719|81239~Parlin~26~970|81240~Penrose~22~719|81241~Pitkin~26~970|81242~Poncha Springs~08~719|81243~Powderhorn~26~970|81244~Rockvale~22~719|81246~Canon City~22~719|81247~Gunnison~26~970|81248~Sargents~55~970|81251~Twin Lakes~33~719|81252~Westcliffe~14~719|81253~Wetmore~14~719|81290~Florence~22~719"
            + "|81301~Durango~34~970|81302~Durango~34~970|81320~Cahone~17~970|81321~Cortez~42~970|81323~Dolores~42~970|81324~Dove Creek~17~970|81325~Egnar~57~970|81326~Hesperus~34~970|81327~Lewis~42~970|81328~Mancos~42~970|81329~Marvel~34~970|81330~Mesa Verde Natl Park~42~970|81331~Pleasant View~42~970|81332~Rico~17~970|81334~Towaoc~42~970|81335~Yellow Jacket~42~970"
            + "|81401~Montrose~43~970|81402~Montrose~43~970|81410~Austin~15~970|81411~Bedrock~43~970|81413~Cedaredge~15~970|81414~Cory~15~970|81415~Crawford~15~970|81416~Delta~15~970|81418~Eckert~15~970|81419~Hotchkiss~15~970|81420~Lazear~15~970|81421~Maher~15~970|81422~Naturita~43~970|81423~Norwood~57~970|81424~Nucla~43~970|81425~Olathe~43~970|81426~Ophir~57~970|81427~Ouray~46~970|81428~Paonia~15~970|81429~Paradox~43~970|81430~Placerville~57~970|81431~Redvale~43~970|81432~Ridgway~46~970|81433~Silverton~56~970|81434~Somerset~26~970|81435~Telluride~57~970"
            + "|81501~Grand Junction~39~970|81502~Grand Junction~39~970|81503~Grand Junction~39~970|81504~Grand Junction~39~970|81505~Grand Junction~39~970|81506~Grand Junction~39~970|81520~Clifton~39~970|81521~Fruita~39~970|81522~Gateway~39~970|81523~Glade Park~39~970|81524~Loma~39~970|81525~Mack~39~970|81526~Palisade~39~970|81527~Whitewater~39~970"
            + "|81601~Glenwood Springs~23~970|81602~Glenwood Springs~23~970|81610~Dinosaur~41~970|81611~Aspen~49~970|81612~Aspen~49~970|81615~Snowmass Village~49~970|81620~Avon~19~970|81621~Basalt~19~970|81623~Carbondale~23~970|81624~Collbran~39~970|81625~Craig~41~970|81626~Craig~41~970|81628~El Jebel~19~970|81630~De Beque~39~970|81631~Eagle~19~970|81632~Edwards~19~970|81633~Dinosaur~41~970|81635~Parachute~23~970|81636~Battlement Mesa~23~970|81637~Gypsum~19~970|81638~Hamilton~41~970|81639~Hayden~54~970|81640~Maybell~41~970|81641~Meeker~52~970|81642~Meredith~49~970|81643~Mesa~39~970|81645~Minturn~19~970|81646~Molina~39~970|81647~New Castle~23~970|81648~Rangely~52~970|81649~Red Cliff~19~970";
        // This last piece ends with a trailing '|', unlike every earlier piece. Because of it,
        // String.Split('|') returns an empty final element as well as the empty first one, so a
        // parser that does not remove empty entries must skip both. Any record appended after
        // "81658~Vail~19~970" goes between that record and the closing '|', written as
        // "|code~name~nn~nnn", so the string keeps one delimiter between records and one at each
        // end.
        cOZIPS += "|81650~Rifle~23~970|81652~Silt~23~970|81653~Slater~41~970|81654~Snowmass~49~970|81655~Wolcott~19~970|81656~Woody Creek~49~970|81657~Vail~19~970|81658~Vail~19~970|";
        // The result is not stored in any field, so every call repeats all six appends and returns
        // a newly built string. Callers that look up codes many times pay this cost on each call
        // unless they keep the returned value or a parsed form of it.
        return cOZIPS;
    }

}
