/*
 * Builds and returns one long text table of postal codes for a single state. Each record holds a
 * five-digit code, a place name, a two-digit code and a three-digit code. The only method, UTZIPS,
 * starts from an empty string and appends one literal record per statement, in ascending
 * postal-code order, and then returns the whole string. No state is kept between calls, so each
 * call rebuilds the table from scratch. Records are separated by "|" and fields by "~", with a "|"
 * before the first record and after the last, so every record sits between two pipes.
 */
using XSharp;
using VO = XSharp.VO;
#pragma warning disable RS0016, RS0026, RS0027
#pragma warning disable CS0105
#pragma warning disable CS0108
#pragma warning disable CS0162
#pragma warning disable CS0164
#pragma warning disable CS0219
#pragma warning disable CS0414

namespace ZipCodes
{
    static partial class ZipCodeTable
    {
        /// <summary>
        /// Because the method is internal and static, code in the same assembly calls it as
        /// ZipCodeTable.UTZIPS() with no instance. It takes no input and its result is never null
        /// or empty. Each record has the form |zip~place~NN~NNN. For example, the first record
        /// splits on "~" into "84001", "Altamont", "07" and "435".
        /// </summary>
        internal static string UTZIPS()
        {
        // Accumulator for the table. It grows by one record per statement below, and each +
        // produces a new string holding everything so far plus the next record.
        string s1;
        // Starting from "" rather than from the first record keeps every following line the same
        // shape. A record can therefore be added or removed by editing a single line. Placing a
        // new line out of sequence would break the ascending order the list otherwise keeps.
        s1 = "";
        // Each literal begins with its own leading "|" and carries no trailing one, so the pipe of
        // the next literal closes this record. Splitting the finished string on "|" therefore
        // yields an empty first element and an empty last element around the 351 records.
        s1 = s1+ "|84001~Altamont~07~435";
        s1 = s1+ "|84002~Altonah~07~435";
        s1 = s1+ "|84003~American Fork~25~801";
        s1 = s1+ "|84004~Alpine~25~801";
        // Postal codes are not contiguous: 84005 sits between 84004 and 84006 but has no record,
        // so a search for it finds no match in the returned string.
        s1 = s1+ "|84006~Bingham Canyon~18~801";
        s1 = s1+ "|84007~Bluebell~07~435";
        s1 = s1+ "|84008~Bonanza~24~435";
        s1 = s1+ "|84010~Bountiful~06~801";
        s1 = s1+ "|84011~Bountiful~06~801";
        s1 = s1+ "|84013~Cedar Valley~25~801";
        s1 = s1+ "|84014~Centerville~06~801";
        s1 = s1+ "|84015~Clearfield~06~801";
        s1 = s1+ "|84016~Clearfield~06~801";
        s1 = s1+ "|84017~Coalville~22~435";
        s1 = s1+ "|84018~Croydon~15~801";
        s1 = s1+ "|84020~Draper~18~801";
        s1 = s1+ "|84021~Duchesne~07~435";
        s1 = s1+ "|84022~Dugway~23~435";
        s1 = s1+ "|84023~Dutch John~05~435";
        s1 = s1+ "|84024~Echo~22~435";
        s1 = s1+ "|84025~Farmington~06~801";
        s1 = s1+ "|84026~Ft Duchesne~24~435";
        s1 = s1+ "|84027~Fruitland~07~435";
        s1 = s1+ "|84028~Garden City~17~435";
        s1 = s1+ "|84029~Grantsville~23~435";
        s1 = s1+ "|84030~Gusher~24~435";
        s1 = s1+ "|84031~Hanna~07~435";
        s1 = s1+ "|84032~Heber City~26~435";
        s1 = s1+ "|84033~Henefer~22~435";
        s1 = s1+ "|84034~Ibapah~23~435";
        s1 = s1+ "|84035~Jensen~24~435";
        s1 = s1+ "|84036~Kamas~22~435";
        s1 = s1+ "|84037~Kaysville~06~801";
        s1 = s1+ "|84038~Laketown~17~435";
        s1 = s1+ "|84039~Lapoint~24~435";
        s1 = s1+ "|84040~Layton~06~801";
        s1 = s1+ "|84041~Layton~06~801";
        s1 = s1+ "|84042~Lindon~25~801";
        s1 = s1+ "|84043~Lehi~25~801";
        s1 = s1+ "|84044~Magna~18~801";
        s1 = s1+ "|84046~Manila~05~435";
        s1 = s1+ "|84047~Midvale~18~801";
        s1 = s1+ "|84049~Midway~26~435";
        s1 = s1+ "|84050~Morgan~15~801";
        s1 = s1+ "|84051~Mountain Home~07~435";
        s1 = s1+ "|84052~Myton~07~435";
        s1 = s1+ "|84053~Neola~07~435";
        s1 = s1+ "|84054~North Salt Lake~06~801";
        s1 = s1+ "|84055~Oakley~22~435";
        s1 = s1+ "|84056~Hill AFB~06~801";
        s1 = s1+ "|84057~Orem~25~801";
        s1 = s1+ "|84058~Orem~25~801";
        s1 = s1+ "|84059~Orem~25~801";
        s1 = s1+ "|84060~Park City~22~435";
        s1 = s1+ "|84061~Peoa~22~435";
        s1 = s1+ "|84062~Pleasant Grove~25~801";
        s1 = s1+ "|84063~Randlett~24~435";
        s1 = s1+ "|84064~Randolph~17~435";
        s1 = s1+ "|84065~Riverton~18~801";
        s1 = s1+ "|84066~Roosevelt~07~435";
        // The two-digit field is not tied to the neighbouring postal codes. Here 84067 carries 29,
        // while the records around it carry 18, 07 and 22, so the value cannot be inferred from
        // position and has to be read from the record itself.
        s1 = s1+ "|84067~Roy~29~801";
        s1 = s1+ "|84068~Park City~22~435";
        s1 = s1+ "|84069~Rush Valley~23~435";
        s1 = s1+ "|84070~Sandy~18~801";
        s1 = s1+ "|84071~Stockton~23~435";
        s1 = s1+ "|84072~Tabiona~07~435";
        s1 = s1+ "|84073~Talmage~07~435";
        s1 = s1+ "|84074~Tooele~23~435";
        s1 = s1+ "|84075~Syracuse~06~801";
        s1 = s1+ "|84076~Tridell~24~435";
        s1 = s1+ "|84078~Vernal~24~435";
        s1 = s1+ "|84079~Vernal~24~435";
        s1 = s1+ "|84080~Vernon~23~435";
        s1 = s1+ "|84082~Wallsburg~26~435";
        s1 = s1+ "|84083~Wendover~23~435";
        s1 = s1+ "|84084~West Jordan~18~801";
        s1 = s1+ "|84085~Whiterocks~24~435";
        s1 = s1+ "|84086~Woodruff~17~435";
        s1 = s1+ "|84087~Woods Cross~06~801";
        s1 = s1+ "|84088~West Jordan~18~801";
        s1 = s1+ "|84089~Clearfield~06~801";
        s1 = s1+ "|84090~Sandy~18~801";
        s1 = s1+ "|84091~Sandy~18~801";
        s1 = s1+ "|84092~Sandy~18~801";
        s1 = s1+ "|84093~Sandy~18~801";
        s1 = s1+ "|84094~Sandy~18~801";
        s1 = s1+ "|84095~South Jordan~18~801";
        s1 = s1+ "|84097~Orem~25~801";
        s1 = s1+ "|84098~Park City~22~435";
        // Consecutive codes from 84101 through 84199 share the same place name and the same two
        // trailing codes, so a search by place name matches many records. A search on "|" plus a
        // code plus "~" matches at most one, because each code appears once. The trailing "~" also
        // keeps a four-digit key such as 8410 from matching the start of 84101.
        s1 = s1+ "|84101~Salt Lake City~18~801";
        s1 = s1+ "|84102~Salt Lake City~18~801";
        s1 = s1+ "|84103~Salt Lake City~18~801";
        s1 = s1+ "|84104~Salt Lake City~18~801";
        s1 = s1+ "|84105~Salt Lake City~18~801";
        s1 = s1+ "|84106~Salt Lake City~18~801";
        s1 = s1+ "|84107~Salt Lake City~18~801";
        s1 = s1+ "|84108~Salt Lake City~18~801";
        s1 = s1+ "|84109~Salt Lake City~18~801";
        s1 = s1+ "|84110~Salt Lake City~18~801";
        s1 = s1+ "|84111~Salt Lake City~18~801";
        s1 = s1+ "|84112~Salt Lake City~18~801";
        s1 = s1+ "|84113~Salt Lake City~18~801";
        s1 = s1+ "|84114~Salt Lake City~18~801";
        s1 = s1+ "|84115~Salt Lake City~18~801";
        s1 = s1+ "|84116~Salt Lake City~18~801";
        s1 = s1+ "|84117~Salt Lake City~18~801";
        s1 = s1+ "|84118~Salt Lake City~18~801";
        s1 = s1+ "|84119~Salt Lake City~18~801";
        s1 = s1+ "|84120~Salt Lake City~18~801";
        s1 = s1+ "|84121~Salt Lake City~18~801";
        s1 = s1+ "|84122~Salt Lake City~18~801";
        s1 = s1+ "|84123~Salt Lake City~18~801";
        s1 = s1+ "|84124~Salt Lake City~18~801";
        s1 = s1+ "|84125~Salt Lake City~18~801";
        s1 = s1+ "|84126~Salt Lake City~18~801";
        s1 = s1+ "|84127~Salt Lake City~18~801";
        s1 = s1+ "|84128~Salt Lake City~18~801";
        // 84129 has no record, so the sequence jumps from 84128 to 84130. Later holes in this run,
        // such as 84146, 84149 and 84154 to 84156, follow the same pattern.
        s1 = s1+ "|84130~Salt Lake City~18~801";
        s1 = s1+ "|84131~Salt Lake City~18~801";
        s1 = s1+ "|84132~Salt Lake City~18~801";
        s1 = s1+ "|84133~Salt Lake City~18~801";
        s1 = s1+ "|84134~Salt Lake City~18~801";
        s1 = s1+ "|84135~Salt Lake City~18~801";
        s1 = s1+ "|84136~Salt Lake City~18~801";
        s1 = s1+ "|84137~Salt Lake City~18~801";
        s1 = s1+ "|84138~Salt Lake City~18~801";
        s1 = s1+ "|84139~Salt Lake City~18~801";
        s1 = s1+ "|84140~Salt Lake City~18~801";
        s1 = s1+ "|84141~Salt Lake City~18~801";
        s1 = s1+ "|84142~Salt Lake City~18~801";
        s1 = s1+ "|84143~Salt Lake City~18~801";
        s1 = s1+ "|84144~Salt Lake City~18~801";
        s1 = s1+ "|84145~Salt Lake City~18~801";
        s1 = s1+ "|84147~Salt Lake City~18~801";
        s1 = s1+ "|84148~Salt Lake City~18~801";
        s1 = s1+ "|84150~Salt Lake City~18~801";
        s1 = s1+ "|84151~Salt Lake City~18~801";
        s1 = s1+ "|84152~Salt Lake City~18~801";
        s1 = s1+ "|84153~Salt Lake City~18~801";
        s1 = s1+ "|84157~Salt Lake City~18~801";
        s1 = s1+ "|84158~Salt Lake City~18~801";
        s1 = s1+ "|84165~Salt Lake City~18~801";
        s1 = s1+ "|84170~Salt Lake City~18~801";
        s1 = s1+ "|84171~Salt Lake City~18~801";
        s1 = s1+ "|84180~Salt Lake City~18~801";
        s1 = s1+ "|84184~Salt Lake City~18~801";
        s1 = s1+ "|84185~Salt Lake City~18~801";
        s1 = s1+ "|84189~Salt Lake City~18~801";
        s1 = s1+ "|84190~Salt Lake City~18~801";
        s1 = s1+ "|84199~Salt Lake City~18~801";
        // The table jumps from 84199 to 84201 and then to 84244, and the remaining records with
        // this place name resume at 84401. Records sharing a place name are therefore not always
        // adjacent.
        s1 = s1+ "|84201~Ogden~29~801";
        s1 = s1+ "|84244~Ogden~29~801";
        // The three-digit field can change inside one block of codes. Codes 84301 to 84309 carry
        // 435, while 84310 carries 801 together with the two-digit value 29. Across the whole
        // table, only 435 and 801 appear in that last field.
        s1 = s1+ "|84301~Bear River City~02~435";
        s1 = s1+ "|84302~Brigham City~02~435";
        s1 = s1+ "|84304~Cache Junction~03~435";
        s1 = s1+ "|84305~Clarkston~03~435";
        s1 = s1+ "|84306~Collinston~02~435";
        s1 = s1+ "|84307~Corinne~02~435";
        s1 = s1+ "|84308~Cornish~03~435";
        s1 = s1+ "|84309~Deweyville~02~435";
        s1 = s1+ "|84310~Eden~29~801";
        s1 = s1+ "|84311~Fielding~02~435";
        s1 = s1+ "|84312~Garland~02~435";
        s1 = s1+ "|84313~Grouse Creek~02~435";
        s1 = s1+ "|84314~Honeyville~02~435";
        s1 = s1+ "|84315~Hooper~29~801";
        s1 = s1+ "|84316~Howell~02~435";
        s1 = s1+ "|84317~Huntsville~29~801";
        s1 = s1+ "|84318~Hyde Park~03~435";
        s1 = s1+ "|84319~Hyrum~03~435";
        s1 = s1+ "|84320~Lewiston~03~435";
        s1 = s1+ "|84321~Logan~03~435";
        s1 = s1+ "|84322~Logan~03~435";
        s1 = s1+ "|84323~Logan~03~435";
        s1 = s1+ "|84324~Mantua~02~435";
        s1 = s1+ "|84325~Mendon~03~435";
        s1 = s1+ "|84326~Millville~03~435";
        s1 = s1+ "|84327~Newton~03~435";
        s1 = s1+ "|84328~Paradise~03~435";
        s1 = s1+ "|84329~Park Valley~02~435";
        s1 = s1+ "|84330~Plymouth~02~435";
        s1 = s1+ "|84331~Portage~02~435";
        s1 = s1+ "|84332~Providence~03~435";
        s1 = s1+ "|84333~Richmond~03~435";
        s1 = s1+ "|84334~Riverside~02~435";
        s1 = s1+ "|84335~Smithfield~03~435";
        s1 = s1+ "|84336~Snowville~02~435";
        s1 = s1+ "|84337~Tremonton~02~435";
        s1 = s1+ "|84338~Trenton~03~435";
        s1 = s1+ "|84339~Wellsville~03~435";
        s1 = s1+ "|84340~Willard~02~435";
        s1 = s1+ "|84341~Logan~03~435";
        // This run of eleven records, from 84401 to 84415, skips 84406, 84410, 84411 and 84413, so
        // counting records cannot stand in for subtracting codes.
        s1 = s1+ "|84401~Ogden~29~801";
        s1 = s1+ "|84402~Ogden~29~801";
        s1 = s1+ "|84403~Ogden~29~801";
        s1 = s1+ "|84404~Ogden~29~801";
        s1 = s1+ "|84405~Ogden~29~801";
        s1 = s1+ "|84407~Ogden~29~801";
        s1 = s1+ "|84408~Ogden~29~801";
        s1 = s1+ "|84409~Ogden~29~801";
        s1 = s1+ "|84412~Ogden~29~801";
        s1 = s1+ "|84414~Ogden~29~801";
        s1 = s1+ "|84415~Ogden~29~801";
        // Codes from 84501 to 84542 are sparse, with holes such as 84502 to 84509, 84514, 84517
        // and 84519.
        s1 = s1+ "|84501~Price~04~435";
        s1 = s1+ "|84510~Aneth~19~435";
        s1 = s1+ "|84511~Blanding~19~435";
        s1 = s1+ "|84512~Bluff~19~435";
        s1 = s1+ "|84513~Castle Dale~08~435";
        s1 = s1+ "|84515~Cisco~10~435";
        s1 = s1+ "|84516~Clawson~08~435";
        s1 = s1+ "|84518~Cleveland~08~435";
        s1 = s1+ "|84520~East Carbon~04~435";
        s1 = s1+ "|84521~Elmo~08~435";
        s1 = s1+ "|84522~Emery~08~435";
        s1 = s1+ "|84523~Ferron~08~435";
        s1 = s1+ "|84525~Green River~08~435";
        s1 = s1+ "|84526~Helper~04~435";
        s1 = s1+ "|84527~Hiawatha~04~435";
        s1 = s1+ "|84528~Huntington~08~435";
        s1 = s1+ "|84529~Kenilworth~04~435";
        s1 = s1+ "|84530~La Sal~19~435";
        s1 = s1+ "|84531~Mexican Hat~19~435";
        s1 = s1+ "|84532~Moab~10~435";
        s1 = s1+ "|84533~Lake Powell~19~435";
        s1 = s1+ "|84534~Montezuma Creek~19~435";
        s1 = s1+ "|84535~Monticello~19~435";
        s1 = s1+ "|84536~Monument Valley~19~435";
        s1 = s1+ "|84537~Orangeville~08~435";
        s1 = s1+ "|84539~Sunnyside~04~435";
        s1 = s1+ "|84540~Thompson~10~435";
        s1 = s1+ "|84542~Wellington~04~435";
        s1 = s1+ "|84601~Provo~25~801";
        s1 = s1+ "|84602~Provo~25~801";
        s1 = s1+ "|84603~Provo~25~801";
        s1 = s1+ "|84604~Provo~25~801";
        s1 = s1+ "|84605~Provo~25~801";
        s1 = s1+ "|84606~Provo~25~801";
        s1 = s1+ "|84620~Aurora~21~435";
        s1 = s1+ "|84621~Axtell~20~435";
        s1 = s1+ "|84622~Centerfield~20~435";
        s1 = s1+ "|84623~Chester~20~435";
        s1 = s1+ "|84624~Delta~14~435";
        s1 = s1+ "|84626~Elberta~25~801";
        s1 = s1+ "|84627~Ephraim~20~435";
        s1 = s1+ "|84628~Eureka~12~435";
        s1 = s1+ "|84629~Fairview~20~435";
        s1 = s1+ "|84630~Fayette~20~435";
        s1 = s1+ "|84631~Fillmore~14~435";
        s1 = s1+ "|84632~Fountain Green~20~435";
        s1 = s1+ "|84633~Goshen~25~801";
        s1 = s1+ "|84634~Gunnison~20~435";
        s1 = s1+ "|84635~Hinckley~14~435";
        s1 = s1+ "|84636~Holden~14~435";
        s1 = s1+ "|84637~Kanosh~14~435";
        s1 = s1+ "|84638~Leamington~14~435";
        s1 = s1+ "|84639~Levan~12~435";
        s1 = s1+ "|84640~Lynndyl~14~435";
        s1 = s1+ "|84642~Manti~20~435";
        s1 = s1+ "|84643~Mayfield~20~435";
        s1 = s1+ "|84644~Meadow~14~435";
        s1 = s1+ "|84645~Mona~12~435";
        s1 = s1+ "|84646~Moroni~20~435";
        s1 = s1+ "|84647~Mount Pleasant~20~435";
        s1 = s1+ "|84648~Nephi~12~435";
        s1 = s1+ "|84649~Oak City~14~435";
        s1 = s1+ "|84650~Oasis~14~435";
        s1 = s1+ "|84651~Payson~25~801";
        s1 = s1+ "|84652~Redmond~21~435";
        s1 = s1+ "|84653~Salem~25~801";
        s1 = s1+ "|84654~Salina~21~435";
        s1 = s1+ "|84655~Santaquin~25~801";
        s1 = s1+ "|84656~Scipio~14~435";
        s1 = s1+ "|84657~Sigurd~21~435";
        s1 = s1+ "|84660~Spanish Fork~25~801";
        s1 = s1+ "|84662~Spring City~20~435";
        s1 = s1+ "|84663~Springville~25~801";
        s1 = s1+ "|84664~Mapleton~25~801";
        s1 = s1+ "|84665~Sterling~20~435";
        s1 = s1+ "|84667~Wales~20~435";
        s1 = s1+ "|84701~Richfield~21~435";
        s1 = s1+ "|84710~Alton~13~435";
        s1 = s1+ "|84711~Annabella~21~435";
        s1 = s1+ "|84712~Antimony~09~435";
        // The two-digit field is text. "01" keeps its leading zero here, so a text comparison has
        // to include the zero, while parsing the field as a number yields 1 and loses the
        // two-character width.
        s1 = s1+ "|84713~Beaver~01~435";
        s1 = s1+ "|84714~Beryl~11~435";
        s1 = s1+ "|84715~Bicknell~28~435";
        s1 = s1+ "|84716~Boulder~09~435";
        s1 = s1+ "|84717~Bryce Canyon~09~435";
        s1 = s1+ "|84718~Cannonville~09~435";
        s1 = s1+ "|84719~Brian Head~11~435";
        s1 = s1+ "|84720~Cedar City~11~435";
        s1 = s1+ "|84721~Cedar City~11~435";
        s1 = s1+ "|84722~Central~27~435";
        s1 = s1+ "|84723~Circleville~16~435";
        s1 = s1+ "|84724~Elsinore~21~435";
        s1 = s1+ "|84725~Enterprise~27~435";
        s1 = s1+ "|84726~Escalante~09~435";
        s1 = s1+ "|84728~Garrison~14~435";
        s1 = s1+ "|84729~Glendale~13~435";
        s1 = s1+ "|84730~Glenwood~21~435";
        s1 = s1+ "|84731~Greenville~01~435";
        s1 = s1+ "|84732~Greenwich~16~435";
        s1 = s1+ "|84733~Gunlock~27~435";
        s1 = s1+ "|84734~Hanksville~28~435";
        s1 = s1+ "|84735~Hatch~09~435";
        s1 = s1+ "|84736~Henrieville~09~435";
        s1 = s1+ "|84737~Hurricane~27~435";
        s1 = s1+ "|84738~Ivins~27~435";
        s1 = s1+ "|84739~Joseph~21~435";
        s1 = s1+ "|84740~Junction~16~435";
        s1 = s1+ "|84741~Kanab~13~435";
        s1 = s1+ "|84742~Kanarraville~11~435";
        s1 = s1+ "|84743~Kingston~16~435";
        s1 = s1+ "|84744~Koosharem~21~435";
        s1 = s1+ "|84745~La Verkin~27~435";
        s1 = s1+ "|84746~Leeds~27~435";
        s1 = s1+ "|84747~Loa~28~435";
        s1 = s1+ "|84749~Lyman~28~435";
        s1 = s1+ "|84750~Marysvale~16~435";
        s1 = s1+ "|84751~Milford~01~435";
        s1 = s1+ "|84752~Minersville~01~435";
        s1 = s1+ "|84753~Modena~11~435";
        s1 = s1+ "|84754~Monroe~21~435";
        s1 = s1+ "|84755~Mount Carmel~13~435";
        s1 = s1+ "|84756~Newcastle~11~435";
        s1 = s1+ "|84757~New Harmony~27~435";
        s1 = s1+ "|84758~Orderville~13~435";
        s1 = s1+ "|84759~Panguitch~09~435";
        s1 = s1+ "|84760~Paragonah~11~435";
        s1 = s1+ "|84761~Parowan~11~435";
        // Place names may contain several spaces, as this one does. No name contains "~" or "|",
        // so splitting a record only on "~" keeps the name whole, while splitting on spaces would
        // cut it apart.
        s1 = s1+ "|84762~Duck Creek Village~13~435";
        s1 = s1+ "|84763~Rockville~27~435";
        s1 = s1+ "|84764~Bryce~09~435";
        s1 = s1+ "|84765~Santa Clara~27~435";
        s1 = s1+ "|84766~Sevier~21~435";
        s1 = s1+ "|84767~Springdale~27~435";
        // Names are stored exactly as written in these literals, including the short forms at
        // 84026 and 84770. A comparison against a place name must therefore use this exact text
        // and letter case to find a match.
        s1 = s1+ "|84770~St George~27~435";
        s1 = s1+ "|84771~St George~27~435";
        s1 = s1+ "|84772~Summit~11~435";
        s1 = s1+ "|84773~Teasdale~28~435";
        s1 = s1+ "|84774~Toquerville~27~435";
        s1 = s1+ "|84775~Torrey~28~435";
        s1 = s1+ "|84776~Tropic~09~435";
        s1 = s1+ "|84779~Virgin~27~435";
        s1 = s1+ "|84780~Washington~27~435";
        s1 = s1+ "|84781~Pine Valley~27~435";
        s1 = s1+ "|84782~Veyo~27~435";
        s1 = s1+ "|84783~Dammeron Valley~27~435";
        s1 = s1+ "|84784~Hildale~27~435";
        s1 = s1+ "|84790~St George~27~435";
        // Only this last literal ends with "|". That pipe closes the final record, so 84791 is
        // bounded by a pipe on both sides, the same as every other record, and a search on "~435|"
        // can reach it.
        s1 = s1+ "|84791~St George~27~435|";
            // Returns the full table of 351 records, rebuilt on this call.
            return s1;
            }}
        }
