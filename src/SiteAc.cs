/*
 * Opens a web page in the browser on click, and each of the two flags picks one fixed address.
 */
using UnityEngine;

public class SiteAc : MonoBehaviour {
	public bool TEV;
	public bool UG;
	
	void OnMouseDown () {
		bool evt = true;
		if(TEV == evt)
		{
			
			Application.OpenURL("https://video.example/channel/sample-channel");
			
		}
		
		if(UG == evt)
		{
			
			Application.OpenURL("https://store.example/developer?id=Sample+Studio");
			
		}
}
}
