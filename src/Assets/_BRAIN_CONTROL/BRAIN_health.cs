/*
 * Keeps damage as a count clamped to 0..2, loaded from and saved to the "healthCount" preference,
 * and shows healthTexture at that index. minusHealth ignores further hits for 0.5 s and skips hits
 * while dead or shielded. A count of 1 plays the hit reaction and pain vignette; a count of 2
 * marks death, starts BRAIN_state's restart sequence and hides input and HUD. Collaborators are
 * found by tag in Awake, so each tagged object must exist.
 */
using UnityEngine;

public class BRAIN_health : MonoBehaviour 
{
	public GUITexture healthGUI;

	private BRAIN_state stateBrain;
	private BRAIN_dodo dodoBrain;
	private BRAIN_dodoAnim dodoAnimBRAIN;
	private CONTROL_painVignette painVignetteCONTROL;
	private BRAIN_guiHudTouch guiHudTouchBRAIN;
	
	public int playerHealth;
	public Texture2D[] healthTexture;
	public GameObject dodoLocomotion;
	public Animation dodoGeo; 
	public bool deadAsDodo;
	private bool hitFreeze;
 	
	public string levelName;

	void Awake()
	{
		dodoBrain = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<BRAIN_dodo>(); 
		
		stateBrain = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_state>();	

		guiHudTouchBRAIN = GameObject.FindWithTag("BRAIN_GUI_HUD").GetComponent<BRAIN_guiHudTouch>();

		healthGUI = GameObject.FindWithTag("GUI_HUD_health").GetComponent<GUITexture>();

		dodoLocomotion = GameObject.FindWithTag("CharCtrl_dodo");

		dodoGeo = GameObject.FindWithTag("dodoGEO").GetComponent<Animation>();

		dodoAnimBRAIN = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<BRAIN_dodoAnim>();
	
		painVignetteCONTROL = GameObject.FindWithTag("vignettePain").GetComponent<CONTROL_painVignette>();
	
	}

	void Start () 
	{
		if(!PlayerPrefs.HasKey("healthCount"))
		{
			PlayerPrefs.SetInt("healthCount", 0);
		}

		playerHealth = PlayerPrefs.GetInt("healthCount");

		healthGUI.texture = healthTexture [playerHealth];

	}
	
	public void levelNameSetup(string nameLevel)
	{
		levelName = nameLevel; 
	}
	
	void itFreezeTimer()
	{
		hitFreeze = false;
	}


	public void minusHealth()
	{
		if(!hitFreeze)
		{

			hitFreeze = true;
			
			// The 0.5 s window starts even when the hit is then skipped for death or shield.
			Invoke("itFreezeTimer", 0.5f); 
			
			if(!deadAsDodo && !dodoAnimBRAIN.hitShield)
			{
				healthCheck(1);
			}
		}
	}
	
	public void plusHealth()
	{
		healthCheck(-1);
	}

	void healthCheck(int hp)
	{
		
		// A higher count means more hurt. From 1, plusHealth gives 0 and shows texture 0 with no
		// reaction; from 2 it gives 1 and replays the hit reaction.
		playerHealth = Mathf.Clamp(playerHealth +hp, 0,2);

		switch(playerHealth)
		{
			case 1:
				dodoBrain.isHit();
				painVignetteCONTROL.painAnimOn();
		    		break;
			
			case 2:
				
				deadAsDodo = true;

				dodoBrain.isDead();
				
				stateBrain.dodoDeathRestart();

				painVignetteCONTROL.painAnimOn();

				guiHudTouchBRAIN.superDisableInput();

				guiHudTouchBRAIN.hideGameplayGUI();

				guiHudTouchBRAIN.hideHealthEggsGUI();

				break;
			default:
				break;
		}


		healthGUI.texture = healthTexture [playerHealth];

	}

	public void setPrefs()
	{
		PlayerPrefs.SetInt("healthCount", playerHealth); 
	}
}
