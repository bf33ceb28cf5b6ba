/*
 * Runs the pre-game menu as a series of button pages on the ModCanvas, all addressed by fixed
 * indices into one button array. The flow goes from the opponent page (slots 8–11) to the mode
 * page (12–15). Normal mode then goes to the size page (4–7) and on to slots 0–3, while fun mode
 * goes to slots 16–19. Each choice method records a value and unlocks that page's next button. The
 * opponent is saved to PlayerPrefs as "com" and the size as "elec16", and the mode is kept in the
 * static UiManager.gameMode flag that the navigation methods read. The menu image sprite is
 * swapped from Resources on each page change.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChooseScript : MonoBehaviour {

	Canvas modCan;
	bool vscom;
	/// <summary>
	/// Buttons are in hierarchy order under ModCanvas, so reordering children in the scene changes
	/// which button each index refers to.
	/// </summary>
	Button[] btnAry;
	/// <summary>
	/// vsNext2 stores the inverse of this flag, so elec16 is 1 when Elec16 was chosen and 0 for
	/// Elec8.
	/// </summary>
	bool elec8;
	Image menuIm;

	// Use this for initialization
	void Start () {
		modCan = GameObject.FindGameObjectWithTag ("ModCanvas").GetComponent<Canvas>();
		menuIm = GameObject.FindGameObjectWithTag ("MenuTy").GetComponent<Image>();
		btnAry = modCan.GetComponentsInChildren<Button>();
		// Every button starts hidden and only the opponent page is shown, with next buttons 6 and
		// 10 locked until a choice is made.
		foreach (var i in btnAry) {i.gameObject.SetActive(false);}
		btnAry[8].gameObject.SetActive(true);
		btnAry[9].gameObject.SetActive(true);
		btnAry[10].gameObject.SetActive(true);
		btnAry[11].gameObject.SetActive(true);
		btnAry[6].interactable = false;
		btnAry[10].interactable = false;
	}

	// Update is called once per frame
	void Update () {

	}
    /// <summary>
    /// comTake and vsTake record the opponent choice and unlock next button 10.
    /// </summary>
    public void comTake()
    {
        vscom = true;
		btnAry[10].interactable = true;
    }
    public void vsTake()
    {
        vscom = false;
		btnAry[10].interactable = true;
    }
    public void vsNext1()
    {
        // Saves com as 1 for a computer opponent and 0 otherwise, then shows the mode page with
        // its next button 14 locked.
        if (vscom) { PlayerPrefs.SetInt("com", 1); } else { PlayerPrefs.SetInt("com", 0); }
		for (int i = 8; i < 12; i++) {btnAry[i].gameObject.SetActive(false);}
		for (int i = 12; i < 16; i++) {btnAry[i].gameObject.SetActive(true);}
		btnAry[14].interactable = false;
		menuIm.GetComponent<Image>().sprite = Resources.Load<Sprite>("menu3");
    }
    public void vsNext2()
    {
		if (elec8) {PlayerPrefs.SetInt("elec16", 0);} else {PlayerPrefs.SetInt("elec16", 1);}
		for (int i = 4; i < 8; i++) {btnAry[i].gameObject.SetActive(false);}
		for (int i = 0; i < 4; i++) {btnAry[i].gameObject.SetActive(true);}
		menuIm.GetComponent<Image>().sprite = Resources.Load<Sprite>("menu2");

    }
    public void vsNext3()
    {
		for (int i = 12; i < 16; i++) {btnAry[i].gameObject.SetActive(false);}
		// Normal mode (true) continues to the size page and fun mode to slots 16–19.
		if (UiManager.gameMode) {
			for (int i = 4; i < 8; i++) {btnAry[i].gameObject.SetActive(true);}
		}
		else {
			for (int i = 16; i < 20; i++) {btnAry[i].gameObject.SetActive(true);}
		}
		menuIm.GetComponent<Image>().sprite = Resources.Load<Sprite>("menu0");
    }
    /// <summary>
    /// Returns from the size page to the mode page.
    /// </summary>
    public void back1()
    {
		for (int i = 4; i < 8; i++) {btnAry[i].gameObject.SetActive(false);}
		for (int i = 12; i < 16; i++) {btnAry[i].gameObject.SetActive(true);}
		menuIm.GetComponent<Image>().sprite = Resources.Load<Sprite>("menu0");
    }
    public void back2()
    {
		// Slots 0–3 lead back to the size page in normal mode or to the mode page in fun mode.
		if (UiManager.gameMode) {
			for (int i = 0; i < 4; i++) {btnAry[i].gameObject.SetActive(false);}
			for (int i = 4; i < 8; i++) {btnAry[i].gameObject.SetActive(true);}
			menuIm.GetComponent<Image>().sprite = Resources.Load<Sprite>("menu1");
		}
		else{
			for (int i = 0; i < 4; i++) {btnAry[i].gameObject.SetActive(false);}
			btnAry[1].gameObject.SetActive(false);
			btnAry[16].gameObject.SetActive(false);
			for (int i = 12; i < 16; i++) {btnAry[i].gameObject.SetActive(true);}
			menuIm.GetComponent<Image>().sprite = Resources.Load<Sprite>("menu3");
		}


    }
    public void back3()
    {
		// Clears the mode page's buttons, shown in either mode, and shows the opponent page again.
		for (int i = 12; i < 16; i++) {btnAry[i].gameObject.SetActive(false);}
		for (int i = 8; i < 12; i++) {btnAry[i].gameObject.SetActive(true);}
		menuIm.GetComponent<Image>().sprite = Resources.Load<Sprite>("menu0");

    }
	public void back4()
	{
		// In fun mode hides slots 16–19; in either mode it ends with the mode page 12–15 shown.
		if (UiManager.gameMode) {
			for (int i = 12; i < 16; i++) {btnAry[i].gameObject.SetActive(false);}
		}
		else {
			for (int i = 16; i < 20; i++) {btnAry[i].gameObject.SetActive(false);}
		}
		for (int i = 12; i < 16; i++) {btnAry[i].gameObject.SetActive(true);}
		menuIm.GetComponent<Image>().sprite = Resources.Load<Sprite>("menu0");
		
	}


    /// <summary>
    /// Elec16 and Elec8 set the size flag and unlock next button 6.
    /// </summary>
    public void Elec16()
    {
        elec8 = false;
		btnAry[6].interactable = true;
    }
    public void Elec8()
    {
        elec8 = true;
		btnAry[6].interactable = true;
    }
    public void NormalMode()
    {
        // Sets the shared static mode flag (true for normal, false for fun) and unlocks next
        // button 14.
        UiManager.gameMode = true;
		btnAry[14].interactable = true;
    }
    public void FunMode()
    {
        UiManager.gameMode = false;
		btnAry[14].interactable = true;
    }

}
