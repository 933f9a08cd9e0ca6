/*
 * At Start this takes the object named "Dusman" and renames it "Doldu", so later Find calls for
 * that name skip it. It then steers a NavMeshAgent toward it with the walk animation until it is
 * within 2 units.
 */
using UnityEngine;

public class DusmaniniSec : MonoBehaviour {


	private Transform Dusman;
	private bool Yuru = true;
	private bool DusmanBul;
	private float Mesafe;
	private int DSayisi;
	private bool NavEt = true;
	private bool Saldir;
	
	public virtual void Start () {
	    DusmanBul = true;
		Dusman = GameObject.Find("Dusman").transform;
		Dusman.gameObject.name = "Doldu";
	}
	
	public virtual void Update () {


	if (DusmanBul == true)
		Dusmann();

	if(NavEt == true)
	{
		NavMeshAgent comp = GetComponent<NavMeshAgent>();
		comp.destination = Dusman.position;
	}

	if (NavEt == false)
		gameObject.GetComponent<NavMeshAgent>().enabled = false;

	}

	public virtual void Dusmann()
	{

		Mesafe = Vector3.Distance (transform.position, Dusman.transform.position);

		if (Mesafe < 10)
			Saldir = true;


		// Within 2 units DusmanBul becomes false, so Dusmann stops being called and the agent
		// stays disabled for good.
		if (Mesafe < 2)
			{
				Yuru = false;
				DusmanBul = false;
			}

		if (Yuru == false)
			{
				NavEt = false;
				transform.animation.Play("Ksaldiri");
			}
		
		if (Yuru == true)
			{
				NavEt = true;
				transform.animation.Play("Yurunme");
				transform.LookAt(Dusman);
				// After LookAt, this adds 0.8 degrees of yaw each frame.
				Vector3 donus = transform.eulerAngles;
				donus.y = transform.eulerAngles.y + 0.8f;
				transform.eulerAngles = donus;
				NavEt = true;
			}

	}
}
