/*
 * Shows a loading screen for the saved checkpoint scene. It titles the screen with a localized
 * room name and pulses a loading caption while timed fades run. Awake fills ten language tables
 * keyed by level name, and Start reads the saved checkpoint and language index from PlayerPrefs,
 * localizes both texts and starts the timer chain. Update steps the caption's alpha each frame,
 * and fadeControl picks the direction from fadeCounter. Separately, coroutines chain a fade in, a
 * four-second wait and a fade out, ending by loading the saved scene about seven seconds after
 * Start.
 */
using UnityEngine;
using System.Collections;
public class loadingScreen : MonoBehaviour {
	/// <summary>
	/// Drives the full-screen fade; the coroutine chain calls its fadeToWhite, hideFadeGuiTexture,
	/// showFadeGuiTexture and fadeToBlack in that order.
	/// </summary>
	public CONTROL_fadeToBlack fadeToBlackCONTROL;
	/// <summary>
	/// The pulsing loading caption; fadeCalculation reads and writes its colour alpha every frame,
	/// and Start sets its language.
	/// </summary>
	public touchFunctions_GUITEXT loadingTextTouchFuncs;
	/// <summary>
	/// Receives the localized room name and, for Russian, the alternate font.
	/// </summary>
	public touchFunctions_GUITEXT titleTextFuncs;
	/// <summary>
	/// The full saved checkpoint name, passed unchanged to Application.LoadLevel when the chain
	/// ends.
	/// </summary>
	string levelToLoad;
	/// <summary>
	/// levelToLoad without its final character; this is the key looked up in the room-name tables.
	/// </summary>
	string rawLevelName;
	
	/// <summary>
	/// Read from the selectedLanguage preference; 0 to 9 select English, French, German, Spanish,
	/// Italian, Portuguese, Russian, Chinese, Japanese and Korean in that order.
	/// </summary>
	int languageIndex;
	
	/// <summary>
	/// Counts fade phases: odd values fade the caption out and even values fade it in, so starting
	/// at 1 makes the first phase a fade out. Above 10, fadeControl leaves the direction as it was.
	/// </summary>
	int fadeCounter = 1;
	
	/// <summary>
	/// Scratch copy of the caption colour; Color is a struct, so the alpha is changed on this copy
	/// and written back with setNewCol.
	/// </summary>
	Color tempCol;
	/// <summary>
	/// True while the caption alpha climbs toward 0.6, false while it drops toward 0.
	/// </summary>
	bool fadeIn;
	
	/// <summary>
	/// One table per language, each mapping the same 23 level keys to a display title; Start
	/// indexes the chosen one by rawLevelName.
	/// </summary>
	Hashtable roomNamesEnglish;
	Hashtable roomNamesFrench;
	Hashtable roomNamesGerman;
	Hashtable roomNamesSpanish;
	Hashtable roomNamesItalian;
	Hashtable roomNamesPortuguese;
	Hashtable roomNamesRussian;
	Hashtable roomNamesChinese;
	Hashtable roomNamesJapanese;
	Hashtable roomNamesKorean;
	
	/// <summary>
	/// Used only in the Russian case, where it is applied to both the caption and the title.
	/// </summary>
	public Font russianFont;
	
	/// <summary>
	/// Builds the tables here because Unity runs Awake before Start on this object, so Start can
	/// index them. Hashtable.Add throws on a repeated key, so each key may appear only once per
	/// table.
	/// </summary>
	void Awake(){

		roomNamesEnglish = new Hashtable();
		
		roomNamesEnglish.Add("dungeonLevel1", "''Dangerous Digging''");	
		roomNamesEnglish.Add("dungeonLevel2", "''Crystal Blossom''");
		roomNamesEnglish.Add("dungeonLevel3", "''Under Construction''");
		roomNamesEnglish.Add("dungeonLevel4", "''Gloom Storage''");
		roomNamesEnglish.Add("dungeonLevel5", "''Cavernous Discomfort''");
		roomNamesEnglish.Add("dungeonLevel6", "''Meandering Cavities''");
		roomNamesEnglish.Add("dungeonLevel7", "''Abyssal Catastrophe''");
		roomNamesEnglish.Add("dungeonLevel8", "''It's All A Trap''");	
		roomNamesEnglish.Add("dungeonLevel9", "''Cave Town''");
		roomNamesEnglish.Add("dungeonLevel10", "''Stalactite Sandwich''");
		roomNamesEnglish.Add("prisonLevel1", "''Candle And Spike''");
		roomNamesEnglish.Add("prisonLevel2", "''Rat City''");
		roomNamesEnglish.Add("prisonLevel3", "''Mechanical Demise''");
		roomNamesEnglish.Add("prisonLevel4", "''Razors And Rodents''");		
		roomNamesEnglish.Add("prisonLevel5", "''Find The Exit''");
		roomNamesEnglish.Add("prisonLevel6", "''Sharp Excursion''");
		roomNamesEnglish.Add("prisonLevel7", "''Travel Insurance''");
		roomNamesEnglish.Add("prisonLevel8", "''Dodo Deception''");
		roomNamesEnglish.Add("prisonLevel9", "''Run, Don't Walk''");
		roomNamesEnglish.Add("prisonLevel10", "''Feather Restriction''");
		roomNamesEnglish.Add("doorRoomLevel", "''The Door Room''");
		roomNamesEnglish.Add("cutSceneA", "''The Beginning''");
		// The key is finalLeve as written; a checkpoint must trim to exactly this string to get
		// this title.
		roomNamesEnglish.Add("finalLeve", "''The Final Egg''");
		
		roomNamesFrench = new Hashtable();
		
		roomNamesFrench.Add("dungeonLevel1", "''la fouille dangereuse''");	
		roomNamesFrench.Add("dungeonLevel2", "''la fleur de cristal''");
		roomNamesFrench.Add("dungeonLevel3", "''le chantier''");
		roomNamesFrench.Add("dungeonLevel4", "''l’entrepôt obscur''");
		roomNamesFrench.Add("dungeonLevel5", "''le malaise sombre''");
		roomNamesFrench.Add("dungeonLevel6", "''les grottes tortueuses''");
		roomNamesFrench.Add("dungeonLevel7", "''l’abîme de la mort''");
		roomNamesFrench.Add("dungeonLevel8", "''le piège''");	
		roomNamesFrench.Add("dungeonLevel9", "''la ville souterraine''");
		roomNamesFrench.Add("dungeonLevel10", "''le sandwich de stalactites''");
		roomNamesFrench.Add("prisonLevel1", "''des chandelles et des épines''");
		roomNamesFrench.Add("prisonLevel2", "''la cité des rats''");
		roomNamesFrench.Add("prisonLevel3", "''la destruction mécanique''");
		roomNamesFrench.Add("prisonLevel4", "''des rasoirs et des rongeurs''");		
		roomNamesFrench.Add("prisonLevel5", "''la sortie dérobée''");
		roomNamesFrench.Add("prisonLevel6", "''la randonnée audacieuse''");
		roomNamesFrench.Add("prisonLevel7", "''l’assurance tous risques''");
		roomNamesFrench.Add("prisonLevel8", "''la tromperie''");
		roomNamesFrench.Add("prisonLevel9", "''la course ou la mort''");
		roomNamesFrench.Add("prisonLevel10", "''l’allégement du plumage''");		
		roomNamesFrench.Add("doorRoomLevel", "''la salle de la porte.''");
		roomNamesFrench.Add("cutSceneA", "''l’introduction.''");
		roomNamesFrench.Add("finalLeve", "''l’oeuf ultime.''");

		
		roomNamesGerman = new Hashtable();
		
		roomNamesGerman.Add("dungeonLevel1", "''Gefährliche Grabung''");	
		roomNamesGerman.Add("dungeonLevel2", "''Kristallblume''");
		roomNamesGerman.Add("dungeonLevel3", "''Baustelle''");
		roomNamesGerman.Add("dungeonLevel4", "''Finsteres Lager''");
		roomNamesGerman.Add("dungeonLevel5", "''Tiefes Unbehagen''");
		roomNamesGerman.Add("dungeonLevel6", "''Verwinkelte Höhlen''");
		roomNamesGerman.Add("dungeonLevel7", "''Abgrundtiefe Katastrophe''");
		roomNamesGerman.Add("dungeonLevel8", "''Es ist alles eine Falle''");	
		roomNamesGerman.Add("dungeonLevel9", "''Höhlenstadt''");
		roomNamesGerman.Add("dungeonLevel10", "''Stalaktitensandwich''");
		roomNamesGerman.Add("prisonLevel1", "''Kerze und Stachel''");
		roomNamesGerman.Add("prisonLevel2", "''Rattenstadt''");
		roomNamesGerman.Add("prisonLevel3", "''Mechanischer Tod''");
		roomNamesGerman.Add("prisonLevel4", "''Rasiermesser und Nagetiere''");		
		roomNamesGerman.Add("prisonLevel5", "''Finde den Ausgang''");
		roomNamesGerman.Add("prisonLevel6", "''Riskanter Ausflug''");
		roomNamesGerman.Add("prisonLevel7", "''Reiseversicherung''");
		roomNamesGerman.Add("prisonLevel8", "''Dodo Täuschung''");
		roomNamesGerman.Add("prisonLevel9", "''Rennen statt Gehen''");
		roomNamesGerman.Add("prisonLevel10", "''Federn nicht erlaubt''");		
		roomNamesGerman.Add("doorRoomLevel", "''Das Türenzimmer''");
		roomNamesGerman.Add("cutSceneA", "''Der Anfang''");
		roomNamesGerman.Add("finalLeve", "''Das letzte Ei''");

		
		roomNamesSpanish = new Hashtable();
		
		roomNamesSpanish.Add("dungeonLevel1", "''Excavaciones peligrosas''");	
		roomNamesSpanish.Add("dungeonLevel2", "''Flor de cristal''");
		roomNamesSpanish.Add("dungeonLevel3", "''En construcción''");
		roomNamesSpanish.Add("dungeonLevel4", "''Almacén oscuro''");
		roomNamesSpanish.Add("dungeonLevel5", "''Malestar cavernoso''");
		roomNamesSpanish.Add("dungeonLevel6", "''Cavidades serpenteantes''");
		roomNamesSpanish.Add("dungeonLevel7", "''Catástrofe abismal''");
		roomNamesSpanish.Add("dungeonLevel8", "''Todo es una trampa''");	
		roomNamesSpanish.Add("dungeonLevel9", "''Ciudad de cuevas''");
		roomNamesSpanish.Add("dungeonLevel10", "''Sándwich de estalactitas''");
		roomNamesSpanish.Add("prisonLevel1", "''Vela y punta''");
		roomNamesSpanish.Add("prisonLevel2", "''Ciudad de ratas''");
		roomNamesSpanish.Add("prisonLevel3", "''Muerte mecánica''");
		roomNamesSpanish.Add("prisonLevel4", "''Cuchillas y roedores''");		
		roomNamesSpanish.Add("prisonLevel5", "''Encuentra la salida''");
		roomNamesSpanish.Add("prisonLevel6", "''Excursión afilada''");
		roomNamesSpanish.Add("prisonLevel7", "''Seguro de viaje''");
		roomNamesSpanish.Add("prisonLevel8", "''Enga&o de Dodo''");
		roomNamesSpanish.Add("prisonLevel9", "''Corre, no camines''");
		roomNamesSpanish.Add("prisonLevel10", "''Restricción de plumas''");		
		roomNamesSpanish.Add("doorRoomLevel", "''La habitación de la puerta''");
		roomNamesSpanish.Add("cutSceneA", "''El comienzo''");
		roomNamesSpanish.Add("finalLeve", "''El final''");

		
		roomNamesItalian = new Hashtable();
		
		roomNamesItalian.Add("dungeonLevel1", "''Scavo pericoloso''");	
		roomNamesItalian.Add("dungeonLevel2", "''Fioritura di cristallo''");
		roomNamesItalian.Add("dungeonLevel3", "''In costruzione''");
		roomNamesItalian.Add("dungeonLevel4", "''Deposito oscuro''");
		roomNamesItalian.Add("dungeonLevel5", "''La scomodità della caverna''");
		roomNamesItalian.Add("dungeonLevel6", "''Cavità tortuose''");
		roomNamesItalian.Add("dungeonLevel7", "''Catastrofe abissale''");
		roomNamesItalian.Add("dungeonLevel8", "''È tutta una trappola''");	
		roomNamesItalian.Add("dungeonLevel9", "''La città delle grotte''");
		roomNamesItalian.Add("dungeonLevel10", "''Panino di stalattite''");
		roomNamesItalian.Add("prisonLevel1", "''Candela e picca''");
		roomNamesItalian.Add("prisonLevel2", "''La città dei topi''");
		roomNamesItalian.Add("prisonLevel3", "''Morte meccanica''");
		roomNamesItalian.Add("prisonLevel4", "''Rasoi e roditori''");		
		roomNamesItalian.Add("prisonLevel5", "''Cerca l’uscita''");
		roomNamesItalian.Add("prisonLevel6", "''Escursione ripida''");
		roomNamesItalian.Add("prisonLevel7", "''Assicurazione viaggi''");
		roomNamesItalian.Add("prisonLevel8", "''La delusione di Dodo''");
		roomNamesItalian.Add("prisonLevel9", "''Cammina, non correre''");
		roomNamesItalian.Add("prisonLevel10", "''Limitazione di piume''");		
		roomNamesItalian.Add("doorRoomLevel", "''La stanza della porta''");
		roomNamesItalian.Add("cutSceneA", "''L’inizio''");
		roomNamesItalian.Add("finalLeve", "''L’uovo finale''");

		
		roomNamesPortuguese = new Hashtable();
		
		roomNamesPortuguese.Add("dungeonLevel1", "''Perigosos''");	
		roomNamesPortuguese.Add("dungeonLevel2", "''Flor de Cristal''");
		roomNamesPortuguese.Add("dungeonLevel3", "''Em Construç#o''");
		roomNamesPortuguese.Add("dungeonLevel4", "''Arrumaç#o Sombria''");
		roomNamesPortuguese.Add("dungeonLevel5", "''Desconforto Cavernoso''");
		roomNamesPortuguese.Add("dungeonLevel6", "''Cavidades Sinuosas''");
		roomNamesPortuguese.Add("dungeonLevel7", "''Catástrofe Abissal''");
		roomNamesPortuguese.Add("dungeonLevel8", "''É Tudo Uma Armadilha''");	
		roomNamesPortuguese.Add("dungeonLevel9", "''Cavernas''");
		roomNamesPortuguese.Add("dungeonLevel10", "''Sandes de Estalactite''");
		roomNamesPortuguese.Add("prisonLevel1", "''Vela E Espig#o''");
		roomNamesPortuguese.Add("prisonLevel2", "''Cidade de rato''");
		roomNamesPortuguese.Add("prisonLevel3", "''Morte Mecânica''");
		roomNamesPortuguese.Add("prisonLevel4", "''Lâminas e Roedores''");
		roomNamesPortuguese.Add("prisonLevel5", "''Encontra A Sa€da''");
		roomNamesPortuguese.Add("prisonLevel6", "''Excurs#o Pontiaguda''");
		roomNamesPortuguese.Add("prisonLevel7", "''Seguro De Viagem''");
		roomNamesPortuguese.Add("prisonLevel8", "''Engodo De Dodo''");
		roomNamesPortuguese.Add("prisonLevel9", "''N#o Andes''");
		roomNamesPortuguese.Add("prisonLevel10", "''Restrição de Penas''");		
		roomNamesPortuguese.Add("doorRoomLevel", "''A Sala Das Portas''");
		roomNamesPortuguese.Add("cutSceneA", "''O €nicio''");
		roomNamesPortuguese.Add("finalLeve", "''O Ovo Final''");
		
		roomNamesRussian = new Hashtable();
		
		// From this table on, titles have no doubled-apostrophe quotes and end with a period.
		roomNamesRussian.Add("dungeonLevel1", "Опасное копание.");	
		roomNamesRussian.Add("dungeonLevel2", "Хрустальный цветок.");
		roomNamesRussian.Add("dungeonLevel3", "Идет строительство.");
		roomNamesRussian.Add("dungeonLevel4", "Мрачный склад.");
		roomNamesRussian.Add("dungeonLevel5", "Пористый дискомфорт.");
		roomNamesRussian.Add("dungeonLevel6", "Изгибающиеся полости.");
		roomNamesRussian.Add("dungeonLevel7", "Катастрофа в бездне.");
		roomNamesRussian.Add("dungeonLevel8", "Это все ловушка.");	
		roomNamesRussian.Add("dungeonLevel9", "Пещерный город.");
		roomNamesRussian.Add("dungeonLevel10", "Сталактитовый сэндвич.");
		roomNamesRussian.Add("prisonLevel1", "Свеча и пика.");
		roomNamesRussian.Add("prisonLevel2", "Крысиный город.");
		roomNamesRussian.Add("prisonLevel3", "Механический упадок.");
		roomNamesRussian.Add("prisonLevel4", "Лезвия и грызуны.");		
		roomNamesRussian.Add("prisonLevel5", "Найдите выход.");
		roomNamesRussian.Add("prisonLevel6", "Остросюжетная экскурсия.");
		roomNamesRussian.Add("prisonLevel7", "Дорожная страховка.");
		roomNamesRussian.Add("prisonLevel8", "Обман Додо.");
		roomNamesRussian.Add("prisonLevel9", "Беги, не иди.");
		roomNamesRussian.Add("prisonLevel10", "Ограничение перьев.");		
		roomNamesRussian.Add("doorRoomLevel", "Комната с дверями.");
		roomNamesRussian.Add("cutSceneA", "Начало.");
		roomNamesRussian.Add("finalLeve", "Последнее яйцо.");
		
		roomNamesChinese = new Hashtable();
		
		roomNamesChinese.Add("dungeonLevel1", "危险挖掘.");	
		roomNamesChinese.Add("dungeonLevel2", "水晶花开.");
		roomNamesChinese.Add("dungeonLevel3", "建设中.");
		roomNamesChinese.Add("dungeonLevel4", "幽暗贮藏.");
		roomNamesChinese.Add("dungeonLevel5", "海绵状不适.");
		roomNamesChinese.Add("dungeonLevel6", "蜿蜒空腔.");
		roomNamesChinese.Add("dungeonLevel7", "灾难深渊.");
		roomNamesChinese.Add("dungeonLevel8", "这就是陷阱.");	
		roomNamesChinese.Add("dungeonLevel9", "洞穴小镇.");
		roomNamesChinese.Add("dungeonLevel10", "钟乳石三明治.");
		roomNamesChinese.Add("prisonLevel1", "蜡烛和尖刺.");
		roomNamesChinese.Add("prisonLevel2", "鼠之城.");
		roomNamesChinese.Add("prisonLevel3", "机械消亡.");
		roomNamesChinese.Add("prisonLevel4", "须刀和鼠害.");		
		roomNamesChinese.Add("prisonLevel5", "找到出口.");
		roomNamesChinese.Add("prisonLevel6", "尖锐远足.");
		roomNamesChinese.Add("prisonLevel7", "旅游保险.");
		roomNamesChinese.Add("prisonLevel8", "渡渡鸟骗局.");
		roomNamesChinese.Add("prisonLevel9", "跑起来，别走路.");
		roomNamesChinese.Add("prisonLevel10", "羽毛限制.");		
		roomNamesChinese.Add("doorRoomLevel", "门之房间.");
		roomNamesChinese.Add("cutSceneA", "初章.");
		roomNamesChinese.Add("finalLeve", "最终决“蛋”.");
		
		roomNamesJapanese = new Hashtable();
		
		roomNamesJapanese.Add("dungeonLevel1", "危険な穴掘り.");	
		roomNamesJapanese.Add("dungeonLevel2", "クリスタルの花.");
		roomNamesJapanese.Add("dungeonLevel3", "工事中.");
		roomNamesJapanese.Add("dungeonLevel4", "陰鬱な倉庫.");
		roomNamesJapanese.Add("dungeonLevel5", "不安な穴倉.");
		roomNamesJapanese.Add("dungeonLevel6", "うねうねした洞穴.");
		roomNamesJapanese.Add("dungeonLevel7", "深遠なる破滅.");
		roomNamesJapanese.Add("dungeonLevel8", "すべてが罠だ.");	
		roomNamesJapanese.Add("dungeonLevel9", "洞穴町.");
		roomNamesJapanese.Add("dungeonLevel10", "鍾乳石サンド.");
		roomNamesJapanese.Add("prisonLevel1", "ろうそくとろうそく立て.");
		roomNamesJapanese.Add("prisonLevel2", "ネズミ都市.");
		roomNamesJapanese.Add("prisonLevel3", "メカ的な崩壊.");
		roomNamesJapanese.Add("prisonLevel4", "カミソリ刃とネズミたち.");		
		roomNamesJapanese.Add("prisonLevel5", "出口を見つけろ.");
		roomNamesJapanese.Add("prisonLevel6", "賢い小旅行.");
		roomNamesJapanese.Add("prisonLevel7", "旅行保険.");
		roomNamesJapanese.Add("prisonLevel8", "ドードー、騙される.");
		roomNamesJapanese.Add("prisonLevel9", "歩くな、走れ.");
		roomNamesJapanese.Add("prisonLevel10", "羽根の制限.");		
		roomNamesJapanese.Add("doorRoomLevel", "扉の部屋.");
		roomNamesJapanese.Add("cutSceneA", "開始.");
		roomNamesJapanese.Add("finalLeve", "最後の卵.");
		
		roomNamesKorean = new Hashtable();
		
		roomNamesKorean.Add("dungeonLevel1", "위험한 채굴.");	
		roomNamesKorean.Add("dungeonLevel2", "크리스털 꽃.");
		roomNamesKorean.Add("dungeonLevel3", "공사중.");
		roomNamesKorean.Add("dungeonLevel4", "우울 보관소.");
		roomNamesKorean.Add("dungeonLevel5", "동굴같은 불편.");
		roomNamesKorean.Add("dungeonLevel6", "구불구불 구멍.");
		roomNamesKorean.Add("dungeonLevel7", "심해의 재앙.");
		roomNamesKorean.Add("dungeonLevel8", "그거 다 함정이다.");	
		roomNamesKorean.Add("dungeonLevel9", "동굴 마을.");
		roomNamesKorean.Add("dungeonLevel10", "종유석 샌드위치.");
		roomNamesKorean.Add("prisonLevel1", "양초와 못.");
		roomNamesKorean.Add("prisonLevel2", "쥐 도시.");
		roomNamesKorean.Add("prisonLevel3", "기계의 종말.");
		roomNamesKorean.Add("prisonLevel4", "면도기와 설치류들.");		
		roomNamesKorean.Add("prisonLevel5", "출구를 찾아라.");
		roomNamesKorean.Add("prisonLevel6", "급격한 여행.");
		roomNamesKorean.Add("prisonLevel7", "여행 보험.");
		roomNamesKorean.Add("prisonLevel8", "도도 사기.");
		roomNamesKorean.Add("prisonLevel9", "걷지 말고 뛰어라.");
		roomNamesKorean.Add("prisonLevel10", "깃털 제한.");		
		roomNamesKorean.Add("doorRoomLevel", "방문.");
		roomNamesKorean.Add("cutSceneA", "시작.");
		roomNamesKorean.Add("finalLeve", "마지막 계란.");
		
	}
	// Use this for initialization
	void Start () {
		
		// The saved value must be at least one character long: for an empty string, Length-1 is -1
		// and the Remove below throws ArgumentOutOfRangeException.
		levelToLoad = PlayerPrefs.GetString("savedCheckPoint");
		
		// Drops only the last character, so a saved dungeonLevel10b becomes the key
		// dungeonLevel10, while levelToLoad keeps dungeonLevel10b for the actual load.
		rawLevelName = levelToLoad.Remove((levelToLoad.Length-1));
		
		
		// GetInt gives 0 when the key is absent, which selects English.
		languageIndex = PlayerPrefs.GetInt("selectedLanguage");
		
		// Each case sets the caption's language and then the title text. The Hashtable indexer
		// returns null for a key it lacks, and ToString on that throws, so rawLevelName must be
		// one of the 23 keys.
		switch(languageIndex)
		{
			case 0:

				loadingTextTouchFuncs.languageEnglish();
				titleTextFuncs.setNewText(roomNamesEnglish[rawLevelName].ToString());
				break;
						
			case 1:

				loadingTextTouchFuncs.languageFrench();
				titleTextFuncs.setNewText(roomNamesFrench[rawLevelName].ToString());
				break;
			
			case 2:

				loadingTextTouchFuncs.languageGerman();
				titleTextFuncs.setNewText(roomNamesGerman[rawLevelName].ToString());
				break;
				
			case 3:

				loadingTextTouchFuncs.languageSpanish();
				titleTextFuncs.setNewText(roomNamesSpanish[rawLevelName].ToString());
				break;
				
			case 4:

				loadingTextTouchFuncs.languageItalian();
				titleTextFuncs.setNewText(roomNamesItalian[rawLevelName].ToString());
				break;
				
			case 5:

				loadingTextTouchFuncs.languagePortuguese();
				titleTextFuncs.setNewText(roomNamesPortuguese[rawLevelName].ToString());
				break;
				
			case 6:

				// Switches both texts to russianFont before setting their strings, then rescales
				// the caption locally to a uniform 0.07911962.
				loadingTextTouchFuncs.switchFont(russianFont);
				titleTextFuncs.switchFont(russianFont);
				loadingTextTouchFuncs.languageRussian();
				titleTextFuncs.setNewText(roomNamesRussian[rawLevelName].ToString());
				loadingTextTouchFuncs.guiTextScaleLocal(new Vector3(0.07911962f, 0.07911962f, 0.07911962f));
				break;
				
			case 7:

				loadingTextTouchFuncs.languageChinese();
				titleTextFuncs.setNewText(roomNamesChinese[rawLevelName].ToString());
				break;
				
			case 8:

				loadingTextTouchFuncs.languageJapanese();
				titleTextFuncs.setNewText(roomNamesJapanese[rawLevelName].ToString());
				break;
				
			case 9:

				loadingTextTouchFuncs.languageKorean();
				titleTextFuncs.setNewText(roomNamesKorean[rawLevelName].ToString());
				break;
				
			// For an index outside 0 to 9 neither text changes, but the fades and the scene load
			// still go ahead.
			default:
				break;
			
		}
		
		// Starts the timed chain of fade in, wait, fade out and load; it runs on its own clock,
		// separate from the caption pulse in Update.
		fadeToWhite();
		// Sets the first direction from fadeCounter 1, so the caption starts by fading out.
		fadeControl();
	
	}//end start
	
	// Update is called once per frame
	void Update () {
		// Steps the caption alpha once per frame; the step is fixed per frame rather than per
		// second, so the pulse speed follows the frame rate.
		fadeCalculation();
	
	}//end update
	
	/// <summary>
	/// Turns fadeCounter into a direction: 1 fades out, 2 fades in, and so on up to 10. Counts of
	/// 11 and above hit default and keep the last direction, which is fade in from count 10, so the
	/// caption stops pulsing and stays visible.
	/// </summary>
	void fadeControl(){
		
		//fades in and out the text to indicate loading of the next levels
		switch(fadeCounter)
		{
			case 1:
			case 3:
			case 5:
			case 7:
			case 9:
				fadeIn = false;
				break;
				
			case 2:
			case 4:
			case 6:
			case 8:
			case 10:
				fadeIn = true;
				break;
				
			
			default:
				break;
		}
	
	
	}
	/// <summary>
	/// Moves the caption alpha by 0.01 per frame, toward 0.6 when fading in or toward 0 when fading
	/// out. On reaching the bound it advances fadeCounter and recomputes the direction. Going from
	/// 0 to 0.6 takes about 60 frames, which is about one second per phase at 60 frames per second.
	/// </summary>
	void fadeCalculation(){
		
		if(fadeIn == true)
		{
			// The alpha is read back from the text each frame, and the bound is checked before
			// stepping, so the alpha can pass 0.6 or 0 by less than one step.
			if(loadingTextTouchFuncs.getCurrentCol().a < 0.6f)
			{
				tempCol = loadingTextTouchFuncs.getCurrentCol();
				tempCol.a += 0.01f;
				loadingTextTouchFuncs.setNewCol(tempCol);
			}
			else
			{
				// After count 10, fadeIn stays true and the alpha is already at the bound, so this
				// branch runs every frame: the counter keeps rising while the caption holds
				// steady.
				fadeCounter += 1;
				fadeControl();
			}
		}
		else
		{
			if(loadingTextTouchFuncs.getCurrentCol().a > 0)
			{
				tempCol = loadingTextTouchFuncs.getCurrentCol();
				tempCol.a -= 0.01f;
				loadingTextTouchFuncs.setNewCol(tempCol);
			}
			else
			{
				// A fade-out phase ends at alpha 0 or below; odd counts 1 to 9 become even counts
				// 2 to 10 here, which switches the direction to fade in.
				fadeCounter += 1;
				fadeControl();
			}
		
		}

	}

	/// <summary>
	/// Second half of the chain: starts the screen fade to black, then loads the scene 1.5 seconds
	/// later.
	/// </summary>
	void fadeToBlack(){
		
		fadeToBlackCONTROL.fadeToBlack();
		StartCoroutine(fadeToBlackTimer());
	
	}
	
	/// <summary>
	/// Loads the full levelToLoad, not the trimmed key; until the scene changes, Update keeps
	/// stepping the caption.
	/// </summary>
	IEnumerator fadeToBlackTimer(){
		yield return new WaitForSeconds(1.50f);
		Application.LoadLevel(levelToLoad);
		
	}
	
	/// <summary>
	/// Starts the screen fade back from black and, 1.5 seconds later, hands over to
	/// fadeToWhiteTimer.
	/// </summary>
	void fadeToWhite(){
		
		fadeToBlackCONTROL.fadeToWhite();
		StartCoroutine(fadeToWhiteTimer());
	
	}
	
	/// <summary>
	/// After the 1.5-second fade, hides the fade overlay so the texts show, then starts the
	/// 4-second wait.
	/// </summary>
	IEnumerator fadeToWhiteTimer(){
		yield return new WaitForSeconds(1.50f);
		fadeToBlackCONTROL.hideFadeGuiTexture();
		
		StartCoroutine(loadingWait());
	}
	
	/// <summary>
	/// Shows the overlay again before fading to black, because it was hidden at the end of the fade
	/// in. The timers add up to 1.5 + 4 + 1.5 = 7 seconds from Start to the load call.
	/// </summary>
	IEnumerator loadingWait(){
		
		yield return new WaitForSeconds(4.0f);
		fadeToBlackCONTROL.showFadeGuiTexture();
		fadeToBlack();
		
	}
}
