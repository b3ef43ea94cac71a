/*
 * Builds and returns one delimited string of Wyoming ZIP records, hard-coded as two string
 * literals joined end to end. Records are separated by "|", and each record holds four
 * "~"-separated fields: a five-digit code, a place name, a two-digit field and a fourth field that
 * reads "307" in every record shown. The ZIP codes appear in ascending order from 82001 to 83128.
 * No state is shared, so the method can be called any number of times and rebuilds the same string
 * each time.
 */
using XSharp;
using static XSharp.XSharpDialect;
using static XSharp.RT.Functions;
namespace ZipCodes
{
    internal static partial class ZipCodeTable
    {
        /// <summary>
        /// Returns the whole table as one string rather than parsed rows, so any caller must split
        /// it on "|" and then on "~" to read the fields.
        /// </summary>
        internal static string GetWyomingZipCodes()
        {
            var cZipStr = "";
            // The first literal opens with "|" but has no trailing "|", ending at the 82638
            // record. For example, the record "82001~Cheyenne~11~307" splits into "82001",
            // "Cheyenne", "11" and "307".
            cZipStr = "|82001~Cheyenne~11~307|82002~Cheyenne~11~307|82003~Cheyenne~11~307|82005~FE Warren AFB~11~307|82006~Cheyenne~11~307|82007~Cheyenne~11~307|82008~Cheyenne~11~307|82009~Cheyenne~11~307|82010~Cheyenne~11~307|82050~Albin~11~307|82051~Bosler~01~307|82052~Buford~01~307|82053~Burns~11~307|82054~Carpenter~11~307|82055~Centennial~01~307|82058~Garrett~01~307|82059~Granite Canon~11~307|82060~Hillsdale~11~307|82061~Horse Creek~11~307|82063~Jelm~01~307|82070~Laramie~01~307|82071~Laramie~01~307|82072~Laramie~01~307|82073~Laramie~01~307|82081~Meriden~11~307|82082~Pine Bluffs~11~307|82083~Rock River~01~307|82084~Tie Siding~01~307|82190~Yellowstone Natl Pk~15~307|82201~Wheatland~16~307|82210~Chugwater~16~307|82212~Ft Laramie~08~307|82213~Glendo~16~307|82214~Guernsey~16~307|82215~Hartville~16~307|82217~Hawk Springs~08~307|82218~Huntley~08~307|82219~Jay Em~08~307|82221~Lagrange~08~307|82222~Lance Creek~14~307|82223~Lingle~08~307|82224~Lost Springs~05~307|82225~Lusk~14~307|82227~Manville~14~307|82229~Shawnee~05~307|82240~Torrington~08~307|82242~Van Tassell~14~307|82243~Veteran~08~307|82244~Yoder~08~307|82301~Rawlins~04~307|82310~Jeffrey City~07~307|82321~Baggs~04~307|82322~Bairoil~19~307|82323~Dixon~04~307|82324~Elk Mountain~04~307|82325~Encampment~04~307|82327~Hanna~04~307|82329~Medicine Bow~04~307|82331~Saratoga~04~307|82332~Savery~04~307|82334~Sinclair~04~307|82335~Walcott~04~307|82336~Wamsutter~19~307|82401~Worland~22~307|82410~Basin~02~307|82411~Burlington~02~307|82412~Byron~02~307|82414~Cody~15~307|82420~Cowley~02~307|82421~Deaver~02~307|82422~Emblem~02~307|82423~Frannie~15~307|82426~Greybull~02~307|82427~Hamilton Dome~09~307|82428~Hyattville~02~307|82430~Kirby~09~307|82431~Lovell~02~307|82432~Manderson~02~307|82433~Meeteetse~15~307|82434~Otto~02~307|82435~Powell~15~307|82440~Ralston~15~307|82441~Shell~02~307|82442~Ten Sleep~22~307|82443~Thermopolis~09~307|82450~Wapiti~15~307|82501~Riverton~07~307|82510~Arapahoe~07~307|82512~Crowheart~07~307|82513~Dubois~07~307|82514~Ft Washakie~07~307|82515~Hudson~07~307|82516~Kinnear~07~307|82520~Lander~07~307|82523~Pavillion~07~307|82524~St Stephens~07~307|82601~Casper~13~307|82602~Casper~13~307|82604~Casper~13~307|82605~Casper~13~307|82609~Casper~13~307|82615~Shirley Basin~04~307|82620~Alcova~13~307|82630~Arminto~13~307|82631~Bill~05~307|82633~Douglas~05~307|82635~Edgerton~13~307|82636~Evansville~13~307|82637~Glenrock~05~307|82638~Hiland~13~307";
            // The leading "|" of this literal supplies the one separator between the 82638 and
            // 82639 records. If either literal gained or lost a "|" at this join, the split would
            // produce an extra empty entry or two merged records. This literal also ends with "|".
            cZipStr += "|82639~Kaycee~10~307|82640~Linch~10~307|82642~Lysite~07~307|82643~Midwest~13~307|82644~Mills~13~307|82646~Natrona~13~307|82648~Powder River~13~307|82649~Shoshoni~07~307|82701~Newcastle~23~307|82710~Aladdin~06~307|82711~Alva~06~307|82712~Beulah~06~307|82713~Carlile~06~307|82714~Devils Tower~06~307|82715~Four Corners~23~307|82716~Gillette~03~307|82717~Gillette~03~307|82718~Gillette~03~307|82720~Hulett~06~307|82721~Moorcroft~06~307|82723~Osage~23~307|82725~Recluse~03~307|82727~Rozet~03~307|82729~Sundance~06~307|82730~Upton~23~307|82731~Weston~03~307|82732~Wright~03~307|82801~Sheridan~17~307|82831~Arvada~17~307|82832~Banner~17~307|82833~Big Horn~17~307|82834~Buffalo~10~307|82835~Clearmont~17~307|82836~Dayton~17~307|82837~Leiter~17~307|82838~Parkman~17~307|82839~Ranchester~17~307|82840~Saddlestring~10~307|82842~Story~17~307|82844~Wolf~17~307|82845~Wyarno~17~307|82901~Rock Springs~19~307|82902~Rock Springs~19~307|82922~Bondurant~18~307|82923~Boulder~18~307|82925~Cora~18~307|82929~Little America~19~307|82930~Evanston~21~307|82931~Evanston~21~307|82932~Farson~19~307|82933~Ft Bridger~21~307|82934~Granger~19~307|82935~Green River~19~307|82936~Lontetree~21~307|82937~Lyman~21~307|82938~McKinnon~19~307|82939~Mountain View~21~307|82941~Pinedale~18~307|82942~Point Of Rocks~19~307|82943~Reliance~19~307|82944~Robertson~21~307|82945~Superior~19~307|83001~Jackson~20~307|83002~Jackson~20~307|83011~Kelly~20~307|83012~Moose~20~307|83013~Moran~20~307|83014~Wilson~20~307|83025~Teton Village~20~307|83101~Kemmerer~12~307|83110~Afton~12~307|83111~Auburn~12~307|83112~Bedford~12~307|83113~Big Piney~18~307|83114~Cokeville~12~307|83115~Daniel~18~307|83116~Diamondville~12~307|83118~Etna~12~307|83119~Fairview~12~307|83120~Freedom~12~307|83121~Frontier~12~307|83122~Grover~12~307|83123~La Barge~12~307|83124~Opal~12~307|83126~Smoot~12~307|83127~Thayne~12~307|83128~Alpine~12~307|";
            // Because the string both starts and ends with "|", splitting it on "|" gives an empty
            // first entry and an empty last entry, and a reader of the records has to skip both.
            return cZipStr;
        }
    }
}
