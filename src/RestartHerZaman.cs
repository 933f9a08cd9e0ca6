/*
 * Only holds the shared static integer resDeger.
 */
using UnityEngine;

public class RestartHerZaman : MonoBehaviour {
	public static int resDeger;
}
