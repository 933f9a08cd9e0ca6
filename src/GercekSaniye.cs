using UnityEngine;

public class GercekSaniye : MonoBehaviour {
	public static float GSaniye;
	public float Sure;
	// Use this for initialization
	void Start () {
		GSaniye=Sure;
	}
	
	// Update is called once per frame
	void Update () {
		if(Restart.Yeniden==true)
		GSaniye=Sure;
		GSaniye-=1*Time.deltaTime;
	}
}
