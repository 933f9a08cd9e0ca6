using UnityEngine;

public class SesHerZaman : MonoBehaviour {
	public static int sesDeger=1;
	// Use this for initialization
	void Start () {
		sesDeger=PlayerPrefs.GetInt("SesDeger");
	}
	
	// Update is called once per frame
	void Update () {
		if(sesDeger==0)
		{
			AudioListener.volume=1;
			PlayerPrefs.SetInt("SesDeger",sesDeger);
		}
		
		if(sesDeger==1)
		{
			AudioListener.volume=0;
			PlayerPrefs.SetInt("SesDeger",sesDeger);
		}
	}
}
