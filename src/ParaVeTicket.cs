/*
 * Loads the saved ticket and ugm counts into shared statics when the object starts.
 */
using UnityEngine;

public class ParaVeTicket : MonoBehaviour {
	public static int Ticket;
	public static int UGM;
	// Use this for initialization
	void Start () {
		Ticket=PlayerPrefs.GetInt("ticket");
		UGM=PlayerPrefs.GetInt("ugm");
	}
}
