using UnityEngine;

public class DartPuanlama : MonoBehaviour {

	public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
	}
}
