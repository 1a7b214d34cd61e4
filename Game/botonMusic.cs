/*
 * Stores a music on/off choice in PlayerPrefs and mirrors it on two sprites and a looping audio
 * source. Each click flips and saves the choice, then Refresh swaps the sprites and plays or stops
 * the loop.
 */
using UnityEngine;

[System.Serializable]
public class botonMusic : MonoBehaviour
{
	public UISprite buttonMusicOff;
	public UISprite buttonMusicOn;
	public string music;
	public AudioSource catoLoop;

	public virtual void Start() => Refresh();

	public virtual void Refresh()
	{
		music = PlayerPrefs.GetString("music");
		
		// A missing key reads as an empty string, and it or any other value matches neither
		// branch, so nothing changes and clicks do nothing.
		if(music == "on")
		{
			buttonMusicOn.enabled = true;
			buttonMusicOff.enabled = false;
			catoLoop.Play();
		}
		else if(music == "off")
		{
		
			buttonMusicOn.enabled = false;
			buttonMusicOff.enabled = true;
			catoLoop.Stop();
		}
	}

	public virtual void OnClick()
	{
		if(music == "on")
		{	
			PlayerPrefs.SetString("music", "off");
			PlayerPrefs.Save();
			music = "off";
			Refresh();
		}
		else if(music == "off")
		{	
			PlayerPrefs.SetString("music", "on");
			PlayerPrefs.Save();
			music = "on";
			Refresh();
		}
	}

	public virtual void Main()
	{
		buttonMusicOff = ((UISprite)(GameObject.Find("musicOff").GetComponent(typeof(UISprite))));
		buttonMusicOn = ((UISprite)(GameObject.Find("musicOn").GetComponent(typeof(UISprite))));
		catoLoop = ((AudioSource)(GameObject.Find("CatoLoop").GetComponent(typeof(AudioSource))));
	}
}
