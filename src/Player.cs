/*
 * Unity component holding one player's name, party, money, points and a flag; setMoney only
 * assigns the money field.
 */
using UnityEngine;

public class Player : MonoBehaviour {
    public string name;
    public string party;
    public long money;
    public int pp;
    public bool rep { get; set; }

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
		
	}


    private void setMoney(long mo)
    {
        money = mo;
    }

}
