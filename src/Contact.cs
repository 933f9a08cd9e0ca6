/*
 * On tap, opens one external page in the browser for each inspector flag that is set (benimki,
 * face, furkanki); if several flags are set, several pages open.
 */
using System;
using UnityEngine;

[Serializable]
public class Contact : MonoBehaviour
{
	public bool benimki;

	public bool furkanki;

	public bool face;

	public void OnMouseDown()
	{
		if (benimki == true)
		{
			Application.OpenURL("https://video.example/channel/studio-channel");
		}
		if (face == true)
		{
			Application.OpenURL("https://social.example/studio-page");
		}
		if (furkanki == true)
		{
			Application.OpenURL("https://video.example/user/partner-channel");
		}
	}

	public void Main()
	{
	}
}
