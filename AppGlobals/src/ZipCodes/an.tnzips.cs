/*
 * Supplies the Tennessee postal code table as one delimited string from a single static method,
 * GetTennesseeZipCodes, with no parameters, no shared mutable state and no required call order. A
 * caller gets the text and does any splitting or searching itself; nothing here parses it. Entries
 * run from 37010 up to 38589, and many codes share one town, as with the long run of Nashville,
 * Memphis and Knoxville entries. The class is declared partial, so its other members may sit in
 * other source files under the same class name.
 */
using XSharp;

namespace ZipCodes {
    /// <summary>
    /// Holds the postal code table as one constant text value, so no file or database is needed at
    /// run time. It is internal and static, so only code in this assembly can reach it, and there
    /// is no instance state.
    /// </summary>
    internal static partial class ZipCodeTable {
        /// <summary>
        /// Returns the whole Tennessee table as a single delimited string. The method takes no
        /// input and has no failure path. The result is never null and never empty, because it is
        /// always the literal assigned below.
        /// </summary>
        internal static string GetTennesseeZipCodes() {
            // The empty initial value never reaches a caller, because the table assignment below
            // always runs before the return. When editing the table, keep each piece ending in '|'
            // and start the next piece directly with a code. The first piece ends
            // "37013~Antioch~19~615|" and the next begins "37014~Arrington", so they join with
            // exactly one '|'. If a piece also began with '|', the join would give "||", and
            // splitting on '|' would yield an extra empty element in the middle of the list. Town
            // names must not contain '|' or '~', or one entry would split into the wrong number of
            // fields. The third field keeps leading zeros, as in "37016~Auburntown~08~615", which
            // gives "08". Converting it to a number turns that into 8, so compare it as text.
            string zz="";

    // Entry format is "|code~town~county~area|". Every entry is wrapped by '|' on both sides, so
    // the text begins and ends with '|'. That lets a caller find an exact code by searching for
    // "|" + code + "~". For example, "|37015~" matches only Ashland City and never the start of a
    // longer code. Splitting the whole text on '|' yields an empty first element and an empty last
    // element. Callers must skip or tolerate those. Splitting one entry on '~' yields four fields.
    // For example, "37015~Ashland City~11~615" gives "37015", "Ashland City", "11" and "615". Town
    // names may contain spaces, as in "Ashland City" and "Red Boiling Springs", so spaces are not
    // field separators.
    zz = "|37010~Adams~74~615|37011~Antioch~19~615|37012~Alexandria~21~615|37013~Antioch~19~615|"+ 
"37014~Arrington~94~615|37015~Ashland City~11~615|37016~Auburntown~08~615|37018~Beechgrove~16~931|"+ 
"37019~Belfast~59~931|37020~Bell Buckle~02~931|37022~Bethpage~83~615|37023~Big Rock~81~931|37024~Brentwood~94~615|"+ 
"37025~Bon Aqua~41~931|37026~Bradyville~08~615|37027~Brentwood~94~615|37028~Bumpus Mills~81~931|"+ 
"37029~Burns~22~615|37030~Carthage~80~615|37031~Castalian Springs~83~615|37032~Cedar Hill~74~615|"+ 
"37033~Centerville~41~931|37034~Chapel Hill~59~931|37035~Chapmansboro~11~615|37036~Charlotte~22~615|"+ 
"37037~Christiana~75~615|37040~Clarksville~63~931|37041~Clarksville~63~931|37042~Clarksville~63~931|"+ 
"37043~Clarksville~63~931|37044~Clarksville~63~931|37046~College Grove~94~615|37047~Cornersville~59~931|"+ 
"37048~Cottontown~83~615|37049~Cross Plains~74~615|37050~Cumberland City~81~931|37051~Cumberland Furnace~22~615|"+ 
"37052~Cunningham~63~931|37055~Dickson~22~615|37056~Dickson~22~615|37057~Dixon Springs~80~615|"+ 
"37058~Dover~81~931|37059~Dowelltown~21~615|37060~Eagleville~75~615|37061~Erin~42~931|"+ 
"37062~Fairview~94~615|37063~Fosterville~75~615|37064~Franklin~94~615|37065~Franklin~94~615|"+ 
"37066~Gallatin~83~615|37067~Franklin~94~615|37068~Franklin~94~615|37069~Franklin~94~615|"+ 
"37070~Goodlettsville~19~615|37071~Gladeville~95~615|37072~Goodlettsville~19~615|37073~Greenbrier~74~615|"+ 
"37074~Hartsville~85~615|37075~Hendersonville~83~615|37076~Hermitage~19~615|37077~Hendersonville~83~615|"+ 
"37078~Hurricane Mills~43~931|37079~Indian Mound~81~931|37080~Joelton~19~615|37082~Kingston Springs~11~615|"+ 
"37083~Lafayette~56~615|37085~Lascassas~75~615|37086~La Vergne~75~615|37087~Lebanon~95~615|"+ 
"37088~Lebanon~95~615|37089~La Vergne~75~615|37090~Lebanon~95~615|37091~Lewisburg~59~931|"+ 
"37095~Liberty~21~615|37096~Linden~68~931|37097~Lobelville~68~931|37098~Lyles~41~931|"+ 
"37101~McEwen~43~931|37110~McMinnville~89~931|37111~McMinnville~89~931|37115~Madison~19~615|"+ 
"37116~Madison~19~615|37118~Milton~75~615|37119~Mitchellville~83~615|37121~Mount Juliet~95~615|"+ 
"37122~Mount Juliet~95~615|37127~Murfreesboro~75~615|37128~Murfreesboro~75~615|37129~Murfreesboro~75~615|"+ 
"37130~Murfreesboro~75~615|37131~Murfreesboro~75~615|37132~Murfreesboro~75~615|37133~Murfreesboro~75~615|"+ 
"37134~New Johnsonville~43~931|37135~Nolensville~94~615|37136~Norene~95~615|37137~Nunnelly~41~931|"+ 
"37138~Old Hickory~19~615|37140~Only~41~931|37141~Orlinda~74~615|37142~Palmyra~63~931|"+ 
"37143~Pegram~11~615|37144~Petersburg~52~931|37145~Pleasant Shade~80~615|37146~Pleasant View~11~615|"+ 
"37147~Pleasantville~41~931|37148~Portland~83~615|37149~Readyville~08~615|37150~Red Boiling Springs~56~615|"+ 
"37151~Riddleton~80~615|37152~Ridgetop~74~615|37153~Rockvale~75~615|37155~St Bethlehem~63~931|"+ 
"37160~Shelbyville~02~931|37161~Shelbyville~02~931|37162~Shelbyville~02~931|37165~Slayden~22~615|"+ 
"37166~Smithville~21~615|37167~Smyrna~75~615|37171~Southside~63~931|37172~Springfield~74~615|"+ 
"37174~Spring Hill~60~931|37175~Stewart~42~931|37178~Tennessee Ridge~42~931|37179~Thompsons Station~94~615|"+ 
"37180~Unionville~02~931|37181~Vanleer~22~615|37183~Wartrace~02~931|37184~Watertown~95~615|"+ 
"37185~Waverly~43~931|37186~Westmoreland~83~615|37187~White Bluff~22~615|37188~White House~74~615|"+ 
"37189~Whites Creek~19~615|37190~Woodbury~08~615|37191~Woodlawn~63~931|37201~Nashville~19~615|"+ 
"37202~Nashville~19~615|37203~Nashville~19~615|37204~Nashville~19~615|37205~Nashville~19~615|"+ 
"37206~Nashville~19~615|37207~Nashville~19~615|37208~Nashville~19~615|37209~Nashville~19~615|"+ 
"37210~Nashville~19~615|37211~Nashville~19~615|37212~Nashville~19~615|37213~Nashville~19~615|"+ 
"37214~Nashville~19~615|37215~Nashville~19~615|37216~Nashville~19~615|37217~Nashville~19~615|"+ 
"37218~Nashville~19~615|37219~Nashville~19~615|37220~Nashville~19~615|37221~Nashville~19~615|"+ 
"37222~Nashville~19~615|37224~Nashville~19~615|37227~Nashville~19~615|37228~Nashville~19~615|"+ 
"37229~Nashville~19~615|37230~Nashville~19~615|37232~Nashville~19~615|37234~Nashville~19~615|"+ 
"37235~Nashville~19~615|37236~Nashville~19~615|37237~Nashville~19~615|37238~Nashville~19~615|"+ 
"37239~Nashville~19~615|37240~Nashville~19~615|37241~Nashville~19~615|37242~Nashville~19~615|"+ 
"37243~Nashville~19~615|37244~Nashville~19~615|37245~Nashville~19~615|37246~Nashville~19~615|"+ 
"37247~Nashville~19~615|37248~Nashville~19~615|37249~Nashville~19~615|37250~Nashville~19~615|"+ 
"37301~Altamont~31~931|37302~Apison~33~423|37303~Athens~54~423|37304~Bakewell~33~423|"+ 
"37305~Beersheba Springs~31~931|37306~Belvidere~26~931|37307~Benton~70~423|37308~Birchwood~33~423|"+ 
"37309~Calhoun~54~423|37310~Charleston~06~423|37311~Cleveland~06~423|37312~Cleveland~06~423|"+ 
"37313~Coalmont~31~931|37314~Cokercreek~62~423|37315~Collegedale~33~423|37316~Conasauga~70~423|"+ 
"37317~Copperhill~70~423|37318~Cowan~26~931|37320~Cleveland~06~423|37321~Dayton~72~423|"+ 
"37322~Decatur~61~423|37323~Cleveland~06~423|37324~Decherd~26~931|37325~Delano~70~423|"+ 
"37326~Ducktown~70~423|37327~Dunlap~77~423|37328~Elora~52~931|37329~Englewood~54~423|"+ 
"37330~Estill Springs~26~931|37331~Etowah~54~423|37332~Evensville~72~423|37333~Farner~70~423|"+ 
"37334~Fayetteville~52~931|37335~Flintville~52~931|37336~Georgetown~61~423|37337~Grandview~72~423|"+ 
"37338~Graysville~72~423|37339~Gruetli Laager~31~931|37340~Guild~58~423|37341~Harrison~33~423|"+ 
"37342~Hillsboro~16~931|37343~Hixson~33~423|37345~Huntland~26~931|37347~Jasper~58~423|"+ 
"37348~Kelso~52~931|37349~Manchester~16~931|37350~Lookout Mountain~33~423|37351~Lupton City~33~423|"+ 
"37352~Lynchburg~64~931|37353~McDonald~06~423|37354~Madisonville~62~423|37355~Manchester~16~931|"+ 
"37356~Monteagle~31~931|37357~Morrison~89~931|37359~Mulberry~52~931|37360~Normandy~02~931|"+ 
"37361~Ocoee~70~423|37362~Oldfort~70~423|37363~Ooltewah~33~423|37364~Cleveland~06~423|"+ 
"37365~Palmer~31~931|37366~Pelham~31~931|37367~Pikeville~04~423|37369~Reliance~70~423|"+ 
"37370~Riceville~54~423|37371~Athens~54~423|37372~St Andrews~26~931|37373~Sale Creek~33~423|"+ 
"37374~Sequatchie~58~423|37375~Sewanee~26~931|37376~Sherwood~26~931|37377~Signal Mountain~33~423|"+ 
"37378~Smartt~89~931|37379~Soddy Daisy~33~423|37380~South Pittsburg~58~423|37381~Spring City~72~423|"+ 
"37382~Summitville~16~931|37383~Sewanee~26~931|37384~Soddy Daisy~33~423|37385~Tellico Plains~62~423|"+ 
"37387~Tracy City~31~931|37388~Tullahoma~16~931|37389~Arnold AFB~16~931|37391~Turtletown~70~423|"+ 
"37394~Viola~89~931|37395~Watts Bar Dam~72~423|37396~Whiteside~58~423|37397~Whitwell~58~423|"+ 
"37398~Winchester~26~931|37401~Chattanooga~33~423|37402~Chattanooga~33~423|37403~Chattanooga~33~423|"+ 
"37404~Chattanooga~33~423|37405~Chattanooga~33~423|37406~Chattanooga~33~423|37407~Chattanooga~33~423|"+ 
"37408~Chattanooga~33~423|37409~Chattanooga~33~423|37410~Chattanooga~33~423|37411~Chattanooga~33~423|"+ 
"37412~Chattanooga~33~423|37414~Chattanooga~33~423|37415~Chattanooga~33~423|37416~Chattanooga~33~423|"+ 
"37419~Chattanooga~33~423|37421~Chattanooga~33~423|37422~Chattanooga~33~423|37424~Chattanooga~33~423|"+ 
"37450~Chattanooga~33~423|37499~Chattanooga~33~423|37501~Memphis~79~901|37601~Johnson City~90~423|"+ 
"37602~Johnson City~90~423|37604~Johnson City~90~423|37605~Johnson City~90~423|37614~Johnson City~90~423|"+ 
"37615~Johnson City~90~423|37616~Afton~30~423|37617~Blountville~82~423|37618~Bluff City~82~423|"+ 
"37620~Bristol~82~423|37621~Bristol~82~423|37625~Bristol~82~423|37640~Butler~46~423|"+ 
"37641~Chuckey~30~423|37642~Church Hill~37~423|37643~Elizabethton~10~423|37644~Elizabethton~10~423|"+ 
"37645~Mount Carmel~37~423|37650~Erwin~86~423|37656~Fall Branch~90~423|37657~Flag Pond~86~423|"+ 
"37658~Hampton~10~423|37659~Jonesborough~90~423|37660~Kingsport~82~423|37662~Kingsport~82~423|"+ 
"37663~Kingsport~82~423|37664~Kingsport~82~423|37665~Kingsport~82~423|37669~Kingsport~82~423|"+ 
"37680~Laurel Bloomery~46~423|37681~Limestone~90~423|37682~Milligan College~10~423|37683~Mountain City~46~423|"+ 
"37684~Mountain Home~90~423|37686~Piney Flats~82~423|37687~Roan Mountain~10~423|37688~Shady Valley~46~423|"+ 
"37690~Telford~90~423|37691~Trade~46~423|37692~Unicoi~86~423|37694~Watauga~10~423|"+ 
"37699~Piney Flats~82~423|37701~Alcoa~05~423|37705~Andersonville~01~423|37707~Arthur~13~423|"+ 
"37708~Bean Station~29~423|37709~Blaine~29~423|37710~Briceville~01~423|37711~Bulls Gap~37~423|"+ 
"37713~Bybee~15~423|37714~Caryville~07~423|37715~Clairfield~13~423|37716~Clinton~01~423|"+ 
"37717~Clinton~01~423|37719~Coalfield~65~423|37721~Corryton~47~423|37722~Cosby~15~423|"+ 
"37723~Crab Orchard~18~931|37724~Cumberland Gap~13~423|37725~Dandridge~45~423|37726~Deer Lodge~65~423|"+ 
"37727~Del Rio~15~423|37729~Duff~07~423|37730~Eagan~13~423|37731~Eidson~37~423|"+ 
"37732~Elgin~76~423|37733~Rugby~65~423|37737~Friendsville~05~423|37738~Gatlinburg~78~423|"+ 
"37742~Greenback~53~423|37743~Greeneville~30~423|37744~Greeneville~30~423|37745~Greeneville~30~423|"+ 
"37748~Harriman~73~423|37752~Harrogate~13~423|37753~Hartford~15~423|37754~Heiskell~47~423|"+ 
"37755~Helenwood~76~423|37756~Huntsville~76~423|37757~Jacksboro~07~423|37760~Jefferson City~45~423|"+ 
"37762~Jellico~07~423|37763~Kingston~73~423|37764~Kodak~78~423|37765~Kyles Ford~34~423|"+ 
"37766~La Follette~07~423|37769~Lake City~01~423|37770~Lancing~65~423|37771~Lenoir City~53~423|"+ 
"37772~Lenoir City~53~423|37773~Lone Mountain~13~423|37774~Loudon~53~423|37777~Louisville~05~423|"+ 
"37778~Lowland~32~423|37779~Luttrell~87~423|37801~Maryville~05~423|37802~Maryville~05~423|"+ 
"37803~Maryville~05~423|37804~Maryville~05~423|37806~Mascot~47~423|37807~Maynardville~87~423|"+ 
"37809~Midway~30~423|37810~Mohawk~30~423|37811~Mooresburg~37~423|37813~Morristown~32~423|"+ 
"37814~Morristown~32~423|37815~Morristown~32~423|37816~Morristown~32~423|37818~Mosheim~30~423|"+ 
"37819~Newcomb~07~423|37820~New Market~45~423|37821~Newport~15~423|37822~Newport~15~423|"+ 
"37824~New Tazewell~13~423|37825~New Tazewell~13~423|37826~Niota~54~423|37828~Norris~01~423|"+ 
"37829~Oakdale~65~423|37830~Oak Ridge~01~423|37831~Oak Ridge~01~423|37840~Oliver Springs~65~423|"+ 
"37841~Oneida~76~423|37842~Ozone~18~931|37843~Parrottsville~15~423|37845~Petros~65~423|"+ 
"37846~Philadelphia~53~423|37847~Pioneer~07~423|37848~Powder Springs~29~423|37849~Powell~47~423|"+ 
"37851~Pruden~13~423|37852~Robbins~76~423|37853~Rockford~05~423|37854~Rockwood~73~423|"+ 
"37857~Rogersville~37~423|37860~Russellville~32~423|37861~Rutledge~29~423|37862~Sevierville~78~423|"+ 
"37863~Pigeon Forge~78~423|37864~Sevierville~78~423|37865~Seymour~78~423|37866~Sharps Chapel~87~423|"+ 
"37867~Shawanee~13~423|37868~Pigeon Forge~78~423|37869~Sneedville~34~423|37870~Speedwell~13~423|"+ 
"37871~Strawberry Plains~45~423|37872~Sunbright~65~423|37873~Surgoinsville~37~423|37874~Sweetwater~62~423|"+ 
"37876~Sevierville~78~423|37877~Talbott~32~423|37878~Tallassee~05~423|37879~Tazewell~13~423|"+ 
"37880~Ten Mile~61~423|37881~Thorn Hill~29~423|37882~Townsend~05~423|37885~Vonore~62~423|"+ 
"37886~Walland~05~423|37887~Wartburg~65~423|37888~Washburn~29~423|37890~White Pine~45~423|"+ 
"37891~Whitesburg~32~423|37892~Winfield~76~423|37893~Winona~76~423|37901~Knoxville~47~423|"+ 
"37902~Knoxville~47~423|37909~Knoxville~47~423|37912~Knoxville~47~423|37914~Knoxville~47~423|"+ 
"37915~Knoxville~47~423|37916~Knoxville~47~423|37917~Knoxville~47~423|37918~Knoxville~47~423|"+ 
"37919~Knoxville~47~423|37920~Knoxville~47~423|37921~Knoxville~47~423|37922~Knoxville~47~423|"+ 
"37923~Knoxville~47~423|37924~Knoxville~47~423|37927~Knoxville~47~423|37928~Knoxville~47~423|"+ 
"37929~Knoxville~47~423|37930~Knoxville~47~423|37931~Knoxville~47~423|37932~Knoxville~47~423|"+ 
"37933~Knoxville~47~423|37938~Knoxville~47~423|37939~Knoxville~47~423|37940~Knoxville~47~423|"+ 
"37950~Knoxville~47~423|37990~Knoxville~47~423|37995~Knoxville~47~423|37996~Knoxville~47~423|"+ 
"37997~Knoxville~47~423|37998~Knoxville~47~423|37999~Knoxville~47~423|38001~Alamo~17~901|"+ 
"38002~Arlington~79~901|38004~Atoka~84~901|38006~Bells~17~901|38007~Bogota~23~901|"+ 
"38008~Bolivar~35~901|38010~Braden~24~901|38011~Brighton~84~901|38012~Brownsville~38~901|"+ 
"38014~Brunswick~79~901|38015~Burlison~84~901|38017~Collierville~79~901|38018~Cordova~79~901|"+ 
"38019~Covington~84~901|38021~Crockett Mills~17~901|38023~Drummonds~84~901|38024~Dyersburg~23~901|"+ 
"38025~Dyersburg~23~901|38027~Collierville~79~901|38028~Eads~79~901|38029~Ellendale~79~901|"+ 
"38030~Finley~23~901|38033~Fowlkes~23~901|38034~Friendship~17~901|38036~Gallaway~24~901|"+ 
"38037~Gates~49~901|38039~Grand Junction~35~901|38040~Halls~49~901|38041~Henning~49~901|"+ 
"38042~Hickory Valley~35~901|38043~Hickory Withe~24~901|38044~Hornsby~35~901|38045~Laconia~24~901|"+ 
"38046~La Grange~24~901|38047~Lenox~23~901|38048~Macon~24~901|38049~Mason~84~901|"+ 
"38050~Maury City~17~901|38052~Middleton~35~901|38053~Millington~79~901|38054~Millington~79~901|"+ 
"38055~Millington~79~901|38056~Miston~23~901|38057~Moscow~24~901|38058~Munford~84~901|"+ 
"38059~Newbern~23~901|38060~Oakland~24~901|38061~Pocahontas~35~901|38063~Ripley~49~901|"+ 
"38066~Rossville~24~901|38067~Saulsbury~35~901|38068~Somerville~24~901|38069~Stanton~38~901|"+ 
"38070~Tigrett~23~901|38071~Tipton~84~901|38074~Bolivar~35~901|38075~Whiteville~35~901|"+ 
"38076~Williston~24~901|38077~Wynnburg~48~901|38079~Tiptonville~48~901|38080~Ridgely~48~901|"+ 
"38083~Millington~79~901|38088~Cordova~79~901|38101~Memphis~79~901|38103~Memphis~79~901|"+ 
"38104~Memphis~79~901|38105~Memphis~79~901|38106~Memphis~79~901|38107~Memphis~79~901|"+ 
"38108~Memphis~79~901|38109~Memphis~79~901|38110~Memphis~79~901|38111~Memphis~79~901|"+ 
"38112~Memphis~79~901|38113~Memphis~79~901|38114~Memphis~79~901|38115~Memphis~79~901|"+ 
"38116~Memphis~79~901|38117~Memphis~79~901|38118~Memphis~79~901|38119~Memphis~79~901|"+ 
"38120~Memphis~79~901|38122~Memphis~79~901|38124~Memphis~79~901|38125~Memphis~79~901|"+ 
"38126~Memphis~79~901|38127~Memphis~79~901|38128~Memphis~79~901|38130~Memphis~79~901|"+ 
"38131~Memphis~79~901|38132~Memphis~79~901|38133~Memphis~79~901|38134~Memphis~79~901|"+ 
"38135~Memphis~79~901|38136~Memphis~79~901|38137~Memphis~79~901|38138~Germantown~79~901|"+ 
"38139~Germantown~79~901|38140~Memphis~79~901|38141~Memphis~79~901|38142~Memphis~79~901|"+ 
"38143~Memphis~79~901|38145~Memphis~79~901|38146~Memphis~79~901|38147~Memphis~79~901|"+ 
"38148~Memphis~79~901|38150~Memphis~79~901|38151~Memphis~79~901|38152~Memphis~79~901|"+ 
"38157~Memphis~79~901|38159~Memphis~79~901|38161~Memphis~79~901|38163~Memphis~79~901|"+ 
"38165~Memphis~79~901|38166~Memphis~79~901|38167~Memphis~79~901|38168~Memphis~79~901|"+ 
"38173~Memphis~79~901|38174~Memphis~79~901|38175~Memphis~79~901|38177~Memphis~79~901|"+ 
"38181~Memphis~79~901|38182~Memphis~79~901|38183~Germantown~79~901|38184~Memphis~79~901|"+ 
"38186~Memphis~79~901|38187~Memphis~79~901|38188~Memphis~79~901|38190~Memphis~79~901|"+ 
"38193~Memphis~79~901|38194~Memphis~79~901|38195~Memphis~79~901|38197~Memphis~79~901|"+ 
"38201~McKenzie~09~901|38220~Atwood~09~901|38221~Big Sandy~03~901|38222~Buchanan~40~901|"+ 
"38223~Como~40~901|38224~Cottage Grove~40~901|38225~Dresden~92~901|38226~Dukedom~92~901|"+ 
"38229~Gleason~92~901|38230~Greenfield~92~901|38231~Henry~40~901|38232~Hornbeak~66~901|"+ 
"38233~Kenton~27~901|38235~McLemoresville~09~901|38236~Mansfield~40~901|38237~Martin~92~901|"+ 
"38238~Martin~92~901|38240~Obion~66~901|38241~Palmersville~92~901|38242~Paris~40~901|"+ 
"38251~Puryear~40~901|38253~Rives~66~901|38254~Samburg~66~901|38255~Sharon~92~901|"+ 
"38256~Springville~40~901|38257~South Fulton~66~901|38258~Trezevant~09~901|38259~Trimble~23~901|"+ 
"38260~Troy~66~901|38261~Union City~66~901|38271~Woodland Mills~66~901|38281~Union City~66~901|"+ 
"38301~Jackson~57~901|38302~Jackson~57~901|38303~Jackson~57~901|38305~Jackson~57~901|"+ 
"38308~Jackson~57~901|38310~Adamsville~55~901|38311~Bath Springs~20~901|38313~Beech Bluff~57~901|"+ 
"38314~Jackson~57~901|38315~Bethel Springs~55~901|38316~Bradford~27~901|38317~Bruceton~09~901|"+ 
"38318~Buena Vista~09~901|38320~Camden~03~901|38321~Cedar Grove~09~901|38324~Clarksburg~09~901|"+ 
"38326~Counce~36~901|38327~Crump~36~901|38328~Darden~39~901|38329~Decaturville~20~901|"+ 
"38330~Dyer~27~901|38331~Eaton~27~901|38332~Enville~12~901|38333~Eva~03~901|"+ 
"38334~Finger~55~901|38336~Fruitvale~17~901|38337~Gadsden~17~901|38338~Gibson~27~901|"+ 
"38339~Guys~55~901|38340~Henderson~12~901|38341~Holladay~03~901|38342~Hollow Rock~09~901|"+ 
"38343~Humboldt~27~901|38344~Huntingdon~09~901|38345~Huron~39~901|38346~Idlewild~27~901|"+ 
"38347~Jacks Creek~12~901|38348~Lavinia~09~901|38351~Lexington~39~901|38352~Luray~12~901|"+ 
"38355~Medina~27~901|38356~Medon~57~901|38357~Michie~55~901|38358~Milan~27~901|"+ 
"38359~Milledgeville~55~901|38361~Morris Chapel~36~901|38362~Oakfield~57~901|38363~Parsons~20~901|"+ 
"38365~Pickwick Dam~36~901|38366~Pinson~57~901|38367~Ramer~55~901|38368~Reagan~39~901|"+ 
"38369~Rutherford~27~901|38370~Saltillo~36~901|38371~Sardis~39~901|38372~Savannah~36~901|"+ 
"38374~Scotts Hill~20~901|38375~Selmer~55~901|38376~Shiloh~36~901|38377~Silerton~35~901|"+ 
"38378~Spring Creek~57~901|38379~Stantonville~55~901|38380~Sugar Tree~20~901|38381~Toone~35~901|"+ 
"38382~Trenton~27~901|38387~Westport~09~901|38388~Wildersville~39~901|38389~Yorkville~27~901|"+ 
"38390~Yuma~09~901|38391~Denmark~57~901|38392~Mercer~57~901|38393~Chewalla~55~901|"+ 
"38401~Columbia~60~931|38402~Columbia~60~931|38425~Clifton~91~931|38449~Ardmore~28~931|"+ 
"38450~Collinwood~91~931|38451~Culleoka~60~931|38452~Cypress Inn~91~931|38453~Dellrose~52~931|"+ 
"38454~Duck River~41~931|38455~Elkton~28~931|38456~Ethridge~50~931|38457~Five Points~50~931|"+ 
"38459~Frankewing~28~931|38460~Goodspring~28~931|38461~Hampshire~60~931|38462~Hohenwald~51~931|"+ 
"38463~Iron City~50~931|38464~Lawrenceburg~50~931|38468~Leoma~50~931|38469~Loretto~50~931|"+ 
"38471~Lutts~91~931|38472~Lynnville~28~931|38473~Minor Hill~28~931|38474~Mount Pleasant~60~931|"+ 
"38475~Olivehill~36~901|38476~Primm Springs~41~931|38477~Prospect~28~931|38478~Pulaski~28~931|"+ 
"38481~St Joseph~50~931|38482~Santa Fe~60~931|38483~Summertown~50~931|38485~Waynesboro~91~931|"+ 
"38486~Westpoint~50~931|38487~Williamsport~60~931|38488~Taft~52~931|38501~Cookeville~71~931|"+ 
"38502~Cookeville~71~931|38503~Cookeville~71~931|38504~Allardt~25~931|38505~Cookeville~71~931|"+ 
"38506~Cookeville~71~931|38541~Allons~67~931|38542~Allred~67~931|38543~Alpine~67~931|"+ 
"38544~Baxter~71~931|38545~Bloomington Springs~71~931|38547~Brush Creek~80~615|38548~Buffalo Valley~71~931|"+ 
"38549~Byrdstown~69~931|38550~Campaign~89~931|38551~Celina~14~931|38552~Chestnut Mound~80~615|"+ 
"38553~Clarkrange~25~931|38554~Crawford~67~931|38555~Crossville~18~931|38556~Jamestown~25~931|"+ 
"38557~Crossville~18~931|38558~Crossville~18~931|38559~Doyle~93~931|38560~Elmwood~80~615|"+ 
"38562~Gainesboro~44~931|38563~Gordonsville~80~615|38564~Granville~44~931|38565~Grimsley~25~931|"+ 
"38567~Hickman~80~615|38568~Hilham~67~931|38569~Lancaster~80~615|38570~Livingston~67~931|"+ 
"38573~Monroe~67~931|38574~Monterey~71~931|38575~Moss~14~931|38577~Pall Mall~25~931|"+ 
"38578~Pleasant Hill~18~931|38579~Quebeck~93~931|38580~Rickman~67~931|38581~Rock Island~89~931|"+ 
"38582~Silver Point~71~931|38583~Sparta~93~931|38585~Spencer~88~931|38587~Walling~93~931|"+ 
"38588~Whitleyville~44~931|38589~Wilder~25~931|";
            // Adjacent string literals joined with '+' form a constant expression, and the C#
            // compiler folds them into one literal. Each call therefore hands back the same string
            // contents without building the text again. Strings are immutable, so no caller can
            // change the table seen by another caller.
            return zz;
        }
    }
}
