/*
 * Deactivates this GameObject once the shared Yokol flag is set true.
 */
using UnityEngine;
using System;

public class OnayliYokol : MonoBehaviour
{
	public static Boolean Yokol=false;
	public void Start(){
	
	}
	public void Update(){
	if (Yokol==true){
		gameObject.active=false;
	}
	}
}
