/*
 * Draws health and nitro bars in screen space and sets each bar material's _Cutoff from the
 * StatusManager's values each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class bp : MonoBehaviour
{
	public StatusManager statusManager;

	public Texture2D textureHealth;

	public Material matHealth;

	public Texture2D textureNitro;

	public Material matNitro;

	/// <summary>
	/// Each position and size field divides the screen width or height, so a larger value gives a
	/// smaller offset or size.
	/// </summary>
	public float xHealth;

	public float yHealth;

	public float wHealth;

	public float hHealth;

	public float xNitro;

	public float yNitro;

	public float wNitro;

	public float hNitro;

	public virtual void OnGUI()
	{
		// OnGUI runs for several event types per frame, so drawing only on Repaint avoids repeated
		// draws.
		if (Event.current.type == EventType.Repaint)
		{
			Rect position = new Rect(Screen.width / xHealth, Screen.height / yHealth, Screen.width / wHealth, Screen.height / hHealth);
			Graphics.DrawTexture(position, textureHealth, matHealth);
		}
		if (Event.current.type == EventType.Repaint && statusManager.nitro > 1)
		{
			Rect position = new Rect(Screen.width / xNitro, Screen.height / yNitro, Screen.width / wNitro, Screen.height / hNitro);
			Graphics.DrawTexture(position, textureNitro, matNitro);
		}
	}

	public virtual void Update()
	{
		// At health 100 or more the cutoff would be zero or negative, so it is replaced by a small
		// positive value.
		float healthCutoff = 1 - statusManager.health / 100;
		if (!(healthCutoff > 0f))
		{
			healthCutoff = 0.02f;
		}
		matHealth.SetFloat("_Cutoff", healthCutoff);
		float nitroCutoff = 1 - statusManager.nitro / 100;
		if (!(nitroCutoff > 0f))
		{
			nitroCutoff = 0.0001f;
		}
		matNitro.SetFloat("_Cutoff", nitroCutoff);
	}

	public virtual void Main()
	{
		// Update and OnGUI read this reference, so it must be set before they run.
		statusManager = (StatusManager)GetComponent(typeof(StatusManager));
	}
}
