/*
 * enableAll turns on every collider in collideList and then every renderer in rendererList.
 */
using UnityEngine;
public class language_aspectRatioController : MonoBehaviour {
	
	public Collider[] collideList;
	public Renderer[] rendererList;
	
	public void enableAll(){
	
		for(int i = 0; i < collideList.Length; i++)
		{
			collideList[i].enabled = true;
		}
		for(int j = 0; j < rendererList.Length; j++)
		{
			rendererList[j].enabled = true;
		}
	}
}
