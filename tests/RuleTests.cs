/*
 * Checks three rules directly, without clicking: what treeScript's Start loads from a saved
 * CurrentGame.dat, how a DecisionNode passes its decision to the target states, and how
 * DecisionToBuy numbers decisions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

// The rules under the jobs: the save loader, decision nodes and decision numbering.
public class RuleTests
{
	/// <summary>
	/// It can be serialized but is no state, so the loader has to refuse it.
	/// </summary>
	[Serializable]
	public class NotAState
	{
	}

	// Starts a treeScript in a folder holding the given save, and returns what it loaded.
	static state LoadSave(object saved)
	{
		string before = Directory.GetCurrentDirectory();
		// Application.persistentDataPath is the current directory, so a new empty folder gives
		// each call its own save file.
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		try {
			if (saved != null) {
				using (FileStream file = File.Create("CurrentGame.dat")) new BinaryFormatter().Serialize(file, saved);
			}
			// Start is invoked by reflection here rather than by a frame, so any failure arrives
			// wrapped in TargetInvocationException.
			treeScript tree = new GameObject("Tree").AddComponent<treeScript>();
			typeof(treeScript).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, null);
			return (state)typeof(treeScript).GetField("try1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
		}
		finally {
			// The directory is restored even when Start throws.
			Directory.SetCurrentDirectory(before);
		}
	}

	[Fact]
	public void TheSaveLoaderReadsOnlyAStateAndNothingWithoutAFile()
	{
		Assert.Equal("Ohio", LoadSave(new state { name = "Ohio", republican = 52 }).name);
		var refused = Assert.Throws<TargetInvocationException>(() => LoadSave(new NotAState()));
		Assert.IsType<SerializationException>(refused.InnerException);
		Assert.Null(LoadSave(null));
	}

	[Fact]
	public void ActivatingADecisionNodeMovesTheChangeOfEachTarget()
	{
		StateCode ohio = new GameObject("Ohio").AddComponent<StateCode>();
		StateCode iowa = new GameObject("Iowa").AddComponent<StateCode>();
		Desicion desicion = new GameObject("Rally").AddComponent<Desicion>();
		desicion.EarnedPP = 5;
		desicion.PaidPP = 2;
		desicion.Targets = new List<StateCode> { ohio, iowa };
		DecisionNode node = new GameObject("Node").AddComponent<DecisionNode>();
		node.Desicion = desicion;
		node.ActivateAndExpendDesicion();
		// 5 earned less 2 paid adds 3 to each target's change.
		Assert.Equal((3f, 3f), (ohio.change, iowa.change));
	}

	[Fact]
	public void DecisionsAreNumberedPerSideUntilReset()
	{
		DecisionToBuy.resetDecisionNumbers();
		// true and false each count from 0 on their own, and the parameterless constructor keeps a
		// separate count, so it also starts at 0.
		Assert.Equal(new[] { 0, 1, 0, 0, 1 }, new[] {
			new DecisionToBuy(true).DecisionNumber, new DecisionToBuy(true).DecisionNumber,
			new DecisionToBuy(false).DecisionNumber, new DecisionToBuy().DecisionNumber, new DecisionToBuy().DecisionNumber });
		DecisionToBuy.resetDecisionNumbers();
		Assert.Equal(0, new DecisionToBuy(true).DecisionNumber);
	}
}
