/*
 * Keeps Yeniden true only while the mouse button is held on this object.
 */
using UnityEngine;

public class Restart : MonoBehaviour {
	public static bool Yeniden;
	
	void OnMouseDown(){
		Yeniden=true;
	}
	void OnMouseUp(){
		Yeniden=false;
	}
}
