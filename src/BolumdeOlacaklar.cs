using UnityEngine;

public class BolumdeOlacaklar : MonoBehaviour {
	public static float PaylasHedef;
	public float Hedef;
	// Use this for initialization
	void Start () {
		PaylasHedef=Hedef;
	}
}
