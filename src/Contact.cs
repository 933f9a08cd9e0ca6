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
		bool flag = true;
		if (benimki == flag)
		{
			Application.OpenURL("https://video.example/channel/studio-channel");
		}
		if (face == flag)
		{
			Application.OpenURL("https://social.example/studio-page");
		}
		if (furkanki == flag)
		{
			Application.OpenURL("https://video.example/user/partner-channel");
		}
	}

	public void Main()
	{
	}
}
