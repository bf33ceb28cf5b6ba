/*
 * Keeps the game mode that the menu sets (true normal, false fun) and the two players of the
 * match. Choosing a side on the side page makes both players and loads the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UiManager : MonoBehaviour {
	public static bool gameMode = true;
	public static Player player1, player2;

	/// <summary>
	/// repTake plays the republican side (Aliens in fun mode) and demTake the democrat side;
	/// player2 takes the other side.
	/// </summary>
	public void repTake()
	{
		startMatch(true);
	}
	public void demTake()
	{
		startMatch(false);
	}

	void startMatch(bool rep)
	{
		player1 = makePlayer("Player1", rep);
		player2 = makePlayer("Player2", !rep);
		SceneManager.LoadSceneAsync("GameScene");
	}

	Player makePlayer(string name, bool rep)
	{
		Player player = new GameObject(name).AddComponent<Player>();
		player.name = name;
		player.rep = rep;
		player.party = rep ? (gameMode ? "Republican" : "Aliens") : "Democrate";
		player.money = 10000;
		player.pp = 1000;
		return player;
	}
}
