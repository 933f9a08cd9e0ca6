/*
 * Places two markers by clicking and keeps Mesafe equal to the distance between them. A click
 * whose ray hits a collider within 1000 units sets Spawnla; the next Update calls Spawn, which
 * alternately replaces Bul1 with a copy of obj and Bul2 with a copy of obj2 at the hit point,
 * turned so its up axis follows the surface normal.
 */
using UnityEngine;
using System;
public class MesafeOlcme : MonoBehaviour
{
	public Transform obj;
	public Transform obj2;
	
	public float Mesafe;
	private  RaycastHit hit;	
	private Boolean Bir=true;
	private Boolean Iki;
	private Boolean Spawnla=false;
	public Transform Bul1;
	public Transform Bul2;
	
	public void  Update (){
		if (Spawnla==true)
		Spawn();
		Mesafe = Vector3.Distance(Bul1.position, Bul2.position);
		if (Input.GetMouseButtonDown(0))
      	{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
       		if (Physics.Raycast(ray, out hit, 1000))
       		Spawnla=true;
		}
	} 
	
	public void  Spawn (){
		if (Bir==true)
		{
			print("lelle");
			Iki=false;
			Destroy(Bul1.gameObject);
			Instantiate(obj, hit.point , Quaternion.LookRotation(Vector3.forward, hit.normal));
			Bul1 = GameObject.Find(""+obj.name+"(Clone)").transform;
			Iki=true;
			Bir=false;
		}
		else if (Iki==true)
			{
			Bir=false;
			Destroy(Bul2.gameObject);
			Instantiate(obj2, hit.point , Quaternion.LookRotation(Vector3.forward, hit.normal));
			Bul2 = GameObject.Find(""+obj2.name+"(Clone)").transform;
			Bir=true;
			}
			Spawnla=false;
	}
}
