/*
 * Empty component; Start and Update have no body.
 */
using UnityEngine;

public class BirazdanAktifOl : MonoBehaviour {

	public virtual void Start () {
	
	}
	
	public virtual void Update () {}
}
