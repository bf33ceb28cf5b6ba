/*
 * Defines a decision component holding a name, graphic and description, political-point and money
 * costs and gains, and the StateCode targets it affects.
 */
using System.Collections.Generic;
using UnityEngine;

public class Desicion : MonoBehaviour {

	public Desicion() {
	}

	public string Name {get; set;}
	
	public string GraphicalResource {get; set;}
	
	public string Description {get; set;}
	
	public int PaidPP {get; set;}
	
	public int EarnedPP {get; set;}
	
	public long PaidMoney {get; set;}
	
	public long EarnedMoney {get; set;}
	
	public List<StateCode> Targets {get; set;}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
