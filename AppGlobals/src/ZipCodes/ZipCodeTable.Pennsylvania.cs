/*
 * Builds and returns one long text table of Pennsylvania postal entries in which each entry is a
 * pipe-led record of four tilde-separated fields: a five-digit code, a place name, a two-digit
 * field and a three-digit field. The only member, PAZIPS, starts the table with one assignment and
 * then grows it by appending further blocks in turn, so the blocks' order is the order of the
 * records in the returned text. Nothing is parsed, cached or validated here; a caller receives the
 * raw text and must split it on '|' and then '~' itself. The method is static and reads no shared
 * state.
 */
namespace ZipCodes
{
    static partial class ZipCodeTable
    {
        /// <summary>
        /// Returns the whole Pennsylvania table as one string, rebuilt from scratch on every call
        /// because nothing is stored between calls. The first block is assigned and the rest are
        /// appended with +=, so the statements must stay in their present order for the codes to
        /// run from 15001 up to 19640. For example, the text begins
        /// "|15001~Aliquippa~04~724|15003~Ambridge~04~724", which a caller splitting on '|' and
        /// then '~' turns into the rows {15001, Aliquippa, 04, 724} and {15003, Ambridge, 04, 724}.
        /// Any edit must keep exactly four fields per record, because a reader that picks fields by
        /// position would shift or misread them.
        /// </summary>
        internal static string PAZIPS()
        {
            // The empty value is never read, because the next statement overwrites it before any
            // append happens. Removing this initializer would not change the result.
            string PMZ = "";

			// The first block covers codes 15001 through 15143. Because every piece of this
			// statement is a literal, C# joins them into one constant at compile time. Piece
			// boundaries do not line up with records: "15005~" ends one piece and "Baden~04~724"
			// starts the next, and "West " plus "Mifflin" forms the name of 15123. When editing,
			// keep the trailing space inside the first piece, or the name becomes "WestMifflin".
			// The block begins with '|', so the returned text starts with a separator and a split
			// on '|' yields an empty first entry.
			PMZ =
          "|15001~Aliquippa~04~724|15003~Ambridge~04~724|15004~Atlasburg~63~724|15005~" +
          "Baden~04~724|15006~Bairdford~02~724|15007~Bakerstown~02~724|15009~Beaver~04~" +
          "724|15010~Beaver Falls~04~724|15012~Belle Vernon~26~724|15014~Brackenridge~02~" +
          "724|15015~Bradfordwoods~02~724|15017~Bridgeville~02~412|15018~Buena Vista~02~" +
          "724|15019~Bulger~63~724|15020~Bunola~02~724|15021~Burgettstown~63~724|15022~" +
          "Charleroi~63~724|15024~Cheswick~02~724|15025~Clairton~02~412|15026~Clinton~02~" +
          "724|15027~Conway~04~724|15028~Coulters~02~724|15030~Creighton~02~724|15031~" +
          "Cuddy~02~724|15032~Curtisville~02~724|15033~Donora~63~724|15034~Dravosburg~02~" +
          "412|15035~East McKeesport~02~412|15036~Eldersville~63~724|15037~Elizabeth~02~" +
          "412|15038~Elrama~63~724|15042~Freedom~04~724|15043~Georgetown~04~724|15044~" +
          "Gibsonia~02~724|15045~Glassport~02~412|15046~Crescent~02~412|15047~Greenock~" +
          "02~412|15049~Harwick~02~724|15050~Hookstown~04~724|15051~Indianola~02~724|" +
          "15052~Industry~04~724|15053~Joffre~63~724|15054~Langeloth~63~724|15055~" +
          "Lawrence~63~724|15056~Leetsdale~02~412|15057~McDonald~63~724|15059~Midland~04~" +
          "724|15060~Midway~63~724|15061~Monaca~04~724|15062~Monessen~65~724|15063~" +
          "Monongahela~63~724|15064~Morgan~02~412|15065~Natrona Heights~02~724|15066~" +
          "New Brighton~04~724|15067~New Eagle~63~724|15068~New Kensington~65~724|15069~" +
          "New Kensington~65~724|15071~Oakdale~02~724|15072~Pricedale~65~724|15074~" +
          "Rochester~04~724|15075~Rural Ridge~02~724|15076~Russellton~02~724|15077~" +
          "Shippingport~04~724|15078~Slovan~63~724|15081~South Heights~04~724|15082~" +
          "Sturgeon~02~724|15083~Sutersville~65~724|15084~Tarentum~02~724|15085~Trafford~" +
          "65~724|15086~Warrendale~02~724|15087~Webster~65~724|15088~West Elizabeth~02~" +
          "412|15089~West Newton~65~724|15090~Wexford~02~724|15091~Wildwood~02~412|15095~" +
          "Warrendale~02~724|15096~Warrendale~02~724|15101~Allison Park~02~412|15102~" +
          "Bethel Park~02~412|15104~Braddock~02~412|15106~Carnegie~02~412|15108~" +
          "Coraopolis~02~412|15110~Duquesne~02~412|15112~East Pittsburgh~02~412|15116~" +
          "Glenshaw~02~412|15120~Homestead~02~412|15122~West Mifflin~02~412|15123~West " +
          "Mifflin~02~412|15126~Imperial~02~724|15127~Ingomar~02~412|15129~Library~02~" +
          "412|15130~McKeesport~02~412|15131~McKeesport~02~412|15132~McKeesport~02~412|" +
          "15133~McKeesport~02~412|15134~McKeesport~02~412|15135~McKeesport~02~412|15136~" +
          "McKees Rocks~02~412|15137~North Versailles~02~412|15139~Oakmont~02~412|15140~" +
          "Pitcairn~02~412|15142~Presto~02~412|15143~Sewickley~02~412";
			// Each appended block starts with '|' because the previous block ends right after a
			// record's last field (here "Sewickley~02~412") with no separator, so dropping it
			// would fuse two records into one. Strings are immutable, so each += builds a new
			// string holding everything so far plus this block, and the copied length grows with
			// every append. This block contains Pittsburgh under many codes, from 15201 to 15244
			// and again from 15250, with numbers such as 15245 absent. A lookup by place name
			// therefore cannot assume one code per name, and a lookup by a missing code finds no
			// record.
			PMZ += "|15144~Springdale~02~724|15145~Turtle Creek~02~412|15146~Monroeville~02~" +
			"412|15147~Verona~02~412|15148~Wilmerding~02~412|15189~Sewickley~02~412|15201~" +
			"Pittsburgh~02~412|15202~Pittsburgh~02~412|15203~Pittsburgh~02~412|15204~" +
			"Pittsburgh~02~412|15205~Pittsburgh~02~412|15206~Pittsburgh~02~412|15207~" +
			"Pittsburgh~02~412|15208~Pittsburgh~02~412|15209~Pittsburgh~02~412|15210~" +
			"Pittsburgh~02~412|15211~Pittsburgh~02~412|15212~Pittsburgh~02~412|15213~" +
			"Pittsburgh~02~412|15214~Pittsburgh~02~412|15215~Pittsburgh~02~412|15216~" +
			"Pittsburgh~02~412|15217~Pittsburgh~02~412|15218~Pittsburgh~02~412|15219~" +
			"Pittsburgh~02~412|15220~Pittsburgh~02~412|15221~Pittsburgh~02~412|15222~" +
			"Pittsburgh~02~412|15223~Pittsburgh~02~412|15224~Pittsburgh~02~412|15225~" +
			"Pittsburgh~02~412|15226~Pittsburgh~02~412|15227~Pittsburgh~02~412|15228~" +
			"Pittsburgh~02~412|15229~Pittsburgh~02~412|15230~Pittsburgh~02~412|15231~" +
			"Pittsburgh~02~412|15232~Pittsburgh~02~412|15233~Pittsburgh~02~412|15234~" +
			"Pittsburgh~02~412|15235~Pittsburgh~02~412|15236~Pittsburgh~02~412|15237~" +
			"Pittsburgh~02~412|15238~Pittsburgh~02~412|15239~Pittsburgh~02~412|15240~" +
			"Pittsburgh~02~412|15241~Pittsburgh~02~412|15242~Pittsburgh~02~412|15243~" +
			"Pittsburgh~02~412|15244~Pittsburgh~02~412|15250~Pittsburgh~02~412|15251~" +
			"Pittsburgh~02~412|15252~Pittsburgh~02~412|15253~Pittsburgh~02~412|15254~" +
			"Pittsburgh~02~412|15255~Pittsburgh~02~412|15257~Pittsburgh~02~412|15258~" +
			"Pittsburgh~02~412|15259~Pittsburgh~02~412|15260~Pittsburgh~02~412|15261~" +
			"Pittsburgh~02~412|15262~Pittsburgh~02~412|15263~Pittsburgh~02~412|15264~" +
			"Pittsburgh~02~412|15265~Pittsburgh~02~412|15266~Pittsburgh~02~412|15267~" +
			"Pittsburgh~02~412|15268~Pittsburgh~02~412|15270~Pittsburgh~02~412|15272~" +
			"Pittsburgh~02~412|15274~Pittsburgh~02~412|15275~Pittsburgh~02~412|15276~" +
			"Pittsburgh~02~412|15277~Pittsburgh~02~412|15278~Pittsburgh~02~412|15279~" +
			"Pittsburgh~02~412|15281~Pittsburgh~02~412|15282~Pittsburgh~02~412|15283~" +
			"Pittsburgh~02~412|15285~Pittsburgh~02~412|15286~Pittsburgh~02~412|15290~" +
			"Pittsburgh~02~412|15301~Washington~63~724|15310~Aleppo~30~724|15311~Amity~" +
			"63~724|15312~Avella~63~724|15313~Beallsville~63~724|15314~Bentleyville~63~" +
			"724|15315~Bobtown~30~724|15316~Brave~30~724|15317~Canonsburg~63~724|15320~" +
			"Carmichaels~30~724|15321~Cecil~63~724|15322~Clarksville~30~724|15323~" +
			"Claysville~63~724|15324~Cokeburg~63~724|15325~Crucible~30~724|15327~Dilliner~" +
			"30~724|15329~Prosperity~63~724|15330~Eighty Four~63~724|15331~Ellsworth~63~" +
			"724";
			// Covers 15332 through 15479. The two-digit and three-digit fields do not follow the
			// code's numeric neighborhood. For example, 15410 Adah carries 26 and 724, but 15411
			// Addison carries 56 and 814, and 15412 Allenport returns to 63 and 724. Several names
			// are split across literals with the space kept at the end of the first piece:
			// "Dickerson " + "Run", "Gibbon " + "Glade", "Lake " + "Lynn", "Lemont " + "Furnace"
			// and "Point " + "Marion". Any code that trims or rewraps these lines must preserve
			// those spaces. The block ends with "15479~Smithton~65~724" and no trailing pipe.
			PMZ += "|15332~Finleyville~63~724|15333~Fredericktown~63~724|15334~Garards Fort~30~" +
			"724|15336~Gastonville~63~724|15337~Graysville~30~724|15338~Greensboro~30~724|" +
			"15339~Hendersonville~63~724|15340~Hickory~63~724|15341~Holbrook~30~724|15342~" +
			"Houston~63~724|15344~Jefferson~30~724|15345~Marianna~63~724|15346~Mather~30~" +
			"724|15347~Meadow Lands~63~724|15348~Millsboro~63~724|15349~Mount Morris~30~" +
			"724|15350~Muse~63~724|15351~Nemacolin~30~724|15352~New Freeport~30~724|15353~" +
			"Nineveh~30~724|15354~Pine Bank~30~724|15357~Rices Landing~30~724|15358~" +
			"Richeyville~63~724|15359~Rogersville~30~724|15360~Scenery Hill~63~724|15361~" +
			"Southview~63~724|15362~Spraggs~30~724|15363~Strabane~63~724|15364~Sycamore~" +
			"30~724|15365~Taylorstown~63~724|15366~Van Voorhis~63~724|15367~Venetia~63~" +
			"724|15368~Vestaburg~63~724|15370~Waynesburg~30~724|15376~West Alexander~63~" +
			"724|15377~West Finley~63~724|15378~Westland~63~724|15379~West Middletown~63~" +
			"724|15380~Wind Ridge~30~724|15401~Uniontown~26~724|15410~Adah~26~724|15411~" +
			"Addison~56~814|15412~Allenport~63~724|15413~Allison~26~724|15415~Brier Hill~" +
			"26~724|15416~Brownfield~26~724|15417~Brownsville~26~724|15419~California~63~" +
			"724|15420~Cardale~26~724|15421~Chalkhill~26~724|15422~Chestnut Ridge~26~724|" +
			"15423~Coal Center~63~724|15424~Confluence~56~814|15425~Connellsville~26~724|" +
			"15427~Daisytown~63~724|15428~Dawson~26~724|15429~Denbo~63~724|15430~Dickerson " +
			"Run~26~724|15431~Dunbar~26~724|15432~Dunlevy~63~724|15433~East Millsboro~26~" +
			"724|15434~Elco~63~724|15435~Fairbank~26~724|15436~Fairchance~26~724|15437~" +
			"Farmington~26~724|15438~Fayette City~26~724|15439~Gans~26~724|15440~Gibbon " +
			"Glade~26~724|15442~Grindstone~26~724|15443~Hibbs~26~724|15444~Hiller~26~724|" +
			"15445~Hopwood~26~724|15446~Indian Head~26~724|15447~Isabella~26~724|15448~" +
			"Jacobs Creek~65~724|15449~Keisterville~26~724|15450~La Belle~26~724|15451~Lake " +
			"Lynn~26~724|15454~Leckrone~26~724|15455~Leisenring~26~724|15456~Lemont " +
			"Furnace~26~724|15458~McClellandtown~26~724|15459~Markleysburg~26~724|15460~" +
			"Martin~26~724|15461~Masontown~26~724|15462~Melcroft~26~724|15463~Merrittstown~" +
			"26~724|15464~Mill Run~26~724|15465~Mount Braddock~26~724|15466~Newell~26~724|" +
			"15467~New Geneva~26~724|15468~New Salem~26~724|15469~Normalville~26~724|15470~" +
			"Ohiopyle~26~724|15472~Oliver~26~724|15473~Perryopolis~26~724|15474~Point " +
			"Marion~26~724|15475~Republic~26~724|15476~Ronco~26~724|15477~Roscoe~63~724|" +
			"15478~Smithfield~26~724|15479~Smithton~65~724";
			// Covers 15480 through 15675. The same two-digit value does not fix the three-digit
			// value: 15621 Calumet has 65 and 724, while 15622 Champion has 65 and 814. Code that
			// derives one field from the other would be wrong for such rows. Somerset appears
			// twice, as 15501 and 15510, both with 56 and 814, so a name-to-code map needs a list
			// or a rule for repeats. Abbreviated names keep no period, as in "Ft Hill" for 15540,
			// and a caller matching user input must accept that spelling.
			PMZ += "|15480~Smock~26~724|15482~Star Junction~26~724|15483~Stockdale~63~724|15484~" +
			"Uledi~26~724|15485~Ursina~56~814|15486~Vanderbilt~26~724|15488~Waltersburg~" +
			"26~724|15489~West Leisenring~26~724|15490~White~26~724|15492~Wickhaven~26~" +
			"724|15501~Somerset~56~814|15502~Hidden Valley~56~814|15510~Somerset~56~814|" +
			"15520~Acosta~56~814|15521~Alum Bank~05~814|15522~Bedford~05~814|15530~Berlin~" +
			"56~814|15531~Boswell~56~814|15532~Boynton~56~814|15533~Breezewood~05~814|" +
			"15534~Buffalo Mills~05~814|15535~Clearville~05~814|15536~Crystal Spring~29~" +
			"814|15537~Everett~05~814|15538~Fairhope~56~814|15539~Fishertown~05~814|15540~" +
			"Ft Hill~56~814|15541~Friedens~56~814|15542~Garrett~56~814|15544~Gray~56~814|" +
			"15545~Hyndman~05~814|15546~Jenners~56~814|15547~Jennerstown~56~814|15548~" +
			"Kantner~56~814|15549~Listie~56~814|15550~Manns Choice~05~814|15551~Markleton~" +
			"56~814|15552~Meyersdale~56~814|15553~New Baltimore~56~814|15554~New Paris~05~" +
			"814|15555~Quecreek~56~814|15557~Rockwood~56~814|15558~Salisbury~56~814|15559~" +
			"Schellsburg~05~814|15560~Shanksville~56~814|15561~Sipesville~56~814|15562~" +
			"Springs~56~814|15563~Stoystown~56~814|15564~Wellersburg~56~814|15565~West " +
			"Salisbury~56~814|15601~Greensburg~65~724|15605~Greensburg~65~724|15606~" +
			"Greensburg~65~724|15610~Acme~65~724|15611~Adamsburg~65~724|15612~Alverton~65~" +
			"724|15613~Apollo~65~724|15615~Ardara~65~724|15616~Armbrust~65~724|15617~" +
			"Arona~65~724|15618~Avonmore~65~724|15619~Bovard~65~724|15620~Bradenville~65~" +
			"724|15621~Calumet~65~724|15622~Champion~65~814|15623~Claridge~65~724|15624~" +
			"Crabtree~65~724|15625~Darragh~65~724|15626~Delmont~65~724|15627~Derry~65~724|" +
			"15628~Donegal~65~724|15629~East Vandergrift~65~724|15630~Edmon~03~724|15631~" +
			"Everson~26~724|15632~Export~65~724|15633~Forbes Road~65~724|15634~Grapeville~" +
			"65~724|15635~Hannastown~65~724|15636~Harrison City~65~724|15637~Herminie~65~" +
			"724|15638~Hostetter~65~724|15639~Hunker~65~724|15640~Hutchinson~65~724|15641~" +
			"Hyde Park~65~724|15642~Irwin~65~724|15644~Jeannette~65~724|15646~Jones Mills~" +
			"65~724|15647~Larimer~65~724|15650~Latrobe~65~724|15655~Laughlintown~65~724|" +
			"15656~Leechburg~03~724|15658~Ligonier~65~724|15660~Lowber~65~724|15661~" +
			"Loyalhanna~65~724|15662~Luxor~65~724|15663~Madison~65~724|15664~Mammoth~65~" +
			"724|15665~Manor~65~724|15666~Mount Pleasant~65~724|15668~Murrysville~65~724|" +
			"15670~New Alexandria~65~724|15671~New Derry~65~724|15672~New Stanton~65~724|" +
			"15673~North Apollo~03~724|15674~Norvelt~65~724|15675~Penn~65~724";
			// Covers 15676 through 15848. 15779 Torrance carries 65 amid neighbors carrying 32 or
			// 33, which again shows the two-digit field is stored per record, not computed from
			// the code. "Homer " + "City", "Sprankle " + "Mills", "Brandy " + "Camp" and "Falls "
			// + "Creek" are spread over two literals each. Only '|' and '~' act as separators, so
			// spaces inside names such as "Du Bois" (15801) are part of the name field.
			PMZ += "|15676~Pleasant Unity~65~724|15677~Rector~65~724|15678~Rillton~65~724|15679~" +
			"Ruffs Dale~65~724|15680~Salina~65~724|15681~Saltsburg~32~724|15682~Schenley~" +
			"03~724|15683~Scottdale~65~724|15684~Slickville~65~724|15685~Southwest~65~724|" +
			"15686~Spring Church~03~724|15687~Stahlstown~65~724|15688~Tarrs~65~724|15689~" +
			"United~65~724|15690~Vandergrift~65~724|15691~Wendel~65~724|15692~Westmoreland " +
			"City~65~724|15693~Whitney~65~724|15695~Wyano~65~724|15696~Youngstown~65~724|" +
			"15697~Youngwood~65~724|15698~Yukon~65~724|15701~Indiana~32~724|15705~Indiana~" +
			"32~724|15710~Alverda~32~814|15711~Anita~33~814|15712~Arcadia~32~814|15713~" +
			"Aultman~32~724|15714~Barnesboro~11~814|15715~Big Run~33~814|15716~Black Lick~" +
			"32~724|15717~Blairsville~32~724|15720~Brush Valley~32~724|15721~Burnside~17~" +
			"814|15722~Carrolltown~11~814|15723~Chambersville~32~724|15724~Cherry Tree~32~" +
			"814|15725~Clarksburg~32~724|15727~Clune~32~724|15728~Clymer~32~724|15729~" +
			"Commodore~32~724|15730~Coolspring~33~814|15731~Coral~32~724|15732~Creekside~" +
			"32~724|15733~De Lancey~33~814|15734~Dixonville~32~724|15736~Elderton~03~724|" +
			"15737~Elmora~11~814|15738~Emeigh~11~814|15739~Ernest~32~724|15740~Frostburg~" +
			"33~814|15741~Gipsy~32~814|15742~Glen Campbell~32~814|15744~Hamilton~33~814|" +
			"15745~Heilwood~32~814|15746~Hillsdale~32~814|15747~Home~32~724|15748~Homer " +
			"City~32~724|15750~Josephine~32~724|15751~Juneau~32~724|15752~Kent~32~724|" +
			"15753~La Jose~17~814|15754~Lucernemines~32~724|15756~McIntyre~32~724|15757~" +
			"Mahaffey~17~814|15758~Marchand~32~724|15759~Marion Center~32~724|15760~" +
			"Marsteller~11~814|15761~Mentcle~32~814|15762~Nicktown~11~814|15763~Northpoint~" +
			"32~814|15764~Oliveburg~33~814|15765~Penn Run~32~724|15767~Punxsutawney~33~814|" +
			"15770~Ringgold~33~814|15771~Rochester Mills~32~724|15772~Rossiter~32~814|15773~" +
			"St Benedict~11~814|15774~Shelocta~03~724|15775~Spangler~11~814|15776~Sprankle " +
			"Mills~33~814|15777~Starford~32~724|15778~Timblin~33~814|15779~Torrance~65~724|" +
			"15780~Valier~33~814|15781~Walston~33~814|15783~West Lebanon~32~724|15784~" +
			"Worthville~33~814|15801~Du Bois~17~814|15821~Benezett~24~814|15822~Brandy " +
			"Camp~24~814|15823~Brockport~24~814|15824~Brockway~33~814|15825~Brookville~33~" +
			"814|15827~Byrnedale~24~814|15828~Clarington~27~814|15829~Corsica~33~814|15831~" +
			"Dagus Mines~24~814|15832~Driftwood~12~814|15834~Emporium~12~814|15840~Falls " +
			"Creek~33~814|15841~Force~24~814|15845~Johnsonburg~24~814|15846~Kersey~24~814|" +
			"15847~Knox Dale~33~814|15848~Luthersburg~17~814";
			// Covers 15849 through 16107. Boyers holds four codes (16016, 16017, 16018 and 16020)
			// and Johnstown holds eight, so duplicate names are common. 15944 New Florence and
			// 15954 Seward both carry 65 but differ in the last field (724 against 814). The block
			// ends in the middle of the New Castle run at 16107, and the next block continues it
			// with 16108. This shows that block boundaries follow no grouping by place, so any of
			// them can be moved as long as the appended order is kept.
			PMZ += "|15849~Penfield~17~814|15851~Reynoldsville~33~814|15853~Ridgway~24~814|15856~" +
			"Rockton~17~814|15857~St Marys~24~814|15860~Sigel~33~814|15861~Sinnamahoning~" +
			"12~814|15863~Stump Creek~33~814|15864~Summerville~33~814|15865~Sykesville~33~" +
			"814|15866~Troutville~17~814|15868~Weedville~24~814|15870~Wilcox~24~814|15901~" +
			"Johnstown~11~814|15902~Johnstown~11~814|15904~Johnstown~11~814|15905~" +
			"Johnstown~11~814|15906~Johnstown~11~814|15907~Johnstown~11~814|15909~" +
			"Johnstown~11~814|15915~Johnstown~11~814|15920~Armagh~32~814|15921~Beaverdale~" +
			"11~814|15922~Belsano~11~814|15923~Bolivar~65~724|15924~Cairnbrook~56~814|" +
			"15925~Cassandra~11~814|15926~Central City~56~814|15927~Colver~11~814|15928~" +
			"Davidsville~56~814|15929~Dilltown~32~814|15930~Dunlo~11~814|15931~Ebensburg~" +
			"11~814|15934~Elton~11~814|15935~Hollsopple~56~814|15936~Hooversville~56~814|" +
			"15937~Jerome~56~814|15938~Lilly~11~814|15940~Loretto~11~814|15942~Mineral " +
			"Point~11~814|15943~Nanty Glo~11~814|15944~New Florence~65~724|15945~Parkhill~" +
			"11~814|15946~Portage~11~814|15948~Revloc~11~814|15949~Robinson~32~724|15951~" +
			"St Michael~11~814|15952~Salix~11~814|15953~Seanor~56~814|15954~Seward~65~814|" +
			"15955~Sidman~11~814|15956~South Fork~11~814|15957~Strongstown~32~814|15958~" +
			"Summerhill~11~814|15959~Tire Hill~56~814|15960~Twin Rocks~11~814|15961~" +
			"Vintondale~11~814|15962~Wilmore~11~814|15963~Windber~56~814|16001~Butler~10~" +
			"724|16002~Butler~10~724|16003~Butler~10~724|16016~Boyers~10~724|16017~Boyers~" +
			"10~724|16018~Boyers~10~724|16020~Boyers~10~724|16021~Branchton~10~724|16022~" +
			"Bruin~10~724|16023~Cabot~10~724|16024~Callery~10~724|16025~Chicora~10~724|" +
			"16027~Connoquenessing~10~724|16028~East Brady~16~724|16029~East Butler~10~724|" +
			"16030~Eau Claire~10~724|16033~Evans City~10~724|16034~Fenelton~10~724|16035~" +
			"Forestville~10~724|16036~Foxburg~16~724|16037~Harmony~10~724|16038~Harrisville~" +
			"10~724|16039~Herman~10~724|16040~Hilliards~10~724|16041~Karns City~10~724|" +
			"16045~Lyndora~10~724|16046~Mars~10~724|16048~North Washington~10~724|16049~" +
			"Parker~03~724|16050~Petrolia~10~724|16051~Portersville~10~724|16052~Prospect~" +
			"10~724|16053~Renfrew~10~724|16054~St Petersburg~16~724|16055~Sarver~10~724|" +
			"16056~Saxonburg~10~724|16057~Slippery Rock~10~724|16058~Turkey City~16~814|" +
			"16059~Valencia~10~724|16061~West Sunbury~10~724|16063~Zelienople~10~724|16066~" +
			"Cranberry Twp~10~724|16101~New Castle~37~724|16102~New Castle~37~724|16103~New " +
			"Castle~37~724|16105~New Castle~37~724|16107~New Castle~37~724";
			// Covers 16108 through 16333. Kittanning appears at 16201 and again at 16215 with
			// other places between them, so rows with the same name are not always adjacent. A
			// search that stops after the first run of a name would miss the later code. 16111
			// Atlantic carries 20 and 814 while 16110 Adamsville carries 20 and 724. 16211 Beyer
			// carries 32 among neighbors mostly carrying 03 or 16, keeping the leading zero that a
			// numeric parse of "03" would drop.
			PMZ += "|16108~New Castle~37~724|16110~Adamsville~20~724|16111~Atlantic~20~814|" +
			"16112~Bessemer~37~724|16113~Clark~43~724|16114~Clarks Mills~43~724|16115~" +
			"Darlington~04~724|16116~Edinburg~37~724|16117~Ellwood City~37~724|16120~" +
			"Enon Valley~37~724|16121~Farrell~43~724|16123~Fombell~04~724|16124~Fredonia~" +
			"43~724|16125~Greenville~43~724|16127~Grove City~43~724|16130~Hadley~43~724|" +
			"16131~Hartstown~20~814|16132~Hillsville~37~724|16133~Jackson Center~43~724|" +
			"16134~Jamestown~43~724|16136~Koppel~04~724|16137~Mercer~43~724|16140~New " +
			"Bedford~37~724|16141~New Galilee~04~724|16142~New Wilmington~37~724|16143~" +
			"Pulaski~37~724|16145~Sandy Lake~43~724|16146~Sharon~43~724|16148~Hermitage~" +
			"43~724|16150~Sharpsville~43~724|16151~Sheakleyville~43~724|16153~Stoneboro~43~" +
			"724|16154~Transfer~43~724|16155~Villa Maria~37~724|16156~Volant~37~724|16157~" +
			"Wampum~37~724|16159~West Middlesex~43~724|16160~West Pittsburg~37~724|16161~" +
			"Wheatland~43~724|16172~New Wilmington~37~724|16201~Kittanning~03~724|16210~" +
			"Adrian~03~724|16211~Beyer~32~724|16212~Cadogan~03~724|16213~Callensburg~16~" +
			"814|16214~Clarion~16~814|16215~Kittanning~03~724|16216~Climax~03~814|16217~" +
			"Cooksburg~27~814|16218~Cowansville~03~724|16220~Crown~16~814|16221~Curllsville~" +
			"16~814|16222~Dayton~03~814|16223~Distant~03~814|16224~Fairmount City~16~814|" +
			"16225~Fisher~16~814|16226~Ford City~03~724|16228~Ford Cliff~03~724|16229~" +
			"Freeport~03~724|16230~Hawthorn~16~814|16232~Knox~16~814|16233~Leeper~16~814|" +
			"16234~Limestone~16~814|16235~Lucinda~16~814|16236~McGrann~03~724|16238~" +
			"Manorville~03~724|16239~Marienville~27~814|16240~Mayport~16~814|16242~New " +
			"Bethlehem~16~814|16244~Nu Mine~03~724|16245~Oak Ridge~03~814|16246~Plumville~" +
			"32~724|16248~Rimersburg~16~814|16249~Rural Valley~03~724|16250~Sagamore~03~" +
			"724|16253~Seminole~03~814|16254~Shippenville~16~814|16255~Sligo~16~814|16256~" +
			"Smicksburg~32~814|16257~Snydersburg~16~814|16258~Strattanville~16~814|16259~" +
			"Templeton~03~724|16260~Vowinckel~16~814|16261~Widnoon~03~724|16262~Worthington~" +
			"03~724|16263~Yatesboro~03~724|16301~Oil City~61~814|16311~Carlton~43~814|" +
			"16312~Chandlers Valley~62~814|16313~Clarendon~62~814|16314~Cochranton~20~814|" +
			"16316~Conneaut Lake~20~814|16317~Cooperstown~61~814|16319~Cranberry~61~814|" +
			"16321~East Hickory~27~814|16322~Endeavor~27~814|16323~Franklin~61~814|16326~" +
			"Fryburg~16~814|16327~Guys Mills~20~814|16328~Hydetown~20~814|16329~Irvine~62~" +
			"814|16331~Kossuth~16~814|16332~Lickingville~16~814|16333~Ludlow~42~814";
			// Covers 16334 through 16625. Irvine has 16329 in the previous block and 16368 and
			// 16369 here, so a single name can span appended blocks. Meadville likewise appears at
			// 16335 and 16388. Erie runs from 16501 to 16565 with gaps such as 16513 and 16516
			// through 16521 absent. 16373 Emlenton carries 61 and 724 while the other 61 rows
			// around it carry 814, so each record's last field must be read from the record
			// itself.
			PMZ += "|16334~Marble~16~814|16335~Meadville~20~814|16340~Pittsfield~62~814|16341~" +
			"Pleasantville~61~814|16342~Polk~61~814|16343~Reno~61~814|16344~Rouseville~61~" +
			"814|16345~Russell~62~814|16346~Seneca~61~814|16347~Sheffield~62~814|16350~" +
			"Sugar Grove~62~814|16351~Tidioute~62~814|16352~Tiona~62~814|16353~Tionesta~27~" +
			"814|16354~Titusville~20~814|16360~Townville~20~814|16361~Tylersburg~16~814|" +
			"16362~Utica~61~814|16364~Venus~61~814|16365~Warren~62~814|16366~Warren~62~814|" +
			"16367~Warren~62~814|16368~Irvine~62~814|16369~Irvine~62~814|16370~West Hickory~" +
			"27~814|16371~Youngsville~62~814|16372~Clintonville~61~814|16373~Emlenton~61~" +
			"724|16374~Kennerdell~61~814|16375~Lamartine~16~814|16388~Meadville~20~814|" +
			"16401~Albion~25~814|16402~Bear Lake~62~814|16403~Cambridge Springs~20~814|" +
			"16404~Centerville~20~814|16405~Columbus~62~814|16406~Conneautville~20~814|" +
			"16407~Corry~25~814|16410~Cranesville~25~814|16411~East Springfield~25~814|" +
			"16412~Edinboro~25~814|16413~Elgin~25~814|16415~Fairview~25~814|16416~Garland~" +
			"62~814|16417~Girard~25~814|16420~Grand Valley~62~814|16421~Harborcreek~25~814|" +
			"16422~Harmonsburg~20~814|16423~Lake City~25~814|16424~Linesville~20~814|16426~" +
			"McKean~25~814|16427~Mill Village~25~814|16428~North East~25~814|16430~North " +
			"Springfield~25~814|16432~Riceville~20~814|16433~Saegertown~20~814|16434~" +
			"Spartansburg~20~814|16435~Springboro~20~814|16436~Spring Creek~62~814|16438~" +
			"Union City~25~814|16440~Venango~20~814|16441~Waterford~25~814|16442~Wattsburg~" +
			"25~814|16443~West Springfield~25~814|16444~Edinboro~25~814|16475~Albion~25~" +
			"814|16501~Erie~25~814|16502~Erie~25~814|16503~Erie~25~814|16504~Erie~25~814|" +
			"16505~Erie~25~814|16506~Erie~25~814|16507~Erie~25~814|16508~Erie~25~814|16509~" +
			"Erie~25~814|16510~Erie~25~814|16511~Erie~25~814|16512~Erie~25~814|16514~Erie~" +
			"25~814|16515~Erie~25~814|16522~Erie~25~814|16530~Erie~25~814|16531~Erie~25~" +
			"814|16532~Erie~25~814|16533~Erie~25~814|16534~Erie~25~814|16538~Erie~25~814|" +
			"16541~Erie~25~814|16544~Erie~25~814|16546~Erie~25~814|16550~Erie~25~814|16553~" +
			"Erie~25~814|16554~Erie~25~814|16558~Erie~25~814|16563~Erie~25~814|16565~Erie~" +
			"25~814|16601~Altoona~07~814|16602~Altoona~07~814|16603~Altoona~07~814|16611~" +
			"Alexandria~31~814|16613~Ashville~11~814|16614~Bakers Summit~05~814|16616~" +
			"Beccaria~17~814|16617~Bellwood~07~814|16619~Blandburg~11~814|16620~Brisbin~" +
			"17~814|16621~Broad Top~31~814|16622~Calvin~31~814|16623~Cassville~31~814|" +
			"16624~Chest Springs~11~814|16625~Claysburg~07~814";
			// Covers 16627 through 16836. Houtzdale (16651 and 16698) and Cresson (16630 and
			// 16699) each have a second, much higher code, so scanning in code order returns those
			// names twice with different codes. The three-digit field changes within a run of
			// similar records: 16822 Beech Creek carries 18 and 570 and 16826 Blanchard carries 14
			// and 570, while nearby rows carry 814. The block ends with "16836~Frenchville~17~814"
			// and no trailing pipe.
			PMZ += "|16627~Coalport~17~814|16629~Coupon~11~814|16630~Cresson~11~814|16631~" +
			"Curryville~07~814|16633~Defiance~05~814|16634~Dudley~31~814|16635~Duncansville~" +
			"07~814|16636~Dysart~11~814|16637~East Freedom~07~814|16638~Entriken~31~814|" +
			"16639~Fallentimber~11~814|16640~Flinton~11~814|16641~Gallitzin~11~814|16644~" +
			"Glasgow~11~814|16645~Glen Hope~17~814|16646~Hastings~11~814|16647~Hesston~31~" +
			"814|16648~Hollidaysburg~07~814|16650~Hopewell~05~814|16651~Houtzdale~17~814|" +
			"16652~Huntingdon~31~814|16654~Huntingdon~31~814|16655~Imler~05~814|16656~" +
			"Irvona~17~814|16657~James Creek~31~814|16659~Loysburg~05~814|16660~" +
			"McConnellstown~31~814|16661~Madera~17~814|16662~Martinsburg~07~814|16663~" +
			"Morann~17~814|16664~New Enterprise~05~814|16665~Newry~07~814|16666~Osceola " +
			"Mills~17~814|16667~Osterburg~05~814|16668~Patton~11~814|16669~Petersburg~31~" +
			"814|16670~Queen~05~814|16671~Ramey~17~814|16672~Riddlesburg~05~814|16673~" +
			"Roaring Spring~07~814|16674~Robertsdale~31~814|16675~St Boniface~11~814|16677~" +
			"Sandy Ridge~14~814|16678~Saxton~05~814|16679~Six Mile Run~05~814|16680~" +
			"Smithmill~17~814|16681~Smokerun~17~814|16682~Sproul~07~814|16683~Spruce Creek~" +
			"31~814|16684~Tipton~07~814|16685~Todd~31~814|16686~Tyrone~07~814|16689~" +
			"Waterfall~29~814|16691~Wells Tannery~29~814|16692~Westover~17~814|16693~" +
			"Williamsburg~07~814|16694~Wood~05~814|16695~Woodbury~05~814|16698~Houtzdale~" +
			"17~814|16699~Cresson~11~814|16701~Bradford~42~814|16720~Austin~53~814|16724~" +
			"Crosby~42~814|16725~Custer City~42~814|16726~Cyclone~42~814|16727~Derrick " +
			"City~42~814|16728~De Young~24~814|16729~Duke Center~42~814|16730~East " +
			"Smethport~42~814|16731~Eldred~42~814|16732~Gifford~42~814|16733~Hazel Hurst~" +
			"42~814|16734~James City~24~814|16735~Kane~42~814|16738~Lewis Run~42~814|16740~" +
			"Mount Jewett~42~814|16743~Port Allegany~42~814|16744~Rew~42~814|16745~Rixford~" +
			"42~814|16746~Roulette~53~814|16748~Shinglehouse~53~814|16749~Smethport~42~814|" +
			"16750~Turtlepoint~42~814|16751~Westline~42~814|16801~State College~14~814|" +
			"16802~University Park~14~814|16803~State College~14~814|16804~State College~" +
			"14~814|16805~State College~14~814|16820~Aaronsburg~14~814|16821~Allport~17~" +
			"814|16822~Beech Creek~18~570|16823~Bellefonte~14~814|16825~Bigler~17~814|" +
			"16826~Blanchard~14~570|16827~Boalsburg~14~814|16828~Centre Hall~14~814|16829~" +
			"Clarence~14~814|16830~Clearfield~17~814|16832~Coburn~14~814|16833~Curwensville~" +
			"17~814|16834~Drifting~17~814|16835~Fleming~14~814|16836~Frenchville~17~814";
			// Covers 16837 through 17031, crossing from 16950 Westfield to 17001 Camp Hill, where
			// the three-digit field becomes 717 for many following rows. Genesee appears as 16923
			// and 16941 with identical other fields, so the code is the only field that tells
			// those rows apart. Camp Hill has 17001, 17011 and 17012 here (the last split as "Camp
			// " + "Hill") and 17089 in the next block. Long names such as "Columbia Cross Roads"
			// (16914) are allowed, since no field has a fixed width.
			PMZ += "|16837~Glen Richey~17~814|16838~Grampian~17~814|16839~Grassflat~17~814|16840~" +
			"Hawk Run~17~814|16841~Howard~14~814|16843~Hyde~17~814|16844~Julian~14~814|" +
			"16845~Karthaus~17~814|16847~Kylertown~17~814|16848~Lamar~18~570|16849~Lanse~" +
			"17~814|16850~Lecontes Mills~17~814|16851~Lemont~14~814|16852~Madisonburg~14~" +
			"814|16853~Milesburg~14~814|16854~Millheim~14~814|16855~Mineral Springs~17~" +
			"814|16856~Mingoville~14~814|16858~Morrisdale~17~814|16859~Moshannon~14~814|" +
			"16860~Munson~17~814|16861~New Millport~17~814|16863~Olanta~17~814|16864~" +
			"Orviston~14~570|16865~Pennsylvania Furnace~14~814|16866~Philipsburg~14~814|" +
			"16868~Pine Grove Mills~14~814|16870~Port Matilda~14~814|16871~Pottersdale~17~" +
			"814|16872~Rebersburg~14~814|16873~Shawville~17~814|16874~Snow Shoe~14~814|" +
			"16875~Spring Mills~14~814|16876~Wallaceton~17~814|16877~Warriors Mark~31~814|" +
			"16878~West Decatur~17~814|16879~Winburne~17~814|16881~Woodland~17~814|16882~" +
			"Woodward~14~814|16901~Wellsboro~59~570|16910~Alba~08~570|16911~Arnot~59~570|" +
			"16912~Blossburg~59~570|16914~Columbia Cross Roads~08~570|16915~Coudersport~53~" +
			"814|16917~Covington~59~570|16918~Cowanesque~59~814|16920~Elkland~59~814|16921~" +
			"Gaines~59~814|16922~Galeton~53~814|16923~Genesee~53~814|16925~Gillett~08~570|" +
			"16926~Granville Summit~08~570|16927~Harrison Valley~53~814|16928~Knoxville~59~" +
			"814|16929~Lawrenceville~59~570|16930~Liberty~59~570|16932~Mainesburg~59~570|" +
			"16933~Mansfield~59~570|16935~Middlebury Center~59~570|16936~Millerton~59~570|" +
			"16937~Mills~53~814|16938~Morris~59~570|16939~Morris Run~59~570|16940~Nelson~" +
			"59~570|16941~Genesee~53~814|16942~Osceola~59~814|16943~Sabinsville~59~814|" +
			"16945~Sylvania~08~570|16946~Tioga~59~570|16947~Troy~08~570|16948~Ulysses~53~" +
			"814|16950~Westfield~59~814|17001~Camp Hill~21~717|17002~Allensville~44~717|" +
			"17003~Annville~38~717|17004~Belleville~44~717|17005~Berrysburg~22~717|17006~" +
			"Blain~50~717|17007~Boiling Springs~21~717|17008~Bowmansdale~21~717|17009~" +
			"Burnham~44~717|17010~Campbelltown~38~717|17011~Camp Hill~21~717|17012~Camp " +
			"Hill~21~717|17013~Carlisle~21~717|17014~Cocolamus~34~717|17016~Cornwall~38~" +
			"717|17017~Dalmatia~49~570|17018~Dauphin~22~717|17019~Dillsburg~67~717|17020~" +
			"Duncannon~50~717|17021~East Waterford~34~717|17022~Elizabethtown~36~717|17023~" +
			"Elizabethville~22~717|17024~Elliottsburg~50~717|17025~Enola~21~717|17026~" +
			"Fredericksburg~38~717|17027~Grantham~21~717|17028~Grantville~22~717|17029~" +
			"Granville~44~717|17030~Gratz~22~717|17031~Green Park~50~717";
			// Covers 17032 through 17221. Harrisburg fills 17101 to 17113, 17120 to 17130, 17140
			// and 17177, so its codes are not one unbroken range. 17073 Newmanstown carries 38 and
			// 610 while the other 38 rows nearby carry 717, and 17052 Mapleton Depot carries 31
			// and 814 amid 717 rows. The block ends inside a run of 28 rows at 17221 Fannettsburg,
			// and the next block resumes at 17222.
			PMZ += "|17032~Halifax~22~717|17033~Hershey~22~717|17034~Highspire~22~717|17035~" +
			"Honey Grove~34~717|17036~Hummelstown~22~717|17037~Ickesburg~50~717|17038~" +
			"Jonestown~38~717|17039~Kleinfeltersville~38~717|17040~Landisburg~50~717|17041~" +
			"Lawn~38~717|17042~Lebanon~38~717|17043~Lemoyne~21~717|17044~Lewistown~44~717|" +
			"17045~Liverpool~50~717|17046~Lebanon~38~717|17047~Loysville~50~717|17048~" +
			"Lykens~22~717|17049~McAlisterville~34~717|17051~McVeytown~44~717|17052~" +
			"Mapleton Depot~31~814|17053~Marysville~50~717|17054~Mattawana~44~717|17055~" +
			"Mechanicsburg~21~717|17056~Mexico~34~717|17057~Middletown~22~717|17058~" +
			"Mifflin~34~717|17059~Mifflintown~34~717|17060~Mill Creek~31~814|17061~" +
			"Millersburg~22~717|17062~Millerstown~50~717|17063~Milroy~44~717|17064~Mount " +
			"Gretna~38~717|17065~Mount Holly Springs~21~717|17066~Mount Union~31~814|17067~" +
			"Myerstown~38~717|17068~New Bloomfield~50~717|17069~New Buffalo~50~717|17070~New " +
			"Cumberland~21~717|17071~New Germantown~50~717|17072~New Kingstown~21~717|" +
			"17073~Newmanstown~38~610|17074~Newport~50~717|17075~Newton Hamilton~44~814|" +
			"17076~Oakland Mills~34~717|17077~Ono~38~717|17078~Palmyra~38~717|17080~Pillow~" +
			"22~717|17081~Plainfield~21~717|17082~Port Royal~34~717|17083~Quentin~38~717|" +
			"17084~Reedsville~44~717|17085~Rexmont~38~717|17086~Richfield~34~717|17087~" +
			"Richland~38~717|17088~Schaefferstown~38~717|17089~Camp Hill~21~717|17090~" +
			"Shermans Dale~50~717|17093~Summerdale~21~717|17094~Thompsontown~34~717|17097~" +
			"Wiconisco~22~717|17098~Williamstown~22~717|17099~Yeagertown~44~717|17101~" +
			"Harrisburg~22~717|17102~Harrisburg~22~717|17103~Harrisburg~22~717|17104~" +
			"Harrisburg~22~717|17105~Harrisburg~22~717|17106~Harrisburg~22~717|17107~" +
			"Harrisburg~22~717|17108~Harrisburg~22~717|17109~Harrisburg~22~717|17110~" +
			"Harrisburg~22~717|17111~Harrisburg~22~717|17112~Harrisburg~22~717|17113~" +
			"Harrisburg~22~717|17120~Harrisburg~22~717|17121~Harrisburg~22~717|17122~" +
			"Harrisburg~22~717|17123~Harrisburg~22~717|17124~Harrisburg~22~717|17125~" +
			"Harrisburg~22~717|17126~Harrisburg~22~717|17127~Harrisburg~22~717|17128~" +
			"Harrisburg~22~717|17129~Harrisburg~22~717|17130~Harrisburg~22~717|17140~" +
			"Harrisburg~22~717|17177~Harrisburg~22~717|17201~Chambersburg~28~717|17210~" +
			"Amberson~28~717|17211~Artemas~05~814|17212~Big Cove Tannery~29~717|17213~" +
			"Blairs Mills~31~717|17214~Blue Ridge Summit~28~717|17215~Burnt Cabins~29~717|" +
			"17217~Concord~28~717|17219~Doylesburg~28~717|17220~Dry Run~28~717|17221~" +
			"Fannettsburg~28~717";
			// Covers 17222 through 17375. Blue Ridge Summit has 17214 in the previous block and
			// 17294 here. The Adams County-style rows starting at 17301 Abbottstown carry "01",
			// which only stays two characters if read as text; int.Parse would give 1. Gettysburg
			// appears as 17325 and 17326, and Hanover as 17331, 17332 and 17333. The block closes
			// with "17375~Peach Glen~01~717" and no trailing pipe.
			PMZ += "|17222~Fayetteville~28~717|17223~Ft Littleton~29~717|17224~Ft Loudon~28~717|" +
			"17225~Greencastle~28~717|17228~Harrisonville~29~717|17229~Hustontown~29~717|" +
			"17231~Lemasters~28~717|17232~Lurgan~28~717|17233~McConnellsburg~29~717|17235~" +
			"Marion~28~717|17236~Mercersburg~28~717|17237~Mont Alto~28~717|17238~Needmore~" +
			"29~717|17239~Neelyton~31~814|17240~Newburg~21~717|17241~Newville~21~717|17243~" +
			"Orbisonia~31~814|17244~Orrstown~28~717|17246~Pleasant Hall~28~717|17247~" +
			"Quincy~28~717|17249~Rockhill Furnace~31~814|17250~Rouzerville~28~717|17251~" +
			"Roxbury~28~717|17252~St Thomas~28~717|17253~Saltillo~31~814|17254~Scotland~" +
			"28~717|17255~Shade Gap~31~814|17256~Shady Grove~28~717|17257~Shippensburg~21~" +
			"717|17260~Shirleysburg~31~814|17261~South Mountain~28~717|17262~Spring Run~28~" +
			"717|17263~State Line~28~717|17264~Three Springs~31~814|17265~Upperstrasburg~28~" +
			"717|17266~Walnut Bottom~21~717|17267~Warfordsburg~29~717|17268~Waynesboro~28~" +
			"717|17270~Williamson~28~717|17271~Willow Hill~28~717|17272~Zullinger~28~717|" +
			"17294~Blue Ridge Summit~28~717|17301~Abbottstown~01~717|17302~Airville~67~717|" +
			"17303~Arendtsville~01~717|17304~Aspers~01~717|17306~Bendersville~01~717|17307~" +
			"Biglerville~01~717|17309~Brogue~67~717|17310~Cashtown~01~717|17311~Codorus~" +
			"67~717|17312~Craley~67~717|17313~Dallastown~67~717|17314~Delta~67~717|17315~" +
			"Dover~67~717|17316~East Berlin~01~717|17317~East Prospect~67~717|17318~" +
			"Emigsville~67~717|17319~Etters~67~717|17320~Fairfield~01~717|17321~Fawn Grove~" +
			"67~717|17322~Felton~67~717|17323~Franklintown~67~717|17324~Gardners~01~717|" +
			"17325~Gettysburg~01~717|17326~Gettysburg~01~717|17327~Glen Rock~67~717|17329~" +
			"Glenville~67~717|17331~Hanover~67~717|17332~Hanover~67~717|17333~Hanover~67~" +
			"717|17337~Idaville~01~717|17339~Lewisberry~67~717|17340~Littlestown~01~717|" +
			"17342~Loganville~67~717|17343~McKnightstown~01~717|17344~McSherrystown~01~717|" +
			"17345~Manchester~67~717|17346~Menges Mills~67~717|17347~Mount Wolf~67~717|" +
			"17349~New Freedom~67~717|17350~New Oxford~01~717|17352~New Park~67~717|17353~" +
			"Orrtanna~01~717|17354~Porters Sideling~67~717|17355~Railroad~67~717|17356~" +
			"Red Lion~67~717|17358~Rossville~67~717|17360~Seven Valleys~67~717|17361~" +
			"Shrewsbury~67~717|17362~Spring Grove~67~717|17363~Stewartstown~67~717|17364~" +
			"Thomasville~67~717|17365~Wellsville~67~717|17366~Windsor~67~717|17368~" +
			"Wrightsville~67~717|17370~York Haven~67~717|17371~York New Salem~67~717|17372~" +
			"York Springs~01~717|17375~Peach Glen~01~717";
			// Covers 17401 through 17749. York spans 17401 to 17407 plus 17415, and Lancaster
			// spans 17601 to 17608 plus 17699. Ronks holds both 17572 and 17573. 17509 Christiana
			// carries 36 and 610 among many 36 and 717 rows, and 17729 Cross Fork carries 53 and
			// 717 among 570 rows, so neither trailing field can be inferred from neighbors. Names
			// such as "Bird In Hand" (17505) keep their internal spaces.
			PMZ += "|17401~York~67~717|17402~York~67~717|17403~York~67~717|17404~York~67~717|" +
			"17405~York~67~717|17406~York~67~717|17407~York~67~717|17415~York~67~717|17501~" +
			"Akron~36~717|17502~Bainbridge~36~717|17503~Bart~36~717|17504~Bausman~36~717|" +
			"17505~Bird In Hand~36~717|17506~Blue Ball~36~717|17507~Bowmansville~36~717|" +
			"17508~Brownstown~36~717|17509~Christiana~36~610|17512~Columbia~36~717|17516~" +
			"Conestoga~36~717|17517~Denver~36~717|17518~Drumore~36~717|17519~East Earl~36~" +
			"717|17520~East Petersburg~36~717|17521~Elm~36~717|17522~Ephrata~36~717|17527~" +
			"Gap~36~717|17528~Goodville~36~717|17529~Gordonville~36~717|17532~Holtwood~36~" +
			"717|17533~Hopeland~36~717|17534~Intercourse~36~717|17535~Kinzers~36~717|" +
			"17536~Kirkwood~36~717|17537~Lampeter~36~717|17538~Landisville~36~717|17540~" +
			"Leola~36~717|17543~Lititz~36~717|17545~Manheim~36~717|17547~Marietta~36~717|" +
			"17549~Martindale~36~717|17550~Maytown~36~717|17551~Millersville~36~717|17552~" +
			"Mount Joy~36~717|17554~Mountville~36~717|17555~Narvon~36~717|17557~New " +
			"Holland~36~717|17560~New Providence~36~717|17562~Paradise~36~717|17563~Peach " +
			"Bottom~36~717|17564~Penryn~36~717|17565~Pequea~36~717|17566~Quarryville~36~" +
			"717|17567~Reamstown~36~717|17568~Refton~36~717|17569~Reinholds~36~717|17570~" +
			"Rheems~36~717|17572~Ronks~36~717|17573~Ronks~36~717|17575~Silver Spring~36~" +
			"717|17576~Smoketown~36~717|17577~Soudersburg~36~717|17578~Stevens~36~717|" +
			"17579~Strasburg~36~717|17580~Talmage~36~717|17581~Terre Hill~36~717|17582~" +
			"Washington Boro~36~717|17583~West Willow~36~717|17584~Willow Street~36~717|" +
			"17585~Witmer~36~717|17601~Lancaster~36~717|17602~Lancaster~36~717|17603~" +
			"Lancaster~36~717|17604~Lancaster~36~717|17605~Lancaster~36~717|17606~" +
			"Lancaster~36~717|17607~Lancaster~36~717|17608~Lancaster~36~717|17699~" +
			"Lancaster~36~717|17701~Williamsport~41~570|17702~Williamsport~41~570|17703~" +
			"Williamsport~41~570|17705~Williamsport~41~570|17720~Antes Fort~41~570|17721~" +
			"Avis~18~570|17722~Bodines~41~570|17723~Jersey Shore~41~570|17724~Canton~08~" +
			"570|17726~Castanea~18~570|17727~Cedar Run~41~570|17728~Cogan Station~41~570|" +
			"17729~Cross Fork~53~717|17730~Dewart~49~570|17731~Eagles Mere~57~570|17734~" +
			"Farrandsville~18~570|17735~Grover~08~570|17737~Hughesville~41~570|17738~" +
			"Hyner~18~570|17739~Jersey Mills~41~570|17740~Jersey Shore~41~570|17742~" +
			"Lairdsville~41~570|17743~Leroy~08~570|17744~Linden~41~570|17745~Lock Haven~18~" +
			"570|17747~Loganton~18~570|17748~McElhattan~18~570|17749~McEwensville~49~570";
			// Covers 17750 through 17936. Beaver Springs appears at 17812 and again at 17843 with
			// the same other fields. "Leck " + "Kill" (17836) is split across two literals and
			// joins into one name with its space. Danville has 17821 and 17822. 17765 Roaring
			// Branch carries 59 amid 18 and 41 rows, again with no link between code order and the
			// two-digit field.
			PMZ += "|17750~Mackeyville~18~570|17751~Mill Hall~18~570|17752~Montgomery~41~570|" +
			"17754~Montoursville~41~570|17756~Muncy~41~570|17758~Muncy Valley~57~570|" +
			"17759~Nisbet~41~570|17760~North Bend~18~570|17762~Picture Rocks~41~570|17763~" +
			"Ralston~41~570|17764~Renovo~18~570|17765~Roaring Branch~59~570|17767~Salona~18~" +
			"570|17768~Shunk~57~570|17769~Slate Run~41~570|17770~Sonestown~57~570|17771~" +
			"Trout Run~41~570|17772~Turbotville~49~570|17773~Tylersville~18~570|17774~" +
			"Unityville~41~570|17776~Waterville~41~570|17777~Watsontown~49~570|17778~" +
			"Westport~18~570|17779~Woolrich~18~570|17801~Sunbury~49~570|17810~Allenwood~60~" +
			"570|17812~Beaver Springs~55~570|17813~Beavertown~55~570|17814~Benton~19~570|" +
			"17815~Bloomsburg~19~570|17820~Catawissa~19~570|17821~Danville~47~570|17822~" +
			"Danville~47~570|17823~Dornsife~49~570|17824~Elysburg~49~570|17825~Excelsior~" +
			"49~570|17827~Freeburg~55~570|17828~Gowen City~49~570|17829~Hartleton~60~570|" +
			"17830~Herndon~49~570|17831~Hummels Wharf~55~570|17832~Marion Heights~49~570|" +
			"17833~Kreamer~55~570|17834~Kulpmont~49~570|17835~Laurelton~60~570|17836~Leck " +
			"Kill~49~570|17837~Lewisburg~60~570|17839~Light Street~19~570|17840~Locust Gap~" +
			"49~570|17841~McClure~55~570|17842~Middleburg~55~570|17843~Beaver Springs~55~" +
			"570|17844~Mifflinburg~60~570|17845~Millmont~60~570|17846~Millville~19~570|" +
			"17847~Milton~49~570|17850~Montandon~49~570|17851~Mount Carmel~49~570|17853~" +
			"Mount Pleasant Mills~55~570|17855~New Berlin~60~570|17856~New Columbia~60~570|" +
			"17857~Northumberland~49~570|17858~Numidia~19~570|17859~Orangeville~19~570|" +
			"17860~Paxinos~49~570|17861~Paxtonville~55~570|17862~Penns Creek~55~570|17864~" +
			"Port Trevorton~55~570|17865~Potts Grove~49~570|17866~Coal Township~49~570|" +
			"17867~Rebuck~49~570|17868~Riverside~49~570|17870~Selinsgrove~55~570|17872~" +
			"Shamokin~49~570|17876~Shamokin Dam~55~570|17877~Snydertown~49~570|17878~" +
			"Stillwater~19~570|17880~Swengel~60~570|17881~Trevorton~49~570|17882~Troxelville~" +
			"55~570|17883~Vicksburg~60~570|17884~Washingtonville~47~570|17885~Weikert~60~" +
			"570|17886~West Milton~60~570|17887~White Deer~60~570|17888~Wilburton~19~570|" +
			"17889~Winfield~60~570|17901~Pottsville~54~570|17920~Aristes~19~570|17921~" +
			"Ashland~54~570|17922~Auburn~54~570|17923~Branchdale~54~570|17925~Brockton~54~" +
			"570|17927~Centralia~19~570|17929~Cressona~54~570|17930~Cumbola~54~570|17931~" +
			"Frackville~54~570|17932~Frackville~54~570|17933~Friedensburg~54~570|17934~" +
			"Gilberton~54~570|17935~Girardville~54~570|17936~Gordon~54~570";
			// Covers 17938 through 18091. 17941 Klingerstown and 17980 Tower City carry 54 and 717
			// while the other 54 rows here carry 570. Bethlehem's 18015 to 18020 carry 48, but
			// 18025 Bethlehem carries 39, so one name can map to different two-digit values. 18041
			// East Greenville carries 46 and 215 among 610 rows. Lehigh Valley appears at 18001 in
			// one literal and at 18002 split as "Lehigh " + "Valley".
			PMZ += "|17938~Hegins~54~570|17941~Klingerstown~54~717|17942~Landingville~54~570|" +
			"17943~Lavelle~54~570|17944~Llewellyn~54~570|17945~Locustdale~54~570|17946~Lost " +
			"Creek~54~570|17948~Mahanoy City~54~570|17949~Mahanoy Plane~54~570|17951~Mar " +
			"Lin~54~570|17952~Mary D~54~570|17953~Middleport~54~570|17954~Minersville~54~" +
			"570|17957~Muir~54~570|17959~New Philadelphia~54~570|17960~New Ringgold~54~570|" +
			"17961~Orwigsburg~54~570|17963~Pine Grove~54~570|17964~Pitman~54~570|17965~Port " +
			"Carbon~54~570|17966~Ravine~54~570|17967~Ringtown~54~570|17968~Sacramento~54~570|" +
			"17970~St Clair~54~570|17972~Schuylkill Haven~54~570|17974~Seltzer~54~570|17976~" +
			"Shenandoah~54~570|17978~Spring Glen~54~570|17979~Summit Station~54~570|17980~" +
			"Tower City~54~717|17981~Tremont~54~570|17982~Tuscarora~54~570|17983~Valley " +
			"View~54~570|17985~Zion Grove~54~570|18001~Lehigh Valley~48~610|18002~Lehigh " +
			"Valley~48~610|18003~Lehigh Valley~48~610|18010~Ackermanville~48~610|18011~" +
			"Alburtis~39~610|18012~Aquashicola~13~610|18013~Bangor~48~610|18014~Bath~48~" +
			"610|18015~Bethlehem~48~610|18016~Bethlehem~48~610|18017~Bethlehem~48~610|" +
			"18018~Bethlehem~48~610|18020~Bethlehem~48~610|18025~Bethlehem~39~610|18030~" +
			"Bowmanstown~13~610|18031~Breinigsville~39~610|18032~Catasauqua~39~610|18034~" +
			"Center Valley~39~610|18035~Cherryville~48~610|18036~Coopersburg~39~610|18037~" +
			"Coplay~39~610|18038~Danielsville~48~610|18039~Durham~09~610|18040~Easton~48~" +
			"610|18041~East Greenville~46~215|18042~Easton~48~610|18043~Easton~48~610|18044~" +
			"Easton~48~610|18045~Easton~48~610|18046~East Texas~39~610|18049~Emmaus~39~610|" +
			"18050~Flicksville~48~610|18051~Fogelsville~39~610|18052~Whitehall~39~610|18053~" +
			"Germansville~39~610|18054~Green Lane~46~215|18055~Hellertown~48~610|18056~" +
			"Hereford~06~215|18058~Kunkletown~45~610|18059~Laurys Station~39~610|18060~" +
			"Limeport~39~610|18062~Macungie~39~610|18063~Martins Creek~48~610|18064~" +
			"Nazareth~48~610|18065~Neffs~39~610|18066~New Tripoli~39~610|18067~Northampton~" +
			"48~610|18068~Old Zionsville~39~610|18069~Orefield~39~610|18070~Palm~46~215|" +
			"18071~Palmerton~13~610|18072~Pen Argyl~48~610|18073~Pennsburg~46~215|18074~" +
			"Perkiomenville~46~215|18076~Red Hill~46~215|18077~Riegelsville~09~610|18078~" +
			"Schnecksville~39~610|18079~Slatedale~39~610|18080~Slatington~39~610|18081~" +
			"Springtown~09~610|18083~Stockertown~48~610|18084~Sumneytown~46~215|18085~" +
			"Tatamy~48~610|18086~Treichlers~48~610|18087~Trexlertown~39~610|18088~" +
			"Walnutport~48~610|18091~Wind Gap~48~610";
			// Covers 18092 through 18417. Emmaus gains 18098 and 18099 here in addition to 18049
			// in the previous block. Allentown spans 18101 to 18109 plus 18175 and 18195. 18210
			// Albrightsville carries 13 and 570 and 18212 Ashfield carries 13 and 610. 18343 Mount
			// Bethel carries 48 and 570 though other 48 rows carry 610. The block ends with
			// "18417~Equinunk~64~" + "570", a record split just before its last field.
			PMZ += "|18092~Zionsville~39~610|18098~Emmaus~39~610|18099~Emmaus~39~610|18101~" +
			"Allentown~39~610|18102~Allentown~39~610|18103~Allentown~39~610|18104~" +
			"Allentown~39~610|18105~Allentown~39~610|18106~Allentown~39~610|18109~" +
			"Allentown~39~610|18175~Allentown~39~610|18195~Allentown~39~610|18201~Hazleton~" +
			"40~570|18210~Albrightsville~13~570|18211~Andreas~54~570|18212~Ashfield~13~610|" +
			"18214~Barnesville~54~570|18216~Beaver Meadows~13~570|18218~Coaldale~54~570|" +
			"18219~Conyngham~40~570|18220~Delano~54~570|18221~Drifton~40~570|18222~Drums~40~" +
			"570|18223~Ebervale~40~570|18224~Freeland~40~570|18225~Harleigh~40~570|18229~" +
			"Jim Thorpe~13~570|18230~Junedale~13~570|18231~Kelayres~54~570|18232~Lansford~" +
			"13~570|18234~Lattimer Mines~40~570|18235~Lehighton~13~610|18237~McAdoo~54~570|" +
			"18239~Milnesville~40~570|18240~Nesquehoning~13~570|18241~Nuremberg~54~570|" +
			"18242~Oneida~54~570|18243~Pardeesville~40~570|18244~Parryville~13~610|18245~" +
			"Quakake~54~570|18246~Rock Glen~40~570|18247~St Johns~40~570|18248~Sheppton~54~" +
			"570|18249~Sugarloaf~40~570|18250~Summit Hill~13~570|18251~Sybertsville~40~570|" +
			"18252~Tamaqua~54~570|18254~Tresckow~13~570|18255~Weatherly~13~570|18256~" +
			"Weston~40~570|18301~East Stroudsburg~45~570|18320~Analomink~45~570|18321~" +
			"Bartonsville~45~570|18322~Brodheadsville~45~570|18323~Buck Hill Falls~45~570|" +
			"18324~Bushkill~52~570|18325~Canadensis~45~570|18326~Cresco~45~570|18327~" +
			"Delaware Water Gap~45~570|18328~Dingmans Ferry~52~570|18330~Effort~45~570|" +
			"18331~Gilbert~45~610|18332~Henryville~45~570|18333~Kresgeville~45~610|18334~" +
			"Long Pond~45~570|18335~Marshalls Creek~45~570|18336~Matamoras~52~570|18337~" +
			"Milford~52~570|18340~Millrift~52~570|18341~Minisink Hills~45~570|18342~" +
			"Mountainhome~45~570|18343~Mount Bethel~48~570|18344~Mount Pocono~45~570|18346~" +
			"Pocono Summit~45~570|18347~Pocono Lake~45~570|18348~Pocono Lake Preserve~45~" +
			"570|18349~Pocono Manor~45~570|18350~Pocono Pines~45~570|18351~Portland~48~570|" +
			"18352~Reeders~45~570|18353~Saylorsburg~45~570|18354~Sciota~45~570|18355~" +
			"Scotrun~45~570|18356~Shawnee On Delaware~45~570|18357~Skytop~45~570|18360~" +
			"Stroudsburg~45~570|18370~Swiftwater~45~570|18371~Tamiment~52~570|18372~" +
			"Tannersville~45~570|18373~Unity House~52~570|18401~Aldenville~64~570|18403~" +
			"Archbald~35~570|18405~Beach Lake~64~570|18407~Carbondale~35~570|18410~" +
			"Chinchilla~35~570|18411~Clarks Summit~35~570|18413~Clifford~58~570|18414~" +
			"Dalton~35~570|18415~Damascus~64~570|18416~Elmhurst~35~570|18417~Equinunk~64~" +
			"570";
			// Covers 18419 through 18661. Olyphant has 18447 and 18448, and Scranton spans codes
			// from 18501 to 18577 with other names such as 18507 Moosic and 18517 Taylor between
			// them. 18653 Ransom carries 35 among neighbors carrying 40, and 18624 Lake Harmony
			// carries 13. Dallas appears here as 18612 and again as 18690 in the next block.
			PMZ += "|18419~Factoryville~66~570|18420~Fleetville~35~570|18421~Forest City~58~" +
			"570|18424~Gouldsboro~64~570|18425~Greeley~52~570|18426~Greentown~52~570|" +
			"18427~Hamlin~64~570|18428~Hawley~64~570|18430~Herrick Center~58~570|18431~" +
			"Honesdale~64~570|18433~Jermyn~35~570|18434~Jessup~35~570|18435~Lackawaxen~52~" +
			"570|18436~Lake Ariel~64~570|18437~Lake Como~64~570|18438~Lakeville~64~570|" +
			"18439~Lakewood~64~570|18440~La Plume~35~570|18441~Lenoxville~58~570|18443~" +
			"Milanville~64~570|18444~Moscow~35~570|18445~Newfoundland~64~570|18446~Nicholson~" +
			"66~570|18447~Olyphant~35~570|18448~Olyphant~35~570|18449~Orson~64~570|18451~" +
			"Paupack~52~570|18452~Peckville~35~570|18453~Pleasant Mount~64~570|18454~" +
			"Poyntelle~64~570|18455~Preston Park~64~570|18456~Prompton~64~570|18457~" +
			"Rowland~52~570|18458~Shohola~52~570|18459~South Canaan~64~570|18460~South " +
			"Sterling~64~570|18461~Starlight~64~570|18462~Starrucca~64~570|18463~Sterling~" +
			"64~570|18464~Tafton~52~570|18465~Thompson~58~570|18466~Tobyhanna~45~570|18469~" +
			"Tyler Hill~64~570|18470~Union Dale~58~570|18471~Waverly~35~570|18472~Waymart~" +
			"64~570|18473~White Mills~64~570|18501~Scranton~35~570|18502~Scranton~35~570|" +
			"18503~Scranton~35~570|18504~Scranton~35~570|18505~Scranton~35~570|18507~Moosic~" +
			"35~570|18508~Scranton~35~570|18509~Scranton~35~570|18510~Scranton~35~570|18512~" +
			"Scranton~35~570|18514~Scranton~35~570|18515~Scranton~35~570|18517~Taylor~35~" +
			"570|18518~Old Forge~35~570|18519~Dickson City~35~570|18522~Scranton~35~570|" +
			"18540~Scranton~35~570|18577~Scranton~35~570|18601~Beach Haven~40~570|18602~" +
			"Bear Creek~40~570|18603~Berwick~19~570|18610~Blakeslee~45~570|18611~Cambra~" +
			"40~570|18612~Dallas~40~570|18614~Dushore~57~570|18615~Falls~66~570|18616~" +
			"Forksville~57~570|18617~Glen Lyon~40~570|18618~Harveys Lake~40~570|18619~" +
			"Hillsgrove~57~570|18621~Hunlock Creek~40~570|18622~Huntington Mills~40~570|" +
			"18623~Laceyville~66~570|18624~Lake Harmony~13~570|18625~Lake Winola~66~570|" +
			"18626~Laporte~57~570|18627~Lehman~40~570|18628~Lopez~57~570|18629~Mehoopany~66~" +
			"570|18630~Meshoppen~66~570|18631~Mifflinville~19~570|18632~Mildred~57~570|" +
			"18634~Nanticoke~40~570|18635~Nescopeck~40~570|18636~Noxen~66~570|18640~Pittston~" +
			"40~570|18641~Pittston~40~570|18642~Duryea~40~570|18643~Pittston~40~570|18644~" +
			"Wyoming~40~570|18651~Plymouth~40~570|18653~Ransom~35~570|18654~Shawanese~" +
			"40~570|18655~Shickshinny~40~570|18656~Sweet Valley~40~570|18657~Tunkhannock~" +
			"66~570|18660~Wapwallopen~40~570|18661~White Haven~40~570";
			// Covers 18690 through 18954. Wilkes Barre is written without a hyphen and appears
			// under many codes from 18701 to 18774, with 18704 Kingston, 18707 Mountain Top and
			// others between them. A caller matching a hyphenated spelling would find no row.
			// 18915 Colmar carries 46 and 215 and 18920 Erwinna carries 09 and 610, showing both
			// trailing fields vary within one code range.
			PMZ += "|18690~Dallas~40~570|18701~Wilkes Barre~40~570|18702~Wilkes Barre~40~570|" +
			"18703~Wilkes Barre~40~570|18704~Kingston~40~570|18705~Wilkes Barre~40~570|" +
			"18706~Wilkes Barre~40~570|18707~Mountain Top~40~570|18708~Shavertown~40~570|" +
			"18709~Luzerne~40~570|18710~Wilkes Barre~40~570|18711~Wilkes Barre~40~570|" +
			"18761~Wilkes Barre~40~570|18762~Wilkes Barre~40~570|18763~Wilkes Barre~40~570|" +
			"18764~Wilkes Barre~40~570|18765~Wilkes Barre~40~570|18766~Wilkes Barre~40~570|" +
			"18767~Wilkes Barre~40~570|18768~Wilkes Barre~40~570|18769~Wilkes Barre~40~570|" +
			"18773~Wilkes Barre~40~570|18774~Wilkes Barre~40~570|18801~Montrose~58~570|" +
			"18810~Athens~08~570|18812~Brackney~58~570|18813~Brooklyn~58~570|18814~" +
			"Burlington~08~570|18815~Camptown~08~570|18816~Dimock~58~570|18817~East " +
			"Smithfield~08~570|18818~Friendsville~58~570|18820~Gibson~58~570|18821~Great " +
			"Bend~58~570|18822~Hallstead~58~570|18823~Harford~58~570|18824~Hop Bottom~58~" +
			"570|18825~Jackson~58~570|18826~Kingsley~58~570|18827~Lanesboro~58~570|18828~" +
			"Lawton~58~570|18829~Le Raysville~08~570|18830~Little Meadows~58~570|18831~" +
			"Milan~08~570|18832~Monroeton~08~570|18833~New Albany~08~570|18834~New Milford~" +
			"58~570|18837~Rome~08~570|18839~Rushville~58~570|18840~Sayre~08~570|18842~South " +
			"Gibson~58~570|18843~South Montrose~58~570|18844~Springville~58~570|18845~" +
			"Stevensville~08~570|18846~Sugar Run~08~570|18847~Susquehanna~58~570|18848~" +
			"Towanda~08~570|18850~Ulster~08~570|18851~Warren Center~08~570|18853~Wyalusing~" +
			"08~570|18854~Wysox~08~570|18901~Doylestown~09~215|18910~Bedminster~09~215|" +
			"18911~Blooming Glen~09~215|18912~Buckingham~09~215|18913~Carversville~09~215|" +
			"18914~Chalfont~09~215|18915~Colmar~46~215|18916~Danboro~09~215|18917~Dublin~" +
			"09~215|18918~Earlington~46~215|18920~Erwinna~09~610|18921~Ferndale~09~610|" +
			"18922~Forest Grove~09~215|18923~Fountainville~09~215|18924~Franconia~46~215|" +
			"18925~Furlong~09~215|18926~Gardenville~09~215|18927~Hilltown~09~215|18928~" +
			"Holicong~09~215|18929~Jamison~09~215|18930~Kintnersville~09~610|18931~Lahaska~" +
			"09~215|18932~Line Lexington~09~215|18933~Lumberville~09~215|18934~Mechanicsville~" +
			"09~215|18935~Milford Square~09~215|18936~Montgomeryville~46~215|18938~New " +
			"Hope~09~215|18940~Newtown~09~215|18942~Ottsville~09~610|18943~Penns Park~09~" +
			"215|18944~Perkasie~09~215|18946~Pineville~09~215|18947~Pipersville~09~215|" +
			"18949~Plumsteadville~09~215|18950~Point Pleasant~09~215|18951~Quakertown~09~" +
			"215|18953~Revere~09~610|18954~Richboro~09~215";
			// Covers 18955 through 19094. Levittown holds six consecutive codes, 19054 to 19059.
			// Wayne appears as 19080, 19088 and 19089 with 23, but as 19087 with 15, so the name
			// alone does not fix the two-digit field. Media appears at 19063, 19065 and 19091.
			// 19019 Philadelphia sits in this block ahead of the main Philadelphia run, which
			// begins in the next block.
			PMZ += "|18955~Richlandtown~09~215|18956~Rushland~09~215|18957~Salford~46~610|" +
			"18958~Salfordville~46~610|18960~Sellersville~09~215|18962~Silverdale~09~215|" +
			"18963~Solebury~09~215|18964~Souderton~46~215|18966~Southampton~09~215|18968~" +
			"Spinnerstown~09~215|18969~Telford~46~215|18970~Trumbauersville~09~215|18971~" +
			"Tylersport~46~215|18972~Upper Black Eddy~09~610|18974~Warminster~09~215|18976~" +
			"Warrington~09~215|18977~Washington Crossing~09~215|18979~Woxall~46~215|18980~" +
			"Wycombe~09~215|18981~Zionhill~09~610|18991~Warminster~09~215|19001~Abington~" +
			"46~215|19002~Ambler~46~215|19003~Ardmore~23~610|19004~Bala Cynwyd~46~610|" +
			"19006~Huntingdon Valley~46~215|19007~Bristol~09~215|19008~Broomall~23~610|" +
			"19009~Bryn Athyn~46~215|19010~Bryn Mawr~23~610|19012~Cheltenham~46~215|19013~" +
			"Chester~23~610|19014~Aston~23~610|19015~Brookhaven~23~610|19016~Chester~23~" +
			"610|19017~Chester Heights~23~610|19018~Clifton Heights~23~610|19019~" +
			"Philadelphia~51~215|19020~Bensalem~09~215|19021~Croydon~09~215|19022~Crum " +
			"Lynne~23~610|19023~Darby~23~610|19025~Dresher~46~215|19026~Drexel Hill~23~610|" +
			"19027~Elkins Park~46~215|19028~Edgemont~23~610|19029~Essington~23~610|19030~" +
			"Fairless Hills~09~215|19031~Flourtown~46~215|19032~Folcroft~23~610|19033~" +
			"Folsom~23~610|19034~Ft Washington~46~215|19035~Gladwyne~46~610|19036~" +
			"Glenolden~23~610|19037~Glen Riddle Lima~23~610|19038~Glenside~46~215|19039~" +
			"Gradyville~23~610|19040~Hatboro~46~215|19041~Haverford~23~610|19043~Holmes~23~" +
			"610|19044~Horsham~46~215|19046~Jenkintown~46~215|19047~Langhorne~09~215|19048~" +
			"Langhorne~09~215|19049~Langhorne~09~215|19050~Lansdowne~23~610|19052~Lenni~23~" +
			"610|19053~Feasterville Trevose~09~215|19054~Levittown~09~215|19055~Levittown~" +
			"09~215|19056~Levittown~09~215|19057~Levittown~09~215|19058~Levittown~09~215|" +
			"19059~Levittown~09~215|19061~Marcus Hook~23~610|19063~Media~23~610|19064~" +
			"Springfield~23~610|19065~Media~23~610|19066~Merion Station~46~610|19067~" +
			"Morrisville~09~215|19070~Morton~23~610|19072~Narberth~46~610|19073~Newtown " +
			"Square~23~610|19074~Norwood~23~610|19075~Oreland~46~215|19076~Prospect Park~" +
			"23~610|19078~Ridley Park~23~610|19079~Sharon Hill~23~610|19080~Wayne~23~610|" +
			"19081~Swarthmore~23~610|19082~Upper Darby~23~610|19083~Havertown~23~610|19085~" +
			"Villanova~23~610|19086~Wallingford~23~610|19087~Wayne~15~610|19088~Wayne~23~" +
			"610|19089~Wayne~23~610|19090~Willow Grove~46~215|19091~Media~23~610|19092~" +
			"Philadelphia~51~215|19093~Philadelphia~51~215|19094~Woodlyn~23~610";
			// Covers 19095 through 19330. Philadelphia runs from 19099 to 19197 and then 19244 and
			// 19255, with gaps such as 19117 and 19156 through 19159 absent. Within that run 19113
			// carries 23 and 610 and 19126 carries 46 and 215, while the rest carry 51 and 215.
			// After 19255 the codes jump to 19301 Paoli, which carries 15 and 610.
			PMZ += "|19095~Wyncote~46~215|19096~Wynnewood~46~610|19098~Holmes~23~610|19099~" +
			"Philadelphia~51~215|19101~Philadelphia~51~215|19102~Philadelphia~51~215|19103~" +
			"Philadelphia~51~215|19104~Philadelphia~51~215|19105~Philadelphia~51~215|19106~" +
			"Philadelphia~51~215|19107~Philadelphia~51~215|19108~Philadelphia~51~215|19109~" +
			"Philadelphia~51~215|19110~Philadelphia~51~215|19111~Philadelphia~51~215|19112~" +
			"Philadelphia~51~215|19113~Philadelphia~23~610|19114~Philadelphia~51~215|19115~" +
			"Philadelphia~51~215|19116~Philadelphia~51~215|19118~Philadelphia~51~215|19119~" +
			"Philadelphia~51~215|19120~Philadelphia~51~215|19121~Philadelphia~51~215|19122~" +
			"Philadelphia~51~215|19123~Philadelphia~51~215|19124~Philadelphia~51~215|19125~" +
			"Philadelphia~51~215|19126~Philadelphia~46~215|19127~Philadelphia~51~215|19128~" +
			"Philadelphia~51~215|19129~Philadelphia~51~215|19130~Philadelphia~51~215|19131~" +
			"Philadelphia~51~215|19132~Philadelphia~51~215|19133~Philadelphia~51~215|19134~" +
			"Philadelphia~51~215|19135~Philadelphia~51~215|19136~Philadelphia~51~215|19137~" +
			"Philadelphia~51~215|19138~Philadelphia~51~215|19139~Philadelphia~51~215|19140~" +
			"Philadelphia~51~215|19141~Philadelphia~51~215|19142~Philadelphia~51~215|19143~" +
			"Philadelphia~51~215|19144~Philadelphia~51~215|19145~Philadelphia~51~215|19146~" +
			"Philadelphia~51~215|19147~Philadelphia~51~215|19148~Philadelphia~51~215|19149~" +
			"Philadelphia~51~215|19150~Philadelphia~51~215|19151~Philadelphia~51~215|19152~" +
			"Philadelphia~51~215|19153~Philadelphia~51~215|19154~Philadelphia~51~215|19155~" +
			"Philadelphia~51~215|19160~Philadelphia~51~215|19161~Philadelphia~51~215|19162~" +
			"Philadelphia~51~215|19170~Philadelphia~51~215|19171~Philadelphia~51~215|19172~" +
			"Philadelphia~51~215|19173~Philadelphia~51~215|19175~Philadelphia~51~215|19177~" +
			"Philadelphia~51~215|19178~Philadelphia~51~215|19179~Philadelphia~51~215|19181~" +
			"Philadelphia~51~215|19182~Philadelphia~51~215|19183~Philadelphia~51~215|19184~" +
			"Philadelphia~51~215|19185~Philadelphia~51~215|19187~Philadelphia~51~215|19188~" +
			"Philadelphia~51~215|19191~Philadelphia~51~215|19192~Philadelphia~51~215|19193~" +
			"Philadelphia~51~215|19194~Philadelphia~51~215|19196~Philadelphia~51~215|19197~" +
			"Philadelphia~51~215|19244~Philadelphia~51~215|19255~Philadelphia~51~215|19301~" +
			"Paoli~15~610|19310~Atglen~15~610|19311~Avondale~15~610|19312~Berwyn~15~610|" +
			"19316~Brandamore~15~610|19317~Chadds Ford~23~610|19318~Chatham~15~610|19319~" +
			"Cheyney~23~610|19320~Coatesville~15~610|19330~Cochranville~15~610";
			// Covers 19331 through 19485. Concordville appears at 19331, 19339 and 19340. Valley
			// Forge 19481 and 19482 carry 15, while 19483 to 19485 carry 46, and the next block
			// adds 19493 to 19496 with 15. Blue Bell appears as 19422 with 610 and as 19424 with
			// 215. North Wales holds 19454 and 19455, the first split as "North " + "Wales".
			PMZ += "|19331~Concordville~23~610|19333~Devon~15~610|19335~Downingtown~15~610|" +
			"19339~Concordville~23~610|19340~Concordville~23~610|19341~Exton~15~610|19342~" +
			"Glen Mills~23~610|19343~Glenmoore~15~610|19344~Honey Brook~15~610|19345~" +
			"Immaculata~15~610|19346~Kelton~15~610|19347~Kemblesville~15~610|19348~" +
			"Kennett Square~15~610|19350~Landenberg~15~610|19351~Lewisville~15~610|19352~" +
			"Lincoln University~15~610|19353~Lionville~15~610|19354~Lyndell~15~610|19355~" +
			"Malvern~15~610|19357~Mendenhall~15~610|19358~Modena~15~610|19360~New London~" +
			"15~610|19362~Nottingham~15~610|19363~Oxford~15~610|19365~Parkesburg~15~610|" +
			"19366~Pocopson~15~610|19367~Pomeroy~15~610|19369~Sadsburyville~15~610|19370~" +
			"Steelville~15~610|19371~Suplee~15~610|19372~Thorndale~15~610|19373~Thornton~23~" +
			"610|19374~Toughkenamon~15~610|19375~Unionville~15~610|19376~Wagontown~15~610|" +
			"19380~West Chester~15~610|19381~West Chester~15~610|19382~West Chester~15~610|" +
			"19383~West Chester~15~610|19390~West Grove~15~610|19395~Westtown~15~610|19397~" +
			"Southeastern~15~610|19398~Southeastern~15~610|19399~Southeastern~15~610|19401~" +
			"Norristown~46~610|19403~Norristown~46~610|19404~Norristown~46~610|19405~" +
			"Bridgeport~46~610|19406~King Of Prussia~46~610|19407~Audubon~46~610|19408~" +
			"Eagleville~46~610|19409~Fairview Village~46~610|19420~Arcola~46~610|19421~" +
			"Birchrunville~15~610|19422~Blue Bell~46~610|19423~Cedars~46~610|19424~Blue Bell~" +
			"46~215|19425~Chester Springs~15~610|19426~Collegeville~46~610|19428~" +
			"Conshohocken~46~610|19429~Conshohocken~46~610|19430~Creamery~46~610|19432~" +
			"Devault~15~610|19435~Frederick~46~610|19436~Gwynedd~46~215|19437~Gwynedd " +
			"Valley~46~215|19438~Harleysville~46~215|19440~Hatfield~46~215|19441~" +
			"Harleysville~46~215|19442~Kimberton~15~610|19443~Kulpsville~46~215|19444~" +
			"Lafayette Hill~46~610|19446~Lansdale~46~215|19450~Lederach~46~215|19451~" +
			"Mainland~46~215|19452~Miquon~46~610|19453~Mont Clare~46~610|19454~North " +
			"Wales~46~215|19455~North Wales~46~215|19456~Oaks~46~610|19457~Parker Ford~15~" +
			"610|19460~Phoenixville~15~610|19462~Plymouth Meeting~46~610|19464~Pottstown~" +
			"46~610|19465~Pottstown~15~610|19468~Royersford~46~610|19470~St Peters~15~610|" +
			"19472~Sassamansville~46~610|19473~Schwenksville~46~610|19474~Skippack~46~610|" +
			"19475~Spring City~15~610|19477~Spring House~46~215|19478~Spring Mount~46~610|" +
			"19480~Uwchland~15~610|19481~Valley Forge~15~610|19482~Valley Forge~15~610|" +
			"19483~Valley Forge~46~610|19484~Valley Forge~46~610|19485~Valley Forge~46~610";
			// The last block covers 19486 through 19640 and, unlike the earlier blocks, ends with
			// a '|' after "19640~Reading~06~610". The returned text therefore both starts and ends
			// with a separator. King Of Prussia 19487 and Norristown 19488 and 19489 carry 15
			// here, while their earlier codes (19406 and 19401) carry 46. Reading spans 19601 to
			// 19612 plus 19640. 19501 Adamstown carries 36 and 717 and 19549 Port Clinton carries
			// 54 and 610 among many 06 rows.
			PMZ += "|19486~West Point~46~215|19487~King Of Prussia~15~610|19488~Norristown~15~" +
			"610|19489~Norristown~15~610|19490~Worcester~46~610|19492~Zieglerville~46~610|" +
			"19493~Valley Forge~15~610|19494~Valley Forge~15~610|19495~Valley Forge~15~610|" +
			"19496~Valley Forge~15~610|19501~Adamstown~36~717|19503~Bally~06~610|19504~" +
			"Barto~06~610|19505~Bechtelsville~06~610|19506~Bernville~06~610|19507~Bethel~" +
			"06~717|19508~Birdsboro~06~610|19510~Blandon~06~610|19511~Bowers~06~610|19512~" +
			"Boyertown~06~610|19516~Centerport~06~610|19517~Dauberville~06~610|19518~" +
			"Douglassville~06~610|19519~Earlville~06~610|19520~Elverson~15~610|19522~" +
			"Fleetwood~06~610|19523~Geigertown~06~610|19525~Gilbertsville~46~610|19526~" +
			"Hamburg~06~610|19529~Kempton~06~610|19530~Kutztown~06~610|19533~Leesport~06~" +
			"610|19534~Lenhartsville~06~610|19535~Limekiln~06~610|19536~Lyon Station~06~" +
			"610|19538~Maxatawny~06~610|19539~Mertztown~06~610|19540~Mohnton~06~610|19541~" +
			"Mohrsville~06~610|19542~Monocacy Station~06~610|19543~Morgantown~06~610|19544~" +
			"Mount Aetna~06~717|19545~New Berlinville~06~610|19547~Oley~06~610|19548~Pine " +
			"Forge~06~610|19549~Port Clinton~54~610|19550~Rehrersburg~06~717|19551~" +
			"Robesonia~06~610|19554~Shartlesville~06~610|19555~Shoemakersville~06~610|" +
			"19557~Stony Run~06~610|19559~Strausstown~06~610|19560~Temple~06~610|19562~" +
			"Topton~06~610|19564~Virginville~06~610|19565~Wernersville~06~610|19567~" +
			"Womelsdorf~06~610|19601~Reading~06~610|19602~Reading~06~610|19603~Reading~06~" +
			"610|19604~Reading~06~610|19605~Reading~06~610|19606~Reading~06~610|19607~" +
			"Reading~06~610|19608~Reading~06~610|19609~Reading~06~610|19610~Reading~06~610|" +
			"19611~Reading~06~610|19612~Reading~06~610|19640~Reading~06~610|";
			// Returns the built string without trimming. Because it starts and ends with '|',
			// text.Split('|') on a shape like "|a|b|" yields "", "a", "b" and "", so a caller
			// either passes StringSplitOptions.RemoveEmptyEntries or skips empty entries before
			// splitting each record on '~'. Each non-empty entry then yields four parts.
			return PMZ;
		}
    }
}
