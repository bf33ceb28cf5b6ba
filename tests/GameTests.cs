/*
 * Drives the game the way the console does: each test loads a scene through Stage, types button
 * names or waits, and then checks the printed screen, the scene name, UiManager's players,
 * PlayerPrefs and the StateCode values. Engine, UiManager, PlayerPrefs and Screen keep static
 * values from one test to the next, so each test loads its own scene first and the tests run one
 * at a time.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of the game, played through the example's scenes and its click path.
public class GameTests
{
	/// <summary>
	/// Opponent page, mode page, election page, side page: the clicks that start a normal 2016
	/// match with player1 on the republican side.
	/// </summary>
	static readonly string[] HumanRepublican = { "Human", "Next", "Normal", "Next", "2016", "Next", "Republican" };

	// Runs each command; every click must reach a clickable button.
	static void Do(params string[] commands)
	{
		foreach (string command in commands) Assert.Null(Stage.Command(command));
	}

	/// <summary>
	/// Buttons come in hierarchy order, and only those that Visible lets through are listed, so the
	/// list is the open page; each line reads [name], [name sprite] or ends in " locked]".
	/// </summary>
	static string[] Buttons()
	{
		return Stage.Screen().Split('\n').Where(line => line.StartsWith("[")).ToArray();
	}

	/// <summary>
	/// The last click picks a side, which asks for GameScene. Stage loads that scene after the
	/// click's frame, so the name has already changed when Do returns.
	/// </summary>
	static void Match(params string[] menuClicks)
	{
		Stage.Load("MenuScene");
		Do(menuClicks);
		Assert.Equal("GameScene", Engine.SceneName);
	}

	/// <summary>
	/// Takes the first object of that name in hierarchy order that carries a T, which skips other
	/// objects with the same name, and throws if there is none.
	/// </summary>
	static T Find<T>(string name)
	{
		return Engine.Hierarchy().Where(g => g.name == name).Select(g => g.GetComponent<T>()).First(c => c != null);
	}

	static List<StateCode> States()
	{
		return Engine.Hierarchy().Select(g => g.GetComponent<StateCode>()).Where(s => s != null).ToList();
	}

	/// <summary>
	/// A state counts only if its democrat share is strictly greater, so a tie adds nothing.
	/// </summary>
	static int DemocratElectors()
	{
		return States().Where(s => s.democrate > s.republican).Sum(s => s.electors);
	}

	[Fact]
	public void TutorialStepsThroughThirteenSlidesThenOpensTheMenu()
	{
		Stage.Load("TutorialScene");
		// Back on the first slide leaves slide 1 shown. Twelve Nexts then reach slide 13, and Next
		// on the last slide opens the menu.
		Do("Back");
		Assert.Contains("<1>", Stage.Screen());
		for (int i = 0; i < 12; i++) Do("Next");
		Assert.Contains("<13>", Stage.Screen());
		Do("Back");
		Assert.Contains("<12>", Stage.Screen());
		Do("Next", "Next");
		Assert.Equal("MenuScene", Engine.SceneName);
	}

	[Fact]
	public void CameraSwitchesToFullscreen()
	{
		// fullScreen is static and keeps its value from earlier tests, so it is cleared here; the
		// camera script runs in the frame that Load ends with.
		Screen.fullScreen = false;
		Stage.Load("TutorialScene");
		Assert.True(Screen.fullScreen);
	}

	[Fact]
	public void MenuUnlocksNextOnlyAfterAChoiceAndStoresEachChoice()
	{
		Stage.Load("MenuScene");
		// When the button exists but can't be clicked, Command returns this message instead of
		// null.
		Assert.Equal("Next is locked.", Stage.Command("Next"));
		Do("Computer", "Next");
		Assert.Equal(1, PlayerPrefs.GetInt("com", -1));
		Assert.Equal(new[] { "[Normal]", "[Fun]", "[Next locked]", "[Back]" }, Buttons());
		Do("Normal", "Next");
		Assert.Equal(new[] { "[2016]", "[2008]", "[Next locked]", "[Back]" }, Buttons());
		Do("2008", "Next");
		Assert.Equal(0, PlayerPrefs.GetInt("elec16", -1));
		Assert.Equal(new[] { "[Republican]", "[Democrat]", "[Unused]", "[Back]" }, Buttons());
	}

	[Fact]
	public void FunModeShowsTheAlienSideAndBackReturnsToTheOpponentPageOnly()
	{
		Stage.Load("MenuScene");
		Do("Human", "Next");
		Assert.Equal(0, PlayerPrefs.GetInt("com", -1));
		Do("Fun", "Next");
		Assert.Equal(new[] { "[Aliens]", "[Democrat]", "[Unused]", "[Back]" }, Buttons());
		// Two Backs from the side page pass the mode page and return to the opponent page, where
		// Next is now clickable.
		Do("Back", "Back");
		Assert.Equal(new[] { "[Computer]", "[Human]", "[Next]", "[Unused]" }, Buttons());
	}

	[Fact]
	public void ChoosingASideMakesBothPlayersAndStartsTheGame()
	{
		Match("Human", "Next", "Normal", "Next", "2016", "Next", "Democrat");
		Player one = UiManager.player1, two = UiManager.player2;
		Assert.False(one.rep);
		Assert.Equal("Democrate", one.party);
		Assert.True(two.rep);
		Assert.Equal("Republican", two.party);
		Assert.NotEqual(one.name, two.name);
		Assert.All(new[] { one, two }, p => Assert.Equal((10000L, 1000), (p.money, p.pp)));
		Assert.Contains("Turn # 1 , Democrate", Stage.Screen());

		// A second match in the same test replaces both players in UiManager's static fields.
		Match("Human", "Next", "Fun", "Next", "Aliens");
		Assert.True(UiManager.player1.rep);
		Assert.Equal("Aliens", UiManager.player1.party);
		Assert.Equal("Democrate", UiManager.player2.party);
	}

	[Fact]
	public void A2008MatchStartsFromThe2008Shares()
	{
		Match("Human", "Next", "Normal", "Next", "2008", "Next", "Republican");
		Assert.Equal((41.0, 56.0), (Find<StateCode>("Kentucky").democrate, Find<StateCode>("Kentucky").republican));
		Assert.Equal((57.0, 41.0), (Find<StateCode>("New Jersey").democrate, Find<StateCode>("New Jersey").republican));
		Assert.Equal((92.0, 6.0), (Find<StateCode>("Washington D.C").democrate, Find<StateCode>("Washington D.C").republican));
	}

	[Fact]
	public void FunModeGivesTheDecisionsAlienNamesAndPictures()
	{
		Match("Human", "Next", "Fun", "Next", "Aliens");
		Assert.Contains(", Aliens: ", Stage.Screen());
		Do("Decisions", "Rep1");
		// The open tab is locked. In fun mode the tab and decision buttons carry pictures, which
		// Screen prints after the name.
		Assert.Contains("[RepTree1 Aliens locked]", Buttons());
		Assert.Contains("[Rep1 Eliminate-Opposition]", Buttons());
		Assert.Contains("Apply Eliminate Opposition?", Stage.Screen());
	}

	[Fact]
	public void DecisionsOpenThePlayersOwnTreeWhoseTabsSwitch()
	{
		Match(HumanRepublican);
		Do("Decisions");
		// RepTree1 is the open tab, so it is locked; only Rep1 to Rep4 show, and Apply stays
		// locked until a decision is picked.
		Assert.Equal(new[] { "[RepTree1 locked]", "[RepTree2]", "[RepTree3]", "[Rep1]", "[Rep2]", "[Rep3]", "[Rep4]", "[Back]", "[Apply locked]" }, Buttons());
		Do("RepTree3");
		Assert.Equal(new[] { "[RepTree1]", "[RepTree2]", "[RepTree3 locked]", "[Back]", "[Apply locked]" }, Buttons());
		Do("Back");
		Assert.Equal(new[] { "[Decisions]", "[EndTurn]", "[Unused]" }, Buttons());
		// EndTurn hands the turn to player2, so Decisions now opens the democrat tree.
		Do("EndTurn", "Decisions");
		Assert.Equal(new[] { "[DemTree1 locked]", "[DemTree2]", "[DemTree3]", "[Dem1]", "[Dem2]", "[Dem3]", "[Back]", "[Apply locked]" }, Buttons());
	}

	[Fact]
	public void ChoosingADecisionUnlocksApplyOnlyWhenThePlayerCanPay()
	{
		Match(HumanRepublican);
		Do("Decisions", "Rep1");
		Assert.Contains("Apply Create New Jobs? it will cost you 7000$", Stage.Screen());
		// Rep1 costs 7000 of the 10000 starting money. That leaves 3000, short of Rep2's 7000, so
		// Apply stays locked.
		Do("Apply", "Rep2");
		Assert.Contains("Not enough money for Repeal Health care,you need 7000$", Stage.Screen());
		Assert.Contains("[Apply locked]", Buttons());
	}

	[Fact]
	public void ApplyingMovesTheStatesAndUnlocksByRequirementsInASecondMatchToo()
	{
		Match(HumanRepublican);
		// Running the same checks in a second match shows they still hold after the first match.
		Match(HumanRepublican);
		Do("EndTurn", "Decisions", "Dem2", "Apply", "Back", "EndTurn");//the other side's decision 1 is no requirement of Rep9
		UiManager.player1.money = 100000;
		// With every state tied, only the states that Rep1 moves change hands, so the elector line
		// afterwards counts just those.
		States().ForEach(s => s.republican = s.democrate);
		var before = States().ToDictionary(s => s.name, s => (s.republican, s.democrate, s.floaters, s.change));
		Do("Decisions", "Rep1", "Apply");
		// 100000 less Rep1's 7000 is 93000, and 1000 political power less 100 is 900.
		Assert.Contains("Money: 93000", Stage.Screen());
		Assert.Contains("Political Power: 900", Stage.Screen());
		var moved = States().Where(s => (s.republican, s.democrate, s.floaters, s.change) != before[s.name]).ToList();
		// Rep1 moves exactly four states, each by +7 republican, -2 democrat, -1 floater and +1
		// change.
		Assert.Equal(4, moved.Count);
		Assert.All(moved, s => Assert.Equal((before[s.name].republican + 7, before[s.name].democrate - 2, before[s.name].floaters - 1, before[s.name].change + 1), (s.republican, s.democrate, s.floaters, s.change)));
		Assert.Contains("[Rep1 locked]", Buttons());
		Do("Back");
		// A tie gives electors to neither side, so the democrats hold 0 and the republicans
		// exactly the four moved states.
		Assert.Contains("Democrate: 0, Repbulican: " + moved.Sum(s => s.electors), Stage.Screen());
		Do("Decisions", "RepTree2");
		// Rep9 stays hidden until Rep2 has been applied as well.
		Assert.DoesNotContain("[Rep9]", Buttons());
		Do("RepTree1", "Rep2", "Apply", "RepTree2");
		Assert.Contains("[Rep9]", Buttons());
	}

	[Fact]
	public void ApplyingADecisionWithASoundPlaysItOverQuieterMusic()
	{
		Match(HumanRepublican);
		UiManager.player1.money = 100000;
		Do("Decisions", "Rep3", "Apply", "RepTree3", "Rep12", "Apply");
		// The scene gave this clip a length of 2 seconds, and the music drops to 0.25 while it
		// plays.
		Assert.True(Find<AudioSource>("Hilary1").isPlaying);
		Assert.Equal(0.25f, Find<AudioSource>("backgroundAudio").volume);
		// wait 2 runs 20 frames plus one, which is 2.1 seconds and past the clip's end; the music
		// then returns to 0.5.
		Do("wait 2");
		Assert.False(Find<AudioSource>("Hilary1").isPlaying);
		Assert.Equal(0.5f, Find<AudioSource>("backgroundAudio").volume);
	}

	[Fact]
	public void EndTurnMovesTheFloatersAndHandsTheTurnOver()
	{
		Match(HumanRepublican);
		var cases = new (string name, float change, double republican, double democrate)[] {
			("Alabama", 2, 64, 34), ("Alaska", 20, 63, 37), ("Arizona", -2, 49, 47), ("Arkansas", -20, 61, 39) };
		// A positive change favours the republicans. 2 and -2 move only part of the floaters,
		// while 20 and -20 use them all, which leaves 0.
		foreach (var c in cases) Find<StateCode>(c.name).change = c.change;
		Do("EndTurn");
		foreach (var c in cases) Assert.Equal((c.republican, c.democrate), (Find<StateCode>(c.name).republican, Find<StateCode>(c.name).democrate));
		Assert.Equal(new[] { 2.0, 0, 4, 0 }, cases.Select(c => Find<StateCode>(c.name).floaters));
		// Screen ends its lines with Environment.NewLine, so carriage returns are removed before
		// matching across two lines; turn 2 is player2's.
		Assert.Contains("Turn # 2 , Democrate\nMoney: 16400", Stage.Screen().Replace("\r", ""));
	}

	[Fact]
	public void TheThirtiethTurnShowsTheWinnerAndStopsPlay()
	{
		Match(HumanRepublican);
		// Twenty-eight EndTurns after turn 1, then one more with every state fully democrat, so
		// the final count gives all 538 electors to the democrats.
		for (int i = 0; i < 28; i++) Do("EndTurn");
		States().ForEach(s => s.democrate = 100);
		Do("EndTurn");
		string screen = Stage.Screen();
		Assert.Contains("Republican:  \n\n0 electors", screen);
		Assert.Contains("Democrate:  \n\n538 electors", screen);
		Assert.Contains("<demwin>", screen);
		Assert.Equal(new[] { "[Decisions locked]", "[EndTurn locked]", "[Unused]" }, Buttons());
	}

	[Fact]
	public void PlayingTheComputerFromTheTutorialOn()
	{
		Stage.Load("TutorialScene");
		for (int i = 0; i < 13; i++) Do("Next");
		Do("Computer", "Next", "Normal", "Next", "2016", "Next", "Republican");
		string screen = Stage.Screen();
		Assert.Contains("Turn # 1 , Republican\nMoney: 10000\nPolitical Power: 1000", screen);
		Assert.Contains("Democrate: 233, Repbulican: 305", screen);
		Do("Decisions", "Rep1", "Apply", "Back");
		int democrats = DemocratElectors();
		Do("EndTurn");
		// By the frame after EndTurn, the computer has already played the democrat side, and
		// Decisions is locked while its message shows.
		Assert.Contains("Please Wait While COM plays", Stage.Screen());
		Assert.Equal("Decisions is locked.", Stage.Command("Decisions"));
		Assert.True(DemocratElectors() > democrats);
		// Four seconds, which is 41 frames, let the computer's turn finish and hand turn 3 back to
		// the republican player.
		Do("wait 4");
		Assert.Contains("Turn # 3 , Republican", Stage.Screen());
		Assert.DoesNotContain("Please Wait", Stage.Screen());
		Assert.Contains("[Decisions]", Buttons());
	}
}
