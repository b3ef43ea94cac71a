/*
 * Holds a fixed table of postal entries, covering zips 70001 through 71497, and returns all of it
 * as one delimited string from a single static method. The method has no parsing, caching or
 * lookup logic of its own. It assigns one constant literal to a local variable and returns it, so
 * every call gives the same text and no state is shared or changed. Callers search or split the
 * string to find a zip, then split the matched entry on '~' to read its town and codes. No call
 * order is required.
 */
using XSharp;
namespace ZipCodes {
    /// <summary>
    /// Static lookup table of postal codes, held as one delimited string rather than a collection,
    /// so callers search or split it themselves.
    /// </summary>
    internal static partial class ZipCodeTable {
        /// <summary>
        /// Returns every entry in one string. Each entry is "|zip~town~code~areacode". For example,
        /// "|70086~St James~47~225" gives zip 70086, town St James, two-digit code 47 and area code
        /// 225. The string both starts and ends with '|'. Searching for "|" + zip + "~" therefore
        /// matches only a whole five-digit zip and never the tail or middle of another one.
        /// Splitting on '|' yields an empty first and last element, which callers must skip.
        /// </summary>
        internal static string LAZIPS() {
            // The empty starting value is always replaced by the assignment below before the
            // variable is read, so the returned text never depends on it. Neighbouring zips can
            // differ in both code and area code, so no field can be filled in from an adjacent
            // entry. For example, 70086 St James has area code 225 between entries with 504, 70711
            // Albany has 504 among entries with 225, and 70750 Krotz Springs has code 49 and area
            // code 318 inside a run of entries with 225.
            string _a = "" ;
            // Entries run in ascending zip order, and each zip appears once, so the first match is
            // the only match. Keep that order and uniqueness when adding entries. The two-digit
            // code keeps its leading zero ("04", "09"), so treat it as text. Converting it to a
            // number and back would turn "04" into "4". Town names may contain spaces, as in
            // "Pointe A La Hache", but must never contain '~' or '|', or the field split breaks.
            // One town can carry different codes: New Orleans appears with both 36 and 26, so the
            // code has to come from the zip, not from the town name. Every entry has exactly four
            // fields. Splitting an entry on '~' gives index 0 for the zip, 1 for the town, 2 for
            // the code and 3 for the area code. The pieces are all literals joined with '+', so
            // the compiler joins them into a single constant and no joining happens at run time.
            _a =
"|70001~Metairie~26~504|70002~Metairie~26~504|70003~Metairie~26~504|70004~Metairie~26~504|70005~Metairie~26~504|70006~Metairie~26~504|70009~Metairie~26~504|70010~Metairie~26~504" +
"|70011~Metairie~26~504|70030~Des Allemands~45~504|70031~Ama~45~504|70032~Arabi~44~504|70033~Metairie~26~504|70036~Barataria~26~504|70037~Belle Chasse~38~504|70038~Boothville~38~504" +
"|70039~Boutte~45~504|70040~Braithwaite~38~504|70041~Buras~38~504|70042~Carlisle~38~504|70043~Chalmette~44~504|70044~Chalmette~44~504|70046~Davant~38~504|70047~Destrehan~45~504" +
"|70049~Edgard~48~504|70050~Empire~38~504|70051~Garyville~48~504|70052~Gramercy~47~504|70053~Gretna~26~504|70054~Gretna~26~504|70055~Metairie~26~504|70056~Gretna~26~504" +
"|70057~Hahnville~45~504|70058~Harvey~26~504|70059~Harvey~26~504|70060~Metairie~26~504|70062~Kenner~26~504|70063~Kenner~26~504|70064~Kenner~26~504|70065~Kenner~26~504|70066~Killona~45~504" +
"|70067~Lafitte~26~504|70068~La Place~48~504|70069~La Place~48~504|70070~Luling~45~504|70071~Lutcher~47~504|70072~Marrero~26~504|70073~Marrero~26~504|70075~Meraux~44~504|70076~Mount Airy~48~504" +
"|70078~New Sarpy~45~504|70079~Norco~45~504|70080~Paradis~45~504|70081~Pilottown~38~504|70082~Pointe A La Hache~38~504|70083~Port Sulphur~38~504|70084~Reserve~48~504|70085~St Bernard~44~504|70086~St James~47~225" +
"|70087~St Rose~45~504|70090~Vacherie~47~504|70091~Venice~38~504|70092~Violet~44~504|70094~Westwego~26~504|70096~Westwego~26~504|70112~New Orleans~36~504|70113~New Orleans~36~504|70114~New Orleans~36~504" +
"|70115~New Orleans~36~504|70116~New Orleans~36~504|70117~New Orleans~36~504|70118~New Orleans~36~504|70119~New Orleans~36~504|70121~New Orleans~26~504|70122~New Orleans~36~504|70123~New Orleans~26~504|70124~New Orleans~36~504" +
"|70125~New Orleans~36~504|70126~New Orleans~36~504|70127~New Orleans~36~504|70128~New Orleans~36~504|70129~New Orleans~36~504|70130~New Orleans~36~504|70131~New Orleans~36~504|70139~New Orleans~36~504|70140~New Orleans~36~504" +
"|70141~New Orleans~26~504|70142~New Orleans~36~504|70143~New Orleans~36~504|70145~New Orleans~36~504|70146~New Orleans~36~504|70148~New Orleans~36~504|70149~New Orleans~36~504|70150~New Orleans~36~504|70151~New Orleans~36~504" +
"|70152~New Orleans~36~504|70153~New Orleans~36~504|70154~New Orleans~36~504|70156~New Orleans~36~504|70157~New Orleans~36~504|70158~New Orleans~36~504|70159~New Orleans~36~504|70160~New Orleans~36~504|70161~New Orleans~36~504" +
"|70162~New Orleans~36~504|70163~New Orleans~36~504|70164~New Orleans~36~504|70165~New Orleans~36~504|70166~New Orleans~36~504|70167~New Orleans~36~504|70170~New Orleans~36~504|70172~New Orleans~36~504|70174~New Orleans~36~504" +
"|70175~New Orleans~36~504|70176~New Orleans~36~504|70177~New Orleans~36~504|70178~New Orleans~36~504|70179~New Orleans~36~504|70181~New Orleans~26~504|70182~New Orleans~36~504|70183~New Orleans~26~504|70184~New Orleans~36~504" +
"|70185~New Orleans~36~504|70186~New Orleans~36~504|70187~New Orleans~36~504|70189~New Orleans~36~504|70190~New Orleans~36~504|70195~New Orleans~36~504|70301~Thibodaux~29~504|70302~Thibodaux~29~504|70310~Thibodaux~29~504" +
"|70339~Pierre Part~04~504|70340~Amelia~51~504|70341~Belle Rose~04~225|70342~Berwick~51~504|70343~Bourg~55~504|70344~Chauvin~55~504|70345~Cut Off~29~504|70346~Donaldsonville~03~225|70352~Donner~55~504" +
"|70353~Dulac~55~504|70354~Galliano~29~504|70355~Gheens~29~504|70356~Gibson~55~504|70357~Golden Meadow~29~504|70358~Grand Isle~26~504|70359~Gray~55~504|70360~Houma~55~504|70361~Houma~55~504" +
"|70363~Houma~55~504|70364~Houma~55~504|70371~Kraemer~29~504|70372~Labadieville~04~504|70373~Larose~29~504|70374~Lockport~29~504|70375~Mathews~29~504|70376~Modeste~03~225|70377~Montegut~55~504" +
"|70380~Morgan City~51~504|70381~Morgan City~51~504|70390~Napoleonville~04~504|70391~Paincourtville~04~504|70392~Patterson~51~504|70393~Plattenville~04~504|70394~Raceland~29~504|70395~Schriever~55~504" +
"|70397~Theriot~55~504|70401~Hammond~53~504|70402~Hammond~53~504|70403~Hammond~53~504|70404~Hammond~53~504|70420~Abita Springs~52~504|70421~Akers~53~504|70422~Amite~53~504|70426~Angie~59~504|70427~Bogalusa~59~504" +
"|70429~Bogalusa~59~504|70431~Bush~52~504|70433~Covington~52~504|70434~Covington~52~504|70435~Covington~52~504|70436~Fluker~53~504|70437~Folsom~52~504|70438~Franklinton~59~504|70441~Greensburg~46~225" +
"|70442~Husser~53~504|70443~Independence~53~504|70444~Kentwood~53~504|70445~Lacombe~52~504|70446~Loranger~53~504|70447~Madisonville~52~504|70448~Mandeville~52~504|70449~Maurepas~32~225|70450~Mount Hermon~59~504" +
"|70451~Natalbany~53~504|70452~Pearl River~52~504|70453~Pine Grove~46~225|70454~Ponchatoula~53~504|70455~Robert~53~504|70456~Roseland~53~504|70457~St Benedict~52~504|70458~Slidell~52~504|70459~Slidell~52~504" +
"|70460~Slidell~52~504|70461~Slidell~52~504|70462~Springfield~32~225|70463~Sun~52~504|70464~Talisheek~52~504|70465~Tangipahoa~53~504|70466~Tickfaw~53~504|70467~Angie~59~504|70469~Slidell~52~504" +
"|70470~Mandeville~52~504|70471~Mandeville~52~504|70501~Lafayette~28~318|70502~Lafayette~28~318|70503~Lafayette~28~318|70504~Lafayette~28~318|70505~Lafayette~28~318|70506~Lafayette~28~318|70507~Lafayette~28~318" +
"|70508~Lafayette~28~318|70509~Lafayette~28~318|70510~Abbeville~57~318|70511~Abbeville~57~318|70512~Arnaudville~49~318|70513~Avery Island~23~318|70514~Baldwin~51~318|70515~Basile~20~318|70516~Branch~01~318" +
"|70517~Breaux Bridge~50~318|70518~Broussard~28~318|70519~Cade~50~318|70520~Carencro~28~318|70521~Cecilia~50~318|70522~Centerville~51~318|70523~Charenton~51~318|70524~Chataignier~20~318|70525~Church Point~01~318" +
"|70526~Crowley~01~318|70527~Crowley~01~318|70528~Delcambre~57~318|70529~Duson~28~318|70531~Egan~01~318|70532~Elton~27~318|70533~Erath~57~318|70534~Estherwood~01~318|70535~Eunice~49~318|70537~Evangeline~01~318" +
"|70538~Franklin~51~318|70540~Garden City~51~318|70541~Grand Coteau~49~318|70542~Gueydan~57~318|70543~Iota~01~318|70544~Jeanerette~23~318|70546~Jennings~27~318|70548~Kaplan~57~318|70549~Lake Arthur~27~318" +
"|70550~Lawtell~49~318|70551~Leonville~49~318|70552~Loreauville~23~318|70554~Mamou~20~318|70555~Maurice~57~318|70556~Mermentau~01~318|70558~Milton~28~318|70559~Morse~01~318|70560~New Iberia~23~318" +
"|70562~New Iberia~23~318|70563~New Iberia~23~318|70569~Lydia~23~318|70570~Opelousas~49~318|70571~Opelousas~49~318|70575~Perry~57~318|70576~Pine Prairie~20~318|70577~Port Barre~49~318|70578~Rayne~01~318" +
"|70580~Reddell~20~318|70581~Roanoke~27~318|70582~St Martinville~50~318|70583~Scott~28~318|70584~Sunset~49~318|70585~Turkey Creek~20~318|70586~Ville Platte~20~318|70589~Washington~49~318|70591~Welsh~27~318" +
"|70592~Youngsville~28~318|70593~Lafayette~28~318|70596~Lafayette~28~318|70598~Lafayette~28~318|70601~Lake Charles~10~318|70602~Lake Charles~10~318|70605~Lake Charles~10~318|70606~Lake Charles~10~318" +
"|70607~Lake Charles~10~318|70609~Lake Charles~10~318|70611~Lake Charles~10~318|70612~Lake Charles~10~318|70615~Lake Charles~10~318|70616~Lake Charles~10~318|70629~Lake Charles~10~318|70630~Bell City~10~318" +
"|70631~Cameron~12~318|70632~Creole~12~318|70633~Dequincy~10~318|70634~Deridder~06~318|70637~Dry Creek~06~318|70638~Elizabeth~02~318|70639~Evans~58~318|70640~Fenton~27~318|70642~Fullerton~58~318" +
"|70643~Grand Chenier~12~318|70644~Grant~02~318|70645~Hackberry~12~318|70646~Hayes~10~318|70647~Iowa~10~318|70648~Kinder~02~318|70650~Lacassine~27~318|70651~Leblanc~02~318|70652~Longville~06~318" +
"|70653~Merryville~06~318|70654~Mittie~02~318|70655~Oberlin~02~318|70656~Pitkin~58~318|70657~Ragley~06~318|70658~Reeves~02~318|70659~Rosepine~58~318|70660~Singer~06~318|70661~Starks~10~318|70662~Sugartown~06~318|70663~Sulphur~10~318" +
"|70664~Sulphur~10~318|70665~Sulphur~10~318|70668~Vinton~10~318|70669~Westlake~10~318|70704~Baker~17~225|70706~Denham Springs~32~225|70707~Gonzales~03~225|70710~Addis~61~225|70711~Albany~32~504" +
"|70712~Angola~63~225|70714~Baker~17~225|70715~Batchelor~39~225|70716~Bayou Goula~24~225|70717~Blanks~39~225|70718~Brittany~03~225|70719~Brusly~61~225|70720~Bueche~61~225|70721~Carville~24~225|70722~Clinton~19~225" +
"|70723~Convent~47~225|70725~Darrow~03~225|70726~Denham Springs~32~225|70727~Denham Springs~32~225|70728~Duplessis~03~225|70729~Erwinville~61~225|70730~Ethel~19~225|70732~Fordoche~39~225|70733~French Settlement~32~225" +
"|70734~Geismar~03~225|70736~Glynn~39~225|70737~Gonzales~03~225|70738~Burnside~03~225|70739~Greenwell Springs~17~225|70740~Grosse Tete~24~225|70743~Hester~47~225|70744~Holden~32~225|70747~Innis~39~225" +
"|70748~Jackson~19~225|70749~Jarreau~39~225|70750~Krotz Springs~49~318|70751~Labarre~39~225|70752~Lakeland~39~225|70753~Lettsworth~39~225|70754~Livingston~32~225|70755~Livonia~39~225|70756~Lottie~39~225" +
"|70757~Maringouin~24~225|70759~Morganza~39~225|70760~New Roads~39~225|70761~Norwood~19~225|70762~Oscar~39~225|70763~Paulina~47~225|70764~Plaquemine~24~225|70765~Plaquemine~24~225|70767~Port Allen~61~225" +
"|70769~Prairieville~03~225|70770~Pride~17~225|70772~Rosedale~24~225|70773~Rougon~39~225|70774~St Amant~03~225|70775~St Francisville~63~225|70776~St Gabriel~24~225|70777~Slaughter~19~225|70778~Sorrento~03~225" +
"|70780~Sunshine~24~225|70781~Torbert~39~225|70782~Tunica~63~225|70783~Ventress~39~225|70784~Wakefield~63~225|70785~Walker~32~225|70786~Watson~32~225|70787~Weyanoke~63~225|70788~White Castle~24~225" +
"|70789~Wilson~19~225|70791~Zachary~17~225|70792~Uncle Sam~47~225|70801~Baton Rouge~17~225|70802~Baton Rouge~17~225|70803~Baton Rouge~17~225|70804~Baton Rouge~17~225|70805~Baton Rouge~17~225|70806~Baton Rouge~17~225" +
"|70807~Baton Rouge~17~225|70808~Baton Rouge~17~225|70809~Baton Rouge~17~225|70810~Baton Rouge~17~225|70811~Baton Rouge~17~225|70812~Baton Rouge~17~225|70813~Baton Rouge~17~225|70814~Baton Rouge~17~225|70815~Baton Rouge~17~225" +
"|70816~Baton Rouge~17~225|70817~Baton Rouge~17~225|70818~Baton Rouge~17~225|70819~Baton Rouge~17~225|70820~Baton Rouge~17~225|70821~Baton Rouge~17~225|70822~Baton Rouge~17~225|70823~Baton Rouge~17~225|70825~Baton Rouge~17~225" +
"|70826~Baton Rouge~17~225|70827~Baton Rouge~17~225|70831~Baton Rouge~17~225|70833~Baton Rouge~17~225|70835~Baton Rouge~17~225|70836~Baton Rouge~17~225|70837~Baton Rouge~17~225|70874~Baton Rouge~17~225|70879~Baton Rouge~17~225" +
"|70883~Baton Rouge~17~225|70884~Baton Rouge~17~225|70892~Baton Rouge~17~225|70893~Baton Rouge~17~225|70894~Baton Rouge~17~225|70895~Baton Rouge~17~225|70896~Baton Rouge~17~225|70898~Baton Rouge~17~225|71001~Arcadia~07~318" +
"|71002~Ashland~35~318|71003~Athens~14~318|71004~Belcher~09~318|71006~Benton~08~318|71007~Bethany~09~318|71008~Bienville~07~318|71009~Blanchard~09~318|71016~Castor~07~318|71018~Cotton Valley~60~318" +
"|71019~Coushatta~41~318|71021~Cullen~60~318|71023~Doyline~60~318|71024~Dubberly~60~318|71025~East Point~41~318|71027~Frierson~16~318|71028~Gibsland~07~318|71029~Gilliam~09~318|71030~Gloster~16~318|71031~Goldonna~35~318" +
"|71032~Grand Cane~16~318|71033~Greenwood~09~318|71034~Hall Summit~41~318|71036~Harmon~41~318|71037~Haughton~08~318|71038~Haynesville~14~318|71039~Heflin~60~318|71040~Homer~14~318|71043~Hosston~09~318" +
"|71044~Ida~09~318|71045~Jamestown~07~318|71046~Keatchie~16~318|71047~Keithville~09~318|71048~Lisbon~14~318|71049~Logansport~16~318|71050~Longstreet~16~318|71051~Elm Grove~08~318|71052~Mansfield~16~318" +
"|71055~Minden~60~318|71058~Minden~60~318|71060~Mooringsport~09~318|71061~Oil City~09~318|71063~Pelican~16~318|71064~Plain Dealing~08~318|71065~Pleasant Hill~43~318|71066~Powhatan~35~318|71067~Princeton~08~318" +
"|71068~Ringgold~07~318|71069~Rodessa~09~318|71070~Saline~07~318|71071~Sarepta~60~318|71072~Shongaloo~60~318|71073~Sibley~60~318|71075~Springhill~60~318|71078~Stonewall~16~318|71079~Summerfield~14~318" +
"|71080~Taylor~07~318|71082~Vivian~09~318|71101~Shreveport~09~318|71102~Shreveport~09~318|71103~Shreveport~09~318|71104~Shreveport~09~318|71105~Shreveport~09~318|71106~Shreveport~09~318|71107~Shreveport~09~318" +
"|71108~Shreveport~09~318|71109~Shreveport~09~318|71110~Barksdale AFB~08~318|71111~Bossier City~08~318|71112~Bossier City~08~318|71113~Bossier City~08~318|71115~Shreveport~09~318|71118~Shreveport~09~318" +
"|71119~Shreveport~09~318|71120~Shreveport~09~318|71129~Shreveport~09~318|71130~Shreveport~09~318|71133~Shreveport~09~318|71134~Shreveport~09~318|71135~Shreveport~09~318|71136~Shreveport~09~318|71137~Shreveport~09~318" +
"|71138~Shreveport~09~318|71148~Shreveport~09~318|71149~Shreveport~09~318|71151~Shreveport~09~318|71152~Shreveport~09~318|71153~Shreveport~09~318|71154~Shreveport~09~318|71156~Shreveport~09~318|71161~Shreveport~09~318" +
"|71162~Shreveport~09~318|71163~Shreveport~09~318|71164~Shreveport~09~318|71165~Shreveport~09~318|71166~Shreveport~09~318|71171~Bossier City~08~318|71172~Bossier City~08~318|71201~Monroe~37~318|71202~Monroe~37~318" +
"|71203~Monroe~37~318|71207~Monroe~37~318|71208~Monroe~37~318|71209~Monroe~37~318|71210~Monroe~37~318|71211~Monroe~37~318|71212~Monroe~37~318|71213~Monroe~37~318|71218~Archibald~42~318|71219~Baskin~21~318" +
"|71220~Bastrop~34~318|71221~Bastrop~34~318|71222~Bernice~56~318|71223~Bonita~34~318|71225~Calhoun~37~318|71226~Chatham~25~318|71227~Choudrant~31~318|71229~Collinston~34~318|71230~Crowville~21~318" +
"|71232~Delhi~42~318|71233~Delta~33~318|71234~Downsville~56~318|71235~Dubach~31~318|71237~Epps~62~318|71238~Eros~25~318|71240~Fairbanks~37~318|71241~Farmerville~56~318|71242~Forest~62~318" +
"|71243~Ft Necessity~21~318|71245~Grambling~31~318|71247~Hodge~25~318|71249~Jigger~21~318|71250~Jones~34~318|71251~Jonesboro~25~318|71253~Kilbourne~62~318|71254~Lake Providence~18~318|71256~Lillie~56~318" +
"|71259~Mangham~42~318|71260~Marion~56~318|71261~Mer Rouge~34~318|71263~Oak Grove~62~318|71264~Oak Ridge~34~318|71266~Pioneer~62~318|71268~Quitman~25~318|71269~Rayville~42~318|71270~Ruston~31~318" +
"|71272~Ruston~31~318|71273~Ruston~31~318|71275~Simsboro~31~318|71276~Sondheimer~18~318|71277~Spearsville~56~318|71279~Start~42~318|71280~Sterlington~37~318|71281~Swartz~37~318|71282~Tallulah~33~318" +
"|71284~Tallulah~33~318|71286~Transylvania~18~318|71291~West Monroe~37~318|71292~West Monroe~37~318|71294~West Monroe~37~318|71295~Winnsboro~21~318|71301~Alexandria~40~318|71302~Alexandria~40~318|71303~Alexandria~40~318" +
"|71306~Alexandria~40~318|71307~Alexandria~40~318|71309~Alexandria~40~318|71315~Alexandria~40~318|71316~Acme~15~318|71320~Bordelonville~05~318|71322~Bunkie~05~318|71323~Center Point~05~318|71324~Chase~21~318" +
"|71325~Cheneyville~40~318|71326~Clayton~15~318|71327~Cottonport~05~318|71328~Deville~40~318|71329~Dupont~05~318|71330~Echo~40~318|71331~Effie~05~318|71333~Evergreen~05~318|71334~Ferriday~15~318" +
"|71336~Gilbert~21~318|71339~Hamburg~05~318|71340~Harrisonburg~13~318|71341~Hessmer~05~318|71342~Jena~30~318|71343~Jonesville~13~318|71345~Lebeau~49~318|71346~Lecompte~40~318|71348~Libuse~40~318" +
"|71350~Mansura~05~318|71351~Marksville~05~318|71353~Melville~49~318|71354~Monterey~15~318|71355~Moreauville~05~318|71356~Morrow~49~318|71357~Newellton~54~318|71358~Palmetto~49~318|71359~Pineville~40~318" +
"|71360~Pineville~40~318|71361~Pineville~40~318|71362~Plaucheville~05~318|71363~Rhinehart~13~318|71365~Ruby~40~318|71366~St Joseph~54~318|71367~St Landry~20~318|71368~Sicily Island~13~318|71369~Simmesport~05~318" +
"|71371~Trout~30~318|71373~Vidalia~15~318|71375~Waterproof~54~318|71377~Wildsville~15~318|71378~Wisner~21~318|71401~Aimwell~13~318|71403~Anacoco~58~318|71404~Atlanta~64~318|71405~Ball~40~318|71406~Belmont~43~318" +
"|71407~Bentley~22~318|71409~Boyce~40~318|71410~Calvin~64~318|71411~Campti~35~318|71414~Clarence~35~318|71415~Clarks~11~318|71416~Cloutierville~35~318|71417~Colfax~22~318|71418~Columbia~11~318|71419~Converse~43~318" +
"|71422~Dodson~64~318|71423~Dry Prong~22~318|71424~Elmer~40~318|71425~Enterprise~13~318|71426~Fisher~43~318|71427~Flatwoods~40~318|71428~Flora~35~318|71429~Florien~43~318|71430~Forest Hill~40~318|71431~Gardner~40~318" +
"|71432~Georgetown~22~318|71433~Glenmora~40~318|71434~Gorum~35~318|71435~Grayson~11~318|71438~Hineston~40~318|71439~Hornbeck~58~318|71440~Joyce~64~318|71441~Kelly~11~318|71443~Kurthwood~58~318|71444~Lacamp~58~318" +
"|71446~Leesville~58~318|71447~Lena~40~318|71448~Longleaf~40~318|71449~Many~43~318|71450~Marthaville~35~318|71452~Melrose~35~318|71454~Montgomery~22~318|71455~Mora~35~318|71456~Natchez~35~318|71457~Natchitoches~35~318" +
"|71458~Natchitoches~35~318|71459~Leesville~58~318|71460~Negreet~43~318|71461~Newllano~58~318|71462~Noble~43~318|71463~Oakdale~02~318|71465~Olla~30~318|71466~Otis~40~318|71467~Pollock~22~318|71468~Provencal~35~318" +
"|71469~Robeline~35~318|71471~St Maurice~64~318|71472~Sieper~40~318|71473~Sikes~64~318|71474~Simpson~58~318|71475~Slagle~58~318|71477~Tioga~40~318|71479~Tullos~30~318|71480~Urania~30~318|71481~Verda~22~318" +
"|71483~Winnfield~64~318|71485~Woodworth~40~318|71486~Zwolle~43~318|71496~Leesville~58~318|71497~Natchitoches~35~318|";
            // The same full string comes back on every call. A zip that isn't listed is simply
            // absent, so callers must handle a failed search themselves.
            return _a;
        }
    }
}
