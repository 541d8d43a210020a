/*
 * Localises the costume room. Awake fills one table per language that maps hat index -1 to 19 to a
 * display name. languageSetup reads the saved language index, switches the continue and menu
 * labels to it, and adjusts font, position and scale where a language needs it. setHatTitleText
 * then looks up a hat's name in that language's table and writes it to the title text.
 * languageSetup must run first, because until then languageIndex is 0 and titles come out in
 * English. Indexes 0 to 9 stand for English, French, German, Spanish, Italian, Portuguese,
 * Russian, Chinese, Japanese and Korean.
 */
using UnityEngine;
using System.Collections;

public class language_costumeLevel : MonoBehaviour {
	
	public touchFunctions_GUITEXT hatTitleText;
	public touchFunctions_GUITEXT continueGuiText;
	public touchFunctions_GUITEXT menuGuiText;
	
	/// <summary>
	/// Read from PlayerPrefs in languageSetup and reused by getHatText. A value outside 0 to 9
	/// leaves the labels unchanged and makes hat titles read errorString.
	/// </summary>
	private int languageIndex;
	public bool useContinueText;
	
	/// <summary>
	/// Passes the looked-up name from getHatText to setHatTitleText, and keeps whatever was looked
	/// up last.
	/// </summary>
	private string tempHatName;
	
	/// <summary>
	/// Shown as the hat title when languageIndex has no matching table.
	/// </summary>
	private string errorString = "ERROR";
	
	/// <summary>
	/// Each table maps boxed int keys to strings. Key -1 holds the naked-dodo name and keys 0 to 19
	/// the hats, and all ten tables use that same key set.
	/// </summary>
	private Hashtable hatNamesEnglish;
	private Hashtable hatNamesFrench;
	private Hashtable hatNamesGerman;
	
	private Hashtable hatNamesSpanish;
	private Hashtable hatNamesItalian;
	private Hashtable hatNamesPortuguese;
	/// <summary>
	/// The Russian entries carry single quotes inside the string itself, so the quotes appear on
	/// screen.
	/// </summary>
	private Hashtable hatNamesRussian;
	
	/// <summary>
	/// The Chinese, Japanese and Korean entries each end with a period stored as part of the name.
	/// </summary>
	private Hashtable hatNamesChinese;
	private Hashtable hatNamesJapanese;
	private Hashtable hatNamesKorean;
	
	/// <summary>
	/// Set in the inspector and applied to all three texts only in the Russian case.
	/// </summary>
	public Font russianFont;
	
	/// <summary>
	/// Runs in Awake, which Unity calls before any Start in the scene, so the tables exist before
	/// Start-time code asks for a hat title.
	/// </summary>
	void Awake () {
		//hat name globals
		hatNamesEnglish = new Hashtable();
		// Hashtable.Add throws on a duplicate key, so each index may appear only once per table. A
		// new hat needs its key added to all ten tables, otherwise the lookup for that language
		// returns null and getHatText throws.
		hatNamesEnglish.Add(-1, "Naked Dodo");
		hatNamesEnglish.Add(0, "Where Is My Cow?");
		hatNamesEnglish.Add(1, "No Money For Hats");
		hatNamesEnglish.Add(2, "Old Friend");
		hatNamesEnglish.Add(3, "Not For Sitting");
		hatNamesEnglish.Add(4, "Target Practice");
		hatNamesEnglish.Add(5, "Sun Protection");
		hatNamesEnglish.Add(6, "Oops");
		hatNamesEnglish.Add(7, "Trophy Horns");
		hatNamesEnglish.Add(8, "Headache");
		hatNamesEnglish.Add(9, "Inside Joke");
		hatNamesEnglish.Add(10, "Warrior");
		hatNamesEnglish.Add(11, "British Dodo");
		hatNamesEnglish.Add(12, "Mental Trap");
		hatNamesEnglish.Add(13, "Plumage Protection");
		hatNamesEnglish.Add(14, "Light The Way");
		hatNamesEnglish.Add(15, "Blind Knight");
		hatNamesEnglish.Add(16, "Don't Look At Me");
		hatNamesEnglish.Add(17, "Special Friend");
		hatNamesEnglish.Add(18, "Beard Not Included");
		hatNamesEnglish.Add(19, "Her Majesty");
		
		hatNamesFrench = new Hashtable();
		hatNamesFrench.Add(-1, "dodo dévétu");
		hatNamesFrench.Add(0, "Le Viking");
		hatNamesFrench.Add(1, "le ni vu ni connu");
		hatNamesFrench.Add(2, "le compagnon d’antan");
		hatNamesFrench.Add(3, "l’épineux");
		hatNamesFrench.Add(4, "le carton");
		hatNamesFrench.Add(5, "la vedette");
		hatNamesFrench.Add(6, "L’intellectuel");
		hatNamesFrench.Add(7, "les Bois radieux");
		hatNamesFrench.Add(8, "la momie");
		hatNamesFrench.Add(9, "Le plaisantin");
		hatNamesFrench.Add(10, "le guerrier");
		hatNamesFrench.Add(11, "le britannique");
		hatNamesFrench.Add(12, "le psychopathe");
		hatNamesFrench.Add(13, "la coiffe du chef");
		hatNamesFrench.Add(14, "le radieux");
		hatNamesFrench.Add(15, "le chevalier aveugle");
		hatNamesFrench.Add(16, "le masqué");
		hatNamesFrench.Add(17, "l’ami spécial");
		hatNamesFrench.Add(18, "l’enchanteur");
		hatNamesFrench.Add(19, "sa Majesté");
		
		hatNamesGerman = new Hashtable();
		hatNamesGerman.Add(-1, "Nackter Dodo");
		hatNamesGerman.Add(0, "Wo ist meine Kuh?");
		hatNamesGerman.Add(1, "Der Namenlose ");
		hatNamesGerman.Add(2, "Alter Freund");
		hatNamesGerman.Add(3, "Nicht zum Sitzen");
		hatNamesGerman.Add(4, "Schießübung");
		hatNamesGerman.Add(5, "Sonnenschutz");
		hatNamesGerman.Add(6, "Hoppla");
		hatNamesGerman.Add(7, "Trophäenhörner");
		hatNamesGerman.Add(8, "Kopfschmerzen");
		hatNamesGerman.Add(9, "Der Insider-Witz");
		hatNamesGerman.Add(10, "Krieger");
		hatNamesGerman.Add(11, "Britischer Dodoe");
		hatNamesGerman.Add(12, "Geistige Falle");
		hatNamesGerman.Add(13, "Gefiederschutz");
		hatNamesGerman.Add(14, "Den Weg leuchten");
		hatNamesGerman.Add(15, "Blinder Ritter");
		hatNamesGerman.Add(16, "Schau mich nicht an");
		hatNamesGerman.Add(17, "Besonderer Freund");
		hatNamesGerman.Add(18, "Bart nicht inbegriffen");
		hatNamesGerman.Add(19, "Ihre Majestät");
		
		hatNamesSpanish = new Hashtable();
		hatNamesSpanish.Add(-1, "Dodo a Secas");
		hatNamesSpanish.Add(0, "¿Y mi Vaca?");
		hatNamesSpanish.Add(1, "No Tengo Para Gorros");
		hatNamesSpanish.Add(2, "Viejo Amigo");
		hatNamesSpanish.Add(3, "No Sentarse");
		hatNamesSpanish.Add(4, "Práctica de Tiro");
		hatNamesSpanish.Add(5, "Protección Solar");
		hatNamesSpanish.Add(6, "@Ay!");
		hatNamesSpanish.Add(7, "Cornamenta de Trofeo");
		hatNamesSpanish.Add(8, "Dolor de Cabeza");
		hatNamesSpanish.Add(9, "Broma Privada");
		hatNamesSpanish.Add(10, "Guerrero");
		hatNamesSpanish.Add(11, "Dodo Británico");
		hatNamesSpanish.Add(12, "Trampa Mental");
		hatNamesSpanish.Add(13, "Plumaje Protector");
		hatNamesSpanish.Add(14, "Luz del Camino");
		hatNamesSpanish.Add(15, "Caballero Ciego");
		hatNamesSpanish.Add(16, "No Mires");
		hatNamesSpanish.Add(17, "Buen Amigo");
		hatNamesSpanish.Add(18, "No Incluye Barba");
		hatNamesSpanish.Add(19, "Su Majestad");
		
		hatNamesItalian = new Hashtable();
		hatNamesItalian.Add(-1, "Dodo nudo");
		hatNamesItalian.Add(0, "Dov'è la mia mucca?");
		hatNamesItalian.Add(1, "Nessuna moneta per i cappelli");
		hatNamesItalian.Add(2, "Vecchio amico");
		hatNamesItalian.Add(3, "Non per la seduta");
		hatNamesItalian.Add(4, "Pratica di obiettivo");
		hatNamesItalian.Add(5, "Protezione solare");
		hatNamesItalian.Add(6, "Ops!");
		hatNamesItalian.Add(7, "Trofeo corni");
		hatNamesItalian.Add(8, "Mal di testa");
		hatNamesItalian.Add(9, "Dentro lo scherzo");
		hatNamesItalian.Add(10, "Guerriero");
		hatNamesItalian.Add(11, "Dodo britannico");
		hatNamesItalian.Add(12, "Trappola mentale");
		hatNamesItalian.Add(13, "Protezione piumaggio");
		hatNamesItalian.Add(14, "Illumina la via");
		hatNamesItalian.Add(15, "Cavaliere cieco");
		hatNamesItalian.Add(16, "Non guardarmi");
		hatNamesItalian.Add(17, "Amico speciale");
		hatNamesItalian.Add(18, "Barba non inclusa");
		hatNamesItalian.Add(19, "Sua Maestà");
		
		hatNamesPortuguese = new Hashtable();
		hatNamesPortuguese.Add(-1, "Dodo Nu");
		hatNamesPortuguese.Add(0, "Onde Está a Minha Vaca?");
		hatNamesPortuguese.Add(1, "Sem Dinheiro Para Chapéus");
		hatNamesPortuguese.Add(2, "Velho Amigo");
		hatNamesPortuguese.Add(3, "N#o Sentar");
		hatNamesPortuguese.Add(4, "Praticar Alvo");
		hatNamesPortuguese.Add(5, "Proteç#o Solar");
		hatNamesPortuguese.Add(6, "Ups");
		hatNamesPortuguese.Add(7, "Cornetas Troféus");
		hatNamesPortuguese.Add(8, "Dor De Cabeça");
		hatNamesPortuguese.Add(9, "Piada Privada");
		hatNamesPortuguese.Add(10, "Guerreiro");
		hatNamesPortuguese.Add(11, "Dodo Britânico");
		hatNamesPortuguese.Add(12, "Armadilha Mental");
		hatNamesPortuguese.Add(13, "Proteç#o de Plumagem");
		hatNamesPortuguese.Add(14, "Ilumine o Caminho");
		hatNamesPortuguese.Add(15, "Cavaleiro Cego");
		hatNamesPortuguese.Add(16, "N#o Olhe Para Mim");
		hatNamesPortuguese.Add(17, "Amigo Especial");
		hatNamesPortuguese.Add(18, "Barba N#o Inclu€da");
		hatNamesPortuguese.Add(19, "Sua Majestade");
		
		hatNamesRussian = new Hashtable();
		hatNamesRussian.Add(-1, "'Голый Додо'");
		hatNamesRussian.Add(0, "'Где моя корова?'");
		hatNamesRussian.Add(1, "'Нет денег на шляпу'");
		hatNamesRussian.Add(2, "'Старый друг'");
		hatNamesRussian.Add(3, "'Не садиться!'");
		hatNamesRussian.Add(4, "'Учебная стрельба'");
		hatNamesRussian.Add(5, "'Защита от солнца'");
		hatNamesRussian.Add(6, "'Опаньки'");
		hatNamesRussian.Add(7, "'Трофейные рога'");
		hatNamesRussian.Add(8, "'Мигрень'");
		hatNamesRussian.Add(9, "'Шутка для своих'");
		hatNamesRussian.Add(10, "'Воин'");
		hatNamesRussian.Add(11, "'Британский Додо'");
		hatNamesRussian.Add(12, "'Ментальная ловушка'");
		hatNamesRussian.Add(13, "'Защита перьев'");
		hatNamesRussian.Add(14, "'Путеводный свет'");
		hatNamesRussian.Add(15, "'Слепой рыцарь'");
		hatNamesRussian.Add(16, "'Не смотри на меня'");
		hatNamesRussian.Add(17, "'Закадычный друг'");
		hatNamesRussian.Add(18, "'Борода не включена'");
		hatNamesRussian.Add(19, "'Ее Величество'");
		
		hatNamesChinese = new Hashtable();
		hatNamesChinese.Add(-1, "赤裸渡渡鸟.");
		hatNamesChinese.Add(0, "我的牛在哪？.");
		hatNamesChinese.Add(1, "没钱买帽子.");
		hatNamesChinese.Add(2, "老朋友.");
		hatNamesChinese.Add(3, "不是用来坐的.");
		hatNamesChinese.Add(4, "射击练习.");
		hatNamesChinese.Add(5, "防晒.");
		hatNamesChinese.Add(6, "哎哟.");
		hatNamesChinese.Add(7, "奖杯号角.");
		hatNamesChinese.Add(8, "头痛.");
		hatNamesChinese.Add(9, "隐晦笑话.");
		hatNamesChinese.Add(10, "勇士.");
		hatNamesChinese.Add(11, "英国渡渡鸟.");
		hatNamesChinese.Add(12, "心理陷阱.");
		hatNamesChinese.Add(13, "羽翼保护.");
		hatNamesChinese.Add(14, "照亮道路.");
		hatNamesChinese.Add(15, "盲骑士.");
		hatNamesChinese.Add(16, "别看我.");
		hatNamesChinese.Add(17, "特殊朋友.");
		hatNamesChinese.Add(18, "不包括胡子.");
		hatNamesChinese.Add(19, "女王陛下.");
		
		hatNamesJapanese = new Hashtable();
		hatNamesJapanese.Add(-1, "裸のドードー.");
		hatNamesJapanese.Add(0, "私の牛はどこ？.");
		hatNamesJapanese.Add(1, "帽子を買うお金がない.");
		hatNamesJapanese.Add(2, "旧友.");
		hatNamesJapanese.Add(3, "座らないでください.");
		hatNamesJapanese.Add(4, "的に当てる練習.");
		hatNamesJapanese.Add(5, "紫外線防止.");
		hatNamesJapanese.Add(6, "あら！.");
		hatNamesJapanese.Add(7, "自慢の角.");
		hatNamesJapanese.Add(8, "頭痛.");
		hatNamesJapanese.Add(9, "内輪のジョーク.");
		hatNamesJapanese.Add(10, "戦士.");
		hatNamesJapanese.Add(11, "ブリティッシュドードー.");
		hatNamesJapanese.Add(12, "心理的な罠.");
		hatNamesJapanese.Add(13, "羽毛の保護.");
		hatNamesJapanese.Add(14, "道を照らす.");
		hatNamesJapanese.Add(15, "盲目の騎士.");
		hatNamesJapanese.Add(16, "私を見ないで.");
		hatNamesJapanese.Add(17, "特別な友達.");
		hatNamesJapanese.Add(18, "髭は付いていません.");
		hatNamesJapanese.Add(19, "女王陛下.");
		
		hatNamesKorean = new Hashtable();
		hatNamesKorean.Add(-1, "벌거벗은 도도.");
		hatNamesKorean.Add(0, "내 소는 어디에 있나요?.");
		hatNamesKorean.Add(1, "모자 살 돈이 없어요.");
		hatNamesKorean.Add(2, "옛 친구.");
		hatNamesKorean.Add(3, "앉을 것이 아님.");
		hatNamesKorean.Add(4, "사격 연습.");
		hatNamesKorean.Add(5, "햇빛 차단.");
		hatNamesKorean.Add(6, "웁스.");
		hatNamesKorean.Add(7, "트로피 뿔.");
		hatNamesKorean.Add(8, "두통.");
		hatNamesKorean.Add(9, "우리끼리만 아는 농담.");
		hatNamesKorean.Add(10, "전사.");
		hatNamesKorean.Add(11, "브리티시 도도.");
		hatNamesKorean.Add(12, "멘탈 트랩.");
		hatNamesKorean.Add(13, "깃털 보호.");
		hatNamesKorean.Add(14, "길 밝히기.");
		hatNamesKorean.Add(15, "블라인드 나이트.");
		hatNamesKorean.Add(16, "날 쳐다보지 마세요.");
		hatNamesKorean.Add(17, "특별한 친구.");
		hatNamesKorean.Add(18, "수염 불포함.");
		hatNamesKorean.Add(19, "여왕 폐하.");
	}
	
	public void languageSetup () {
		// GetInt returns 0 when the key is missing, so a first run with no saved language gets
		// English.
		languageIndex = PlayerPrefs.GetInt("selectedLanguage");
		
		switch(languageIndex) {
			//english
			case 0:
				// English, French and German only swap label text; the other cases also rescale or
				// move labels.
				continueGuiText.languageEnglish();
				menuGuiText.languageEnglish();
			break;
			
			//french
			case 1:
				continueGuiText.languageFrench();
				menuGuiText.languageFrench();
			break;
			
			//german
			case 2:
				continueGuiText.languageGerman();
				menuGuiText.languageGerman();
			break;
			
			//spanish
			case 3:
				continueGuiText.languageSpanish();
				// Spanish rescales only the continue label uniformly; the menu and hat title keep
				// their default scale.
				continueGuiText.guiTextScaleLocal(new Vector3(0.114599627f,0.114599627f,0.114599627f));
				
				menuGuiText.languageSpanish();
			break;
			
			//italian
			case 4:
				continueGuiText.languageItalian();
				
				menuGuiText.languageItalian();
				
				// Italian shrinks only the hat title and leaves both button labels at their
				// default size.
				hatTitleText.guiTextScaleLocal(new Vector3(0.0698806f,0.0698806f,0.0698806f));
			break;
			
			//portuguese
			case 5:
				continueGuiText.languagePortuguese();
				menuGuiText.languagePortuguese();
				
				hatTitleText.guiTextScaleLocal(new Vector3(0.0712487f,0.0712487f,0.0712487f));
			break;
			
			//russian
			case 6:
				//set new font
				continueGuiText.switchFont(russianFont);
				menuGuiText.switchFont(russianFont);
				hatTitleText.switchFont(russianFont);
				
				//set new language
				continueGuiText.languageRussian();
				menuGuiText.languageRussian();
				
				// Russian is the only case that moves a label as well as scaling it, shifting the
				// continue text's local position.
				continueGuiText.guiTextPosLocal(new Vector3(0.9371055f,-0.0813645f,0.1f));
				continueGuiText.guiTextScaleLocal(new Vector3(0.0841582417f,0.0841582417f,0.0841582417f));
				
				menuGuiText.guiTextScaleLocal(new Vector3(0.09970366f,0.09970366f,0.09970366f));
				
				hatTitleText.guiTextScaleLocal(new Vector3(0.067292434f,0.067292434f,0.067292434f));
			break;
			
			//chinese
			case 7:
				continueGuiText.languageChinese();
				continueGuiText.guiTextScaleLocal(new Vector3(0.1119525f,0.1119525f,0.1119525f));
				
				menuGuiText.languageChinese();
			break;
			
			//japanese
			case 8:
				continueGuiText.languageJapanese();
				continueGuiText.guiTextScaleLocal(new Vector3(0.0750352f,0.0750352f,0.0750352f));
				
				menuGuiText.languageJapanese();
				
				// Japanese, Russian and Korean are the only cases that also rescale the menu
				// label.
				menuGuiText.guiTextScaleLocal(new Vector3(0.06479052f,0.06479052f,0.06479052f));
				
				hatTitleText.guiTextScaleLocal(new Vector3(0.06211609f,0.06211609f,0.06211609f));
			break;
			
			//korean
			case 9:
				continueGuiText.languageKorean();
				continueGuiText.guiTextScaleLocal(new Vector3(0.1093055f,0.1093055f,0.1093055f));
				
				menuGuiText.languageKorean();
				menuGuiText.guiTextScaleLocal(new Vector3(0.1044514f,0.1044514f,0.1044514f));
				
				hatTitleText.guiTextScaleLocal(new Vector3(0.06673142f,0.06673142f,0.06673142f));
			break;
			
			// An unknown index changes nothing here, and getHatText then falls back to
			// errorString.
			default:
			break;
		}
	}
	
	/// <summary>
	/// Looks up the name and then displays it, so both steps use the current languageIndex. For
	/// example, with languageIndex 0, setHatTitleText(4) shows "Target Practice" and
	/// setHatTitleText(-1) shows "Naked Dodo".
	/// </summary>
	public void setHatTitleText (int hatIndex) {
		getHatText(hatIndex);
		hatTitleText.setNewText(tempHatName);
	}
	
	/// <summary>
	/// A hatTextIndex outside -1 to 19 makes the Hashtable indexer return null. ToString on that
	/// null throws, so the title is not updated.
	/// </summary>
	private void getHatText (int hatTextIndex) {
		// The case numbers match languageSetup's, so the hat title follows the same language as
		// the button labels.
		switch(languageIndex) {
			//english
			case 0:
				tempHatName = hatNamesEnglish[hatTextIndex].ToString();
			break;
			
			//french
			case 1:
				tempHatName = hatNamesFrench[hatTextIndex].ToString();
			break;
			
			//german
			case 2:
				tempHatName = hatNamesGerman[hatTextIndex].ToString();
			break;
			
			//spanish
			case 3:
				tempHatName = hatNamesSpanish[hatTextIndex].ToString();
			break;
			
			//italian
			case 4:
				tempHatName = hatNamesItalian[hatTextIndex].ToString();
			break;
			
			//portuguese
			case 5:
				tempHatName = hatNamesPortuguese[hatTextIndex].ToString();
			break;
			
			//russian
			case 6:
				tempHatName = hatNamesRussian[hatTextIndex].ToString();
			break;
			
			//chinese
			case 7:
				tempHatName = hatNamesChinese[hatTextIndex].ToString();
			break;
			
			//japanese
			case 8:
				tempHatName = hatNamesJapanese[hatTextIndex].ToString();
			break;
			
			//korean
			case 9:
				tempHatName = hatNamesKorean[hatTextIndex].ToString();
			break;
			
			//error
			default:
				// Reached only when languageIndex is outside 0 to 9, which also skips every hat
				// table lookup.
				tempHatName = errorString;
			break;
		}
	}
}
