/*
 * Serializable record of one state's vote shares, which treeScript reads back whole from the save
 * file.
 */
using UnityEngine;

[System.Serializable]
public class state {
    public string name;
    public double republican;
    public double democrate;
    public double floaters;
    public float change;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
