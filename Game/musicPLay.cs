using UnityEngine;

public class musicPLay : MonoBehaviour 
{
	// Concepto de este código:
	// permitir a la aplicación que la música persista en cualquier escena en la cual se encuentre
	// <de esta forma el jugador en los tutoriales no se siente comprometido con la música
	// y en la escena del juego, cuando salga de una partida la música siga incambiable a donde se encuentra
	

	static musicPLay kept;

	public void Awake ()
	{
		// Keeps the music object alive across scene loads; a scene loaded again with its own copy
		// drops that copy, so one player plays on.
		if (kept)
		{
			Destroy(gameObject);
			return;
		}
		kept = this;
		DontDestroyOnLoad(gameObject);
	}
	
	public void Main ()
	{
		
	}
}
