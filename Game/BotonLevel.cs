/*
 * Drives one level button on the season-one level select screen. While that panel is enabled,
 * FixedUpdate unlocks the button once LevelsControl reports the previous level as done, and it
 * sets the star sprite from the saved rating. A click passes levelNumber to ChallengesControl and
 * swaps the seasons panel for the race panel. Main fills the references from the GameObject named
 * "Main Camera", so it must have run, or the fields be set in the inspector, before FixedUpdate or
 * OnClick.
 */
using UnityEngine;

[System.Serializable]
public class BotonLevel : MonoBehaviour {

	public PanelsManager panelsManager;
	public LevelsControl levelsControl;
	public ChallengesControl challengesControl;

	/// <summary>
	/// Which level this button stands for. FixedUpdate only ever unlocks values 1 to 24, and the
	/// same number forms the PlayerPrefs star key and the challenge passed on click.
	/// </summary>
	public int levelNumber;

	/// <summary>
	/// Shows the saved star rating, and is left untouched when no rating of 1 to 3 is stored.
	/// </summary>
	public UISprite statusLevelSprite;
	public UISprite botonSprite;
	public UILabel botonLabel;

	/// <summary>
	/// This class only ever switches the collider on, never off, so whether a still-locked button
	/// takes clicks depends on the state it starts in.
	/// </summary>
	public BoxCollider colliderButton;


	/// <summary>
	/// Runs each fixed step, so a level unlocks within one step of its predecessor's flag turning
	/// true; all work is skipped while panelSeasson1 is disabled.
	/// </summary>
	public void FixedUpdate () {

		if(panelsManager.panelSeasson1.enabled){

			// Level 1 has no predecessor and is unlocked whenever the panel is shown.
			if(levelNumber == 1){
				
				colliderButton.enabled = true;
				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
			}


			// Each later level N unlocks when level(N-1)Status is true; for example, button 7
			// unlocks once level6Status is set. Unlocking swaps in the LevelButton sprite, shows
			// the number as the label and enables the collider.
			if(levelNumber == 2 && levelsControl.level1Status){
				
				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 3 && levelsControl.level2Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 4 && levelsControl.level3Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}


			if(levelNumber == 5 && levelsControl.level4Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 6 && levelsControl.level5Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 7 && levelsControl.level6Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 8 && levelsControl.level7Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 9 && levelsControl.level8Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 10 && levelsControl.level9Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 11 && levelsControl.level10Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}


			if(levelNumber == 11 && levelsControl.level10Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}


			if(levelNumber == 12 && levelsControl.level11Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}


			if(levelNumber == 13 && levelsControl.level12Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 14 && levelsControl.level13Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 15 && levelsControl.level14Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 16 && levelsControl.level15Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 17 && levelsControl.level16Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 18 && levelsControl.level17Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 19 && levelsControl.level18Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 20 && levelsControl.level19Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

			if(levelNumber == 21 && levelsControl.level20Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}


			if(levelNumber == 22 && levelsControl.level21Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}


			if(levelNumber == 23 && levelsControl.level22Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}


			if(levelNumber == 24 && levelsControl.level23Status){

				
				botonSprite.spriteName = "LevelButton";
				botonLabel.text = levelNumber.ToString();
				botonLabel.enabled = true;
				
				colliderButton.enabled = true;
				
			}

	





			// Stars are read from the PlayerPrefs key "level" + levelNumber + "Stars", for example
			// "level5Stars" for button 5, whether or not the level is unlocked. A value of 3, 2 or
			// 1 picks the matching sprite, while 0 (the default for a missing key) or any other
			// value keeps the current sprite.
			if(PlayerPrefs.GetInt("level" + levelNumber + "Stars") == 3)
				statusLevelSprite.spriteName = "Stars_3";
			
			else if(PlayerPrefs.GetInt("level" + levelNumber + "Stars") == 2)
				statusLevelSprite.spriteName = "Stars_2";
			
			else if(PlayerPrefs.GetInt("level" + levelNumber + "Stars") == 1)
				statusLevelSprite.spriteName = "Stars_1";


		}
		

	}


	/// <summary>
	/// Receives the click, which can only land once the collider is enabled; within this class that
	/// happens only for unlocked levels.
	/// </summary>
	public void OnClick(){

		// challengeSelected is assigned before Refresh is called, so the refresh works from the
		// clicked level.
		challengesControl.challengeSelected = levelNumber;
		challengesControl.Refresh();
		panelsManager.ClosePanelSeassons();
		panelsManager.OpenPanelGoRace();
	
	}

	/// <summary>
	/// Looks up the three managers on "Main Camera" and the BoxCollider on this object.
	/// GameObject.Find returns null if no such active object exists, and the GetComponent call on
	/// it would then throw.
	/// </summary>
	public void Main () {

		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));
		levelsControl = (LevelsControl)GameObject.Find("Main Camera").GetComponent(typeof(LevelsControl));
		challengesControl = (ChallengesControl)GameObject.Find("Main Camera").GetComponent(typeof(ChallengesControl));
		colliderButton = (BoxCollider)GetComponent(typeof(BoxCollider));
	
	
	}


}
