/*
 * Each frame copies the x and z position of a target onto this object, leaving its y alone. With
 * carite set the target is the object named CAR(Clone), followed only once OyunBasladi is true;
 * with Diger set it is the object named by yazmaliHedef, which is applied last and so wins if both
 * flags are set.
 */
using UnityEngine;
using System;
public class MMTakip : MonoBehaviour
{
	public GameObject car;
	public String yazmaliHedef;
	public Boolean carite;
	
	private Transform DHedef;
	public Boolean Diger;
	
	public static Boolean OyunBasladi=false;
	
	public void  Update (){
		if (carite==true){
			car = GameObject.Find("CAR(Clone)");
			if (OyunBasladi==true){
				Vector3 v=gameObject.transform.position;v.x=car.gameObject.transform.position.x;gameObject.transform.position=v;
				Vector3 v1=gameObject.transform.position;v1.z=car.gameObject.transform.position.z;gameObject.transform.position=v1;
			}
		}
		if (Diger==true){
			DHedef = GameObject.Find(yazmaliHedef).transform;
			Vector3 v2=gameObject.transform.position;v2.x=DHedef.gameObject.transform.position.x;gameObject.transform.position=v2;
			Vector3 v3=gameObject.transform.position;v3.z=DHedef.gameObject.transform.position.z;gameObject.transform.position=v3;
		}
	}
}
