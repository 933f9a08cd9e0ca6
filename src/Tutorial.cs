/*
 * Slides this object down at 50 units per second, clamped at MaxAsagiDeger, while tutdeger is 1.
 * tutdeger becomes 1 when Ates.Mermi is 0 and the stored ticket count is positive, and returns to
 * 0 once Mermi is positive. Tutorial2 reads the same flag.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	public float MaxAsagiDeger;
	public static int tutdeger;
	public static bool DevreyeGir;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		ParaVeTicket.Ticket=PlayerPrefs.GetInt("ticket");
		if(Ates.Mermi==0&&ParaVeTicket.Ticket>0)
			tutdeger=1;
		
		if(Ates.Mermi>0)
			tutdeger=0;
		
		
		if(tutdeger==1)
		{
			Vector3 pos=transform.position;
			pos.y-=50*Time.deltaTime;
			transform.position=pos;
			
			if(transform.position.y<=MaxAsagiDeger)
			{
				pos=transform.position;
				pos.y=MaxAsagiDeger;
				transform.position=pos;
			}
		}
	
	}
}
