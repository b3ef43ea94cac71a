/*
 * Builds two large tables of place records as plain text, one table per method, and returns each
 * as a single string. Records are separated by '|' and the fields inside a record by '~', in the
 * form code~name~two-digit field~three-digit field, for example 87001~Algodones~22~505. Neither
 * method takes input or touches shared state, so they can be called in any order and any number of
 * times. Each call assembles its string again from literal chunks. Nothing here parses or checks
 * the text; it is handed back raw, so the layout of every record is the only contract with
 * callers.
 */
using XSharp;
namespace ZipCodes
{
    internal static partial class ZipCodeTable
    {
        /// <summary>
        /// Builds the result in four statements, each adding one chunk of records to strZIP, so
        /// statement order decides record order. The finished string begins with '|', because the
        /// first record carries its own leading separator, and it ends with a lone '|'. Codes rise
        /// from 87001 to 88441 across the chunks. Every record in this method carries the same
        /// three-digit last field, while the two-digit third field changes from place to place.
        /// Callers get one string with no line breaks, whatever its length, and no entry is ever
        /// removed or filtered here.
        /// </summary>
        static internal string NewMexicoZipCodes()
        {
            // Holds the growing result. After the first chunk is assigned, every later statement
            // appends with strZIP + ... rather than replacing it. If one of those statements
            // became a plain assignment, all records added before it would be lost from the
            // returned string.
            string strZIP = "";
            // First chunk. Each record starts with its own '|', so the chunk ends on
            // 87195~Albuquerque~01~505 with no trailing separator, and the next chunk supplies the
            // separator at the start of its first record. That keeps the joins seamless; a new
            // record added at any edge must still start with '|' and contain exactly three '~'.
            // The same name repeats under many codes (Albuquerque), and one name can carry
            // different third fields: Rio Rancho has 22 at 87124 but 01 at 87174. A lookup keyed
            // by name therefore cannot assume a single third-field value.
            strZIP = "" +
            "|87001~Algodones~22~505" +
            "|87002~Belen~31~505" +
            "|87004~Bernalillo~22~505" +
            "|87005~Bluewater~04~505" +
            "|87006~Bosque~31~505" +
            "|87007~Casa Blanca~04~505" +
            "|87008~Cedar Crest~01~505" +
            "|87009~Cedarvale~29~505" +
            "|87010~Cerrillos~25~505" +
            "|87011~Claunch~27~505" +
            "|87012~Coyote~20~505" +
            "|87013~Cuba~22~505" +
            "|87014~Cubero~04~505" +
            "|87015~Edgewood~25~505" +
            "|87016~Estancia~29~505" +
            "|87017~Gallina~20~505" +
            "|87018~Counselor~22~505" +
            "|87020~Grants~04~505" +
            "|87021~Milan~04~505" +
            "|87022~Isleta~01~505" +
            "|87023~Jarales~31~505" +
            "|87024~Jemez Pueblo~22~505" +
            "|87025~Jemez Springs~22~505" +
            "|87026~Laguna~04~505" +
            "|87027~La Jara~22~505" +
            "|87028~La Joya~27~505" +
            "|87029~Lindrith~20~505" +
            "|87031~Los Lunas~31~505" +
            "|87032~McIntosh~29~505" +
            "|87034~Pueblo Of Acoma~31~505" +
            "|87035~Moriarty~29~505" +
            "|87036~Mountainair~29~505" +
            "|87037~Nageezi~23~505" +
            "|87038~New Laguna~04~505" +
            "|87040~Paguate~04~505" +
            "|87041~Pena Blanca~22~505" +
            "|87042~Peralta~31~505" +
            "|87043~Placitas~22~505" +
            "|87044~Ponderosa~22~505" +
            "|87045~Prewitt~16~505" +
            "|87046~Regina~22~505" +
            "|87047~Sandia Park~01~505" +
            "|87048~Corrales~22~505" +
            "|87049~San Fidel~04~505" +
            "|87051~San Rafael~04~505" +
            "|87052~Santo Domingo Pueblo~22~505" +
            "|87053~San Ysidro~22~505" +
            "|87056~Stanley~25~505" +
            "|87057~Tajique~29~505" +
            "|87059~Tijeras~01~505" +
            "|87060~Tome~31~505" +
            "|87061~Torreon~29~505" +
            "|87062~Veguita~27~505" +
            "|87063~Willard~29~505" +
            "|87064~Youngsville~20~505" +
            "|87068~Bosque Farms~31~505" +
            "|87070~Clines Corners~29~505" +
            "|87072~Cochiti Pueblo~22~505" +
            "|87083~Cochiti Lake~22~505" +
            "|87101~Albuquerque~01~505" +
            "|87102~Albuquerque~01~505" +
            "|87103~Albuquerque~01~505" +
            "|87104~Albuquerque~01~505" +
            "|87105~Albuquerque~01~505" +
            "|87106~Albuquerque~01~505" +
            "|87107~Albuquerque~01~505" +
            "|87108~Albuquerque~01~505" +
            "|87109~Albuquerque~01~505" +
            "|87110~Albuquerque~01~505" +
            "|87111~Albuquerque~01~505" +
            "|87112~Albuquerque~01~505" +
            "|87113~Albuquerque~01~505" +
            "|87114~Albuquerque~01~505" +
            "|87115~Albuquerque~01~505" +
            "|87116~Albuquerque~01~505" +
            "|87117~Kirtland AFB~01~505" +
            "|87118~Albuquerque~01~505" +
            "|87119~Albuquerque~01~505" +
            "|87120~Albuquerque~01~505" +
            "|87121~Albuquerque~01~505" +
            "|87122~Albuquerque~01~505" +
            "|87123~Albuquerque~01~505" +
            "|87124~Rio Rancho~22~505" +
            "|87125~Albuquerque~01~505" +
            "|87131~Albuquerque~01~505" +
            "|87140~Albuquerque~01~505" +
            "|87153~Albuquerque~01~505" +
            "|87154~Albuquerque~01~505" +
            "|87158~Albuquerque~01~505" +
            "|87174~Rio Rancho~01~505" +
            "|87176~Albuquerque~01~505" +
            "|87180~Albuquerque~01~505" +
            "|87181~Albuquerque~01~505" +
            "|87184~Albuquerque~01~505" +
            "|87185~Albuquerque~01~505" +
            "|87187~Albuquerque~01~505" +
            "|87190~Albuquerque~01~505" +
            "|87191~Albuquerque~01~505" +
            "|87192~Albuquerque~01~505" +
            "|87193~Albuquerque~01~505" +
            "|87194~Albuquerque~01~505" +
            "|87195~Albuquerque~01~505";
            // Second chunk, appended to the first. The leading "" adds no characters; the whole
            // literal chain after it is a constant expression in C#, so at run time only the
            // append to strZIP does work. Codes continue from 87196. Splitting one record on '~'
            // gives four parts; for "87310~Brimhall~16~505" they are 87310, Brimhall, 16 and 505.
            // Keeping the third field as text preserves leading zeros such as the 01 on the
            // Albuquerque rows above, which would be lost if it were read as a number and written
            // back.
            strZIP = strZIP + "" +
            "|87196~Albuquerque~01~505" +
            "|87197~Albuquerque~01~505" +
            "|87198~Albuquerque~01~505" +
            "|87199~Albuquerque~01~505" +
            "|87201~Albuquerque~01~505" +
            "|87300~Gallup~16~505" +
            "|87301~Gallup~16~505" +
            "|87302~Gallup~16~505" +
            "|87305~Gallup~16~505" +
            "|87310~Brimhall~16~505" +
            "|87311~Church Rock~16~505" +
            "|87312~Continental Divide~16~505" +
            "|87313~Crownpoint~16~505" +
            "|87315~Fence Lake~04~505" +
            "|87316~Ft Wingate~16~505" +
            "|87317~Gamerco~16~505" +
            "|87319~Mentmore~16~505" +
            "|87320~Mexican Springs~16~505" +
            "|87321~Ramah~16~505" +
            "|87322~Rehoboth~16~505" +
            "|87323~Thoreau~16~505" +
            "|87325~Tohatchi~16~505" +
            "|87326~Vanderwagen~16~505" +
            "|87327~Zuni~16~505" +
            "|87328~Navajo~16~505" +
            "|87347~Jamestown~16~505" +
            "|87357~Pinehill~04~505" +
            "|87364~Sheep Springs~23~505" +
            "|87365~Smith Lake~16~505" +
            "|87375~Yatahey~16~505" +
            "|87401~Farmington~23~505" +
            "|87402~Farmington~23~505" +
            "|87410~Aztec~23~505" +
            "|87412~Blanco~23~505" +
            "|87413~Bloomfield~23~505" +
            "|87415~Flora Vista~23~505" +
            "|87416~Fruitland~23~505" +
            "|87417~Kirtland~23~505" +
            "|87418~La Plata~23~505" +
            "|87419~Navajo Dam~23~505" +
            "|87420~Shiprock~23~505" +
            "|87421~Waterflow~23~505" +
            "|87455~Newcomb~23~505" +
            "|87461~Sanostee~23~505" +
            "|87499~Farmington~23~505" +
            "|87500~Santa Fe~25~505" +
            "|87501~Santa Fe~25~505" +
            "|87502~Santa Fe~25~505" +
            "|87503~Santa Fe~25~505" +
            "|87504~Santa Fe~25~505" +
            "|87505~Santa Fe~25~505" +
            "|87506~Santa Fe~25~505" +
            "|87509~Santa Fe~25~505" +
            "|87510~Abiquiu~20~505" +
            "|87511~Alcalde~20~505" +
            "|87512~Amalia~28~505" +
            "|87513~Arroyo Hondo~28~505" +
            "|87514~Arroyo Seco~28~505" +
            "|87515~Canjilon~20~505" +
            "|87516~Canones~20~505" +
            "|87517~Carson~28~505" +
            "|87518~Cebolla~20~505" +
            "|87519~Cerro~28~505" +
            "|87520~Chama~20~505" +
            "|87521~Chamisal~28~505" +
            "|87522~Chimayo~20~505" +
            "|87523~Cordova~20~505" +
            "|87524~Costilla~28~505" +
            "|87525~Taos Ski Valley~28~505" +
            "|87527~Dixon~20~505" +
            "|87528~Dulce~20~505" +
            "|87529~El Prado~28~505" +
            "|87530~El Rito~20~505" +
            "|87531~Embudo~20~505" +
            "|87532~Espanola~20~505" +
            "|87533~Espanola~20~505" +
            "|87535~Glorieta~25~505" +
            "|87537~Hernandez~20~505" +
            "|87538~Ilfeld~24~505" +
            "|87539~La Madera~20~505" +
            "|87540~Lamy~25~505" +
            "|87543~Llano~28~505" +
            "|87544~Los Alamos~15~505" +
            "|87545~Los Alamos~15~505" +
            "|87548~Medanales~20~505" +
            "|87549~Ojo Caliente~28~505" +
            "|87551~Los Ojos~20~505" +
            "|87552~Pecos~24~505" +
            "|87553~Penasco~28~505" +
            "|87554~Petaca~20~505" +
            "|87556~Questa~28~505" +
            "|87557~Ranchos De Taos~28~505" +
            "|87558~Red River~28~505" +
            "|87560~Ribera~24~505" +
            "|87562~Rowe~24~505" +
            "|87564~San Cristobal~28~505" +
            "|87565~San Jose~24~505" +
            "|87566~San Juan Pueblo~20~505" +
            "|87567~Santa Cruz~25~505" +
            "|87569~Serafina~24~505" +
            "|87571~Taos~28~505" +
            "|87573~Tererro~24~505" +
            "|87574~Tesuque~25~505" +
            "|87575~Tierra Amarilla~20~505" +
            "|87576~Trampas~28~505" +
            "|87577~Tres Piedras~28~505" +
            "|87578~Truchas~20~505";
            // Third chunk, starting at 87579 and running past 88000 into codes that start with 88.
            // Some names are 20 characters long, such as Truth Or Consequence and White Sands Mssl
            // Rng, and both read as shortened forms, so the text of a name may differ from the
            // full spelling of the place. Names contain spaces but never '|' or '~'; a name
            // holding either character would split its record in the wrong place and shift every
            // field after it.
            strZIP = strZIP + "" +
            "|87579~Vadito~28~505" +
            "|87580~Valdez~28~505" +
            "|87581~Vallecitos~20~505" +
            "|87582~Velarde~20~505" +
            "|87583~Villanueva~24~505" +
            "|87592~Santa Fe~25~505" +
            "|87594~Santa Fe~25~505" +
            "|87701~Las Vegas~24~505" +
            "|87710~Angel Fire~04~505" +
            "|87711~Anton Chico~10~505" +
            "|87712~Buena Vista~17~505" +
            "|87713~Chacon~17~505" +
            "|87714~Cimarron~04~505" +
            "|87715~Cleveland~17~505" +
            "|87718~Eagle Nest~04~505" +
            "|87722~Guadalupita~17~505" +
            "|87723~Holman~17~505" +
            "|87724~La Loma~10~505" +
            "|87728~Maxwell~04~505" +
            "|87729~Miami~04~505" +
            "|87730~Mills~11~505" +
            "|87731~Montezuma~24~505" +
            "|87732~Mora~17~505" +
            "|87733~Mosquero~11~505" +
            "|87734~Ocate~17~505" +
            "|87735~Ojo Feliz~17~505" +
            "|87736~Rainsville~17~505" +
            "|87740~Raton~04~505" +
            "|87742~Rociada~24~505" +
            "|87743~Roy~11~505" +
            "|87745~Sapello~24~505" +
            "|87746~Solano~11~505" +
            "|87747~Springer~04~505" +
            "|87749~Ute Park~04~505" +
            "|87750~Valmora~17~505" +
            "|87752~Wagon Mound~17~505" +
            "|87753~Watrous~17~505" +
            "|87801~Socorro~27~505" +
            "|87820~Aragon~02~505" +
            "|87821~Datil~02~505" +
            "|87823~Lemitar~27~505" +
            "|87824~Luna~02~505" +
            "|87825~Magdalena~27~505" +
            "|87827~Pie Town~02~505" +
            "|87828~Polvadera~27~505" +
            "|87829~Quemado~02~505" +
            "|87830~Reserve~02~505" +
            "|87831~San Acacia~27~505" +
            "|87832~San Antonio~27~505" +
            "|87901~Truth Or Consequence~26~505" +
            "|87930~Arrey~26~505" +
            "|87931~Caballo~26~505" +
            "|87933~Derry~26~505" +
            "|87935~Elephant Butte~26~505" +
            "|87936~Garfield~07~505" +
            "|87937~Hatch~07~505" +
            "|87939~Monticello~26~505" +
            "|87940~Rincon~07~505" +
            "|87941~Salem~07~505" +
            "|87942~Williamsburg~26~505" +
            "|87943~Winston~26~505" +
            "|88001~Las Cruces~07~505" +
            "|88002~White Sands Mssl Rng~07~505" +
            "|88003~Las Cruces~07~505" +
            "|88004~Las Cruces~07~505" +
            "|88005~Las Cruces~07~505" +
            "|88006~Las Cruces~07~505" +
            "|88008~Santa Teresa~07~505" +
            "|88009~Playas~12~505" +
            "|88011~Las Cruces~07~505" +
            "|88012~Las Cruces~07~505" +
            "|88020~Animas~12~505" +
            "|88021~Anthony~07~505" +
            "|88022~Arenas Valley~09~505" +
            "|88023~Bayard~09~505" +
            "|88024~Berino~07~505" +
            "|88025~Buckhorn~09~505" +
            "|88026~Santa Clara~09~505" +
            "|88027~Chamberino~07~505" +
            "|88028~Cliff~09~505" +
            "|88029~Columbus~15~505" +
            "|88030~Deming~15~505" +
            "|88031~Deming~15~505" +
            "|88032~Dona Ana~07~505" +
            "|88033~Fairacres~07~505" +
            "|88034~Faywood~09~505" +
            "|88036~Ft Bayard~09~505" +
            "|88038~Gila~09~505" +
            "|88039~Glenwood~02~505" +
            "|88040~Hachita~09~505" +
            "|88041~Hanover~09~505" +
            "|88042~Hillsboro~26~505" +
            "|88043~Hurley~09~505" +
            "|88044~La Mesa~07~505" +
            "|88045~Lordsburg~12~505" +
            "|88046~Mesilla~07~505" +
            "|88047~Mesilla Park~07~505" +
            "|88048~Mesquite~07~505" +
            "|88049~Mimbres~09~505" +
            "|88051~Mule Creek~09~505" +
            "|88052~Organ~07~505" +
            "|88053~Pinos Altos~09~505" +
            "|88054~Radium Springs~07~505" +
            "|88055~Redrock~09~505" +
            "|88056~Rodeo~12~505" +
            "|88058~San Miguel~07~505" +
            "|88061~Silver City~09~505" +
            "|88062~Silver City~09~505";
            // Last chunk of this table, ending with a lone '|' after 88441~Bell Ranch~24~505. With
            // the separator at both ends, String.Split('|') on the whole string yields an empty
            // first piece, one piece per record, and an empty last piece, so n records give n + 2
            // pieces. A reader that splits this way must skip the empty pieces. Searching for '|'
            // + code + '~', as in "|88421~", matches a whole code only, because the separators on
            // both sides stop a match inside a longer number.
            strZIP = strZIP + "" +
            "|88063~Sunland Park~07~505" +
            "|88065~Tyrone~09~505" +
            "|88072~Vado~07~505" +
            "|88101~Clovis~05~505" +
            "|88102~Clovis~05~505" +
            "|88103~Cannon AFB~05~505" +
            "|88112~Broadview~05~505" +
            "|88113~Causey~21~505" +
            "|88114~Crossroads~13~505" +
            "|88115~Dora~21~505" +
            "|88116~Elida~21~505" +
            "|88118~Floyd~21~505" +
            "|88119~Ft Sumner~06~505" +
            "|88120~Grady~05~505" +
            "|88121~House~19~505" +
            "|88122~Kenna~21~505" +
            "|88123~Lingo~21~505" +
            "|88124~Melrose~05~505" +
            "|88125~Milnesand~21~505" +
            "|88126~Pep~21~505" +
            "|88130~Portales~21~505" +
            "|88132~Rogers~21~505" +
            "|88133~St Vrain~05~505" +
            "|88134~Taiban~06~505" +
            "|88135~Texico~05~505" +
            "|88136~Yeso~06~505" +
            "|88201~Roswell~03~505" +
            "|88202~Roswell~03~505" +
            "|88210~Artesia~08~505" +
            "|88211~Artesia~08~505" +
            "|88213~Caprock~13~505" +
            "|88220~Carlsbad~08~505" +
            "|88221~Carlsbad~08~505" +
            "|88230~Dexter~03~505" +
            "|88231~Eunice~13~505" +
            "|88232~Hagerman~03~505" +
            "|88240~Hobbs~13~505" +
            "|88241~Hobbs~13~505" +
            "|88242~Hobbs~13~505" +
            "|88244~Hobbs~13~505" +
            "|88250~Hope~08~505" +
            "|88252~Jal~13~505" +
            "|88253~Lake Arthur~03~505" +
            "|88254~Lakewood~08~505" +
            "|88255~Loco Hills~08~505" +
            "|88256~Loving~08~505" +
            "|88260~Lovington~13~505" +
            "|88262~McDonald~13~505" +
            "|88263~Malaga~08~505" +
            "|88264~Maljamar~13~505" +
            "|88265~Monument~13~505" +
            "|88267~Tatum~13~505" +
            "|88268~Whites City~08~505" +
            "|88301~Carrizozo~14~505" +
            "|88310~Alamogordo~18~505" +
            "|88311~Alamogordo~18~505" +
            "|88312~Alto~14~505" +
            "|88314~Bent~18~505" +
            "|88316~Capitan~14~505" +
            "|88317~Cloudcroft~18~505" +
            "|88318~Corona~14~505" +
            "|88321~Encino~29~505" +
            "|88323~Ft Stanton~14~505" +
            "|88324~Glencoe~14~505" +
            "|88325~High Rolls Mt Park~18~505" +
            "|88330~Holloman AFB~18~505" +
            "|88336~Hondo~14~505" +
            "|88337~La Luz~18~505" +
            "|88338~Lincoln~14~505" +
            "|88339~Mayhill~18~505" +
            "|88340~Mescalero~18~505" +
            "|88341~Nogal~14~505" +
            "|88342~Orogrande~18~505" +
            "|88343~Picacho~14~505" +
            "|88344~Pinon~18~505" +
            "|88345~Ruidoso~14~505" +
            "|88346~Ruidoso Downs~14~505" +
            "|88347~Sacramento~18~505" +
            "|88348~San Patricio~14~505" +
            "|88349~Sunspot~18~505" +
            "|88350~Timberon~18~505" +
            "|88351~Tinnie~14~505" +
            "|88352~Tularosa~18~505" +
            "|88353~Vaughn~10~505" +
            "|88354~Weed~18~505" +
            "|88355~Ruidoso~14~505" +
            "|88401~Tucumcari~19~505" +
            "|88410~Amistad~30~505" +
            "|88411~Bard~19~505" +
            "|88414~Capulin~30~505" +
            "|88415~Clayton~30~505" +
            "|88416~Conchas Dam~24~505" +
            "|88417~Cuervo~10~505" +
            "|88418~Des Moines~30~505" +
            "|88419~Folsom~30~505" +
            "|88421~Garita~24~505" +
            "|88422~Gladstone~30~505" +
            "|88424~Grenville~30~505" +
            "|88426~Logan~19~505" +
            "|88427~McAlister~19~505" +
            "|88429~Mount Dora~30~505" +
            "|88430~Nara Visa~19~505" +
            "|88431~Newkirk~10~505" +
            "|88433~Quay~19~505" +
            "|88434~San Jon~19~505" +
            "|88435~Santa Rosa~10~505" +
            "|88436~Sedan~30~505" +
            "|88437~Seneca~30~505" +
            "|88439~Trementina~24~505" +
            "|88441~Bell Ranch~24~505" +
            "|";
            // Returns the string built by the four statements above. Nothing is cached between
            // calls, so each call repeats the appends and returns a string with the same content.
            return strZIP;
        }
        /// <summary>
        /// Builds the second table the same way as the first, in two statements. Codes mostly rise
        /// from 88901 to 89883, but 89052 Henderson is appended after 89883, so the records are not
        /// in ascending order throughout. Code that relies on sort order would miss that record,
        /// while a full scan or a substring search still finds it. The last field here tracks the
        /// third field: each record with third field 02 carries 702 and each other record carries
        /// 775, for example 89004 Blue Diamond 02 702 against 89001 Alamo 09 775.
        /// </summary>
        static internal string NevadaZipCodes()
        {
            // Holds the growing result for this table. Only the first chunk assigns it; the second
            // appends, so the first chunk's records always come first in the returned string.
            string strZIP = "";
            // First chunk of this table. Like the first table, it begins with a record that
            // carries its own '|' and ends without a trailing separator, so the second chunk's
            // leading '|' completes the join. Several names repeat under different codes, for
            // instance Henderson, Jean, Mesquite and Laughlin, and The Lakes appears at 88901,
            // 88905 and 89163. Code that maps a name back to one code has to choose among several
            // records. Every third field in this chunk is either 02 or a value that pairs with
            // 775.
            strZIP = "" +
            "|88901~The Lakes~02~702" +
            "|88905~The Lakes~02~702" +
            "|89001~Alamo~09~775" +
            "|89003~Beatty~12~775" +
            "|89004~Blue Diamond~02~702" +
            "|89005~Boulder City~02~702" +
            "|89006~Boulder City~02~702" +
            "|89007~Bunkerville~02~702" +
            "|89008~Caliente~09~775" +
            "|89009~Henderson~02~702" +
            "|89010~Dyer~05~775" +
            "|89011~Henderson~02~702" +
            "|89012~Henderson~02~702" +
            "|89013~Goldfield~05~775" +
            "|89014~Henderson~02~702" +
            "|89015~Henderson~02~702" +
            "|89016~Henderson~02~702" +
            "|89017~Hiko~09~775" +
            "|89018~Indian Springs~02~702" +
            "|89019~Jean~02~702" +
            "|89020~Amargosa Valley~12~775" +
            "|89021~Logandale~02~702" +
            "|89022~Manhattan~12~775" +
            "|89023~Mercury~12~775" +
            "|89024~Mesquite~02~702" +
            "|89025~Moapa~02~702" +
            "|89026~Jean~02~702" +
            "|89027~Mesquite~02~702" +
            "|89028~Laughlin~02~702" +
            "|89029~Laughlin~02~702" +
            "|89030~North Las Vegas~02~702" +
            "|89031~North Las Vegas~02~702" +
            "|89033~North Las Vegas~02~702" +
            "|89036~North Las Vegas~02~702" +
            "|89039~Cal Nev Ari~02~702" +
            "|89040~Overton~02~702" +
            "|89041~Pahrump~12~775" +
            "|89042~Panaca~09~775" +
            "|89043~Pioche~09~775" +
            "|89045~Round Mountain~12~775" +
            "|89046~Searchlight~02~702" +
            "|89047~Silverpeak~05~775" +
            "|89048~Pahrump~12~775" +
            "|89049~Tonopah~12~775" +
            "|89053~Henderson~02~702" +
            "|89070~Indian Springs~02~702" +
            "|89101~Las Vegas~02~702" +
            "|89102~Las Vegas~02~702" +
            "|89103~Las Vegas~02~702" +
            "|89104~Las Vegas~02~702" +
            "|89106~Las Vegas~02~702" +
            "|89107~Las Vegas~02~702" +
            "|89108~Las Vegas~02~702" +
            "|89109~Las Vegas~02~702" +
            "|89110~Las Vegas~02~702" +
            "|89111~Las Vegas~02~702" +
            "|89112~Las Vegas~02~702" +
            "|89113~Las Vegas~02~702" +
            "|89114~Las Vegas~02~702" +
            "|89115~Las Vegas~02~702" +
            "|89116~Las Vegas~02~702" +
            "|89117~Las Vegas~02~702" +
            "|89118~Las Vegas~02~702" +
            "|89119~Las Vegas~02~702" +
            "|89120~Las Vegas~02~702" +
            "|89121~Las Vegas~02~702" +
            "|89122~Las Vegas~02~702" +
            "|89123~Las Vegas~02~702" +
            "|89124~Las Vegas~02~702" +
            "|89125~Las Vegas~02~702" +
            "|89126~Las Vegas~02~702" +
            "|89127~Las Vegas~02~702" +
            "|89128~Las Vegas~02~702" +
            "|89129~Las Vegas~02~702" +
            "|89130~Las Vegas~02~702" +
            "|89131~Las Vegas~02~702" +
            "|89132~Las Vegas~02~702" +
            "|89133~Las Vegas~02~702" +
            "|89134~Las Vegas~02~702" +
            "|89135~Las Vegas~02~702" +
            "|89137~Las Vegas~02~702" +
            "|89138~Las Vegas~02~702" +
            "|89139~Las Vegas~02~702" +
            "|89146~Las Vegas~02~702" +
            "|89147~Las Vegas~02~702" +
            "|89150~Las Vegas~02~702" +
            "|89151~Las Vegas~02~702" +
            "|89152~Las Vegas~02~702" +
            "|89153~Las Vegas~02~702" +
            "|89154~Las Vegas~02~702" +
            "|89155~Las Vegas~02~702" +
            "|89158~Las Vegas~02~702" +
            "|89159~Las Vegas~02~702" +
            "|89160~Las Vegas~02~702" +
            "|89163~The Lakes~02~702" +
            "|89164~Las Vegas~02~702" +
            "|89170~Las Vegas~02~702" +
            "|89177~Las Vegas~02~702" +
            "|89180~Las Vegas~02~702" +
            "|89185~Las Vegas~02~702" +
            "|89191~Nellis AFB~02~702" +
            "|89193~Las Vegas~02~702" +
            "|89195~Las Vegas~02~702" +
            "|89199~Las Vegas~02~702";
            // Second chunk, starting at 89301. Carson City mostly carries 56 in its third field,
            // but 89705 carries 03, and 89704 Washoe Valley sits between them with 16, so
            // neighbouring codes need not share a third field. The chunk ends with 89052 placed
            // out of order after 89883 and then the closing lone '|', giving this string the same
            // leading and trailing separators as the first table. A split on '|' yields empty
            // first and last pieces here too.
            strZIP = strZIP + "" +
            "|89301~Ely~17~775" +
            "|89310~Austin~08~775" +
            "|89311~Baker~17~775" +
            "|89314~Duckwater~17~775" +
            "|89315~East Ely~17~775" +
            "|89316~Eureka~06~775" +
            "|89317~Lund~17~775" +
            "|89318~McGill~17~775" +
            "|89319~Ruth~17~775" +
            "|89402~Crystal Bay~16~775" +
            "|89403~Dayton~10~775" +
            "|89404~Denio~07~775" +
            "|89405~Empire~16~775" +
            "|89406~Fallon~01~775" +
            "|89407~Fallon~01~775" +
            "|89408~Fernley~10~775" +
            "|89409~Gabbs~12~775" +
            "|89410~Gardnerville~03~775" +
            "|89411~Genoa~03~775" +
            "|89412~Gerlach~16~775" +
            "|89413~Glenbrook~03~775" +
            "|89414~Golconda~07~775" +
            "|89415~Hawthorne~11~775" +
            "|89418~Imlay~14~775" +
            "|89419~Lovelock~14~775" +
            "|89420~Luning~11~775" +
            "|89421~McDermitt~07~775" +
            "|89422~Mina~11~775" +
            "|89423~Minden~03~775" +
            "|89424~Nixon~16~775" +
            "|89425~Orovada~07~775" +
            "|89426~Paradise Valley~07~775" +
            "|89427~Schurz~11~775" +
            "|89428~Silver City~10~775" +
            "|89429~Silver Springs~10~775" +
            "|89430~Smith~10~775" +
            "|89431~Sparks~16~775" +
            "|89432~Sparks~16~775" +
            "|89433~Sun Valley~16~775" +
            "|89434~Sparks~16~775" +
            "|89435~Sparks~16~775" +
            "|89436~Sparks~16~775" +
            "|89438~Valmy~07~775" +
            "|89439~Verdi~16~775" +
            "|89440~Virginia City~15~775" +
            "|89442~Wadsworth~16~775" +
            "|89444~Wellington~10~775" +
            "|89445~Winnemucca~07~775" +
            "|89446~Winnemucca~07~775" +
            "|89447~Yerington~10~775" +
            "|89448~Zephyr Cove~03~775" +
            "|89449~Stateline~03~775" +
            "|89450~Incline Village~16~775" +
            "|89451~Incline Village~16~775" +
            "|89452~Incline Village~16~775" +
            "|89496~Fallon~01~775" +
            "|89501~Reno~16~775" +
            "|89502~Reno~16~775" +
            "|89503~Reno~16~775" +
            "|89504~Reno~16~775" +
            "|89505~Reno~16~775" +
            "|89506~Reno~16~775" +
            "|89507~Reno~16~775" +
            "|89509~Reno~16~775" +
            "|89510~Reno~16~775" +
            "|89511~Reno~16~775" +
            "|89512~Reno~16~775" +
            "|89513~Reno~16~775" +
            "|89515~Reno~16~775" +
            "|89520~Reno~16~775" +
            "|89523~Reno~16~775" +
            "|89533~Reno~16~775" +
            "|89550~Reno~16~775" +
            "|89557~Reno~16~775" +
            "|89564~Reno~16~775" +
            "|89570~Reno~16~775" +
            "|89595~Reno~16~775" +
            "|89599~Reno~16~775" +
            "|89701~Carson City~56~775" +
            "|89702~Carson City~56~775" +
            "|89703~Carson City~56~775" +
            "|89704~Washoe Valley~16~775" +
            "|89705~Carson City~03~775" +
            "|89706~Carson City~56~775" +
            "|89710~Carson City~56~775" +
            "|89711~Carson City~56~775" +
            "|89712~Carson City~56~775" +
            "|89713~Carson City~56~775" +
            "|89714~Carson City~56~775" +
            "|89721~Carson City~56~775" +
            "|89801~Elko~04~775" +
            "|89802~Elko~04~775" +
            "|89803~Elko~04~775" +
            "|89815~Spring Creek~04~775" +
            "|89820~Battle Mountain~08~775" +
            "|89821~Crescent Valley~06~775" +
            "|89822~Carlin~04~775" +
            "|89823~Deeth~04~775" +
            "|89824~Halleck~04~775" +
            "|89825~Jackpot~04~775" +
            "|89826~Jarbidge~04~775" +
            "|89828~Lamoille~04~775" +
            "|89830~Montello~04~775" +
            "|89831~Mountain City~04~775" +
            "|89832~Owyhee~04~775" +
            "|89833~Ruby Valley~04~775" +
            "|89834~Tuscarora~04~775" +
            "|89835~Wells~04~775" +
            "|89883~West Wendover~04~775" +
            "|89052~Henderson~02~702" +
            "|";
            // Returns the two joined chunks as one string. Every call builds a new result in the
            // same way, so callers that need the table often may want to keep the returned text
            // rather than call again.
            return strZIP;
        }
    }
}
