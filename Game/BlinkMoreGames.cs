/*
 * Alternates the games button sprite between two names every second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BlinkMoreGames : MonoBehaviour 
{
	public GameObject buttonGames;
	
	public virtual void Start (){
		StartCoroutine(Blink());
	}
	
	public virtual IEnumerator Blink (){
		// The loop ends once the button reference is null or its object destroyed.
		while (buttonGames){
			yield return new WaitForSeconds (1);
			buttonGames.GetComponentInChildren<UISprite>().spriteName = "moreGames";
			yield return new WaitForSeconds (1);
			buttonGames.GetComponentInChildren<UISprite>().spriteName = "moreGames+";
		}
	}
	
	public virtual void Main() {
		
		buttonGames = GameObject.Find("ButtonGames");
	}
}
