/*
 * Lays out the tutorial tip boxes for one of three languages. Each tip has a text object, a paper
 * backing and sometimes one or two icons, all held as public links. gameplayLanguageSetup stores
 * the language index and then calls one setup method per tip. Each of those methods switches on
 * the stored index and gives its text object a local position, a scale and a string, and its
 * textures a local position and scale. Index 0 is English, 1 is French and 2 is German. Any other
 * index matches no case, so every element keeps the layout and text it already had.
 */
using UnityEngine;

public class languageSetup_tutorial : MonoBehaviour {

	/// <summary>
	/// Only gameplayLanguageSetup sets this, and every lSetup method reads it. Those methods take
	/// no parameter, so the index must be stored before they run.
	/// </summary>
	private int languageIndex;
	
	//CLASS LINKS
	//---------------------------------------------
	public touchFunctions_GUITEXT tut01JumpText;
	/// <summary>
	/// Icon positions differ per language and follow where the run of spaces falls in each
	/// translated string.
	/// </summary>
	public touchFunctions_GUITEXTURE tut01JumpiconGui;
	/// <summary>
	/// Paper scales are set per language, with x and y varying with the translated text's width and
	/// number of lines.
	/// </summary>
	public touchFunctions_GUITEXTURE tut01JumpPaperGui;
	
	public touchFunctions_GUITEXT tut02DoubleJumpText;
	public touchFunctions_GUITEXTURE tut02DoubleJumpiconGui;
	public touchFunctions_GUITEXTURE tut02DoubleJumpPaperGui;
	
	public touchFunctions_GUITEXT tut03BreaksText;
	public touchFunctions_GUITEXTURE tut03BreaksPaperGui;
	
	public touchFunctions_GUITEXT tut04TouchSmashAirText;
	public touchFunctions_GUITEXTURE tut04TouchSmashAirPaperGui;
	public touchFunctions_GUITEXTURE tut04TouchSmashAirIconGui;
	
	public touchFunctions_GUITEXT tut05SmashBarriersText;
	public touchFunctions_GUITEXTURE tut05SmashBarriersPaperGui;
	
	/// <summary>
	/// lSetupCollectEggs fills these tut06 links with the egg-collecting message.
	/// </summary>
	public touchFunctions_GUITEXT tut06DoubleJumpText;
	public touchFunctions_GUITEXTURE tut06DoubleJumpPaperGui;
	
	public touchFunctions_GUITEXT tut07JumpOnEnemyText;
	public touchFunctions_GUITEXTURE tut07JumpOnEnemyPaperGui;

    public touchFunctions_GUITEXT tut08RedSparksText;
    public touchFunctions_GUITEXTURE tut08RedSparksPaperGui;

    public touchFunctions_GUITEXT tut09HeartsText;
    public touchFunctions_GUITEXTURE tut09HeartsPaperGui;
	
	/// <summary>
	/// The movement tip has two icons, each positioned separately per language.
	/// </summary>
	public touchFunctions_GUITEXT tut11MovementText;
	public touchFunctions_GUITEXTURE tut11MovementPaperGui;
	public touchFunctions_GUITEXTURE tut11MovementIcon1Gui;
	public touchFunctions_GUITEXTURE tut11MovementIcon2Gui;

    public touchFunctions_GUITEXT tut12YellowEggsText;
    public touchFunctions_GUITEXTURE tut12YellowEggsPaperGui;

	
	/// <summary>
	/// Records indexLanguage and then lays out every tip in a fixed order. Each setup reads the
	/// stored index, not a parameter. Calling again with another index lays out every tip again. A
	/// null link throws at its call, so the setups after it do not run.
	/// </summary>
	public void gameplayLanguageSetup(int indexLanguage){
		
		// This has to come before the calls below, which read languageIndex.
		languageIndex=indexLanguage;
		
		lSetupJump();
		lSetupDoubleJump();
		lSetupBreaks();
		lSetupSmashAir();
		lSetupSmashBarriers();
		lSetupCollectEggs();
		lSetupEnemies();
        lSetupRedSparks();
        lSetupHearts();
		lSetupMovement();
        lSetupYellowEggs();
	}
	
	private void lSetupJump(){
		// There is no default case. An index such as 3 or -1 matches no case and leaves this tip's
		// text, icon and paper unchanged, and the same holds in every method below.
		switch(languageIndex){
			// Every case sets the links in the same order: the text's position, scale and string,
			// then the icon, then the paper.
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut01JumpText.guiTextPosLocal(new Vector3(0.00469f, -0.0046f, 0.09472f));	
				tut01JumpText.guiTextScaleLocal(new Vector3(0.119f,0.119f,0.119f));
				tut01JumpText.setNewText("Touch    To Jump");
				//ICON
				tut01JumpiconGui.guiTextureLocalPos(new Vector3(-0.0134f, 0.00046f, 0.1f));	
				// The icon x is -0.0134 in English, -0.044 in French and 0.0345 in German, while
				// the text offset stays the same in all three.
				tut01JumpiconGui.guiTextureLocalScale(new Vector3(0.058f,0.058f, 0.058f));
				//PAPER
				tut01JumpPaperGui.guiTextureLocalPos(new Vector3(3.21269f, 0.00178f, 0));	
				tut01JumpPaperGui.guiTextureLocalScale(new Vector3(0.3416f, 0.1569f, 4.4205f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut01JumpText.guiTextPosLocal(new Vector3(0.00469f, -0.0046f, 0.09472f));	
				tut01JumpText.guiTextScaleLocal(new Vector3(0.119f,0.119f,0.119f));
				// The explicit \n fixes the French string at two lines, and the paper y below is
				// sized to match.
				tut01JumpText.setNewText("Appuie sur    pour \nsauter.");
				//ICON
				tut01JumpiconGui.guiTextureLocalPos(new Vector3(-0.044f, 0.015f, 0.1f));	
				tut01JumpiconGui.guiTextureLocalScale(new Vector3(0.0582f,0.0582f, 0.0582f));
				//PAPER
				tut01JumpPaperGui.guiTextureLocalPos(new Vector3(3.21269f, 0.00178f, 0));	
				// Paper y rises from 0.1569 for the one-line English string to 0.2195 here.
				tut01JumpPaperGui.guiTextureLocalScale(new Vector3(0.3416f, 0.2195f, 4.4205f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut01JumpText.guiTextPosLocal(new Vector3(0.00469f, -0.0046f, 0.09472f));	
				tut01JumpText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut01JumpText.setNewText("Drücke auf    um zu \nspringen.");
				//ICON
				tut01JumpiconGui.guiTextureLocalPos(new Vector3(0.0345f, 0.0214f, 0.1f));	
				tut01JumpiconGui.guiTextureLocalScale(new Vector3(0.05825f,0.05825f, 0.05825f));
				//PAPER
				tut01JumpPaperGui.guiTextureLocalPos(new Vector3(3.21269f, 0.00178f, 0));	
				// The German text is two lines and wider, so paper x goes from 0.3416 to 0.4078
				// and y to 0.25448.
				tut01JumpPaperGui.guiTextureLocalScale(new Vector3(0.4078f, 0.25448f, 4.4205f));
				break;	
		}
	}
	/// <summary>
	/// The text position and scale, and the icon scale, are identical in all three languages. Only
	/// the string, the icon offset and the paper size change.
	/// </summary>
	private void lSetupDoubleJump(){
		switch(languageIndex){
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut02DoubleJumpText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut02DoubleJumpText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut02DoubleJumpText.setNewText("Touch    again whilst \nin the air to double jump.");
				//ICON
				tut02DoubleJumpiconGui.guiTextureLocalPos(new Vector3(-0.0315f, 0.038f, 0.1f));	
				tut02DoubleJumpiconGui.guiTextureLocalScale(new Vector3(0.05825f,0.05825f, 0.05825f));
				//PAPER
				tut02DoubleJumpPaperGui.guiTextureLocalPos(new Vector3(3.21269f, 0.02272f, 0));	
				tut02DoubleJumpPaperGui.guiTextureLocalScale(new Vector3(0.43064f, 0.23591f, 4.77419f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut02DoubleJumpText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut02DoubleJumpText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut02DoubleJumpText.setNewText("Appuie sur    une seconde \nfois pendant le saut pour \neffectuer un double saut.");
				//ICON
				tut02DoubleJumpiconGui.guiTextureLocalPos(new Vector3(-0.0073f, 0.0571f, 0.1f));	
				tut02DoubleJumpiconGui.guiTextureLocalScale(new Vector3(0.05825f,0.05825f, 0.05825f));
				//PAPER
				tut02DoubleJumpPaperGui.guiTextureLocalPos(new Vector3(3.21269f, 0.02272f, 0));	
				// French runs to three lines, so paper y goes from 0.23591 to 0.356.
				tut02DoubleJumpPaperGui.guiTextureLocalScale(new Vector3(0.4521f, 0.356f, 4.77419f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut02DoubleJumpText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut02DoubleJumpText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut02DoubleJumpText.setNewText("Drücke    ein zweites Mal \nin der Luft um einen \nDoppelsprung auszuführen.");
				//ICON
				tut02DoubleJumpiconGui.guiTextureLocalPos(new Vector3(-0.0545f, 0.06f, 0.1f));	
				tut02DoubleJumpiconGui.guiTextureLocalScale(new Vector3(0.05825f,0.05825f, 0.05825f));
				//PAPER
				tut02DoubleJumpPaperGui.guiTextureLocalPos(new Vector3(3.21269f, 0.02272f, 0));	
				// German is also three lines but wider, so paper x goes from 0.43064 to 0.4756 and
				// y to 0.364.
				tut02DoubleJumpPaperGui.guiTextureLocalScale(new Vector3(0.4756f, 0.364f, 4.77419f));
				break;	
		}
	}
	/// <summary>
	/// The breaks tip has no icon. Paper x position and x scale shift per language, while paper y
	/// stays 0.0265 and y scale stays 0.1903.
	/// </summary>
	private void lSetupBreaks(){
		switch(languageIndex){
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut03BreaksText.guiTextPosLocal(new Vector3(0.00469f, 0.02235f, 0.09472f));	
				tut03BreaksText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut03BreaksText.setNewText("Some obstacles will \nbreak.");
				//PAPER
				tut03BreaksPaperGui.guiTextureLocalPos(new Vector3(0.00995f, 0.0265f, 0));	
				tut03BreaksPaperGui.guiTextureLocalScale(new Vector3(0.3661f, 0.1903f, 3.109f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut03BreaksText.guiTextPosLocal(new Vector3(0.00469f, 0.02235f, 0.09472f));	
				tut03BreaksText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut03BreaksText.setNewText("Certains obstacles \nse brisent.");
				//PAPER
				tut03BreaksPaperGui.guiTextureLocalPos(new Vector3(0.00137f, 0.0265f, 0));	
				tut03BreaksPaperGui.guiTextureLocalScale(new Vector3(0.30768f, 0.1903f, 3.109f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut03BreaksText.guiTextPosLocal(new Vector3(0.00469f, 0.02235f, 0.09472f));	
				tut03BreaksText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut03BreaksText.setNewText("Hindernisse werden \nbrechen.");
				//PAPER
				tut03BreaksPaperGui.guiTextureLocalPos(new Vector3(0.00296f, 0.0265f, 0));	
				tut03BreaksPaperGui.guiTextureLocalScale(new Vector3(0.3316f, 0.1903f, 3.109f));
				break;	
		}
	}
	/// <summary>
	/// German moves the text left to x -0.0104 and reuses the English icon offset. Its paper widens
	/// to 0.5276 while y stays 0.2407.
	/// </summary>
	private void lSetupSmashAir(){
		switch(languageIndex){
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut04TouchSmashAirText.guiTextPosLocal(new Vector3(0.00469f, 0.0149f, 0.09472f));	
				tut04TouchSmashAirText.guiTextScaleLocal(new Vector3(0.1194f,0.11947f, 0.1194f));
				tut04TouchSmashAirText.setNewText("Touch    whilst in the \nair to smash.");
				//ICON
				tut04TouchSmashAirIconGui.guiTextureLocalPos(new Vector3(-0.0322f, 0.03483f, 0.1f));	
				tut04TouchSmashAirIconGui.guiTextureLocalScale(new Vector3(0.0582f,0.0582f, 0.0582f));
				//PAPER
				tut04TouchSmashAirPaperGui.guiTextureLocalPos(new Vector3(3.2126f, 0.0183f, 0));	
				tut04TouchSmashAirPaperGui.guiTextureLocalScale(new Vector3(0.3949f, 0.2407f, 2.7814f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut04TouchSmashAirText.guiTextPosLocal(new Vector3(0.00469f, 0.0149f, 0.09472f));	
				tut04TouchSmashAirText.guiTextScaleLocal(new Vector3(0.1194f,0.11947f, 0.1194f));
				tut04TouchSmashAirText.setNewText("Appuie sur    pendant \nle saut pour détruire \nles obstacles.");
				//ICON
				tut04TouchSmashAirIconGui.guiTextureLocalPos(new Vector3(-0.023f, 0.0602f, 0.1f));	
				tut04TouchSmashAirIconGui.guiTextureLocalScale(new Vector3(0.0582f,0.0582f, 0.0582f));
				//PAPER
				tut04TouchSmashAirPaperGui.guiTextureLocalPos(new Vector3(3.2126f, 0.0183f, 0));	
				// The three-line French string raises paper y from 0.2407 to 0.3472.
				tut04TouchSmashAirPaperGui.guiTextureLocalScale(new Vector3(0.386f, 0.3472f, 2.7814f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut04TouchSmashAirText.guiTextPosLocal(new Vector3(-0.0104f, 0.0149f, 0.09472f));	
				tut04TouchSmashAirText.guiTextScaleLocal(new Vector3(0.1194f,0.11947f, 0.1194f));
				tut04TouchSmashAirText.setNewText("Drücke in der Luft auf    \num Hindernisse zu brechen.");
				//ICON
				tut04TouchSmashAirIconGui.guiTextureLocalPos(new Vector3(-0.0322f, 0.03483f, 0.1f));	
				tut04TouchSmashAirIconGui.guiTextureLocalScale(new Vector3(0.0582f,0.0582f, 0.0582f));
				//PAPER
				tut04TouchSmashAirPaperGui.guiTextureLocalPos(new Vector3(3.2126f, 0.0183f, 0));	
				tut04TouchSmashAirPaperGui.guiTextureLocalScale(new Vector3(0.5276f, 0.2407f, 2.7814f));
				break;	
		}
	}
	/// <summary>
	/// Only the string and the paper width vary in this tip.
	/// </summary>
	private void lSetupSmashBarriers(){
		switch(languageIndex){
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut05SmashBarriersText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut05SmashBarriersText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut05SmashBarriersText.setNewText("Smash through these barriers");
				//PAPER
				tut05SmashBarriersPaperGui.guiTextureLocalPos(new Vector3(3.2126f, 0.0183f, 0));	
				tut05SmashBarriersPaperGui.guiTextureLocalScale(new Vector3(0.4827f, 0.1751f, 2.7814f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut05SmashBarriersText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut05SmashBarriersText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut05SmashBarriersText.setNewText("Brise les obstacles");
				//PAPER
				tut05SmashBarriersPaperGui.guiTextureLocalPos(new Vector3(3.2126f, 0.0183f, 0));	
				// The single short French line uses paper x 0.3239, while English and German share
				// 0.4827.
				tut05SmashBarriersPaperGui.guiTextureLocalScale(new Vector3(0.3239f, 0.1751f, 2.7814f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut05SmashBarriersText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut05SmashBarriersText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut05SmashBarriersText.setNewText("Breche durch die Barrieren.");
				//PAPER
				tut05SmashBarriersPaperGui.guiTextureLocalPos(new Vector3(3.2126f, 0.0183f, 0));	
				tut05SmashBarriersPaperGui.guiTextureLocalScale(new Vector3(0.4827f, 0.1751f, 2.7814f));
				break;	
		}
	}
	/// <summary>
	/// English paper scale is 0.48277 by 0.1751. French widens it to 0.5572 by 0.21623 and German
	/// to 0.5807 by 0.2128.
	/// </summary>
	private void lSetupCollectEggs(){
		switch(languageIndex){
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut06DoubleJumpText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut06DoubleJumpText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut06DoubleJumpText.setNewText("Collecting eggs will unlock \nnew doors and bonus items.");
				//PAPER
				tut06DoubleJumpPaperGui.guiTextureLocalPos(new Vector3(3.2126f, 0.0169f, 0));	
				tut06DoubleJumpPaperGui.guiTextureLocalScale(new Vector3(0.48277f, 0.1751f, 2.78144f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut06DoubleJumpText.guiTextPosLocal(new Vector3(0.00469f, 0.0149f, 0.0947f));	
				tut06DoubleJumpText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut06DoubleJumpText.setNewText("La collecte des oeufs déverrouille \nde nouvelles portes et des bonus.");
				//PAPER
				tut06DoubleJumpPaperGui.guiTextureLocalPos(new Vector3(3.2126f, 0.0169f, 0));	
				tut06DoubleJumpPaperGui.guiTextureLocalScale(new Vector3(0.5572f, 0.21623f, 2.7814f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut06DoubleJumpText.guiTextPosLocal(new Vector3(0.004696f, 0.0149f, 0.09472f));	
				tut06DoubleJumpText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut06DoubleJumpText.setNewText("Sammle Eier um neue Türen und \nBonusgegenstände freizuschalten.");
				//PAPER
				tut06DoubleJumpPaperGui.guiTextureLocalPos(new Vector3(3.2126f, 0.0169f, 0));	
				tut06DoubleJumpPaperGui.guiTextureLocalScale(new Vector3(0.5807f, 0.2128f, 2.7814f));
				break;	
		}
	}
	/// <summary>
	/// The paper position and scale are identical across all three languages. French also moves the
	/// text x to 0.00469 and sets its scale to 0.11947.
	/// </summary>
	private void lSetupEnemies(){
		switch(languageIndex){
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut07JumpOnEnemyText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut07JumpOnEnemyText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut07JumpOnEnemyText.setNewText("Jump on top of enemies to \ndefeat them.");
				//PAPER
				tut07JumpOnEnemyPaperGui.guiTextureLocalPos(new Vector3(0.0082f, 0.0169f, 0));	
				tut07JumpOnEnemyPaperGui.guiTextureLocalScale(new Vector3(0.4479f, 0.1751f, 2.7814f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut07JumpOnEnemyText.guiTextPosLocal(new Vector3(0.00469f, 0.0149f, 0.0947f));	
				tut07JumpOnEnemyText.guiTextScaleLocal(new Vector3(0.11947f,0.11947f,0.11947f));
				tut07JumpOnEnemyText.setNewText("Saute sur les ennemis pour \nles éliminer.");
				//PAPER
				tut07JumpOnEnemyPaperGui.guiTextureLocalPos(new Vector3(0.0082f, 0.0169f, 0));	
				tut07JumpOnEnemyPaperGui.guiTextureLocalScale(new Vector3(0.4479f, 0.1751f, 2.7814f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut07JumpOnEnemyText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut07JumpOnEnemyText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut07JumpOnEnemyText.setNewText("Springe auf die Feinde um \nsie auszuschalten.");
				//PAPER
				tut07JumpOnEnemyPaperGui.guiTextureLocalPos(new Vector3(0.0082f, 0.0169f, 0));	
				tut07JumpOnEnemyPaperGui.guiTextureLocalScale(new Vector3(0.4479f, 0.1751f, 2.7814f));
				break;	
		}
	}
	/// <summary>
	/// English and German share every paper value, while French moves the paper x to 0.00397 and
	/// narrows it to 0.3813.
	/// </summary>
	private void lSetupRedSparks(){
		switch(languageIndex){
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut08RedSparksText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut08RedSparksText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut08RedSparksText.setNewText("Red sparkles show where it \nis dangerous.");
				//PAPER
				tut08RedSparksPaperGui.guiTextureLocalPos(new Vector3(0.0082f, 0.0169f, 0));	
				tut08RedSparksPaperGui.guiTextureLocalScale(new Vector3(0.4655f, 0.1972f, 2.7814f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut08RedSparksText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut08RedSparksText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut08RedSparksText.setNewText("Les étincelles rouges \nsignalent un danger.");
				//PAPER
				tut08RedSparksPaperGui.guiTextureLocalPos(new Vector3(0.00397f, 0.0169f, 0));	
				tut08RedSparksPaperGui.guiTextureLocalScale(new Vector3(0.3813f, 0.1972f, 2.7814f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut08RedSparksText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut08RedSparksText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut08RedSparksText.setNewText("Rote Sterne symbolisieren \nwo Gefahr herrscht.");
				//PAPER
				tut08RedSparksPaperGui.guiTextureLocalPos(new Vector3(0.0082f, 0.0169f, 0));	
				tut08RedSparksPaperGui.guiTextureLocalScale(new Vector3(0.4655f, 0.1972f, 2.7814f));
				break;	
		}
	}
	/// <summary>
	/// English and French use the same layout. The longer German second line widens paper x from
	/// 0.4036 to 0.5115, and German also nudges the positions slightly.
	/// </summary>
	private void lSetupHearts(){
		switch(languageIndex){
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut09HeartsText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut09HeartsText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut09HeartsText.setNewText("Hearts will restore your \nhealth.");
				//PAPER
				tut09HeartsPaperGui.guiTextureLocalPos(new Vector3(-0.0021f, 0.0169f, 0));	
				tut09HeartsPaperGui.guiTextureLocalScale(new Vector3(0.4036f, 0.224f, 2.7814f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut09HeartsText.guiTextPosLocal(new Vector3(0.0046f, 0.0149f, 0.0947f));	
				tut09HeartsText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut09HeartsText.setNewText("Les coeurs rétablissent \nla vitalité.");
				//PAPER
				tut09HeartsPaperGui.guiTextureLocalPos(new Vector3(-0.0021f, 0.0169f, 0));	
				tut09HeartsPaperGui.guiTextureLocalScale(new Vector3(0.4036f, 0.224f, 2.7814f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut09HeartsText.guiTextPosLocal(new Vector3(0.00469f, 0.0149f, 0.09472f));	
				tut09HeartsText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut09HeartsText.setNewText("Herzen werden deine \nLebensenergie wiederherstellen.");
				//PAPER
				tut09HeartsPaperGui.guiTextureLocalPos(new Vector3(-0.00218f, 0.0169f, 0));	
				tut09HeartsPaperGui.guiTextureLocalScale(new Vector3(0.5115f, 0.224f, 2.7814f));
				break;	
		}
	}
	/// <summary>
	/// English fits on one line with both icons at y -0.0025. French and German wrap to two lines
	/// and lift the text and icons, raising paper y from 0.18015 to 0.2728 and 0.25468.
	/// </summary>
	private void lSetupMovement(){
		switch(languageIndex){
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut11MovementText.guiTextPosLocal(new Vector3(0.0046f, -0.0038f, 0.0947f));	
				tut11MovementText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut11MovementText.setNewText("Touch    or    to move");
				//ICON
				tut11MovementIcon1Gui.guiTextureLocalPos(new Vector3(-0.0523f,-0.0025f,0.1f));
				tut11MovementIcon1Gui.guiTextureLocalScale(new Vector3(0.0582f,0.05826f,0.05826f));
				
				// The second English icon sits 0.0868 to the right of the first (-0.0523 to
				// 0.0345), at the same y.
				tut11MovementIcon2Gui.guiTextureLocalPos(new Vector3(0.0345f,-0.0025f,0.1f));
				tut11MovementIcon2Gui.guiTextureLocalScale(new Vector3(0.0582f,0.0582f,0.0582f));
				//PAPER
				tut11MovementPaperGui.guiTextureLocalPos(new Vector3(-0.0021f, 0.0f, 0));	
				tut11MovementPaperGui.guiTextureLocalScale(new Vector3(0.4508f, 0.18015f, 2.7814f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut11MovementText.guiTextPosLocal(new Vector3(-0.0111f, 0.0238f, 0.0947f));	
				tut11MovementText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut11MovementText.setNewText("Appuie sur    ou sur\npour te déplacer");
				//ICON
				tut11MovementIcon1Gui.guiTextureLocalPos(new Vector3(0.01529f,0.02729f,0.1f));
				tut11MovementIcon1Gui.guiTextureLocalScale(new Vector3(0.0582f,0.0582f,0.0582f));
				
				// The French icons are 0.14071 apart (0.01529 to 0.156). The first line of the
				// French string ends after "ou sur" with no second run of spaces.
				tut11MovementIcon2Gui.guiTextureLocalPos(new Vector3(0.156f,0.02729f,0.1f));
				tut11MovementIcon2Gui.guiTextureLocalScale(new Vector3(0.05826f,0.05826f,0.0582f));
				//PAPER
				tut11MovementPaperGui.guiTextureLocalPos(new Vector3(0.01244f, 0.00221f, 0));	
				tut11MovementPaperGui.guiTextureLocalScale(new Vector3(0.4278f, 0.2728f, 2.7814f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut11MovementText.guiTextPosLocal(new Vector3(-0.033f, 0.0107f, 0.0947f));	
				tut11MovementText.guiTextScaleLocal(new Vector3(0.1194f,0.1194f,0.1194f));
				tut11MovementText.setNewText("Drücke auf    oder auf  \num sich zu bewegen.");
				//ICON
				tut11MovementIcon1Gui.guiTextureLocalPos(new Vector3(-0.0168f,0.01487f,0.1f));
				tut11MovementIcon1Gui.guiTextureLocalScale(new Vector3(0.0582f,0.05826f,0.0582f));
				
				// The German icons are 0.17357 apart (-0.0168 to 0.15677).
				tut11MovementIcon2Gui.guiTextureLocalPos(new Vector3(0.15677f,0.01487f,0.1f));
				tut11MovementIcon2Gui.guiTextureLocalScale(new Vector3(0.05826f,0.05826f,0.05826f));
				//PAPER
				tut11MovementPaperGui.guiTextureLocalPos(new Vector3(0.0089f, 0f, 0));	
				tut11MovementPaperGui.guiTextureLocalScale(new Vector3(0.4905f, 0.25468f, 2.7814f));
				break;
		}
	}
	
	/// <summary>
	/// All three strings here are three lines long. The text z is 0.09 and the paper z is 0.05,
	/// unlike the other tips.
	/// </summary>
	private void lSetupYellowEggs(){
		switch(languageIndex){
			case 0:	//ENGLISH
				//TEXT BOX ON PIANO
				tut12YellowEggsText.guiTextPosLocal(new Vector3(0.00469f, 0.0149f, 0.09f));	
				tut12YellowEggsText.guiTextScaleLocal(new Vector3(0.11947f,0.11947f,0.11947f));
				tut12YellowEggsText.setNewText("Eggs will appear yellow if \nthey have been collected \nbefore.");
				//PAPER
				tut12YellowEggsPaperGui.guiTextureLocalPos(new Vector3(3.21269f, 0.0169f, 0.05f));	
				tut12YellowEggsPaperGui.guiTextureLocalScale(new Vector3(0.48277f, 0.2774f, 2.7814f));
				break;
			case 1:	//FRENCH
				//TEXT BOX ON PIANO
				tut12YellowEggsText.guiTextPosLocal(new Vector3(0.00469f, 0.0149f, 0.09f));	
				tut12YellowEggsText.guiTextScaleLocal(new Vector3(0.11947f,0.11947f,0.11947f));
				tut12YellowEggsText.setNewText("Les oeufs apparaissent en \njaune lorsqu’ils sont déjà \ncollectés.");
				//PAPER
				tut12YellowEggsPaperGui.guiTextureLocalPos(new Vector3(0.00416f, 0.0169f, 0.05f));	
				tut12YellowEggsPaperGui.guiTextureLocalScale(new Vector3(0.4389f, 0.2774f, 2.7814f));
				break;
			case 2:	//GERMAN
				//TEXT BOX ON PIANO
				tut12YellowEggsText.guiTextPosLocal(new Vector3(0.00469f, 0.0149f, 0.09f));	
				tut12YellowEggsText.guiTextScaleLocal(new Vector3(0.11947f,0.11947f,0.11947f));
				tut12YellowEggsText.setNewText("Eier erscheinen Gelb, wenn \nsie schon eingesammelt \nwurden.");
				//PAPER
				tut12YellowEggsPaperGui.guiTextureLocalPos(new Vector3(0.00416f, 0.0169f, 0.05f));	
				// German paper y goes from 0.2774 to 0.30336, and x is 0.4798 against French's
				// 0.4389.
				tut12YellowEggsPaperGui.guiTextureLocalScale(new Vector3(0.4798f, 0.30336f, 2.7814f));
				break;	
		}
	}

}
