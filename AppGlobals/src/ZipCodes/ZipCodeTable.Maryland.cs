/*
 * Supplies a fixed table of postal records as one delimited string. The string is built from
 * literals and returned unchanged on every call. Each record holds a five-digit key, a place name,
 * a two-digit code and a three-digit code joined by '~', and records are separated by '|'. No
 * state is shared and no call order is needed, because the method takes no input and reads nothing
 * outside itself. Using any record requires splitting the string, first on '|' and then on '~'.
 */
using XSharp;

namespace ZipCodes
{
    internal static partial class ZipCodeTable
    {
        /// <summary>
        /// Returns the whole table as one string, with no lookup or filtering, so finding a record
        /// is left to the code that reads the result. The result depends only on the literals
        /// below, so any two calls give equal strings. For example, the first record,
        /// '20601~Waldorf~09~301', splits on '~' into four fields: key 20601, name Waldorf,
        /// two-digit code 09 and three-digit code 301. The codes are text with leading zeros, so
        /// converting them to numbers would turn 09 into 9 and lose the fixed width.
        /// </summary>
        internal static string GetZipCodeRecords()
        {
            // Starts from an empty string. The next statement replaces this value entirely, so the
            // method never returns it.
            string cRetVal = "";
            // Records are concatenated in ascending key order from 20601 to 21930, and each record
            // is led by its own '|'. The keys are not contiguous: 20605, for instance, is absent,
            // so a range check alone cannot tell whether a key exists. A name may repeat under
            // several keys, as Waldorf does for 20601 to 20604, and may carry different codes, as
            // Laurel does with 17, 14 and 02. The three-digit code does not follow from the
            // two-digit one: 05 pairs with 410 for Barstow but with 301 for Owings. A '~' or '|'
            // inside a name would split or shift the fields.
            cRetVal = "|20601~Waldorf~09~301" + 
"|20602~Waldorf~09~301" + 
"|20603~Waldorf~09~301" + 
"|20604~Waldorf~09~301" + 
"|20606~Abell~19~301" + 
"|20607~Accokeek~17~301" + 
"|20608~Aquasco~17~301" + 
"|20609~Avenue~19~301" + 
"|20610~Barstow~05~410" + 
"|20611~Bel Alton~09~301" + 
"|20612~Benedict~09~301" + 
"|20613~Brandywine~17~301" + 
"|20615~Broomes Island~05~410" + 
"|20616~Bryans Road~09~301" + 
"|20617~Bryantown~09~301" + 
"|20618~Bushwood~19~301" + 
"|20619~California~19~301" + 
"|20620~Callaway~19~301" + 
"|20621~Chaptico~19~301" + 
"|20622~Charlotte Hall~19~301" + 
"|20623~Cheltenham~17~301" + 
"|20624~Clements~19~301" + 
"|20625~Cobb Island~09~301" + 
"|20626~Coltons Point~19~301" + 
"|20627~Compton~19~301" + 
"|20628~Dameron~19~301" + 
"|20629~Dowell~05~410" + 
"|20630~Drayden~19~301" + 
"|20632~Faulkner~09~301" + 
"|20634~Great Mills~19~301" + 
"|20635~Helen~19~301" + 
"|20636~Hollywood~19~301" + 
"|20637~Hughesville~09~301" + 
"|20639~Huntingtown~05~410" + 
"|20640~Indian Head~09~301" + 
"|20643~Ironsides~09~301" + 
"|20645~Issue~09~301" + 
"|20646~La Plata~09~301" + 
"|20650~Leonardtown~19~301" + 
"|20653~Lexington Park~19~301" + 
"|20656~Loveville~19~301" + 
"|20657~Lusby~05~410" + 
"|20658~Marbury~09~301" + 
"|20659~Mechanicsville~19~301" + 
"|20660~Morganza~19~301" + 
"|20661~Mount Victoria~09~301" + 
"|20662~Nanjemoy~09~301" + 
"|20664~Newburg~09~301" + 
"|20667~Park Hall~19~301" + 
"|20670~Patuxent River~19~301" + 
"|20674~Piney Point~19~301" + 
"|20675~Pomfret~09~301" + 
"|20676~Port Republic~05~410" + 
"|20677~Port Tobacco~09~301" + 
"|20678~Prince Frederick~05~410" + 
"|20680~Ridge~19~301" + 
"|20682~Rock Point~09~301" + 
"|20684~St Inigoes~19~301" + 
"|20685~St Leonard~05~410" + 
"|20686~St Marys City~19~301" + 
"|20687~Scotland~19~301" + 
"|20688~Solomons~05~410" + 
"|20689~Sunderland~05~410" + 
"|20690~Tall Timbers~19~301" + 
"|20692~Valley Lee~19~301" + 
"|20693~Welcome~09~301" + 
"|20695~White Plains~09~301" + 
"|20697~Southern Md Facility~17~301" + 
"|20701~Annapolis Junction~14~410" + 
"|20703~Lanham~17~301" + 
"|20704~Beltsville~17~301" + 
"|20705~Beltsville~17~301" + 
"|20706~Lanham~17~301" + 
"|20707~Laurel~17~301" + 
"|20708~Laurel~17~301" + 
"|20709~Laurel~17~301" + 
"|20710~Bladensburg~17~301" + 
"|20711~Lothian~02~410" + 
"|20712~Mount Rainier~17~301" + 
"|20714~North Beach~05~410" + 
"|20715~Bowie~17~301" + 
"|20716~Bowie~17~301" + 
"|20717~Bowie~17~301" + 
"|20718~Bowie~17~301" + 
"|20719~Bowie~17~301" + 
"|20720~Bowie~17~301" + 
"|20721~Bowie~17~301" + 
"|20722~Brentwood~17~301" + 
"|20723~Laurel~14~301" + 
"|20724~Laurel~02~301" + 
"|20725~Laurel~17~301" + 
"|20726~Laurel~17~301" + 
"|20731~Capitol Heights~17~301" + 
"|20732~Chesapeake Beach~05~410" + 
"|20733~Churchton~02~410" + 
"|20735~Clinton~17~301" + 
"|20736~Owings~05~301" + 
"|20737~Riverdale~17~301" + 
"|20738~Riverdale~17~301" + 
"|20740~College Park~17~301" + 
"|20741~College Park~17~301" + 
"|20742~College Park~17~301" + 
"|20743~Capitol Heights~17~301" + 
"|20744~Ft Washington~17~301" + 
"|20745~Oxon Hill~17~301" + 
"|20746~Suitland~17~301" + 
"|20747~District Heights~17~301" + 
"|20748~Temple Hills~17~301" + 
"|20749~Ft Washington~17~301" + 
"|20750~Oxon Hill~17~301" + 
"|20751~Deale~02~410" + 
"|20752~Suitland~17~301" + 
"|20753~District Heights~17~301" + 
"|20754~Dunkirk~05~410" + 
"|20755~Ft George G Meade~02~410" + 
"|20757~Temple Hills~17~301" + 
"|20758~Friendship~02~301" + 
"|20759~Fulton~14~410" + 
"|20762~Andrews AFB~17~301" + 
"|20763~Savage~14~410" + 
"|20764~Shady Side~02~410" + 
"|20765~Galesville~02~410" + 
"|20768~Greenbelt~17~301" + 
"|20769~Glenn Dale~17~301" + 
"|20770~Greenbelt~17~301" + 
"|20771~Greenbelt~17~301" + 
"|20772~Upper Marlboro~17~301" + 
"|20773~Upper Marlboro~17~301" + 
"|20774~Upper Marlboro~17~301" + 
"|20775~Upper Marlboro~17~301" + 
"|20776~Harwood~02~410" + 
"|20777~Highland~14~301" + 
"|20778~West River~02~410" + 
"|20779~Tracys Landing~02~410" + 
"|20781~Hyattsville~17~301" + 
"|20782~Hyattsville~17~301" + 
"|20783~Hyattsville~17~301" + 
"|20784~Hyattsville~17~301" + 
"|20785~Hyattsville~17~301" + 
"|20787~Hyattsville~17~301" + 
"|20788~Hyattsville~17~301" + 
"|20790~Capitol Heights~17~301" + 
"|20791~Capitol Heights~17~301" + 
"|20794~Jessup~14~410" + 
"|20797~Southern Md Facility~17~301" + 
"|20799~Capitol Heights~17~301" + 
"|20800~Suburb Maryland Fac~16~301" + 
"|20812~Glen Echo~16~301" + 
"|20813~Bethesda~16~301" + 
"|20814~Bethesda~16~301" + 
"|20815~Chevy Chase~16~301" + 
"|20816~Bethesda~16~301" + 
"|20817~Bethesda~16~301" + 
"|20818~Cabin John~16~301" + 
"|20824~Bethesda~16~301" + 
"|20825~Chevy Chase~16~301" + 
"|20827~Bethesda~16~301" + 
"|20830~Olney~16~301" + 
"|20832~Olney~16~301" + 
"|20833~Brookeville~16~301" + 
"|20837~Poolesville~16~301" + 
"|20838~Barnesville~16~301" + 
"|20839~Beallsville~16~301" + 
"|20841~Boyds~16~301" + 
"|20842~Dickerson~16~301" + 
"|20847~Rockville~16~301" + 
"|20848~Rockville~16~301" + 
"|20849~Rockville~16~301" + 
"|20850~Rockville~16~301" + 
"|20851~Rockville~16~301" + 
"|20852~Rockville~16~301" + 
"|20853~Rockville~16~301" + 
"|20854~Potomac~16~301" + 
"|20855~Derwood~16~301" + 
"|20857~Rockville~16~301" + 
"|20859~Potomac~16~301" + 
"|20860~Sandy Spring~16~301" + 
"|20861~Ashton~16~301" + 
"|20862~Brinklow~16~301" + 
"|20866~Burtonsville~16~301" + 
"|20868~Spencerville~16~301" + 
"|20871~Clarksburg~16~301" + 
"|20872~Damascus~16~301" + 
"|20874~Germantown~16~301" + 
"|20875~Germantown~16~301" + 
"|20876~Germantown~16~301" + 
"|20877~Gaithersburg~16~301" + 
"|20878~Gaithersburg~16~301" + 
"|20879~Gaithersburg~16~301" + 
"|20880~Washington Grove~16~301" + 
"|20882~Gaithersburg~16~301" + 
"|20884~Gaithersburg~16~301" + 
"|20885~Gaithersburg~16~301" + 
"|20886~Montgomery Village~16~301" + 
"|20889~Bethesda~16~301" + 
"|20891~Kensington~16~301" + 
"|20892~Bethesda~16~301" + 
"|20894~Bethesda~16~301" + 
"|20895~Kensington~16~301" + 
"|20896~Garrett Park~16~301" + 
"|20897~Suburb Maryland Fac~16~301" + 
"|20898~Gaithersburg~16~301" + 
"|20899~Gaithersburg~16~301" + 
"|20901~Silver Spring~16~301" + 
"|20902~Silver Spring~16~301" + 
"|20903~Silver Spring~16~301" + 
"|20904~Silver Spring~16~301" + 
"|20905~Silver Spring~16~301" + 
"|20906~Silver Spring~16~301" + 
"|20907~Silver Spring~16~301" + 
"|20908~Silver Spring~16~301" + 
"|20910~Silver Spring~16~301" + 
"|20911~Silver Spring~16~301" + 
"|20912~Takoma Park~16~301" + 
"|20913~Takoma Park~17~301" + 
"|20914~Silver Spring~16~301" + 
"|20915~Silver Spring~16~301" + 
"|20916~Silver Spring~16~301" + 
"|20918~Silver Spring~16~301" + 
"|20997~Silver Spring~16~301" + 
"|21001~Aberdeen~13~410" + 
"|21005~Aberdeen Proving Grd~13~410" + 
"|21009~Abingdon~13~410" + 
"|21010~Gunpowder~13~410" + 
"|21012~Arnold~02~410" + 
"|21013~Baldwin~03~410" + 
"|21014~Bel Air~13~410" + 
"|21015~Bel Air~13~410" + 
"|21017~Belcamp~13~410" + 
"|21018~Benson~13~410" + 
"|21020~Boring~03~410" + 
"|21022~Brooklandville~03~410" + 
"|21023~Butler~03~410" + 
"|21027~Chase~03~410" + 
"|21028~Churchville~13~410" + 
"|21029~Clarksville~14~410" + 
"|21030~Cockeysville~03~410" + 
"|21031~Hunt Valley~03~410" + 
"|21032~Crownsville~02~410" + 
"|21034~Darlington~13~410" + 
"|21035~Davidsonville~02~410" + 
"|21036~Dayton~14~410" + 
"|21037~Edgewater~02~410" + 
"|21040~Edgewood~13~410" + 
"|21041~Ellicott City~14~410" + 
"|21042~Ellicott City~14~410" + 
"|21043~Ellicott City~14~410" + 
"|21044~Columbia~14~410" + 
"|21045~Columbia~14~410" + 
"|21046~Columbia~14~410" + 
"|21047~Fallston~13~410" + 
"|21048~Finksburg~07~410" + 
"|21050~Forest Hill~13~410" + 
"|21051~Fork~03~410" + 
"|21052~Ft Howard~03~410" + 
"|21053~Freeland~03~410" + 
"|21054~Gambrills~02~410" + 
"|21055~Garrison~03~410" + 
"|21056~Gibson Island~02~410" + 
"|21057~Glen Arm~03~410" + 
"|21060~Glen Burnie~02~410" + 
"|21061~Glen Burnie~02~410" + 
"|21062~Glen Burnie~02~410" + 
"|21071~Glyndon~03~410" + 
"|21074~Hampstead~07~410" + 
"|21075~Elkridge~14~410" + 
"|21076~Hanover~02~410" + 
"|21077~Harmans~02~410" + 
"|21078~Havre De Grace~13~410" + 
"|21080~Henryton~07~410" + 
"|21082~Hydes~03~410" + 
"|21084~Jarrettsville~13~410" + 
"|21085~Joppa~13~410" + 
"|21087~Kingsville~03~410" + 
"|21088~Lineboro~07~410" + 
"|21090~Linthicum Heights~02~410" + 
"|21092~Long Green~03~410" + 
"|21093~Lutherville Timonium~03~410" + 
"|21094~Lutherville Timonium~03~410" + 
"|21098~Hanover~02~410" + 
"|21102~Manchester~07~410" + 
"|21104~Marriottsville~07~410" + 
"|21105~Maryland Line~03~410" + 
"|21106~Mayo~02~410" + 
"|21108~Millersville~02~410" + 
"|21111~Monkton~03~410" + 
"|21113~Odenton~02~410" + 
"|21114~Crofton~02~410" + 
"|21117~Owings Mills~03~410" + 
"|21120~Parkton~03~410" + 
"|21122~Pasadena~02~410" + 
"|21123~Pasadena~02~410" + 
"|21128~Perry Hall~03~410" + 
"|21130~Perryman~13~410" + 
"|21131~Phoenix~03~410" + 
"|21132~Pylesville~13~410" + 
"|21133~Randallstown~03~410" + 
"|21136~Reisterstown~03~410" + 
"|21139~Riderwood~03~410" + 
"|21140~Riva~02~410" + 
"|21144~Severn~02~410" + 
"|21146~Severna Park~02~410" + 
"|21150~Simpsonville~14~410" + 
"|21152~Sparks Glencoe~03~410" + 
"|21153~Stevenson~03~410" + 
"|21154~Street~13~410" + 
"|21155~Upperco~03~410" + 
"|21156~Upper Falls~03~410" + 
"|21157~Westminster~07~410" + 
"|21158~Westminster~07~410" + 
"|21160~Whiteford~13~410" + 
"|21161~White Hall~13~410" + 
"|21162~White Marsh~03~410" + 
"|21163~Woodstock~03~410" + 
"|21201~Baltimore~56~410" + 
"|21202~Baltimore~56~410" + 
"|21203~Baltimore~56~410" + 
"|21204~Towson~03~410" + 
"|21205~Baltimore~56~410" + 
"|21206~Baltimore~56~410" + 
"|21207~Gwynn Oak~03~410" + 
"|21208~Pikesville~03~410" + 
"|21209~Baltimore~56~410" + 
"|21210~Baltimore~56~410" + 
"|21211~Baltimore~56~410" + 
"|21212~Baltimore~56~410" + 
"|21213~Baltimore~56~410" + 
"|21214~Baltimore~56~410" + 
"|21215~Baltimore~56~410" + 
"|21216~Baltimore~56~410" + 
"|21217~Baltimore~56~410" + 
"|21218~Baltimore~56~410" + 
"|21219~Sparrows Point~03~410" + 
"|21220~Middle River~03~410" + 
"|21221~Essex~03~410" + 
"|21222~Dundalk~03~410" + 
"|21223~Baltimore~56~410" + 
"|21224~Baltimore~56~410" + 
"|21225~Brooklyn~02~410" + 
"|21226~Curtis Bay~02~410" + 
"|21227~Halethorpe~03~410" + 
"|21228~Catonsville~03~410" + 
"|21229~Baltimore~56~410" + 
"|21230~Baltimore~56~410" + 
"|21231~Baltimore~56~410" + 
"|21233~Baltimore~56~410" + 
"|21234~Parkville~03~410" + 
"|21235~Baltimore~56~410" + 
"|21236~Nottingham~03~410" + 
"|21237~Rosedale~03~410" + 
"|21239~Baltimore~56~410" + 
"|21240~Baltimore~02~410" + 
"|21241~Baltimore~56~410" + 
"|21244~Windsor Mill~03~410" + 
"|21250~Baltimore~03~410" + 
"|21251~Baltimore~03~410" + 
"|21252~Baltimore~03~410" + 
"|21263~Baltimore~56~410" + 
"|21264~Baltimore~56~410" + 
"|21265~Baltimore~56~410" + 
"|21268~Baltimore~56~410" + 
"|21270~Baltimore~56~410" + 
"|21273~Baltimore~56~410" + 
"|21274~Baltimore~56~410" + 
"|21275~Baltimore~56~410" + 
"|21278~Baltimore~56~410" + 
"|21279~Baltimore~56~410" + 
"|21280~Baltimore~56~410" + 
"|21281~Baltimore~56~410" + 
"|21282~Baltimore~03~410" + 
"|21283~Baltimore~56~410" + 
"|21284~Baltimore~03~410" + 
"|21285~Baltimore~03~410" + 
"|21286~Towson~03~410" + 
"|21287~Baltimore~56~410" + 
"|21288~Baltimore~56~410" + 
"|21289~Baltimore~56~410" + 
"|21290~Baltimore~56~410" + 
"|21297~Baltimore~56~410" + 
"|21298~Baltimore~56~410" + 
"|21401~Annapolis~02~410" + 
"|21402~Annapolis~02~410" + 
"|21403~Annapolis~02~410" + 
"|21404~Annapolis~02~410" + 
"|21405~Annapolis~02~410" + 
"|21411~Annapolis~02~410" + 
"|21412~Annapolis~02~410" + 
"|21501~Cumberland~01~301" + 
"|21502~Cumberland~01~301" + 
"|21503~Cumberland~01~301" + 
"|21504~Cumberland~01~301" + 
"|21505~Cumberland~01~301" + 
"|21520~Accident~12~301" + 
"|21521~Barton~01~301" + 
"|21522~Bittinger~12~301" + 
"|21523~Bloomington~12~301" + 
"|21524~Corriganville~01~301" + 
"|21528~Eckhart Mines~01~301" + 
"|21529~Ellerslie~01~301" + 
"|21530~Flintstone~01~301" + 
"|21531~Friendsville~12~301" + 
"|21532~Frostburg~01~301" + 
"|21536~Grantsville~12~301" + 
"|21538~Kitzmiller~12~301" + 
"|21539~Lonaconing~01~301" + 
"|21540~Luke~01~301" + 
"|21541~McHenry~12~301" + 
"|21542~Midland~01~301" + 
"|21543~Midlothian~01~301" + 
"|21545~Mount Savage~01~301" + 
"|21550~Oakland~12~301" + 
"|21555~Oldtown~01~301" + 
"|21556~Pinto~01~301" + 
"|21557~Rawlings~01~301" + 
"|21560~Spring Gap~01~301" + 
"|21561~Swanton~12~301" + 
"|21562~Westernport~01~301" + 
"|21601~Easton~21~410" + 
"|21606~Easton~21~410" + 
"|21607~Barclay~18~410" + 
"|21609~Bethlehem~06~410" + 
"|21610~Betterton~15~410" + 
"|21612~Bozman~21~410" + 
"|21613~Cambridge~10~410" + 
"|21617~Centreville~18~410" + 
"|21619~Chester~18~410" + 
"|21620~Chestertown~15~410" + 
"|21622~Church Creek~10~410" + 
"|21623~Church Hill~18~410" + 
"|21624~Claiborne~21~410" + 
"|21625~Cordova~21~410" + 
"|21626~Crapo~10~410" + 
"|21627~Crocheron~10~410" + 
"|21628~Crumpton~18~410" + 
"|21629~Denton~06~410" + 
"|21631~East New Market~10~410" + 
"|21632~Federalsburg~06~410" + 
"|21634~Fishing Creek~10~410" + 
"|21635~Galena~15~410" + 
"|21636~Goldsboro~06~410" + 
"|21638~Grasonville~18~410" + 
"|21639~Greensboro~06~410" + 
"|21640~Henderson~06~410" + 
"|21641~Hillsboro~06~410" + 
"|21643~Hurlock~10~410" + 
"|21644~Ingleside~18~410" + 
"|21645~Kennedyville~15~410" + 
"|21647~McDaniel~21~410" + 
"|21648~Madison~10~410" + 
"|21649~Marydel~06~410" + 
"|21650~Massey~15~410" + 
"|21651~Millington~15~410" + 
"|21652~Neavitt~21~410" + 
"|21653~Newcomb~21~410" + 
"|21654~Oxford~21~410" + 
"|21655~Preston~06~410" + 
"|21656~Church Hill~18~410" + 
"|21657~Queen Anne~18~410" + 
"|21658~Queenstown~18~410" + 
"|21659~Rhodesdale~10~410" + 
"|21660~Ridgely~06~410" + 
"|21661~Rock Hall~15~410" + 
"|21662~Royal Oak~21~410" + 
"|21663~St Michaels~21~410" + 
"|21664~Secretary~10~410" + 
"|21665~Sherwood~21~410" + 
"|21666~Stevensville~18~410" + 
"|21667~Still Pond~15~410" + 
"|21668~Sudlersville~18~410" + 
"|21669~Taylors Island~10~410" + 
"|21670~Templeville~06~410" + 
"|21671~Tilghman~21~410" + 
"|21672~Toddville~10~410" + 
"|21673~Trappe~21~410" + 
"|21675~Wingate~10~410" + 
"|21676~Wittman~21~410" + 
"|21677~Woolford~10~410" + 
"|21678~Worton~15~410" + 
"|21679~Wye Mills~21~410" + 
"|21681~Ridgely~06~410" + 
"|21682~Ridgely~06~410" + 
"|21683~Ridgely~06~410" + 
"|21684~Ridgely~06~410" + 
"|21685~Ridgely~06~410" + 
"|21686~Ridgely~06~410" + 
"|21687~Ridgely~06~410" + 
"|21688~Ridgely~06~410" + 
"|21690~Chestertown~18~410" + 
"|21701~Frederick~11~301" + 
"|21702~Frederick~11~301" + 
"|21703~Frederick~11~301" + 
"|21704~Frederick~11~301" + 
"|21705~Frederick~11~301" + 
"|21709~Frederick~11~301" + 
"|21710~Adamstown~11~301" + 
"|21711~Big Pool~22~301" + 
"|21713~Boonsboro~22~301" + 
"|21714~Braddock Heights~11~301" + 
"|21715~Brownsville~22~301" + 
"|21716~Brunswick~11~301" + 
"|21717~Buckeystown~11~301" + 
"|21718~Burkittsville~11~301" + 
"|21719~Cascade~22~301" + 
"|21720~Cavetown~22~301" + 
"|21721~Chewsville~22~301" + 
"|21722~Clear Spring~22~301" + 
"|21723~Cooksville~14~410" + 
"|21727~Emmitsburg~11~301" + 
"|21733~Fairplay~22~301" + 
"|21734~Funkstown~22~301" + 
"|21736~Gapland~22~301" + 
"|21737~Glenelg~14~410" + 
"|21738~Glenwood~14~410" + 
"|21740~Hagerstown~22~301" + 
"|21741~Hagerstown~22~301" + 
"|21742~Hagerstown~22~301" + 
"|21746~Hagerstown~22~301" + 
"|21747~Hagerstown~22~301" + 
"|21748~Hagerstown~22~301" + 
"|21749~Hagerstown~22~301" + 
"|21750~Hancock~22~301" + 
"|21754~Ijamsville~11~301" + 
"|21755~Jefferson~11~301" + 
"|21756~Keedysville~22~301" + 
"|21757~Keymar~07~410" + 
"|21758~Knoxville~11~301" + 
"|21759~Ladiesburg~11~301" + 
"|21762~Libertytown~11~301" + 
"|21764~Linwood~07~410" + 
"|21765~Lisbon~14~410" + 
"|21766~Little Orleans~01~301" + 
"|21767~Maugansville~22~301" + 
"|21769~Middletown~11~301" + 
"|21770~Monrovia~11~301" + 
"|21771~Mount Airy~11~301" + 
"|21773~Myersville~11~301" + 
"|21774~New Market~11~301" + 
"|21775~New Midway~11~301" + 
"|21776~New Windsor~07~410" + 
"|21777~Point Of Rocks~11~301" + 
"|21778~Rocky Ridge~11~301" + 
"|21779~Rohrersville~22~301" + 
"|21780~Sabillasville~11~301" + 
"|21781~St James~22~301" + 
"|21782~Sharpsburg~22~301" + 
"|21783~Smithsburg~22~301" + 
"|21784~Sykesville~07~410" + 
"|21787~Taneytown~07~410" + 
"|21788~Thurmont~11~301" + 
"|21790~Tuscarora~11~301" + 
"|21791~Union Bridge~07~410" + 
"|21792~Unionville~11~301" + 
"|21793~Walkersville~11~301" + 
"|21794~West Friendship~14~410" + 
"|21795~Williamsport~22~301" + 
"|21797~Woodbine~07~410" + 
"|21798~Woodsboro~11~301" + 
"|21801~Salisbury~23~410" + 
"|21802~Salisbury~23~410" + 
"|21803~Salisbury~23~410" + 
"|21804~Salisbury~23~410" + 
"|21810~Allen~23~410" + 
"|21811~Berlin~24~410" + 
"|21813~Bishopville~24~410" + 
"|21814~Bivalve~23~410" + 
"|21816~Chance~20~410" + 
"|21817~Crisfield~20~410" + 
"|21820~Dames Quarter~20~410" + 
"|21821~Deal Island~20~410" + 
"|21822~Eden~24~410" + 
"|21824~Ewell~20~410" + 
"|21826~Fruitland~23~410" + 
"|21829~Girdletree~24~410" + 
"|21830~Hebron~23~410" + 
"|21835~Linkwood~10~410" + 
"|21836~Manokin~20~410" + 
"|21837~Mardela Springs~23~410" + 
"|21838~Marion Station~20~410" + 
"|21840~Nanticoke~23~410" + 
"|21841~Newark~24~410" + 
"|21842~Ocean City~24~410" + 
"|21843~Ocean City~24~410" + 
"|21849~Parsonsburg~23~410" + 
"|21850~Pittsville~23~410" + 
"|21851~Pocomoke City~24~410" + 
"|21852~Powellville~23~410" + 
"|21853~Princess Anne~20~410" + 
"|21856~Quantico~23~410" + 
"|21857~Rehobeth~20~410" + 
"|21861~Sharptown~23~410" + 
"|21862~Showell~24~410" + 
"|21863~Snow Hill~24~410" + 
"|21864~Stockton~24~410" + 
"|21865~Tyaskin~23~410" + 
"|21866~Tylerton~20~410" + 
"|21867~Upper Fairmount~20~410" + 
"|21869~Vienna~10~410" + 
"|21870~Wenona~20~410" + 
"|21871~Westover~20~410" + 
"|21872~Whaleyville~24~410" + 
"|21874~Willards~23~410" + 
"|21875~Delmar~23~410" + 
"|21890~Westover~20~410" + 
"|21901~North East~08~410" + 
"|21902~Perry Point~08~410" + 
"|21903~Perryville~08~410" + 
"|21904~Port Deposit~08~410" + 
"|21911~Rising Sun~08~410" + 
"|21912~Warwick~08~410" + 
"|21913~Cecilton~08~410" + 
"|21914~Charlestown~08~410" + 
"|21915~Chesapeake City~08~410" + 
"|21916~Childs~08~410" + 
"|21917~Colora~08~410" + 
"|21918~Conowingo~08~410" + 
"|21919~Earleville~08~410" + 
"|21920~Elk Mills~08~410" + 
"|21921~Elkton~08~410" + 
"|21922~Elkton~08~410" + 
"|21930~Georgetown~08~410" + 
"|";
            // The string begins and ends with '|', so String.Split on '|' yields an empty first
            // and last element. For n records that gives n + 2 pieces unless
            // StringSplitOptions.RemoveEmptyEntries is passed. The delimiters also allow exact
            // matching: searching for '|20601~' finds only that key, while a bare '2060' would
            // also hit every listed key from 20601 to 20609.
            return cRetVal;
        }
    }
}
