/*
 * Places a decision in a tree with a parent and children; activating a node applies its decision
 * to each target state in list order.
 */
using UnityEngine;
using System.Collections.Generic;

public class DecisionNode : MonoBehaviour {

	public DecisionNode() {
	}

	public Desicion Desicion {get; set;}

	public Desicion Parent { get; set; }

	public List<DecisionNode> Children { get; set; }

	public void ActivateAndExpendDesicion() {
		foreach (StateCode state in Desicion.Targets) {
			state.ExecuteDesicion(Desicion);
		}
	}


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
