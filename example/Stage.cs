// Part of the example that plays the Unity engine's part: the three scenes, laid out object by
// object as the editor holds them with their handlers wired as the inspector does, the typed
// commands and the printed screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Stage
{
	const float FrameLength = 0.1f;

	// Unloads the loaded scene, builds sceneName and runs a frame, so that its scripts start.
	public static void Load(string sceneName)
	{
		Engine.LoadScene(sceneName);
		switch (sceneName) {
			case "TutorialScene": BuildTutorial(); break;
			case "MenuScene": BuildMenu(); break;
			case "GameScene": BuildGame(); break;
			default: throw new ArgumentException("There is no scene " + sceneName);
		}
		Step();
	}

	// Runs one frame, then loads the scene that a script asked for.
	static void Step()
	{
		Engine.Frame(FrameLength);
		if (Engine.RequestedScene != null) Load(Engine.RequestedScene);
	}

	// "wait N" lets N seconds pass; any other line clicks the button of that name. Either is
	// followed by one frame. Returns what is said when no click happens, else null.
	public static string Command(string line)
	{
		string said = null;
		if (line.StartsWith("wait ") && double.TryParse(line.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds)) {
			for (int i = 0; i < Math.Round(seconds / FrameLength); i++) Step();
		}
		else {
			said = Click(line);
		}
		Step();
		return said;
	}

	// Clicks the first visible button of that name that can be clicked.
	static string Click(string name)
	{
		List<Button> shown = Engine.Hierarchy().Where(Visible).Select(g => g.GetComponent<Button>())
			.Where(b => b != null && b.name == name).ToList();
		Button button = shown.FirstOrDefault(Clickable);
		if (button == null) return shown.Count == 0 ? "There is no button " + name + " on the screen." : name + " is locked.";
		button.onClick.Invoke();
		return null;
	}

	static bool Clickable(Button button) { return button.enabled && button.interactable; }

	// Active in the hierarchy, with every Canvas on it or above it enabled.
	static bool Visible(GameObject gameObject)
	{
		for (GameObject up = gameObject; up != null; up = up.parent) {
			Canvas canvas = up.GetComponent<Canvas>();
			if (canvas != null && !canvas.enabled) return false;
		}
		return gameObject.activeInHierarchy;
	}

	// The scene's name, then in hierarchy order the texts, the buttons and the pictures shown.
	public static string Screen()
	{
		StringBuilder screen = new StringBuilder("== " + Engine.SceneName + " ==");
		foreach (GameObject gameObject in Engine.Hierarchy().Where(Visible)) {
			Text text = gameObject.GetComponent<Text>();
			Button button = gameObject.GetComponent<Button>();
			Image image = gameObject.GetComponent<Image>();
			SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
			if (text != null && text.enabled && !string.IsNullOrEmpty(text.text)) screen.AppendLine().Append(text.text);
			if (button != null) {
				screen.AppendLine().Append("[" + button.name + (image.sprite != null ? " " + image.sprite.name : "") + (Clickable(button) ? "]" : " locked]"));
			}
			else if (image != null && image.enabled && image.sprite != null) {
				screen.AppendLine().Append("<" + image.sprite.name + ">");
			}
			if (renderer != null && renderer.enabled && renderer.sprite != null) screen.AppendLine().Append("<" + renderer.sprite.name + ">");
		}
		return screen.ToString();
	}

	static T Add<T>(string name, Component parent = null, string tag = "Untagged") where T : Component, new()
	{
		return new GameObject(name, parent?.gameObject) { tag = tag }.AddComponent<T>();
	}

	static Button AddButton(string name, Component parent, Action onClick = null, string tag = "Untagged")
	{
		Button button = Add<Button>(name, parent, tag);
		button.gameObject.AddComponent<Image>();
		if (onClick != null) button.onClick.AddListener(onClick);
		return button;
	}

	// A handler wired by its method's name, as the inspector does.
	static Action Handler(MonoBehaviour script, string method)
	{
		return (Action)Delegate.CreateDelegate(typeof(Action), script, method);
	}

	static void BuildTutorial()
	{
		Add<CameraScript>("Camera");
		Canvas canvas = Add<Canvas>("Canvas");
		ToturialScript tutorial = canvas.gameObject.AddComponent<ToturialScript>();
		Add<Image>("Slide", canvas, "Toturial").sprite = Resources.Load<Sprite>("1");
		AddButton("Next", canvas, tutorial.Bot);
		AddButton("Back", canvas, tutorial.Top);
	}

	static void BuildMenu()
	{
		Add<CameraScript>("Camera");
		UiManager ui = Add<UiManager>("UiManager");
		Add<Image>("Menu", null, "MenuTy").sprite = Resources.Load<Sprite>("menu0");
		Canvas modCanvas = Add<Canvas>("ModCanvas", null, "ModCanvas");
		ChooseScript menu = modCanvas.gameObject.AddComponent<ChooseScript>();
		// ChooseScript addresses the buttons by their index in this order.
		var buttons = new (string name, Action onClick)[] {
			("Republican", ui.repTake), ("Democrat", ui.demTake), ("Unused", null), ("Back", menu.back2),
			("2016", menu.Elec16), ("2008", menu.Elec8), ("Next", menu.vsNext2), ("Back", menu.back1),
			("Computer", menu.comTake), ("Human", menu.vsTake), ("Next", menu.vsNext1), ("Unused", null),
			("Normal", menu.NormalMode), ("Fun", menu.FunMode), ("Next", menu.vsNext3), ("Back", menu.back3),
			("Aliens", ui.repTake), ("Democrat", ui.demTake), ("Unused", null), ("Back", menu.back4),
		};
		foreach (var button in buttons) AddButton(button.name, modCanvas, button.onClick);
	}

	static void BuildGame()
	{
		Add<CameraScript>("Camera");
		AudioManager audio = Add<AudioManager>("Audio");
		foreach (FieldInfo field in typeof(AudioManager).GetFields()) {
			AudioSource source = Add<AudioSource>(field.Name, audio);
			if (field.Name.StartsWith("Trump") || field.Name.StartsWith("Hilary")) source.clip = new AudioClip(field.Name, 2);
			field.SetValue(audio, source);
		}
		MainPlay game = Add<MainPlay>("Game");
		game.ama = audio;
		game.treeBTN = new Button[6];
		Add<treeScript>("Tree");
		foreach (string tag in new[] { "Turn", "Money", "pp", "WinLose", "WinLoseRep" }) Add<Text>(tag, null, tag);
		Add<SpriteRenderer>("Winner", null, "winnertag");

		Canvas america = Add<Canvas>("America", null, "America");
		RectTransform map = Add<RectTransform>("MainMap", america, "MainMap");
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "states.csv")).Skip(1)) {
			string[] cells = line.Split(',');
			StateCode state = Add<StateCode>(cells[0], map, "State");
			state.electors = int.Parse(cells[1]);
			state.republican = double.Parse(cells[2], CultureInfo.InvariantCulture);
			state.democrate = double.Parse(cells[3], CultureInfo.InvariantCulture);
			state.floaters = double.Parse(cells[4], CultureInfo.InvariantCulture);
		}
		AddButton("Decisions", america, game.decisTree, "ENDBut");
		AddButton("EndTurn", america, game.endTurn, "ENDBut");
		AddButton("Unused", america);

		Canvas stateInfo = Add<Canvas>("StateInfoCanvas", null, "StateInfoCanvas");
		Add<Text>("StateLine", stateInfo);
		Add<Text>("ElectorsLine", stateInfo);
		AddTree(game, "Rep", 0);
		AddTree(game, "Dem", 3);
		Canvas info = Add<Canvas>("InfoCanvas", null, "InfoCanvas");
		Add<Text>("Info", info, "Info");
		AddButton("Back", info, game.back);
		AddButton("Apply", info, game.applyDecision).interactable = false;
	}

	// One side's decision tree: three tab buttons, then three canvases of five decisions each.
	static void AddTree(MainPlay game, string side, int firstTab)
	{
		Canvas tree = Add<Canvas>("Decision" + side, null, "Decision" + side);
		for (int i = 0; i < 3; i++)
			game.treeBTN[firstTab + i] = AddButton(side + "Tree" + (i + 1), tree, Handler(game, "openTree" + (firstTab + i + 1)));
		for (int c = 1; c <= 3; c++) {
			Canvas decisions = Add<Canvas>(side + "Can" + c, tree, side + "Can" + c);
			for (int n = c * 5 - 4; n <= c * 5; n++) AddButton(side + n, decisions, Handler(game, side.ToLower() + n), side + n);
		}
	}
}
