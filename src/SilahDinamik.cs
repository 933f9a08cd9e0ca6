/*
 * Sways the object by alternating two 2-second phases that nudge its local rotation in opposite
 * directions.
 */
using UnityEngine;

public class SilahDinamik : MonoBehaviour {
	private float Saniy=2;
	private float Saniy2=2;
	private bool birsay=true;
	private bool ikisay=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(birsay==true)
		{
			
			Saniy-=1*Time.deltaTime;
			Le();
			
		}
		
		if(ikisay==true)
		{
			
			Saniy2-=1*Time.deltaTime;
			Le2();
			
		}
		
	}
	
	void Le(){
		
		// Integer RandomRange(-1,1) returns only -1 or 0, so Le can only raise the angles and Le2
		// only lower them. That is at most about one degree per second on each axis.
		transform.localEulerAngles-=new Vector3(Random.RandomRange(-1,1),Random.RandomRange(-1,1),0)*Time.deltaTime;
		if(Saniy>=0){
			
		
		}
		else{
			Saniy2=2;
			ikisay=true;
			birsay=false;
		}
		
		
	}
	void Le2(){
		
		transform.localEulerAngles+=new Vector3(Random.RandomRange(-1,1),Random.RandomRange(-1,1),0)*Time.deltaTime;
		if(Saniy2>=0){
			
		
		}
		else{
			Saniy=2;
			birsay=true;
			ikisay=false;
		}
		
		
	}
}
