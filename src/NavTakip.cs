/*
 * Unless the shared YokOlsunmu flag is false when it starts, the object destroys itself at once;
 * otherwise, while BuModDegil is true, its NavMeshAgent is steered every frame toward the object
 * named CAR(Clone).
 */
using UnityEngine;
using System;

public class NavTakip : MonoBehaviour
{
private Transform hedef;
public static Boolean NavEt=true;
public static Boolean YokOlsunmu=true;
public static Boolean BuModDegil=true;
public void Start(){
if (YokOlsunmu==true)
YokEt();
}
public void Update(){
NavEt=true;
hedef = GameObject.Find ("CAR(Clone)").transform;
if (BuModDegil==true)
{
if (NavEt==true)
{
NavMeshAgent agent = GetComponent<NavMeshAgent>();
agent.destination = hedef.position;
}
}
}

public void YokEt(){
Destroy(gameObject);
}
}
