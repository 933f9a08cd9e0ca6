/*
 * Opens one of two web pages, chosen by which flag the clicked instance has set.
 */
using UnityEngine;

public class SiteAc : MonoBehaviour {
	public bool TEV;
	public bool UG;
	
	void OnMouseDown () {
		if(TEV == true)
		{
			
			Application.OpenURL("https://video.example/channel/sample-channel");
			
		}
		
		if(UG == true)
		{
			
			Application.OpenURL("https://store.example/developer?id=Sample+Studio");
			
		}
}
}
