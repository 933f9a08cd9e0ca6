/*
 * Moves the object back and forth along x at Hiz units per second: Saniye counts up from 0 while
 * it moves forward, and past 3 it jumps to -3 so the object moves back until the count is positive
 * again, about 3 s each way.
 */
using UnityEngine;

public class m : MonoBehaviour
{
public float Hiz;
private float Saniye;

public void Start ()
{
}
public void Update () {
     Saniye = Saniye + (1 * Time.deltaTime);
     if (Saniye > 0) {
     float v=transform.position.x + (Hiz * Time.deltaTime);
     Vector3 v1=transform.position;v1.x=v;transform.position=v1;}
     if (Saniye >3){
     float v2=transform.position.x + (Hiz * Time.deltaTime);
     Vector3 v3=transform.position;v3.x=v2;transform.position=v3;
     Saniye = -3;}
     if (Saniye < 0) {
     float v4=transform.position.x - (Hiz * Time.deltaTime);
     Vector3 v5=transform.position;v5.x=v4;transform.position=v5;}
}
}
