/*
 * Restores this object's x from the saved "Poz", moves it 0.08 per drag frame within 51.3 to 55.1,
 * and on release stores its whole-number offset from 51.3 in Kontroll.Hiz and "Sens".
 */
using UnityEngine;
public class ai : MonoBehaviour
{
	public  float Pos= 53.14f;
	public void Start () 
	{
		Pos = PlayerPrefs.GetFloat("Poz");	
		// Below 0.1, including the 0 given for a missing key, falls back to 53.14.
		if(Pos>=0.1f){
		}	
		else{
			Pos=53.14f;
		}
		
		transform.position = new Vector3 (Pos, transform.position.y, transform.position.z);
		
	}
	public void OnMouseDrag () 
	{
		float yon;
		// Mouse x above 175 pixels moves right and below moves left; exactly 175 gives 0, so there
		// is no move.
		yon=Input.mousePosition.x/35/2-2.5f;
		if( yon> 0)
		{
			transform.position = new Vector3 (transform.position.x + 0.08f, transform.position.y, transform.position.z);
		}
		if( yon< 0)
		{
			transform.position = new Vector3 (transform.position.x - 0.08f, transform.position.y, transform.position.z);
			
		}
		if(transform.position.x>55.1f)
		{
			transform.position = new Vector3 (55.1f, transform.position.y, transform.position.z);
			
		}
		if(transform.position.x<51.3f)
		{
			transform.position = new Vector3 (51.3f, transform.position.y, transform.position.z);
		}
		
	}
	public void OnMouseUp()
	{
		float enAz=51.3f;
		// For example, x 54.0 gives 2.7, truncated to 2.
		Kontroll.Hiz=(int)(-1*(enAz - transform.position.x));
		PlayerPrefs.SetFloat("Sens",Kontroll.Hiz);
		
		
	}
	public void Update () 
	{
		float enAz=51.3f;
		Pos=transform.position.x;
		PlayerPrefs.SetFloat("Poz",Pos);
		print(-(enAz - transform.position.x));
	}
}
