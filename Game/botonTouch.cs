/*
 * Handles taps on the level-select boards, using a raycast of up to 100 units from the main camera
 * to find the board. Tapping a board that isn't the current level selects it. Tapping the selected
 * board starts a short timer. A further tap on that board while the timer runs saves the chosen
 * rival and loads the race scene.
 */
using UnityEngine;

[System.Serializable]
public class botonTouch : MonoBehaviour
{
	public SelectLevelCamera selectLevelCamera;
	public bool timeRunning;
	public float timer;

	public botonTouch() => timer = 1;

	public virtual void Update()
	{
		if(timeRunning)
		{	
			if(!(timer <= 0))
				timer -= (3 * Time.deltaTime);
			if(!(timer > 0))
			{	
				timeRunning = false;
				timer = 1;
			}
		}
		foreach(Touch t in Input.touches)
		{	
			if(t.phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay(t.position);
				var hit = new RaycastHit();
				if(Physics.Raycast(ray, out hit, 100))
				{	
					// A timer below 1 means a window opened by an earlier tap is still running. At
					// exactly 1, the idle value, a tap on the selected board only opens the
					// window.
					if((hit.collider.gameObject.name == "placaLevel1") && ((selectLevelCamera.levelNumber == 1) && !(timer >= 1)))
					{
	
						PlayerPrefs.SetString("selectedRival", selectLevelCamera.selectedRival);
						PlayerPrefs.Save();
						Application.LoadLevel("pruebaterreno3ds");
					}
					else if((hit.collider.gameObject.name == "placaLevel1") && (selectLevelCamera.levelNumber == 1))
						timeRunning = true;
					else if(hit.collider.gameObject.name == "placaLevel1")
					{	
						selectLevelCamera.levelNumber = 1;
					}
					if((hit.collider.gameObject.name == "placaLevel2") && ((selectLevelCamera.levelNumber == 2) && !(timer >= 1)))
					{
	
						PlayerPrefs.SetString("selectedRival", selectLevelCamera.selectedRival);
						PlayerPrefs.Save();
						Application.LoadLevel("pruebaterreno3ds");
					}
					else if((hit.collider.gameObject.name == "placaLevel2") && (selectLevelCamera.levelNumber == 2))
						timeRunning = true;
					else if(hit.collider.gameObject.name == "placaLevel2")
					{	
						selectLevelCamera.levelNumber = 2;
					}
					if((hit.collider.gameObject.name == "placaLevel3") && ((selectLevelCamera.levelNumber == 3) && !(timer >= 1)))
					{
	
						PlayerPrefs.SetString("selectedRival", selectLevelCamera.selectedRival);
						PlayerPrefs.Save();
						Application.LoadLevel("pruebaterreno3ds");
					}
					else if((hit.collider.gameObject.name == "placaLevel3") && (selectLevelCamera.levelNumber == 3))
						timeRunning = true;
					else if(hit.collider.gameObject.name == "placaLevel3")
					{	
						selectLevelCamera.levelNumber = 3;
					}
					if((hit.collider.gameObject.name == "placaLevel4") && ((selectLevelCamera.levelNumber == 4) && !(timer >= 1)))
					{
	
						PlayerPrefs.SetString("selectedRival", selectLevelCamera.selectedRival);
						PlayerPrefs.Save();
						Application.LoadLevel("pruebaterreno3ds");
					}
					else if((hit.collider.gameObject.name == "placaLevel4") && (selectLevelCamera.levelNumber == 4))
						timeRunning = true;
					else if(hit.collider.gameObject.name == "placaLevel4")
					{	
						selectLevelCamera.levelNumber = 4;
					}
				}
			}
		}
	}

	/// <summary>
	/// SelectLevelCamera holds levelNumber and selectedRival, and it is found on the object named
	/// Directional light.
	/// </summary>
	public virtual void Main() => selectLevelCamera = ((SelectLevelCamera)(GameObject.Find("Directional light").GetComponent(typeof(SelectLevelCamera))));
}
