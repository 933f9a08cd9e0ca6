/*
 * Activates the assigned Obje 0.1 seconds of scaled time after Start.
 */
using UnityEngine;
using System.Collections;

public class BirazdanAktifEt : MonoBehaviour {

	public Transform Obje;

	public virtual void Start () {
		StartCoroutine(Le());
	}

	public virtual IEnumerator Le () {
		yield return new WaitForSeconds(0.1f);
		Obje.active = true;
	}
}
