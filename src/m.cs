/*
 * Moves the object back and forth along x at Hiz per second: forward while Saniye climbs to 3,
 * then back once it is reset to -3 and climbs to 0.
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
     Vector3 pos=transform.position;pos.x+=Hiz * Time.deltaTime;transform.position=pos;}
     if (Saniye >3){
     Vector3 pos=transform.position;pos.x+=Hiz * Time.deltaTime;transform.position=pos;
     Saniye = -3;}
     if (Saniye < 0) {
     Vector3 pos=transform.position;pos.x-=Hiz * Time.deltaTime;transform.position=pos;}
}
}
