/*
 * Handles going back in the main menu, both from the Escape key and from OnClick. Each path checks
 * the PanelsManagerMainMenu panels in a fixed order and acts on the first one that is enabled.
 * Season and credits screens return to the button screen through a timed fade coroutine, while
 * go-race and need-season return to the seasons at once. Escape also turns the button screen into
 * the quit prompt.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class botonBack : MonoBehaviour
{
    public BotonCredits botonCredits;
    public PanelsManagerMainMenu panelsManagerMainMenu;
    public MainMenuControlx mainMenuControl;

    public virtual void Update()
    {
        // The else-if chain binds to the inner if, so all of it runs only on the frame Escape goes
        // down. The first enabled panel in this order wins: with both panelGoRace and panelCredits
        // enabled, only go-race closes.
        if (Input.GetKeyDown(KeyCode.Escape))
            if (panelsManagerMainMenu.panelSeasson1.enabled)
                StartCoroutine(RetardedLink());

            else if (panelsManagerMainMenu.panelGoRace.enabled)
            {
                panelsManagerMainMenu.ClosePanelGoRace();
                panelsManagerMainMenu.OpenPanelSeassons();
            }

            else if (panelsManagerMainMenu.panelCredits.enabled)
                StartCoroutine(RetardedLink2());

            else if (panelsManagerMainMenu.panelButtons.enabled)
            {
                panelsManagerMainMenu.ClosePanelButtons();
                panelsManagerMainMenu.OpenPanelQuit();
            }

            else if (panelsManagerMainMenu.panelNeedSeasson.enabled)
            {
                panelsManagerMainMenu.ClosePanelNeedSeasson();
                panelsManagerMainMenu.OpenPanelSeassons();
            }
    }

    /// <summary>
    /// Works like Escape but has no button-screen branch, and it checks need-season before credits.
    /// </summary>
    public virtual void OnClick()
    {
        if (panelsManagerMainMenu.panelSeasson1.enabled)
            StartCoroutine(RetardedLink());

        else if (panelsManagerMainMenu.panelGoRace.enabled)
        {
            panelsManagerMainMenu.ClosePanelGoRace();
            panelsManagerMainMenu.OpenPanelSeassons();
        }

        else if (panelsManagerMainMenu.panelNeedSeasson.enabled)
        {
            panelsManagerMainMenu.ClosePanelNeedSeasson();
            panelsManagerMainMenu.OpenPanelSeassons();
        }

        else if (panelsManagerMainMenu.panelCredits.enabled)
            StartCoroutine(RetardedLink2());
    }

    /// <summary>
    /// Sets fadeOut and waits 0.6 s, then sets fadeIn and swaps the season panels for the button
    /// screen, clearing fadeIn 1 s later. panelSeasson1 stays enabled through the first wait, so
    /// another Back during it starts a second run.
    /// </summary>
    public virtual IEnumerator RetardedLink()
    {
        mainMenuControl.fadeIn = false;
        mainMenuControl.fadeOut = true;
        yield return new WaitForSeconds(0.6f);
        mainMenuControl.fadeIn = true;
        mainMenuControl.fadeOut = false;
        panelsManagerMainMenu.ClosePanelSeassons();
        panelsManagerMainMenu.OpenPanelButtons();
        yield return new WaitForSeconds(1);
        mainMenuControl.fadeIn = false;
    }

    /// <summary>
    /// Uses the same timing as RetardedLink but closes the credits panel. OpenPanelMultiplayer also
    /// uses panelCredits, so this path serves the multiplayer view too.
    /// </summary>
    public virtual IEnumerator RetardedLink2()
    {
        mainMenuControl.fadeIn = false;
        mainMenuControl.fadeOut = true;
        yield return new WaitForSeconds(0.6f);
        mainMenuControl.fadeIn = true;
        mainMenuControl.fadeOut = false;
        panelsManagerMainMenu.ClosePanelCredits();
        panelsManagerMainMenu.OpenPanelButtons();
        yield return new WaitForSeconds(1);
        mainMenuControl.fadeIn = false;
    }

    /// <summary>
    /// Both managers are looked up on the object named "Camera". That object must carry
    /// PanelsManagerMainMenu and MainMenuControlx.
    /// </summary>
    public virtual void Main()
    {
        botonCredits = GameObject.Find("ButtonCredits").GetComponent<BotonCredits>();
        panelsManagerMainMenu = GameObject.Find("Camera").GetComponent<PanelsManagerMainMenu>();
        mainMenuControl = GameObject.Find("Camera").GetComponent<MainMenuControlx>();
    }
}
