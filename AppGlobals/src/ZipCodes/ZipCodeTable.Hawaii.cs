/*
 * Supplies Hawaii ZIP code records as one hard-coded, pipe-delimited string, built and returned by
 * a single static method of the partial ZipCodeTable class. Each record holds four tilde-separated
 * fields: ZIP code, place name, a one-digit number and the area code 808. The string starts and
 * ends with '|', so splitting on '|' yields empty first and last entries.
 */
using XSharp;
namespace ZipCodes
{
	internal static partial class ZipCodeTable
	{
		/// <summary>
		/// Holds no state; callers must parse the returned text themselves.
		/// </summary>
		internal static string HIZIPS()
		{
			string msRIP;
			// Every piece is a literal, so the + joins form one constant string. Example: the
			// segment "|96701~Aiea~2~808|" split on '|' gives "96701~Aiea~2~808", and splitting
			// that on '~' gives "96701", "Aiea", "2", "808". Records run in ascending ZIP order
			// with gaps, such as no 96702, and one name can map to many codes, such as Honolulu.
			// Each piece ends with '|', so dropping one at a join would fuse two records into one.
			msRIP = "|96701~Aiea~2~808|96703~Anahola~4~808|96704~Captain Cook~1~808|96705~Eleele~4~808|96706~Ewa Beach~2~808|96707~Kapolei~2~808|96708~Haiku~5~808|96709~Kapolei~2~808|96710~Hakalau~1~808|96712~Haleiwa~2~808|96713~Hana~5~808|96714~Hanalei~4~808|" +
			"96715~Hanamaulu~4~808|96716~Hanapepe~4~808|96717~Hauula~2~808|96718~Hawaii National Park~1~808|96719~Hawi~1~808|96720~Hilo~1~808|96721~Hilo~1~808|96722~Princeville~4~808|96725~Holualoa~1~808|96726~Honaunau~1~808|" +
			"96727~Honokaa~1~808|96728~Honomu~1~808|96729~Hoolehua~5~808|96730~Kaaawa~2~808|96731~Kahuku~2~808|96732~Kahului~5~808|96733~Kahului~5~808|96734~Kailua~2~808|96737~Ocean View~1~808|96738~Waikoloa~1~808|" +
			"96739~Keauhou~1~808|96740~Kailua Kona~1~808|96741~Kalaheo~4~808|96742~Kalaupapa~5~808|96743~Kamuela~1~808|96744~Kaneohe~2~808|96745~Kailua Kona~1~808|96746~Kapaa~4~808|96747~Kaumakani~4~808|96748~Kaunakakai~5~808|" +
			"96749~Keaau~1~808|96750~Kealakekua~1~808|96751~Kealia~4~808|96752~Kekaha~4~808|96753~Kihei~5~808|96754~Kilauea~4~808|96755~Kapaau~1~808|96756~Koloa~4~808|96757~Kualapuu~5~808|96759~Kunia~2~808|96760~Kurtistown~1~808|" +
			"96761~Lahaina~5~808|96762~Laie~2~808|96763~Lanai City~5~808|96764~Laupahoehoe~1~808|96765~Lawai~4~808|96766~Lihue~4~808|96767~Lahaina~5~808|96768~Makawao~5~808|96769~Makaweli~4~808|96770~Maunaloa~5~808|" +
			"96771~Mountain View~1~808|96772~Naalehu~1~808|96773~Ninole~1~808|96774~Ookala~1~808|96775~Paauhau~1~808|96776~Paauilo~1~808|96777~Pahala~1~808|96778~Pahoa~1~808|96779~Paia~5~808|96780~Papaaloa~1~808|" +
			"96781~Papaikou~1~808|96782~Pearl City~2~808|96783~Pepeekeo~1~808|96784~Puunene~5~808|96785~Volcano~1~808|96786~Wahiawa~2~808|96788~Pukalani~5~808|96789~Mililani~2~808|96790~Kula~5~808|96791~Waialua~2~808|" +
			"96792~Waianae~2~808|96793~Wailuku~5~808|96795~Waimanalo~2~808|96796~Waimea~4~808|96797~Waipahu~2~808|96801~Honolulu~2~808|96802~Honolulu~2~808|96803~Honolulu~2~808|96804~Honolulu~2~808|96805~Honolulu~2~808|" +
			"96806~Honolulu~2~808|96807~Honolulu~2~808|96808~Honolulu~2~808|96809~Honolulu~2~808|96810~Honolulu~2~808|96811~Honolulu~2~808|96812~Honolulu~2~808|96813~Honolulu~2~808|96814~Honolulu~2~808|96815~Honolulu~2~808|" +
			"96816~Honolulu~2~808|96817~Honolulu~2~808|96818~Honolulu~2~808|96819~Honolulu~2~808|96820~Honolulu~2~808|96821~Honolulu~2~808|96822~Honolulu~2~808|96823~Honolulu~2~808|96824~Honolulu~2~808|96825~Honolulu~2~808|" +
			"96826~Honolulu~2~808|96827~Honolulu~2~808|96828~Honolulu~2~808|96830~Honolulu~2~808|" +
			"96835~Honolulu~2~808|96836~Honolulu~2~808|96837~Honolulu~2~808|96838~Honolulu~2~808|96839~Honolulu~2~808|96840~Honolulu~2~808|96841~Honolulu~2~808|96842~Honolulu~2~808|96843~Honolulu~2~808|96844~Honolulu~2~808|" +
			"96845~Honolulu~2~808|96846~Honolulu~2~808|96847~Honolulu~2~808|96848~Honolulu~2~808|96849~Honolulu~2~808|96850~Honolulu~2~808|96853~Hickam AFB~2~808|96854~Wheeler Army Airfld~2~808|96857~Schofield Barracks~2~808|" +
			"96858~Ft Shafter~2~808|96859~Tripler Army Med Ctr~2~808|96860~Pearl Harbor~2~808|96861~Camp H M Smith~2~808|96862~Barbers Point N A S~2~808|96863~M C B H Kaneohe Bay~2~808|" +
			"96898~Wake Island~2~808|";
			// Each call returns the same content.
			return msRIP;
		}
	}
}
