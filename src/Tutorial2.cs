using UnityEngine;

public class Tutorial2 : MonoBehaviour {
	public float GelecekPos;
	
	// Update is called once per frame
	void Update () {
		
		if(Tutorial.tutdeger==1)
		{
			Vector3 pos=transform.position;
			pos.z=GelecekPos;
			transform.position=pos;
		}
	}
	void OnMouseUp(){
	
	}
}
