/*
 * On click, opens googleLink through Application.OpenURL.
 */
using System;
using UnityEngine;

[Serializable]
public class LinkCartel : MonoBehaviour
{
	public string appleLink;
	public string googleLink;
	public string wpLink;

	public void OnClick()
	{
		Application.OpenURL(googleLink);
	}

	public void Main()
	{
	}
}
