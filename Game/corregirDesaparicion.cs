using UnityEngine;

// este codigo es usado para corregir un error interno en el asset NGUI
// este error consiste en que cuando el asset anchor desaparece porque el panel que lo contenia tambien desaparece
// este no asume que debe tambien volver a reaparecer cuando el panel que lo contenia vuelve a aparecer,
// por tanto se tubo que emparchar el problema tambien

public class corregirDesaparicion : MonoBehaviour 
{
    public UIAnchor uianchor;
	public UIPanel panelContenedor;
	
	public corregirDesaparicion (){ retardo = 0.2f; }
	public float timer = 0;
	public float retardo = 0;
	/// <summary>
	/// Re-enables the anchor only for the first retardo seconds, 0.2 by default, after the panel
	/// turns on; the timer resets whenever the panel is off.
	/// </summary>
	public void FixedUpdate () 
	{
		if(panelContenedor.enabled == true){timer = timer + Time.deltaTime;}
		else{timer = 0;}
		
		// Keeping the anchor enabled only briefly lets it reposition once and then stops it from
		// running every frame.
		if(timer < retardo && panelContenedor.enabled == true)
			uianchor.enabled = true;
		else
			uianchor.enabled = false;
	}

	public void Main (){	uianchor = (UIAnchor)GetComponent(typeof(UIAnchor));	}
}
