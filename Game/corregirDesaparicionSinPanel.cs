using UnityEngine;

// este codigo es usado para corregir un error interno en el asset NGUI
// este error consiste en que cuando el asset anchor desaparece porque el panel que lo contenia tambien desaparece
// este no asume que debe tambien volver a reaparecer cuando el panel que lo contenia vuelve a aparecer,
// por tanto se tubo que emparchar el problema tambien

public class corregirDesaparicionSinPanel : MonoBehaviour 
{
    public UIAnchor uianchor; // es el objeto anchor
	// uso el timer para que el anchor se apague luego de un tiempo encendido
	// asi evito que se queden en posiciones que no correspondan
	
	public float timer = 0;
	   
	/// <summary>
	/// The timer is never reset, so the anchor is active only during the first 0.2 seconds after
	/// this component starts.
	/// </summary>
	public void FixedUpdate () 
	{
		timer = timer + Time.deltaTime;
		
		if(timer <= 0.2f)
			uianchor.enabled = true;   
		else uianchor.enabled = false;   
	}

	public void Main (){	uianchor = (UIAnchor)GetComponent (typeof( UIAnchor ));	}
}
