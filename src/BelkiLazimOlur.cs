/*
 * Declares a component with no behaviour beyond an empty Main method.
 */
using System;
using UnityEngine;

[Serializable]
public class BelkiLazimOlur : MonoBehaviour
{
	public void Main()
	{
	}
}
