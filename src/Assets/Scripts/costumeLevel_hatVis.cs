/*
 * Toggles every renderer of a hat, and when usePtcs is set it also plays or stops all of the hat's
 * particle systems to match.
 */
using UnityEngine;

public class costumeLevel_hatVis : MonoBehaviour {
	
	public Renderer[] hatRenderers;
	public ParticleSystem[] hatPTCs;
	
	public bool usePtcs;
	
	//turn hat render and particle effects on/off
	public void hatEnableDisableVis (bool hatVis){
		for(int i = 0; i < hatRenderers.Length; i++){
			hatRenderers[i].enabled = hatVis;
		}
		
		if(usePtcs){
			if(hatVis){
				for(int j = 0; j < hatPTCs.Length; j++){
					hatPTCs[j].Play();
				}
			} else {
				for(int k = 0; k < hatPTCs.Length; k++){
					hatPTCs[k].Stop();
				}
			}
		}
	}
}
