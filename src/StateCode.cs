/*
 * One state on the map: its vote shares, the floaters still to be won, the change that endTurn
 * moves out of the floaters each turn and its electors. Its name is its GameObject's name.
 */
using UnityEngine;

public class StateCode : MonoBehaviour {
	public double republican;
	public double democrate;
	public double floaters;
	public float change;
	public int electors;

	/// <summary>
	/// Adds the decision's political-point gain less its political-point cost to the change,
	/// positive toward the republicans.
	/// </summary>
	public void ExecuteDesicion(Desicion desicion)
	{
		change += desicion.EarnedPP - desicion.PaidPP;
	}
}
