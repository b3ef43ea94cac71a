/*
 * Builds two fixed tables of ZIP entries, one for each state, and returns each as a single
 * delimited string from a static method of the shared partial class. Each method starts a local
 * string with one chunk of entries, appends more chunks in ascending ZIP order, ends the text with
 * a lone "|" and returns it. Nothing is stored between calls, so the whole text is rebuilt on
 * every call. The two methods share no state and need no call order. An entry is found in the
 * returned text with the "|" + ZIP + "~" pattern, or by splitting on "|" and then on "~".
 */
namespace ZipCodes
{
    /// <summary>
    /// Both tables share one layout. Each entry is "|ZIP~Town~Code~AreaCode", and the whole text
    /// ends with a closing "|". Splitting on '|' therefore gives an empty first and last element.
    /// Splitting each non-empty element on '~' gives exactly four fields.
    /// </summary>
    internal static partial class ZipCodeTable
    {
        // Nebraska ZIP codes with city and area code
        // Format: ZIP~City~Code~AreaCode|
        internal static string NEZIPS()
        {
            // The empty start value is overwritten by the first chunk before anything reads it, so
            // this method never returns an empty string.
            string s = "";
            // Every chunk, this first one included, opens with its own "|". Chunks can then be
            // appended with no separator of their own. If a chunk lost its leading "|", its first
            // entry would run into the last entry of the chunk before it.
            s = "|68001~Abie~12~402|68002~Arlington~89~402|68003~Ashland~78~402|68004~Bancroft~20~402|68005~Bellevue~77~402";

            // Because every entry is fenced by "|" before the ZIP and "~" after it, searching for
            // "|" + zip + "~" matches only that entry. For example, "|68008~" finds Blair and
            // cannot match inside "|68080…". Searching for the bare digits could also hit a town
            // name or another field.
            s += "|68007~Bennington~28~402|68008~Blair~89~402|68009~Blair~89~402|68010~Boys Town~28~402|68014~Bruno~12~402";
            // Town names are copied as written, spaces included, so "Cedar Bluffs" is one field. A
            // parser must split only on "~" and "|", never on spaces, or two-word towns would
            // break into extra fields.
            s += "|68015~Cedar Bluffs~78~402|68016~Cedar Creek~13~402|68017~Ceresco~78~402|68018~Colon~78~402|68019~Craig~11~402";
            // A town can appear under several ZIP codes, as Fremont does under 68025 and 68026.
            // Any map keyed by town must allow repeats. The ZIP field is the only one that is
            // distinct per entry.
            s += "|68020~Decatur~11~402|68022~Elkhorn~28~402|68023~Ft Calhoun~89~402|68025~Fremont~27~402|68026~Fremont~27~402";
            // The number of entries in a chunk means nothing. Chunks are joined with no separator,
            // so the result is the same as one long literal holding the same entries in the same
            // order.
            s += "|68028~Gretna~77~402|68029~Herman~89~402|68030~Homer~22~402|68031~Hooper~27~402|68033~Ithaca~78~402";
            // Field order is fixed as ZIP, town, code, area code. For example,
            // "|68038~Lyons~11~402" splits into "68038", "Lyons", "11" and "402", so code that
            // reads fields by position 0 to 3 depends on every new entry keeping that order.
            s += "|68034~Kennard~89~402|68035~Leshara~78~402|68036~Linwood~12~402|68037~Louisville~13~402|68038~Lyons~11~402";
            s += "|68039~Macy~87~402|68040~Malmo~78~402|68041~Mead~78~402|68042~Memphis~78~402|68044~Nickerson~27~402";
            s += "|68045~Oakland~11~402|68046~Papillion~77~402|68047~Pender~87~402|68048~Plattsmouth~13~402|68050~Prague~78~402";
            s += "|68054~Richfield~77~402|68055~Rosalie~87~402|68056~St Columbans~77~402|68057~Scribner~27~402|68058~South Bend~13~402";
            s += "|68059~Springfield~77~402|68061~Tekamah~11~402|68062~Thurston~87~402|68063~Uehling~27~402|68064~Valley~28~402";
            s += "|68065~Valparaiso~78~402|68066~Wahoo~78~402|68067~Walthill~87~402|68068~Washington~89~402|68069~Waterloo~28~402";
            // This chunk has four entries, so a chunk can be shorter than five. Its last entry has
            // no trailing "|" because the next chunk's leading "|" closes it.
            s += "|68070~Weston~78~402|68071~Winnebago~87~402|68072~Winslow~27~402|68073~Yutan~78~402";

            // Omaha
            s += "|68101~Omaha~28~402|68102~Omaha~28~402|68103~Omaha~28~402|68104~Omaha~28~402|68105~Omaha~28~402";
            s += "|68106~Omaha~28~402|68107~Omaha~28~402|68108~Omaha~28~402|68109~Omaha~28~402|68110~Omaha~28~402";
            // The Omaha block is not all Omaha: 68113 names another town. Filtering on this ZIP
            // range therefore gives a different set from filtering on the town field.
            s += "|68111~Omaha~28~402|68112~Omaha~28~402|68113~Offutt A F B~77~402|68114~Omaha~28~402|68116~Omaha~28~402";
            s += "|68117~Omaha~28~402|68118~Omaha~28~402|68119~Omaha~28~402|68120~Omaha~28~402|68122~Omaha~28~402";
            s += "|68123~Bellevue~77~402|68124~Omaha~28~402|68127~Omaha~28~402|68128~La Vista~77~402|68130~Omaha~28~402";
            // Papillion appears both here under 68133 and earlier under 68046. A lookup by town
            // collects entries from more than one block.
            s += "|68131~Omaha~28~402|68132~Omaha~28~402|68133~Papillion~77~402|68134~Omaha~28~402|68135~Omaha~28~402";
            // The code varies inside the Omaha block: 68136 and 68138 carry 77 while most
            // neighbours carry 28. The code must be read from each entry, never assumed from its
            // block.
            s += "|68136~Omaha~77~402|68137~Omaha~28~402|68138~Omaha~77~402|68139~Omaha~28~402|68142~Omaha~28~402";
            s += "|68144~Omaha~28~402|68145~Omaha~28~402|68147~Bellevue~77~402|68152~Omaha~28~402|68154~Omaha~28~402";
            s += "|68155~Omaha~28~402|68157~Omaha~77~402|68164~Omaha~28~402|68172~Omaha~28~402|68175~Omaha~28~402";
            s += "|68176~Omaha~28~402|68178~Omaha~28~402|68179~Omaha~28~402|68180~Omaha~28~402|68181~Omaha~28~402";
            // ZIPs inside a block are not consecutive; 68114 is followed by 68116. Searching for
            // "|68115~" matches nothing, and nothing here substitutes a nearby entry.
            s += "|68182~Omaha~28~402|68183~Omaha~28~402|68198~Omaha~28~402";

            // SE Nebraska
            s += "|68301~Adams~34~402|68303~Alexandria~85~402|68304~Alvo~13~402|68305~Auburn~64~402|68307~Avoca~13~402";
            // A one-entry chunk works as well as a five-entry one, because every entry brings its
            // own leading "|".
            s += "|68309~Barneston~34~402";
            s += "|68310~Beatrice~34~402|68313~Beaver Crossing~80~402|68314~Bee~80~402|68315~Belvidere~85~402|68316~Benedict~93~402";
            s += "|68317~Bennet~55~402|68318~Blue Springs~34~402|68319~Bradshaw~93~402|68320~Brock~64~402|68321~Brownville~64~402";
            s += "|68322~Bruning~85~402|68323~Burchard~67~402|68324~Burr~66~402|68325~Byron~85~402|68326~Carleton~85~402";
            s += "|68327~Chester~85~402|68328~Clatonia~34~402|68329~Cook~49~402|68330~Cordova~80~402|68331~Cortland~34~402";
            // The same code, such as 85 or 55, recurs across many towns in this block. Two entries
            // with equal code and area code differ only in ZIP and town.
            s += "|68332~Crab Orchard~49~402|68333~Crete~76~402|68335~Davenport~85~402|68336~Davey~55~402|68337~Dawson~74~402";
            s += "|68338~Daykin~48~402|68339~Denton~55~402|68340~Deshler~85~402|68341~De Witt~76~402|68342~Diller~48~402";
            s += "|68343~Dorchester~76~402|68344~Douglas~66~402|68345~Du Bois~67~402|68346~Dunbar~66~402|68347~Eagle~13~402";
            s += "|68348~Elk Creek~49~402|68349~Elmwood~13~402|68350~Endicott~48~402|68351~Exeter~30~402|68352~Fairbury~48~402";
            s += "|68354~Fairmont~30~402|68355~Falls City~74~402|68357~Filley~34~402|68358~Firth~55~402|68359~Friend~76~402";
            s += "|68360~Garland~80~402|68361~Geneva~30~402|68362~Gilead~85~402|68364~Goehner~80~402|68365~Grafton~30~402";
            s += "|68366~Greenwood~13~402|68367~Gresham~93~402|68368~Hallam~55~402|68370~Hebron~85~402|68371~Henderson~93~402";
            s += "|68372~Hickman~55~402|68374~Holmesville~34~402|68375~Hubbell~85~402|68376~Humboldt~74~402|68377~Jansen~48~402";
            // Town text keeps internal capitals, as in "McCool Junction". Comparing towns against
            // input typed in another case depends on how the caller handles case, since the stored
            // text is fixed.
            s += "|68378~Johnson~64~402|68380~Lewiston~67~402|68381~Liberty~34~402|68382~Lorton~66~402|68401~McCool Junction~93~402";
            s += "|68402~Malcolm~55~402|68403~Manley~13~402|68404~Martell~55~402|68405~Milford~80~402|68406~Milligan~30~402";
            s += "|68407~Murdock~13~402|68409~Murray~13~402|68410~Nebraska City~66~402|68413~Nehawka~13~402|68414~Nemaha~64~402";
            s += "|68415~Odell~34~402|68416~Ohiowa~30~402|68417~Otoe~66~402|68418~Palmyra~66~402|68419~Panama~55~402";
            s += "|68420~Pawnee City~67~402|68421~Peru~64~402|68422~Pickrell~34~402|68423~Pleasant Dale~80~402|68424~Plymouth~48~402";
            s += "|68428~Raymond~55~402|68429~Reynolds~85~402|68430~Roca~55~402|68431~Rulo~74~402|68433~Salem~74~402";
            s += "|68434~Seward~80~402|68436~Shickley~30~402|68437~Shubert~74~402|68438~Sprague~55~402|68439~Staplehurst~80~402";
            s += "|68440~Steele City~48~402|68441~Steinauer~67~402|68442~Stella~74~402|68443~Sterling~49~402|68444~Strang~30~402";
            s += "|68445~Swanton~76~402|68446~Syracuse~66~402|68447~Table Rock~67~402|68448~Talmage~66~402|68450~Tecumseh~49~402";
            s += "|68452~Ong~18~402|68453~Tobias~76~402|68454~Unadilla~66~402|68455~Union~13~402|68456~Utica~80~402";
            s += "|68457~Verdon~74~402|68458~Virginia~34~402|68460~Waco~93~402";
            s += "|68461~Walton~55~402|68462~Waverly~55~402|68463~Weeping Water~13~402|68464~Western~76~402|68465~Wilber~76~402";
            // This block ends at 68467 and the next starts at 68501; numbers in between have no
            // entries.
            s += "|68466~Wymore~34~402|68467~York~93~402";

            // Lincoln
            s += "|68501~Lincoln~55~402|68502~Lincoln~55~402|68503~Lincoln~55~402|68504~Lincoln~55~402|68505~Lincoln~55~402";
            // Every Lincoln entry has the same town, code and area code, so the ZIP is the only
            // field that tells these entries apart.
            s += "|68506~Lincoln~55~402|68507~Lincoln~55~402|68508~Lincoln~55~402|68509~Lincoln~55~402|68510~Lincoln~55~402";
            s += "|68512~Lincoln~55~402|68514~Lincoln~55~402|68516~Lincoln~55~402|68517~Lincoln~55~402|68520~Lincoln~55~402";
            s += "|68521~Lincoln~55~402|68522~Lincoln~55~402|68523~Lincoln~55~402|68524~Lincoln~55~402|68526~Lincoln~55~402";
            s += "|68527~Lincoln~55~402|68528~Lincoln~55~402|68529~Lincoln~55~402|68531~Lincoln~55~402|68532~Lincoln~55~402";
            s += "|68542~Lincoln~55~402|68544~Lincoln~55~402|68572~Lincoln~55~402|68583~Lincoln~55~402|68588~Lincoln~55~402";

            // East Central
            s += "|68601~Columbus~71~402|68602~Columbus~71~402|68620~Albion~06~402|68621~Ames~27~402|68622~Bartlett~92~308";
            // Area code varies within a chunk from here on. 68623 carries 308 and 68624 carries
            // 402, so the area code cannot be inferred from the ZIP prefix or from the block
            // header.
            s += "|68623~Belgrade~63~308|68624~Bellwood~12~402|68626~Brainard~12~402|68627~Cedar Rapids~06~308";
            s += "|68628~Clarks~61~308|68629~Clarkson~19~402|68631~Creston~71~402|68632~David City~12~402|68633~Dodge~27~402";
            s += "|68634~Duncan~71~402|68635~Dwight~12~402|68636~Elgin~02~402|68637~Ericson~92~308|68638~Fullerton~63~308";
            s += "|68640~Genoa~63~402|68641~Howells~19~402|68642~Humphrey~71~402|68643~Leigh~19~402|68644~Lindsay~71~402";
            // A code is not tied to one ZIP range: 68648 carries 78, which also appears on many
            // 680xx entries. Grouping by code spans blocks.
            s += "|68647~Monroe~71~402|68648~Morse Bluff~78~402|68649~North Bend~27~402|68651~Osceola~72~402|68652~Petersburg~06~402";
            s += "|68653~Platte Center~71~402|68654~Polk~72~402|68655~Primrose~06~308|68658~Rising City~12~402|68659~Rogers~19~402";
            s += "|68660~St Edward~06~402|68661~Schuyler~19~402|68662~Shelby~72~402|68663~Silver Creek~61~308|68664~Snyder~27~402";
            s += "|68665~Spalding~39~308|68666~Stromsburg~72~402|68667~Surprise~12~402|68669~Ulysses~12~402";

            // NE Nebraska
            s += "|68701~Norfolk~60~402|68702~Norfolk~60~402|68710~Allen~26~402|68711~Amelia~45~402|68713~Atkinson~45~402";
            s += "|68714~Bassett~75~402|68715~Battle Creek~60~402|68716~Beemer~20~402|68717~Belden~14~402|68718~Bloomfield~54~402";
            // Codes such as "02" and "08" keep their leading zero. Read as integers they become 2
            // and 8 and no longer equal the two-character field, so compare them as text.
            s += "|68719~Bristow~08~402|68720~Brunswick~02~402|68722~Butte~08~402|68723~Carroll~90~402|68724~Center~54~402";
            s += "|68725~Chambers~45~402|68726~Clearwater~02~402|68727~Coleridge~14~402|68728~Concord~26~402|68729~Creighton~54~402";
            s += "|68730~Crofton~54~402|68731~Dakota City~22~402|68732~Dixon~26~402|68733~Emerson~22~402|68734~Emmet~45~402";
            s += "|68735~Ewing~45~402|68736~Fordyce~14~402|68737~Foster~70~402|68738~Hadar~70~402|68739~Hartington~14~402";
            s += "|68740~Hoskins~90~402|68741~Hubbard~22~402";
            s += "|68742~Inman~45~402|68743~Jackson~22~402|68745~Laurel~14~402|68746~Lynch~08~402|68747~McLean~70~402";
            s += "|68748~Madison~60~402|68749~Magnet~14~402|68751~Maskell~26~402|68752~Meadow Grove~60~402|68753~Mills~52~402";
            s += "|68755~Naper~08~402|68756~Neligh~02~402|68757~Newcastle~26~402|68758~Newman Grove~60~402|68759~Newport~52~402";
            s += "|68760~Niobrara~54~402|68761~Oakdale~02~402|68763~Oneill~45~402|68764~Orchard~02~402|68765~Osmond~70~402";
            s += "|68766~Page~45~402|68767~Pierce~70~402|68768~Pilger~84~402|68769~Plainview~70~402|68770~Ponca~26~402";
            s += "|68771~Randolph~14~402|68772~Rose~75~402|68773~Royal~02~402|68774~St Helena~14~402|68776~South Sioux City~22~402";
            s += "|68777~Spencer~08~402|68778~Springview~52~402|68779~Stanton~84~402|68780~Stuart~45~402|68781~Tilden~60~402";
            s += "|68783~Verdigre~54~402|68784~Wakefield~26~402|68785~Waterbury~26~402|68786~Wausa~54~402|68787~Wayne~90~402";
            s += "|68788~West Point~20~402|68789~Winnetoon~54~402|68790~Winside~90~402|68791~Wisner~20~402|68792~Wynot~14~402";

            // Central
            s += "|68801~Grand Island~40~308|68802~Grand Island~40~308|68803~Grand Island~40~308";
            s += "|68810~Alda~40~308|68812~Amherst~10~308|68813~Anselmo~21~308|68814~Ansley~21~308|68815~Arcadia~88~308";
            s += "|68816~Archer~61~308|68817~Ashton~82~308|68818~Aurora~41~402|68819~Berwyn~21~308|68820~Boelus~47~308";
            s += "|68821~Brewster~05~308|68822~Broken Bow~21~308|68823~Burwell~36~308|68824~Cairo~40~308|68825~Callaway~21~308";
            s += "|68826~Central City~61~308|68827~Chapman~61~308|68828~Comstock~21~308|68831~Dannebrog~47~308";
            s += "|68832~Doniphan~40~402|68833~Dunning~05~308|68834~Eddyville~24~308|68835~Elba~47~308|68836~Elm Creek~10~308";
            s += "|68837~Elyria~88~308|68838~Farwell~47~308|68840~Gibbon~10~308|68841~Giltner~41~402|68842~Greeley~39~308";
            // Kearney holds three consecutive ZIPs, 68847 to 68849, all with identical other
            // fields. Only the ZIP separates them.
            s += "|68843~Hampton~41~402|68844~Hazard~82~308|68846~Hordville~41~402|68847~Kearney~10~308|68848~Kearney~10~308";
            s += "|68849~Kearney~10~308|68850~Lexington~24~308|68852~Litchfield~82~308|68853~Loup City~82~308";
            s += "|68854~Marquette~41~402|68855~Mason City~21~308|68856~Merna~21~308|68858~Miller~10~308|68859~North Loup~88~308";
            s += "|68860~Oconto~21~308|68861~Odessa~10~308|68862~Ord~88~308|68863~Overton~24~308|68864~Palmer~61~308";
            s += "|68865~Phillips~41~402|68866~Pleasanton~10~308|68869~Ravenna~10~308|68870~Riverdale~10~308";
            s += "|68871~Rockville~82~308|68872~St Libory~47~308|68873~St Paul~47~308|68874~Sargent~21~308|68875~Scotia~39~308";
            s += "|68876~Shelton~10~308|68878~Sumner~24~308|68879~Taylor~58~308|68880~Weissert~21~308|68881~Westerville~21~308";
            s += "|68882~Wolbach~39~308|68883~Wood River~40~308";
            // The 689xx entries have no header of their own; the "Central" header above covers
            // both 688xx and 689xx. Headers mark rough regions, not exact ranges.
            s += "|68901~Hastings~01~402|68902~Hastings~01~402|68920~Alma~42~308|68922~Arapahoe~33~308|68923~Atlanta~69~308";
            s += "|68924~Axtell~50~308|68925~Ayr~01~402|68926~Beaver City~33~308|68927~Bertrand~69~308|68928~Bladen~91~402";
            s += "|68929~Bloomington~31~308|68930~Blue Hill~91~402|68932~Campbell~31~402|68933~Clay Center~18~402";
            s += "|68934~Deweese~18~402|68935~Edgar~18~402|68936~Edison~33~308|68937~Elwood~37~308";
            s += "|68938~Fairfield~18~402|68939~Franklin~31~308|68940~Funk~69~308|68941~Glenvil~18~402|68942~Guide Rock~91~402";
            s += "|68943~Hardy~65~402|68944~Harvard~18~402|68945~Heartwell~50~308|68946~Hendley~33~308|68947~Hildreth~31~308";
            s += "|68948~Holbrook~33~308|68949~Holdrege~69~308|68950~Holstein~01~402|68952~Inavale~91~402|68954~Inland~18~402";
            s += "|68955~Juniata~01~402|68956~Kenesaw~01~402|68957~Lawrence~65~402|68958~Loomis~69~308|68959~Minden~50~308";
            s += "|68960~Naponee~31~308|68961~Nelson~65~402|68963~Norman~50~402|68964~Oak~65~402|68966~Orleans~42~308";
            s += "|68967~Oxford~33~308|68969~Ragan~42~308|68970~Red Cloud~91~402|68971~Republican City~42~308|68972~Riverton~31~402";
            s += "|68973~Roseland~01~402|68974~Ruskin~65~402|68975~Saronville~18~402|68976~Smithfield~37~308|68977~Stamford~42~308";
            s += "|68978~Superior~65~402|68979~Sutton~18~402|68980~Trumbull~18~402|68981~Upland~31~402|68982~Wilcox~50~308";

            // West Nebraska
            s += "|69001~McCook~73~308|69020~Bartley~73~308|69021~Benkelman~29~308|69022~Cambridge~33~308|69023~Champion~15~308";
            s += "|69024~Culbertson~44~308|69025~Curtis~32~308|69026~Danbury~73~308|69027~Enders~15~308|69028~Eustis~32~308";
            s += "|69029~Farnam~24~308|69030~Haigler~29~308|69031~Hamlet~43~308|69032~Hayes Center~43~308|69033~Imperial~15~308";
            s += "|69034~Indianola~73~308|69036~Lebanon~73~308|69037~Max~29~308|69038~Maywood~32~308|69039~Moorefield~32~308";
            s += "|69040~Palisade~44~308|69041~Parks~29~308|69042~Stockville~32~308|69043~Stratton~44~308|69044~Trenton~44~308";
            s += "|69045~Wauneta~15~308|69046~Wilsonville~33~308";
            // 69101 is followed by 69103, so "|69102~" finds no entry even though its neighbours
            // exist.
            s += "|69101~North Platte~56~308|69103~North Platte~56~308|69120~Arnold~21~308|69121~Arthur~03~308|69122~Big Springs~25~308";
            s += "|69123~Brady~56~308|69125~Broadwater~62~308|69127~Brule~51~308|69128~Bushnell~53~308|69129~Chappell~25~308";
            s += "|69130~Cozad~24~308|69131~Dalton~17~308|69132~Dickens~56~308|69133~Dix~53~308|69134~Elsie~68~308";
            s += "|69135~Elsmere~16~308|69138~Gothenburg~24~308|69140~Grant~68~308|69141~Gurley~17~308|69142~Halsey~86~308";
            s += "|69143~Hershey~56~308|69144~Keystone~51~308|69145~Kimball~53~308|69146~Lemoyne~51~308|69147~Lewellen~35~308";
            s += "|69148~Lisco~35~308|69149~Lodgepole~17~308";
            s += "|69150~Madrid~68~308|69151~Maxwell~56~308|69152~Mullen~46~308|69153~Ogallala~51~308|69154~Oshkosh~35~308";
            // Sidney appears at 69160 and 69162, separated by Seneca. Entries for one town need
            // not be adjacent, so merging neighbouring entries by town would miss repeats.
            s += "|69155~Paxton~51~308|69156~Potter~17~308|69157~Purdum~05~308|69160~Sidney~17~308|69161~Seneca~86~308";
            s += "|69162~Sidney~17~308|69163~Stapleton~57~308|69165~Sutherland~56~308|69166~Thedford~86~308|69167~Tryon~59~308";
            // Two entries can agree on every field but the ZIP, as 69154 and 69190 do.
            // Deduplicating on town, code and area code would merge them into one.
            s += "|69168~Venango~68~308|69169~Wallace~56~308|69170~Wellfleet~56~308|69171~Willow Island~24~308|69190~Oshkosh~35~308";

            // North-central/NE
            s += "|69201~Valentine~16~402|69210~Ainsworth~09~402|69211~Cody~16~402|69212~Crookston~16~402|69214~Johnstown~09~402";
            // 69218 carries area code 308 while the rest of this chunk carries 402, so each
            // entry's own area code field decides.
            s += "|69216~Kilgore~16~402|69217~Long Pine~09~402|69218~Merriman~16~308|69219~Nenzel~16~402|69220~Sparks~16~402";
            s += "|69221~Wood Lake~16~402";

            // Panhandle
            s += "|69301~Alliance~07~308|69331~Angora~62~308|69333~Ashby~38~308|69334~Bayard~62~308|69335~Bingham~81~308";
            s += "|69336~Bridgeport~62~308|69337~Chadron~23~308|69339~Crawford~23~308|69340~Ellsworth~81~308|69341~Gering~79~308";
            s += "|69343~Gordon~81~308|69345~Harrisburg~04~308|69346~Harrison~83~308|69347~Hay Springs~81~308|69348~Hemingford~07~308";
            s += "|69349~Henry~79~308|69350~Hyannis~38~308|69351~Lakeside~81~308|69352~Lyman~79~308|69353~Mcgrew~79~308";
            s += "|69354~Marsland~23~308|69355~Melbeta~79~308|69356~Minatare~79~308|69357~Mitchell~79~308|69358~Morrill~79~308";
            // Whiteclay ends this chunk with no trailing "|"; the final chunk's leading "|" closes
            // it.
            s += "|69360~Rushville~81~308|69361~Scottsbluff~79~308|69363~Scottsbluff~79~308|69365~Whiteclay~81~308";
            // The trailing "|" closes the final entry. Without it, an "|entry|" search for Whitney
            // would fail even though the other entries still match.
            s += "|69366~Whitman~38~308|69367~Whitney~23~308|";
            // The method has no parameters and no branches, so every call returns the same
            // content.
            return s;
        }

        // New Hampshire ZIP codes with city and area code
        internal static string GetNewHampshireZipCodes()
        {
            // Built the same way as the Nebraska text, so one parser reads both; only the ZIP
            // ranges, codes and area code differ.
            string s = "";
            // The ZIP is text, not a number. "00210" would become 210 as an integer, which would
            // then fail to match the five-character field. Keep ZIPs as strings when comparing.
            s = "|00210~Portsmouth~08~603|00211~Portsmouth~08~603|00212~Portsmouth~08~603|00213~Portsmouth~08~603|00214~Portsmouth~08~603";
            // Every ZIP has exactly five characters, so sorting these entries as text or as
            // numbers gives the same order, with the 002xx entries first.
            s += "|00215~Portsmouth~08~603";

            // The two-digit regional code repeats across many towns, for example "06" for Amherst
            // and Nashua. It groups entries and does not identify a single one.
            s += "|03031~Amherst~06~603|03032~Auburn~08~603|03033~Brookline~06~603|03034~Candia~08~603|03036~Chester~08~603";
            // Every entry in this table carries area code 603, so in this table that field never
            // tells entries apart.
            s += "|03037~Deerfield~08~603|03038~Derry~08~603|03040~East Candia~08~603|03041~East Derry~08~603|03042~Epping~08~603";
            s += "|03043~Francestown~06~603|03044~Fremont~08~603|03045~Goffstown~06~603|03047~Greenfield~06~603|03048~Greenville~06~603";
            s += "|03049~Hollis~06~603|03051~Hudson~06~603|03052~Litchfield~06~603|03053~Londonderry~08~603|03054~Merrimack~06~603";
            s += "|03055~Milford~06~603|03057~Mont Vernon~06~603|03060~Nashua~06~603|03061~Nashua~06~603|03062~Nashua~06~603";
            s += "|03063~Nashua~06~603|03070~New Boston~06~603|03071~New Ipswich~06~603|03073~North Salem~08~603|03076~Pelham~06~603";
            s += "|03077~Raymond~08~603|03079~Salem~08~603|03082~Lyndeborough~06~603|03084~Temple~06~603|03086~Wilton~06~603";
            s += "|03087~Windham~08~603";

            // Manchester
            s += "|03101~Manchester~06~603|03102~Manchester~06~603|03103~Manchester~06~603|03104~Manchester~06~603|03105~Manchester~06~603";
            // The Manchester block also holds Hooksett (07) and Bedford (06). The comment names
            // the range, not every town inside it, so match on the town field rather than on the
            // block.
            s += "|03106~Hooksett~07~603|03107~Manchester~06~603|03108~Manchester~06~603|03109~Manchester~06~603|03110~Bedford~06~603";
            // This chunk has only 03111, and the next entry is 03215, so the numbers between them
            // have no entries.
            s += "|03111~Manchester~06~603";

            s += "|03215~Waterville Valley~05~603|03216~Andover~07~603|03217~Ashland~05~603|03218~Barnstead~01~603|03220~Belmont~01~603";
            s += "|03221~Bradford~07~603|03222~Bristol~05~603|03223~Campton~05~603|03224~Canterbury~07~603|03225~Center Barnstead~01~603";
            // Several towns share a prefix, such as "Center Harbor" and "Center Sandwich". A
            // prefix search on town text returns both, while the "|" + ZIP + "~" search returns
            // exactly one.
            s += "|03226~Center Harbor~01~603|03227~Center Sandwich~02~603|03229~Contoocook~07~603|03230~Danbury~07~603";
            s += "|03231~East Andover~07~603|03232~East Hebron~05~603|03233~Elkins~07~603|03234~Epsom~07~603|03235~Franklin~07~603";
            s += "|03237~Gilmanton~01~603|03238~Glencliff~05~603|03240~Grafton~05~603|03241~Hebron~05~603|03242~Henniker~07~603";
            s += "|03243~Hill~07~603|03244~Hillsboro~06~603|03245~Holderness~05~603|03246~Laconia~01~603|03247~Laconia~01~603";
            s += "|03251~Lincoln~05~603|03252~Lochmere~01~603|03253~Meredith~01~603|03254~Moultonborough~02~603|03255~Newbury~07~603";
            s += "|03256~New Hampton~01~603|03257~New London~07~603|03259~North Sandwich~02~603|03260~North Sutton~07~603";
            s += "|03261~Northwood~08~603|03262~North Woodstock~05~603|03263~Pittsfield~07~603|03264~Plymouth~05~603";
            s += "|03266~Rumney~05~603|03268~Salisbury~07~603|03269~Sanbornton~01~603|03272~South Newbury~07~603";
            s += "|03273~South Sutton~07~603|03274~Stinson Lake~05~603|03275~Suncook~07~603|03276~Tilton~01~603|03278~Warner~07~603";
            s += "|03279~Warren~05~603";
            // Code 10 first appears here and recurs in the 036xx and 037xx blocks. A code groups
            // towns across ranges that are far apart.
            s += "|03280~Washington~10~603|03281~Weare~06~603|03282~Wentworth~05~603|03284~Springfield~10~603|03287~Wilmot~07~603";
            s += "|03289~Winnisquam~01~603|03290~Nottingham~08~603|03291~West Nottingham~08~603|03293~Woodstock~05~603";
            // Meredith appears under 03253, 03298 and 03299. The last two sit at the end of this
            // block, away from the first.
            s += "|03298~Meredith~01~603|03299~Meredith~01~603";

            // Concord
            s += "|03301~Concord~07~603|03302~Concord~07~603|03303~Concord~07~603|03304~Bow~07~603|03305~Concord~07~603";

            // The Keene block mostly carries 03, but Antrim and Bennington carry 06. Town and code
            // must be read per entry, not per block.
            s += "|03431~Keene~03~603|03435~Keene~03~603|03440~Antrim~06~603|03441~Ashuelot~03~603|03442~Bennington~06~603";
            s += "|03443~Chesterfield~03~603|03444~Dublin~03~603|03445~Sullivan~03~603|03446~Swanzey~03~603|03447~Fitzwilliam~03~603";
            s += "|03448~Gilsum~03~603|03449~Hancock~06~603|03450~Harrisville~03~603|03451~Hinsdale~03~603|03452~Jaffrey~03~603";
            s += "|03455~Marlborough~03~603|03456~Marlow~03~603|03457~Munsonville~03~603|03458~Peterborough~06~603|03461~Rindge~03~603";
            s += "|03462~Spofford~03~603|03464~Stoddard~03~603|03465~Troy~03~603|03466~West Chesterfield~03~603|03467~Westmoreland~03~603";
            s += "|03468~West Peterborough~06~603|03469~West Swanzey~03~603|03470~Winchester~03~603";

            // The next entry after 03470 is 03561; nothing in between is listed.
            s += "|03561~Littleton~05~603|03570~Berlin~04~603|03574~Bethlehem~05~603|03575~Bretton Woods~04~603";
            s += "|03576~Colebrook~04~603|03579~Errol~04~603|03580~Franconia~05~603|03581~Gorham~04~603|03582~Groveton~04~603";
            s += "|03583~Jefferson~04~603|03584~Lancaster~04~603|03585~Lisbon~05~603|03587~Meadows~04~603|03588~Milan~04~603";
            s += "|03589~Mount Washington~04~603|03590~North Stratford~04~603|03592~Pittsburg~04~603|03595~Twin Mountain~04~603";
            s += "|03597~West Stewartstown~04~603|03598~Whitefield~04~603";

            s += "|03601~Acworth~10~603|03602~Alstead~03~603|03603~Charlestown~10~603|03604~Drewsville~03~603|03605~Lempster~10~603";
            s += "|03607~South Acworth~10~603|03608~Walpole~03~603|03609~North Walpole~03~603";
            // 03740 follows 03609 directly, so the whole range between them has no entries.
            s += "|03740~Bath~05~603|03741~Canaan~05~603|03743~Claremont~10~603|03745~Cornish~10~603|03746~Cornish Flat~10~603";
            s += "|03748~Enfield~05~603|03749~Enfield Center~05~603|03750~Etna~05~603|03751~Georges Mills~10~603|03752~Goshen~10~603";
            s += "|03753~Grantham~10~603|03754~Guild~10~603|03755~Hanover~05~603|03756~Lebanon~05~603|03765~Haverhill~05~603";
            s += "|03766~Lebanon~05~603|03768~Lyme~05~603|03769~Lyme Center~05~603|03770~Meriden~10~603|03771~Monroe~05~603";
            s += "|03773~Newport~10~603|03774~North Haverhill~05~603|03777~Orford~05~603|03779~Piermont~05~603|03780~Pike~05~603";
            s += "|03781~Plainfield~10~603|03782~Sunapee~10~603|03784~West Lebanon~05~603|03785~Woodsville~05~603";

            // Portsmouth appears both here and under the 002xx codes at the top of the table. A
            // lookup by town can therefore return entries from both ranges.
            s += "|03801~Portsmouth~08~603|03802~Portsmouth~08~603|03803~Portsmouth~08~603|03804~Portsmouth~08~603";
            // Rollinsford appears at 03805 and again at 03869, with other towns between. Grouping
            // by town needs a full pass over the entries.
            s += "|03805~Rollinsford~09~603|03809~Alton~01~603|03810~Alton Bay~01~603|03811~Atkinson~08~603|03812~Bartlett~02~603";
            s += "|03813~Center Conway~02~603|03814~Center Ossipee~02~603|03815~Center Strafford~09~603|03816~Center Tuftonboro~02~603";
            s += "|03817~Chocorua~02~603|03818~Conway~02~603|03819~Danville~08~603|03820~Dover~09~603|03821~Dover~09~603";
            s += "|03822~Dover~09~603|03824~Durham~09~603|03825~Barrington~09~603|03826~East Hampstead~08~603|03827~East Kingston~08~603";
            s += "|03830~East Wakefield~02~603|03832~Eaton Center~02~603|03833~Exeter~08~603|03835~Farmington~09~603";
            s += "|03836~Freedom~02~603|03837~Gilmanton Iron Works~01~603|03838~Glen~02~603|03839~Rochester~09~603";
            // Hampton holds 03842 and 03843 next to each other, and Hampton Falls follows. An
            // exact match on the town field keeps the two towns apart.
            s += "|03840~Greenland~08~603|03841~Hampstead~08~603|03842~Hampton~08~603|03843~Hampton~08~603|03844~Hampton Falls~08~603";
            s += "|03845~Intervale~02~603|03846~Jackson~02~603|03847~Kearsarge~02~603|03848~Kingston~08~603|03849~Madison~02~603";
            s += "|03850~Melvin Village~02~603|03851~Milton~09~603|03852~Milton Mills~09~603|03853~Mirror Lake~02~603";
            s += "|03854~New Castle~08~603|03855~New Durham~09~603|03856~Newfields~08~603|03857~Newmarket~08~603|03858~Newton~08~603";
            s += "|03859~Newton Junction~08~603|03860~North Conway~02~603|03862~North Hampton~08~603|03864~Ossipee~02~603";
            s += "|03865~Plaistow~08~603|03866~Rochester~09~603|03867~Rochester~09~603|03868~Rochester~09~603|03869~Rollinsford~09~603";
            // "Rye" and "Rye Beach" are separate towns. A substring test for "Rye" matches both
            // entries, while an exact compare of the town field matches only 03870.
            s += "|03870~Rye~08~603|03871~Rye Beach~08~603|03872~Sanbornville~02~603|03873~Sandown~08~603|03874~Seabrook~08~603";
            s += "|03875~Silver Lake~02~603|03878~Somersworth~09~603|03882~South Effingham~02~603|03883~South Tamworth~02~603";
            s += "|03884~Strafford~09~603|03885~Stratham~08~603|03886~Tamworth~02~603|03887~Union~09~603|03890~West Ossipee~02~603";
            // As in the Nebraska table, the closing "|" keeps the last entry delimited on both
            // sides, so the same search pattern works for every entry.
            s += "|03894~Wolfeboro~02~603|03896~Wolfeboro Falls~02~603|03897~Wonalancet~02~603|";
            // Nothing is cached between calls, so a caller that needs many lookups should keep the
            // returned text, or its split form, and reuse it.
            return s;
        }
    }
}
