/*
 * Steps a tagged Image through thirteen numbered Resources sprites: Bot advances and loads
 * MenuScene after the last slide, while Top goes back but never below slide 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ToturialScript : MonoBehaviour {
    Image Totur;
    int i;
    // Use this for initialization
    void Start () {
        Totur = GameObject.FindGameObjectWithTag("Toturial").GetComponent<Image>();
        i = 1;

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Bot()//bottum one
    {
        if(i < 13)
        {
        i++;
            // The sprite is looked up by the index as text, so moving from slide 1 loads the
            // Resources asset "2".
            Totur.sprite = Resources.Load<Sprite>("" + i);
        }else if (i >= 13)
        {
            SceneManager.LoadSceneAsync("MenuScene");
        }
        
    }
    public void Top()//top one
    {
        if (i > 1)
        { 
        i--;
            Totur.sprite = Resources.Load<Sprite>("" + i);
        }
    }

}
