/*
 * Runs one electoral-college match between two players, where player2 may be a computer opponent
 * whose turn ends automatically after three seconds. Start finds scene objects by tag, can load
 * preset support values, builds both parties' decision lists and shows the first elector totals. A
 * player opens a decision canvas and selects a decision, which selectDecision stores in
 * selectedDecisionToBuy. Applying it spends money and political power, shifts support in the
 * targeted states and reveals follow-up buttons. endTurn moves floating voters by each state's
 * accumulated change, hands the turn to the other player and, at turn 30, declares a winner at 270
 * electors; every step reads and writes the shared scode list and playerInTurn.
 */
using System;
using System.Linq;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine;
using System.Linq.Expressions;
using AssemblyCSharp;


/// <summary>
/// Works as a component in the match scene. ama and treeBTN are public and no code here assigns
/// them, so they must be set before Start runs; Start finds everything else by tag.
/// </summary>
public class MainPlay : MonoBehaviour {
	/// <summary>
	/// Tab buttons of the decision canvases: indices 0 to 2 switch the three Republican pages and 3
	/// to 5 the three Democratic pages. The tab of the page being shown is made non-interactable.
	/// </summary>
	public Button[] treeBTN;
	private GameObject turnInfo, money, pp;
	private Canvas decrep, mainmap, decdem,infoCanvas, stateInfoCanvas;
	private RectTransform America;
	private Text Winner, WinnerR;
	/// <summary>
	/// StateCode component of every object tagged State, in the order Unity returns them. Many
	/// loops index it from 0 to 50, so the scene needs at least 51 such objects.
	/// </summary>
	private List<StateCode> scode;
	/// <summary>
	/// Starts at 1 and rises by one on each endTurn call, which is once per player turn, so it
	/// reaches 30 on the 29th call.
	/// </summary>
	private int turnNumber;
	/// <summary>
	/// The player who may spend now. endTurn swaps it by comparing names with UiManager.player1,
	/// and every money, pp and label update targets it.
	/// </summary>
	private Player playerInTurn;
	/// <summary>
	/// Nothing here assigns it, so it stays false. When true, setTurnInfo skips its update and
	/// decisTree and back use the Republican canvas whatever the party.
	/// </summary>
	private bool Debug;
	/// <summary>
	/// The first two objects tagged ENDBut. They are disabled only when the match ends at turn 30.
	/// </summary>
	private Button[] endButs;

	/// <summary>
	/// Static, so its value is shared and outlives this component; Start resets it. While it is
	/// true, Update counts toward the automatic end of the computer's turn.
	/// </summary>
	public static bool botTurn = false;
	
	public AudioManager ama;
	/// <summary>
	/// Index i holds the button tagged Dem(i+1) or Rep(i+1). The buyable decision at the same index
	/// uses that button as its DecisionButton and may reveal others from the same list.
	/// </summary>
	private List<Button> btnDemDecisions;
	private List<Button> btnRepDecisions;
	/// <summary>
	/// Three page canvases per party, found by tags RepCan1..3 and DemCan1..3. The openTree methods
	/// enable one page of a party and disable its other two.
	/// </summary>
	private List<Canvas> RepCan, DemCan;
	public Text countdown;

	/// <summary>
	/// Index i describes button i of the matching button list. The public handler repN or demN
	/// selects index N-1.
	/// </summary>
	private List<DecisionToBuy> republicanBuyableDecisions;
	private List<DecisionToBuy> democrateBuyableDecisions;

	/// <summary>
	/// Decisions already applied by each party. applyDecision checks their DecisionNumber values to
	/// decide whether a follow-up button is revealed.
	/// </summary>
	private List<DecisionToBuy> republicanDecisionsMade;
	private List<DecisionToBuy> democrateDecisionsMade;

	/// <summary>
	/// Set by selectDecision only when the player can pay both cost and pp. applyDecision uses it
	/// and then clears it.
	/// </summary>
	DecisionToBuy selectedDecisionToBuy;

	/// <summary>
	/// State names grouped by which side leads. They are filled in createBuyableDecisions and
	/// rebuilt at the start of each endTurn, after which DemEffect becomes the target list of
	/// Republican decision 14.
	/// </summary>
	List<string> RepEffect, NeutEffect, DemEffect;
	SpriteRenderer winn;
	/// <summary>
	/// True when the PlayerPrefs key com is 1. The side of UiManager.player2 is then played by
	/// countTimer.
	/// </summary>
	bool comPlay;
	/// <summary>
	/// Seconds since the computer's turn began. Update ends the turn once this passes 3.
	/// </summary>
	float timer;
	/// <summary>
	/// Text, its previous content and the map buttons captured by countTimer. Update uses them to
	/// restore the screen when the computer's turn ends.
	/// </summary>
	Text txtT1;
	string tempTXT;
	Button[] tmpBtn;

	/// <summary>
	/// keeps track of and controls the game logic for a regular multiplayer electoral college match
	/// </summary>
	void Start () {
		//References to gameobject by tag.  The brackets indicate an array is being returned and therefore the results are in an orderly fashion
		GameObject Team = GameObject.FindGameObjectWithTag("WinLose");//result - you lose/win
		GameObject Team2= GameObject.FindGameObjectWithTag("WinLoseRep");//result - you win/lose
		GameObject US = GameObject.FindGameObjectWithTag("America");//reference to the map of the USA in green and red
		GameObject AmericaS = GameObject.FindGameObjectWithTag("MainMap");//reference to the map of the USA in green and red
		GameObject tree1 = GameObject.FindGameObjectWithTag("DecisionRep");//House containing all UI for Republican/Alien decisions
		GameObject tree2 = GameObject.FindGameObjectWithTag("DecisionDem");//House containing all UI for Democratic decisions

		// The info canvas stays hidden until decisTree shows it. selectDecision and applyDecision
		// read its Text and its second Button.
		infoCanvas = GameObject.FindGameObjectWithTag("InfoCanvas").GetComponent<Canvas>();
		stateInfoCanvas = GameObject.FindGameObjectWithTag("StateInfoCanvas").GetComponent<Canvas>();
		infoCanvas.gameObject.SetActive(false);
		turnInfo = GameObject.FindGameObjectWithTag("Turn");
		money = GameObject.FindGameObjectWithTag("Money");
		pp  = GameObject.FindGameObjectWithTag("pp");
		// At least two objects tagged ENDBut must exist, because the first two entries are read
		// below.
		GameObject[] BTNS= GameObject.FindGameObjectsWithTag("ENDBut");
		winn = GameObject.FindGameObjectWithTag("winnertag").GetComponent<SpriteRenderer>();

		btnDemDecisions = new List<Button>();
		btnRepDecisions = new List<Button>();
		RepCan = new List<Canvas>();
		DemCan = new List<Canvas>();
		RepEffect = new List<string>();
		DemEffect = new List<string>();
		NeutEffect = new List<string>();
		//We are looking for GameObjects tagged "DemX" and "RepX" where X is a number from 1 to 15
		string tagDem = "Dem{0}";//generic template
		string tagRep = "Rep{0}";//generic template
		string tagRepCan = "RepCan{0}";//generic template
		string tagDemCan = "DemCan{0}";//generic template

		//Note: C# for loop will start at 1, look for a string with template tagDem plugging 1 then 2 then 3 to 15 into the formatter, cast it to a button and add it to the list.
		for (int i = 1; i <= 15; i++) {//This way we do not have to define each button seperatly
			// Each tag from Dem1 to Dem15 and from Rep1 to Rep15 must be on an object that has a
			// Button. Otherwise GetComponent is called on a missing object and Start fails here.
			btnDemDecisions.Add(GameObject.FindGameObjectWithTag(string.Format(tagDem, i)).GetComponent<Button>());
			btnRepDecisions.Add(GameObject.FindGameObjectWithTag(string.Format(tagRep, i)).GetComponent<Button>());
		}

		//If string 'com' is not 1, you are playing against another human. Otherwise:  you are playing against the bot
		comPlay = PlayerPrefs.GetInt("com", 0) == 1 ? true: false;
		
		//We are looking for GameObjects tagged "RepCanX" and "DemCanX" where X is a number from 1 to 3
		for(int i = 1; i<=3 ; i++ ){//This works the same as above
			RepCan.Add( GameObject.FindGameObjectWithTag(string.Format(tagRepCan, i)).GetComponent<Canvas>() );
			DemCan.Add( GameObject.FindGameObjectWithTag(string.Format(tagDemCan, i)).GetComponent<Canvas>() );
		}
		//Now we disable the invisible buttons. The buttons are in the list by name, (_Rep1_ , _Rep2_ ... , _Dem1_ etc ).   We will filter out those buttons which are INVISIBLE, so they cannot be clicked.
		btnDemDecisions.FindAll(btnDescision => btnDescision.gameObject.tag != "Dem1" && btnDescision.gameObject.tag != "Dem2" && btnDescision.gameObject.tag != "Dem3" ).ForEach(btnDescision => btnDescision.gameObject.SetActive(false));
		// Together with the Democratic filter above, this leaves only Dem1 to Dem3 and Rep1 to
		// Rep4 active at the start. Every other decision button stays inactive until applyDecision
		// reveals it as the follow-up of a purchase.
		btnRepDecisions.FindAll(btnDescision => btnDescision.gameObject.tag != "Rep1" && btnDescision.gameObject.tag != "Rep2" && btnDescision.gameObject.tag != "Rep3" && btnDescision.gameObject.tag != "Rep4" ).ForEach(btnDescision => btnDescision.gameObject.SetActive(false));

		endButs = new Button[2];
		endButs[0]=BTNS[0].GetComponent<Button>();
		endButs[1]=BTNS[1].GetComponent<Button>();
		//Reference to the UI House for the Republican decisions
		decrep=tree1.GetComponent<Canvas>();
		//Reference to the UI for Democratic decisions
		decdem=tree2.GetComponent<Canvas>();
		//Reference to the canvas of the mainmap
		mainmap=US.GetComponent<Canvas>();
		//Locates sprite with the map of the USA in red and green
		America=AmericaS.GetComponent<RectTransform>();
		//Reference to the UI text for you win/lose
		Winner=Team.GetComponent<Text>();
		//Reference to the ui text for you win/lose
		WinnerR=Team2.GetComponent<Text>();

		// The match always opens on turn 1 with UiManager.player1 in turn. The labels that
		// setTurnInfo writes must already be found at this point.
		turnNumber=1;
		playerInTurn = UiManager.player1;
		setTurnInfo();
		botTurn = false;

		WinnerR.enabled = false;
		Winner.enabled = false;
		decdem.enabled = false;
		decrep.enabled = false;
		winn.enabled = false;

		// All six page canvases start hidden. decisTree later enables the first page for the party
		// in turn.
		RepCan[0].enabled = false;
		RepCan[1].enabled = false;
		RepCan[2].enabled = false;
		DemCan[0].enabled = false;
		DemCan[1].enabled = false;
		DemCan[2].enabled = false;

		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		// States are collected before Map2008 and createBuyableDecisions, because both read scode
		// by index.
		GameObject[] states = GameObject.FindGameObjectsWithTag("State");//find all 50 states+ district of columbia
		scode = new List<StateCode>();//list mapping state code to name
		foreach (GameObject state in states) {//adding all statecodes to list
			scode.Add(state.GetComponent<StateCode>());
		}

		//If it is a 2008 match
		if(PlayerPrefs.GetInt("elec16", 1) == 0){//2008 is 0  - this is what happens with the data in 2008
			// Runs before createBuyableDecisions so that the first grouping into RepEffect,
			// DemEffect and NeutEffect sees the preset values. Any key value other than 0,
			// including the default 1, keeps the values set in the scene.
			Map2008();
		}
		//Creates list of buyable decisions
		createBuyableDecisions();
		//Calculates the number of electors each candidate has and outputs it to the UIText elements at the bottom of the state info screen
		int demEl=0;int repEl=0;
		// Both totals start at zero because calcElectors adds to the values passed in instead of
		// resetting them.
		calcElectors(ref demEl, ref repEl, true);

		ama.backgroundAudio.volume = PlayerPrefs.GetFloat("Volume", .5f);
		ama.backgroundAudio.Play();
		// gameMode false selects the alien theme. The first button under each decision tree gets
		// the Aliens sprite, and each decision that has an Image shows it on its own button.
		if (!UiManager.gameMode) {//alien
			Sprite sprite = Resources.Load<Sprite>("Aliens");
			tree1.GetComponentsInChildren<Button>()[0].GetComponent<Image>().sprite = sprite;
			tree2.GetComponentsInChildren<Button>()[0].GetComponent<Image>().sprite = sprite;
			updateBackgroundImage(democrateBuyableDecisions);
			updateBackgroundImage(republicanBuyableDecisions);
		}
	}

	/// <summary>
	/// Loads a sprite by path from a Resources folder. The decision list calls it only when
	/// gameMode is false, so decisions in a regular match keep a null Image.
	/// </summary>
	Sprite getAlienDecisionImage(string name)
	{
		return Resources.Load<Sprite>(name);
	}

	/// <summary>
	/// Decisions whose Image is null are skipped, so their buttons keep the sprite set in the
	/// scene.
	/// </summary>
	void updateBackgroundImage(List<DecisionToBuy> decsToBuy){
		foreach(DecisionToBuy d in decsToBuy){
			if(d.Image !=null){
				d.DecisionButton.GetComponent<Image>().sprite = d.Image;
			}
		}
	}
	/// <summary>
	/// creates a buyable decision object with a cost for each decision button  - seperated for organisational purposes
	/// </summary>
	void createBuyableDecisions()
	{
		DecisionToBuy.resetDecisionNumbers();//numbers start at 0 in every match
		//democrat
		democrateBuyableDecisions = new List<DecisionToBuy>();
		republicanBuyableDecisions = new List<DecisionToBuy>();

		// Recreated on every call, so a new match starts with no decisions recorded for either
		// party.
		democrateDecisionsMade = new List<DecisionToBuy>();
		republicanDecisionsMade = new List<DecisionToBuy>();

		//Updates which states are effected by people
		for (int i = 0; i < 51; i++) {
			// A state counts as Rep only when republican beats both democrate and floaters;
			// otherwise Dem needs only democrate above floaters. Example: republican 50, democrate
			// 50, floaters 10 gives Dem, and republican 50, democrate 40, floaters 60 gives
			// neutral.
			if (scode [i].republican > scode [i].democrate && scode [i].republican > scode [i].floaters) {
				RepEffect.Add (scode [i].name);
			} else if (scode [i].democrate > scode [i].floaters) {
				DemEffect.Add (scode [i].name);
			} else {
				NeutEffect.Add (scode [i].name);
			}
		}
		//State Categorisations
		string[] BlueStates = new string[]{"California","Connecticut","Delaware","Hawaii","Illinois","Maryland","Massachusetts","New Jersey","Vermont","Washington","New Mexico","New York","Oregon","Rhode Island","Washington D.C"};
		string[] FlipStates = new string[]{"Colorado","Virginia","New Hampshire","Pennsylvania","Michigan","Maine","Nevada","Minnesota","Wisconsin","West Virginia","Montana","Louisiana","Florida"};
		string[] RedStates = new string[]{ "Alabama", "Alaska", "Arizona", "Arkansas","Georgia", "Idaho", "Indiana", "Iowa", "Kansas", "Kentucky","Idaho", "Indiana", "Iowa", "Kansas", "Kentucky","Mississippi", "Missouri", "Nebraska", "North Carolina", "North Dakota","Ohio", "Oklahoma", "South Carolina","South Dakota", "Tennessee", "Texas", "Utah", "Wyoming"};

		// Ordering by a fresh random key for each element shuffles a list, and Take keeps the
		// first n names. ToArray runs now, so each decision's targets are fixed for the whole
		// match but differ from match to match.
		System.Random rnd = new System.Random();//used to 'randomly' pick states

		//List of decisions democrats can make , which states they affect and names, along with the number of states which they affect
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = UiManager.gameMode? "Cancel all funding of sanctuary cities": "Implement Blue Book Recommandtions",
			Cost = 7000,
			polp = 100,
			DemocrateEffect = 3,
			RepublicEffect = -3,
			FloatingEffect = 0,
			DecisionButton = btnDemDecisions[0],
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Implement-Blue-Book-Recommandtions"),
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[7] ,btnDemDecisions[11]},
			EffectedCountries = RedStates.OrderBy(x => rnd.Next()).Take((int)(RedStates.Length * .3)).ToArray(),
		});

		// Change -1 is added to the change of each target state by setStateForDecision. From then
		// on, each endTurn moves one point from floaters to democrate in those states.
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = "Not take vacations",
			Cost = 7000,
			polp = 100,
			DemocrateEffect = 3,
			RepublicEffect = -2,
			FloatingEffect = 0,
			Change = -1,
			DecisionButton = btnDemDecisions[1],
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[3],btnDemDecisions[4]},
			EffectedCountries = FlipStates.OrderBy(x => rnd.Next()).Take(4).ToArray(),
		});

		// With 15 BlueStates, (int)(15 * .4) gives 6 targets. The .5 and .7 fractions used further
		// down give 7 and 10 after truncation.
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = "Expand eligibility for Medicaid",
			Cost = 7000,
			polp = 100,
			DemocrateEffect = 3,
			RepublicEffect = -2,
			FloatingEffect = 0,
			DecisionButton = btnDemDecisions[2],
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[5],btnDemDecisions[6]},
			EffectedCountries = BlueStates.OrderBy(x => rnd.Next()).Take((int)(BlueStates.Length * .4)).ToArray(),
		});

		// Reveals only button 9. Its Change of -2 adds two more points per turn to the pull from
		// floaters toward democrate in its six swing-state targets.
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = "Take no salary",
			Cost = 13000,
			polp = 100,
			DemocrateEffect = 7,
			RepublicEffect = -4,
			FloatingEffect = 0,
			Change = -2,
			DecisionButton = btnDemDecisions[3],
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[9]},
			EffectedCountries = FlipStates.OrderBy(x => rnd.Next()).Take(6).ToArray(),
		});
			
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = "Create more jobs",
			Cost = 14000,
			polp = 100,
			DemocrateEffect = 7,
			RepublicEffect = -4,
			FloatingEffect = 0,
			Change = -2,
			DecisionButton = btnDemDecisions[4],
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[10]},
			EffectedCountries = FlipStates.OrderBy(x => rnd.Next()).Take(7).ToArray(),
		});

		// Button 13 is revealed only if a decision with DecisionNumber 6 is already in
		// democrateDecisionsMade when this one is applied. Requirement index 0 guards
		// EnabledDecisionsButtons index 0.
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = "Gun Violence prevention",
			Cost = 10000,
			polp = 100,
			DemocrateEffect = 7,
			RepublicEffect = -4,
			FloatingEffect = 0,
			DecisionButton = btnDemDecisions[5],
			RequiredToEnableDecisionsNumbers = new int[][]{
				new int[] {6}
			},
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[13]},
			EffectedCountries = BlueStates.OrderBy(x => rnd.Next()).Take((int)(BlueStates.Length * .5)).ToArray(),
		});

		// Requirement index 0 guards button 13 with DecisionNumber 5. Button 12 at index 1 has no
		// requirement entry, so it is revealed as soon as this decision is applied.
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = "Create a public \"Contracts and Influence\" database",
			Cost = 15000,
			polp = 100,
			DemocrateEffect = 15,
			RepublicEffect = -6,
			FloatingEffect = 0,
			DecisionButton = btnDemDecisions[6],
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[13],btnDemDecisions[12]},
			RequiredToEnableDecisionsNumbers = new int[][] {
				new int[] {5}
			},
			EffectedCountries = BlueStates.OrderBy(x => rnd.Next()).Take((int)(BlueStates.Length * .5)).ToArray(),
		});

		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = UiManager.gameMode?"Establish a commission on radical Islam":"Expose Alien Agenda",
			Cost = 15000,
			polp = 100,
			DemocrateEffect = 7,
			RepublicEffect = -2,
			FloatingEffect = 0,
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Expose-Alien-Agenda"),
			RequiredToEnableDecisionsNumbers = new int[][] {
				new int[] {11}
			},
			DecisionButton = btnDemDecisions[7],
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[8]},
			EffectedCountries = RedStates.OrderBy(x => rnd.Next()).Take((int)(RedStates.Length * .4)).ToArray(),
		});

		// With EnabledDecisionsButtons null, this decision has no follow-ups and applyDecision
		// skips the reveal step.
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = UiManager.gameMode?"Eliminate Common Core":"Dissclouse Classified Information",
			Cost = 30000,
			polp = 100,
			DemocrateEffect = 17,
			RepublicEffect = -2,
			FloatingEffect = 0,
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Dissclouse-Classified-Information"),
			DecisionButton = btnDemDecisions[8],
			EnabledDecisionsButtons = null,
			EffectedCountries = BlueStates.OrderBy(x => rnd.Next()).Take((int)(BlueStates.Length * .5)).ToArray(),
		});
			
		// Assigns the FlipStates array itself, so all 13 swing names are targeted. The same array
		// object is also used by the next decision.
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = "keep status quo",
			Cost = 30000,
			polp = 100,
			DemocrateEffect = 16,
			RepublicEffect = -4,
			FloatingEffect = 0,
			DecisionButton = btnDemDecisions[9],
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[11]},
			EffectedCountries = FlipStates,
		});

		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = "Make no cuts to Social Security",
			Cost = 30000,
			polp = 100,
			DemocrateEffect = 16,
			RepublicEffect = -4,
			FloatingEffect = 0,
			DecisionButton = btnDemDecisions[10],
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[12]},
			EffectedCountries = FlipStates,
		});

		// Reveals button 8 only if DecisionNumber 7 is already made, and button 14, which has no
		// requirement entry, unconditionally.
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = UiManager.gameMode?"Repeal the health care bill":"Integrate Alien Technology",
			Cost = 25000,
			polp = 100,
			DemocrateEffect = 20,
			RepublicEffect = -10,
			FloatingEffect = 0,
			DecisionButton = btnDemDecisions[11],
			RequiredToEnableDecisionsNumbers = new int[][] {
				new int[] { 7}
			},
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Give-Alien-Technology"),
			EnabledDecisionsButtons = new Button[]{btnDemDecisions[8], btnDemDecisions[14]},
			EffectedCountries = RedStates.OrderBy(x => rnd.Next()).Take((int)(RedStates.Length * .7)).ToArray(),
		});

		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = "Increase the supply of affordable housing throughout metropolitan regions",
			Cost = 25000,
			polp = 100,
			DemocrateEffect = 20,
			RepublicEffect = -10,
			FloatingEffect = 0,
			DecisionButton = btnDemDecisions[12],
			EnabledDecisionsButtons = null,
			EffectedCountries = BlueStates.OrderBy(x => rnd.Next()).Take((int)(BlueStates.Length * .7)).ToArray(),
		});

		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = "Close the Guantanamo Bay Detention Center",
			Cost = 25000,
			polp = 100,
			DemocrateEffect = 20,
			RepublicEffect = -10,
			FloatingEffect = 0,
			DecisionButton = btnDemDecisions[13],
			EnabledDecisionsButtons = null,
			EffectedCountries = BlueStates,
		});

		// FindAll in applyDecision visits each state once, so a purchase affects a state at most
		// once however often its name appears in the target list.
		democrateBuyableDecisions.Add(new DecisionToBuy(false)
		{
			Name = UiManager.gameMode?"Bring back waterboarding":"The truth is out there",
			Cost = 40000,
			polp = 100,
			DemocrateEffect = 20,
			RepublicEffect = -10,
			FloatingEffect = 0,
			Image = UiManager.gameMode ? null : getAlienDecisionImage("The-Truth-Is-Out-There"),
			DecisionButton = btnDemDecisions[14],
			EnabledDecisionsButtons = null,
			EffectedCountries = RedStates
		});

		//republican
		Sprite eliminateOppositionSprite = getAlienDecisionImage("Eliminate-Opposition");

		// Button 8 is revealed here only if DecisionNumber 1 is already made, and the next
		// decision guards the same button with DecisionNumber 0.
		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Create New Jobs":"Eliminate Opposition",
			Cost = 7000,
			polp = 100,
			DemocrateEffect = -2,
			RepublicEffect = 7,
			FloatingEffect = -1,
			Change = 1,
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Eliminate-Opposition"),
			DecisionButton = btnRepDecisions[0],
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[8]},
			RequiredToEnableDecisionsNumbers = new int[][]
			{
				new int[] {1}
			},
			EffectedCountries = FlipStates.OrderBy(x => rnd.Next()).Take(4).ToArray(),
		});		

		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Repeal Health care":"Frightening message",
			Cost = 7000,
			polp = 100,
			DemocrateEffect = -3,
			RepublicEffect = 7,
			FloatingEffect = -4,
			DecisionButton = btnRepDecisions[1],
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Frightening-Message"),
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[8]},
			RequiredToEnableDecisionsNumbers = new int[][]
			{
				new int[] {0}
			},
			EffectedCountries = BlueStates.OrderBy(x => rnd.Next()).Take((int)(BlueStates.Length * .2)).ToArray(),
		});

		// (int)(15 * .3) truncates 4.5 to 4 target states. At 6000, this is the cheapest decision
		// in either list.
		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name =  UiManager.gameMode?"Eliminate the federal debt in 8 years":"No more Wars",
			Cost = 6000,
			polp = 100,
			DemocrateEffect = -3,
			RepublicEffect = 7,
			FloatingEffect = 0,
			DecisionButton = btnRepDecisions[2],
			Image = UiManager.gameMode ? null : getAlienDecisionImage("No-More-Wars"),
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[11]},
			EffectedCountries = BlueStates.OrderBy(x => rnd.Next()).Take((int)(BlueStates.Length * .3)).ToArray(),
		});

		// No requirement list is given here, so applyDecision reveals buttons 4 and 5
		// unconditionally.
		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Suspend Immigration from terror states":"We Come In Peace",
			Cost = 7000,
			polp = 100,
			DemocrateEffect = -3,
			RepublicEffect = 7,
			FloatingEffect = 0,
			Image = UiManager.gameMode ? null : getAlienDecisionImage("We-Come-In-Peace"),
			DecisionButton = btnRepDecisions[3],
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[4], btnRepDecisions[5]},
			EffectedCountries = RedStates.OrderBy(x => rnd.Next()).Take((int)(RedStates.Length * .2)).ToArray(),
		});

		// Button 6 needs DecisionNumber 5 here, and the next decision guards the same button with
		// DecisionNumber 4.
		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Keep Guantanamo Bay open":"Alien Invasion",
			Cost = 8000,
			polp = 100,
			DemocrateEffect = -5,
			RepublicEffect = 7,
			FloatingEffect = 0,
			DecisionButton = btnRepDecisions[4],
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Alien-Invasion"),
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[6]},
			RequiredToEnableDecisionsNumbers = new int[][]
			{
				new int[] {5}
			},
			EffectedCountries = RedStates.OrderBy(x => rnd.Next()).Take((int)(RedStates.Length * .2)).ToArray(),
		});

		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Move Israeli Embassy to Jerusalem":"Let E.T Call Home",
			Cost = 15000,
			polp = 100,
			DemocrateEffect = -2,
			RepublicEffect = 10,
			FloatingEffect = 0,
			DecisionButton = btnRepDecisions[5],
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Let-E.T-Call-Home"),
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[6]},
			RequiredToEnableDecisionsNumbers = new int[][]
			{
				new int[] {4}
			},
			EffectedCountries = RedStates.OrderBy(x => rnd.Next()).Take((int)(RedStates.Length * .4)).ToArray(),
		});
			
		// The sound is set only in the regular theme. applyDecision plays it after a successful
		// purchase and halves the music for the length of the clip.
		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Make America Great Again":"Influence with Telpathy",
			Cost = 25000,
			polp = 100,
			DemocrateEffect = -3,
			RepublicEffect = 22,
			FloatingEffect = 0,
			DecisionButton = btnRepDecisions[6],
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[7]},
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Influence-With-Telpathy"),
			SoundEffect = UiManager.gameMode ? ama.Trump1 : null,
			RequiredToEnableDecisionsNumbers = new int[][]
			{
				new int[] {5}
			},
			EffectedCountries = RedStates.OrderBy(x => rnd.Next()).Take((int)(RedStates.Length * .6)).ToArray(),
		});

		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Build a wall ,and make Mexico Pay":"Cancel Death",
			Cost = 30000,
			polp = 100,
			DemocrateEffect = -10,
			RepublicEffect = 25,
			FloatingEffect = 0,
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Cancel-Death"),
			DecisionButton = btnRepDecisions[7],
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[8]},
			EffectedCountries = RedStates
		});

		// Change 2 makes each endTurn move two points from floaters to republican in each of its
		// five shuffled swing states, until their floaters run out.
		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Cancel the Paris climate agreement":"Million Dollar to all",
			Cost = 16000,
			polp = 100,
			DemocrateEffect = -10,
			RepublicEffect = 10,
			FloatingEffect = 0,
			Change = 2,
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Million-Dollar-To-All"),
			DecisionButton = btnRepDecisions[8],
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[9], btnRepDecisions[10]},
			EffectedCountries = FlipStates.OrderBy(x => rnd.Next()).Take(5).ToArray(),
		});

		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Stop the Trans-pacific partnership":"Kidnaped The leader",
			Cost = 25000,
			polp = 100,
			DemocrateEffect = -10,
			RepublicEffect = 15,
			FloatingEffect = 0,
			Change = 2,
			DecisionButton = btnRepDecisions[9],
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Kidnaped-The-Leader"),
			EnabledDecisionsButtons = null,
			EffectedCountries = FlipStates.OrderBy(x => rnd.Next()).Take(7).ToArray(),
		});

		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Hire American Workers first":"Inslave everyone",
			Cost = 45000,
			polp = 100,
			DemocrateEffect = -2,
			RepublicEffect = 20,
			FloatingEffect = 0,
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Inslave-Everyone"),
			DecisionButton = btnRepDecisions[10],
			EnabledDecisionsButtons = null,
			EffectedCountries = FlipStates,
		});

		// Reveals buttons 12 and 13 unconditionally. Each of those two then requires the other's
		// DecisionNumber before it reveals button 14.
		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Fighting For Equal Pay":"Gay Marrige",
			Cost = 7000,
			polp = 100,
			DemocrateEffect = -2,
			RepublicEffect = 7,
			FloatingEffect = 0,
			DecisionButton = btnRepDecisions[11],
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Gay-Marrige"),
			SoundEffect = UiManager.gameMode ? ama.Hilary1 : null,
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[12], btnRepDecisions[13]},
			EffectedCountries = BlueStates.OrderBy(x => rnd.Next()).Take((int)(BlueStates.Length * .4)).ToArray(),
		});

		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Increase federal minimum wage":"Raise minimum wage",
			Cost = 12000,
			polp = 100,
			DemocrateEffect = -2,
			RepublicEffect = 12,
			FloatingEffect = 0,
			DecisionButton = btnRepDecisions[12],
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[14]},
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Raise-Minimum-Wage"),
			RequiredToEnableDecisionsNumbers = new int[][]
			{
				new int[] {13}
			},
			EffectedCountries = BlueStates.OrderBy(x => rnd.Next()).Take((int)(BlueStates.Length * .5)).ToArray(),
		});	

		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"No taxes under 250k dollars":"No Taxes",
			Cost = 24000,
			polp = 100,
			DemocrateEffect = -1,
			RepublicEffect = 25,
			FloatingEffect = 0,
			DecisionButton = btnRepDecisions[13],
			Image = UiManager.gameMode ? null : getAlienDecisionImage("No-Taxes"),
			EnabledDecisionsButtons = new Button[]{btnRepDecisions[14]},
			RequiredToEnableDecisionsNumbers = new int[][]
			{
				new int[] {12}
			},
			EffectedCountries = BlueStates.OrderBy(x => rnd.Next()).Take((int)(BlueStates.Length * .7)).ToArray(),
		});

		// Starts targeting all BlueStates names, but each endTurn replaces its targets with the
		// states grouped as DemEffect in that turn. It sets no follow-up buttons.
		republicanBuyableDecisions.Add(new DecisionToBuy(true)
		{
			Name = UiManager.gameMode?"Collude with Russia":"Steal California",
			Cost = 33000,
			polp = 100,
			DemocrateEffect = -2,
			RepublicEffect = 25,
			FloatingEffect = 0,
			Image = UiManager.gameMode ? null : getAlienDecisionImage("Steal-California"),
			DecisionButton = btnRepDecisions[14],
			EffectedCountries = BlueStates,
		});						
	}

	void Awake () {//this is run when the project is loaded // Awake() is run before Start() 
	}
	/// <summary>
	/// Lets the COM player finish its turn after a short wait.
	/// </summary>
	void Update(){
		if(botTurn){
			timer+=Time.deltaTime;
		}
		// This check sits outside the botTurn test, but timer only grows while botTurn is true and
		// is reset here, so the turn ends once per countTimer call.
		if(timer > 3){
			timer = 0;
			botTurn = false;
			// Restores the label and the first three map buttons that countTimer changed, then
			// ends the computer's turn, which hands the turn back to player1.
			txtT1.text = tempTXT;
			for(int u = 0;u<3;u++)
				tmpBtn[u].interactable = true;
			endTurn();
		}
	}

	/// <summary>
	/// Sets the number of turns/month  and amount of money for each player in their request canvas
	/// </summary>
	void setTurnInfo()
	{
		
		// Skipped while Debug is true. Otherwise it shows the turn count, the party name and the
		// current player's pp and money.
		if(!Debug){
			String party = playerInTurn.party;
			
			string turn = "Turn # " + turnNumber + " , "+ party  ;
			turnInfo.GetComponent<Text> ().text = turn;
			string ppinfo = "Political Power: "+playerInTurn.pp;
			string moneyinfo = "Money: "+playerInTurn.money;
			pp.GetComponent<Text> ().text = ppinfo;
			money.GetComponent<Text> ().text = moneyinfo;		
		}
	}

	/// <summary>
	/// Toggle active request canvas
	/// </summary>
	public void decisTree()
	{
		ama.ButtonClick.volume = PlayerPrefs.GetFloat("Sound", .5f);
		ama.ButtonClick.Play();

		int i = 0;
		// Deactivates all 51 state objects while the decision canvas is open; back reactivates
		// them with the same loop.
		for (i = 0; i < 51; i++) {//loops through all the states
			scode [i].gameObject.SetActiveRecursively (false);//disables all state canvas
		}
		stateInfoCanvas.gameObject.SetActive (false);//disables state info bar at the bottom of the screen
		mainmap.enabled = false;//disables americas map
		if (Debug) {//if debug mode is on
			decrep.enabled = true;//actives red tree
			RepCan[0].enabled = true;//
			treeBTN[0].interactable = false;
		} else if (playerInTurn.rep) {
			decrep.enabled = true;
			RepCan [0].enabled = true;
			treeBTN [0].interactable = false;	
		} else {
			decdem.enabled = true;
			DemCan [0].enabled = true;
			treeBTN [3].interactable = false;
		}
		infoCanvas.gameObject.SetActive (true);
	}

	/// <summary>
	/// returns you to the map
	/// </summary>
	public void back()
	{
		ama.ButtonClick.volume = PlayerPrefs.GetFloat ("Sound", .5f);
		ama.ButtonClick.Play ();
		// Hides all three pages of the party and makes all of its tabs clickable again, so the
		// next decisTree starts on page 1.
		if (Debug) {
			decrep.enabled = false;
			RepCan [0].enabled = false;
			RepCan [1].enabled = false;
			RepCan [2].enabled = false;
			treeBTN [0].interactable = true;	
			treeBTN [1].interactable = true;	
			treeBTN [2].interactable = true;	
		} else if (playerInTurn.rep) {
			decrep.enabled = false;
			RepCan[0].enabled = false;
			RepCan[1].enabled = false;
			RepCan[2].enabled = false;
			treeBTN[0].interactable = true;	
			treeBTN[1].interactable = true;	
			treeBTN[2].interactable = true;	
		} else {
			//We are disabling everything and making the buttons interactable 
			decdem.enabled = false;
			DemCan [0].enabled = false;
			DemCan [1].enabled = false;
			DemCan [2].enabled = false;
			treeBTN [3].interactable = true;
			treeBTN [4].interactable = true;
			treeBTN [5].interactable = true;
		}
		for (int i = 0; i < 51; i++) {///We loop through all the states and enable their canvases
			scode [i].gameObject.SetActiveRecursively (true);
		}
		mainmap.enabled = true;
		infoCanvas.gameObject.SetActive (false);
		stateInfoCanvas.gameObject.SetActive (true);
	}

	/// <summary>
	/// Ends the turn of the player in turn and hands the turn to the opponent.
	/// </summary>
	public void endTurn(){

		// The click sound is left out only when the computer's turn ends through Update in a match
		// against the computer.
		if (!comPlay || UiManager.player1.name == playerInTurn.name) {
			ama.ButtonClick.volume = PlayerPrefs.GetFloat ("Sound", .5f);
			ama.ButtonClick.Play ();
		}

		//End of turn mechanisms
		int i = 0;	
		turnNumber++;
		// The groups are rebuilt from values taken before the floater movement in the same loop,
		// so they reflect the state before this turn's change.
		RepEffect.Clear ();
		NeutEffect.Clear ();
		DemEffect.Clear ();
		for (i = 0; i < 51; i++) {//50 states + Dc
			if (scode [i].republican > scode [i].democrate && scode [i].republican > scode [i].floaters) {
				RepEffect.Add (scode [i].name);//states that are known to be repuclican\ are stored
			} else if (scode [i].democrate > scode [i].floaters) {
				DemEffect.Add (scode [i].name);//states that are known to be Democrat are stored
			} else {
				NeutEffect.Add (scode [i].name);//the remaining states
			}
			//floaters are the votes for which the two party candidates are actively competing
			//change is a given points allocation to bring the republicans+iteratively up. 
			if (scode [i].change > 0) {
				// A positive change moves that many points from floaters to republican each turn,
				// capped at what is left. Change 2 with floaters 1.5 moves 1.5 and leaves 0; with
				// floaters 5 it moves 2 and leaves 3. Change itself is not reset here, so it
				// applies again every turn.
				if (scode [i].change > scode [i].floaters) {
					scode [i].republican += scode [i].floaters;
					scode [i].floaters = 0.0;
				} else {
					scode [i].republican += scode [i].change;
					scode [i].floaters -= scode [i].change;
				}
			} else if(scode[i].change < 0){
				// A negative change mirrors this toward democrate using its magnitude. Change -1
				// with floaters 5 gives democrate +1 and leaves floaters at 4.
				if (scode [i].change * -1 > scode [i].floaters) {
					scode [i].democrate += scode [i].floaters;
					scode [i].floaters = 0.0;
				} else {
					scode [i].democrate -= scode [i].change;
					scode [i].floaters += scode [i].change;
				}
			}
		}//end of end of turn calculations

		//change the active player to his opponent
		playerInTurn = UiManager.player1.name == playerInTurn.name ? UiManager.player2 : UiManager.player1;

		///**Calculating the final scores


		int demEl=0;int repEl=0;
		// By now playerInTurn has already been swapped, and the tally below uses the support
		// values after this turn's floater movement.
		if (turnNumber == 30) {//last turn, we make the final calculations for the electoral college

			calcElectors (ref demEl, ref repEl, true);//Calculate for Democrats and keep true for updating UI ,put answer into variable demEl // number of votes for dem and rep
			Winner.enabled = true;
			WinnerR.enabled = true;
			endButs [0].enabled = false;
			endButs [1].enabled = false;
			// Democrats are checked first, so they win whenever they reach 270. States with equal
			// support count for neither side, so both totals can stay below 270 and fall into the
			// draw branch.
			if (demEl >= 270) {
				winn.enabled = true;
				Sprite sp1 = Resources.Load<Sprite> ("demwin");
				if (!UiManager.gameMode) {
					winn.enabled = true;
					WinnerR.text = "Aliens:  \n\n" + repEl + " electors" ;
					Winner.text = "Democrate:  \n\n" + demEl + " electors";
					winn.sprite = sp1;
				} else {
					winn.enabled = true;
					WinnerR.text = "Republican:  \n\n" + repEl + " electors";
					Winner.text = "Democrate:  \n\n" + demEl + " electors";
					winn.sprite = sp1;
				}
				winn.sprite = sp1;
			} else if (repEl >= 270) {
				// The alien theme labels the Republican side as Aliens in the result text.
				if (!UiManager.gameMode) {
					winn.enabled = true;
					WinnerR.text = "Aliens:  \n\n" + repEl + " electors" ;
					Winner.text = "Democrate:  \n\n" + demEl + " electors";
					Sprite sp2 = Resources.Load<Sprite> ("alwin");
					winn.sprite = sp2;
				} else {
					winn.enabled = true;
					WinnerR.text = "Republican:  \n\n" + repEl + " electors";
					Winner.text = "Democrate:  \n\n" + demEl + " electors";
				}
			} else {//tie
				winn.enabled = true;
				Sprite sp3 = Resources.Load<Sprite> ("draw");
				winn.sprite = sp3;
				if (!UiManager.gameMode) {
					winn.enabled = true;
					WinnerR.text = "Aliens:  \n\n" + repEl + " electors" ;
					Winner.text = "Democrate:  \n\n" + demEl + " electors";
					winn.sprite = sp3;
				} else {
					winn.enabled = true;
					WinnerR.text = "Republican:  \n\n" + repEl + " electors";
					Winner.text = "Democrate:  \n\n" + demEl + " electors";
					winn.sprite = sp3;
				}
			}
		} else {
			// just update the electors UI for this round
			calcElectors (ref demEl, ref repEl, true);
			// Only the computer's turn triggers countTimer, which makes its moves at once and lets
			// Update end the turn three seconds later. It spends before the 6400 income below is
			// added.
			if(comPlay && turnNumber != 30 && UiManager.player1.name != playerInTurn.name){
				countTimer();
			}
		}

		// Runs on every call, including the final one, and credits the player now in turn before
		// their labels are drawn.
		playerInTurn.money += 6400;
		setTurnInfo();
		// Retargets Republican decision 14 to the states grouped as DemEffect this turn.
		republicanBuyableDecisions[14].EffectedCountries = DemEffect.ToArray();
	}

	/// <summary>
	/// Sets state for decision.
	/// </summary>
	/// <returns><c>true</c>, if state for decision was set, <c>false</c> otherwise.</returns>
	/// <param name="states">court to be maniplated.</param>
	/// <param name="demoSupport">support for Democrats.</param>
	/// <param name="repSupport">support for the Republicans.</param>
	/// <param name="floatersSupport">undecided voters</param>
	/// <param name="cost">Cost of the decision.</param>
	/// <param name="polp">political power required.</param>
	/// <param name="change">points allocated to repubicans /democrats topup of floaters .
	/// Such as if both sides are deadlocked , then perhaps that side might win. </param>
	bool setStateForDecision(IList<StateCode> states, int demoSupport, int repSupport, int floatersSupport, int cost, int polp, int change) {
		// Returns false without changing anything when money or pp is short. The strict less-than
		// means that having exactly the cost is enough.
		if(playerInTurn.money < cost || playerInTurn.pp < polp ){
			return false;
		}
		playerInTurn.pp -= polp;
		playerInTurn.money -= cost;
		// Effects are added exactly as given, negative ones included. Change accumulates on the
		// state and is applied by every later endTurn.
		foreach(StateCode state in states){
			state.republican += repSupport;
			state.democrate += demoSupport;
			state.floaters += floatersSupport;
			state.change += change;
		}

		// Refreshes the money and pp labels after the deduction.
		setTurnInfo();
		return true;
	}

	/// <summary>
	/// Dynamic decision instantiation which retrieves the DemocratBuyableDecision object.
	/// </summary>
	/// <param name="isRepublican">Is Republican?</param>
	/// <param name="decisionNumber">set which index out of a republican/democrat list type object will be used. 
	/// List Index starts at 0.</param>
	void selectDecision(bool isRepublican, int decisionNumber)
	{
		DecisionToBuy decisionToBuy;
		//if republican decision chosen , then we select the RepublicanBuyableDecision and the same for Democrat
		if (isRepublican) {
			// No bounds check is made, so decisionNumber must be from 0 to 14, as the public
			// handlers pass.
			decisionToBuy = republicanBuyableDecisions[decisionNumber];
		} else {
			decisionToBuy = democrateBuyableDecisions[decisionNumber];
		}

		Text info = GameObject.FindGameObjectWithTag ("Info").GetComponent<Text> ();
		// The Apply button is taken as the second active Button under the info canvas. It stays
		// disabled unless the player can pay.
		Button applyButton = infoCanvas.GetComponentsInChildren<Button>() [1];
		applyButton.interactable = false;

		selectedDecisionToBuy = null;
		// This default text is kept whenever money or pp is short.
		string s = string.Format ("Not enough money for {0},you need {1}$", decisionToBuy.Name, decisionToBuy.Cost);
		// Uses <=, which agrees with the strict < refusal in setStateForDecision: a cost of 7000
		// with 7000 money is accepted by both.
		if (decisionToBuy.Cost <= playerInTurn.money && decisionToBuy.polp <= playerInTurn.pp) {
			s = string.Format ("Apply {0}? it will cost you {1}$ ", decisionToBuy.Name, decisionToBuy.Cost);
			applyButton.interactable = true;
			selectedDecisionToBuy = decisionToBuy;
		}
		info.text = s;//update text in info canvas
	}

	/// <summary>
	/// Sets the music back to the saved volume after the given number of seconds. applyDecision
	/// passes the length of the sound clip.
	/// </summary>
	IEnumerator incraseBackgroundMusic(float time){
		yield return new WaitForSeconds(time);
		ama.backgroundAudio.volume = PlayerPrefs.GetFloat("Volume", .5f);
	}

	/// <summary>
	/// Applies the decision chosen  by calling setStateForDecision method and Playing a sound effect.
	/// </summary>
	public void applyDecision()
	{
		
		ama.MoneyBuy.volume = PlayerPrefs.GetFloat("Sound",.5f);
		ama.MoneyBuy.Play();
		// Targets are the states whose name equals any EffectedCountries entry. States whose name
		// is not listed are ignored.
		bool enoughMoneyForDecisionUpdated  = setStateForDecision(scode.FindAll(state => {
			foreach (string effectedCountry in selectedDecisionToBuy.EffectedCountries){
				if(state.name == effectedCountry ){
					return true;
				}
			}
			return false;
		}), selectedDecisionToBuy.DemocrateEffect , selectedDecisionToBuy.RepublicEffect, selectedDecisionToBuy.FloatingEffect,  selectedDecisionToBuy.Cost, selectedDecisionToBuy.polp , selectedDecisionToBuy.Change);
		//if decission has a soundeffect it will be played.
		if (enoughMoneyForDecisionUpdated && selectedDecisionToBuy.SoundEffect != null)
		{
			// Music is halved only after a successful purchase that has a sound.
			ama.backgroundAudio.volume = PlayerPrefs.GetFloat("Volume",.5f) / 2f;
			selectedDecisionToBuy.SoundEffect.volume = PlayerPrefs.GetFloat("Sound",.5f);
			selectedDecisionToBuy.SoundEffect.Play();
			StartCoroutine(incraseBackgroundMusic(selectedDecisionToBuy.SoundEffect.clip.length));
		}

		// From here on, the code runs even if setStateForDecision returned false; selectDecision
		// enables Apply only when the player can pay.
		selectedDecisionToBuy.DecisionButton.interactable = false;//disable the selected buyable decision

		//enable next buyable decisions
		if (selectedDecisionToBuy.EnabledDecisionsButtons != null) {
			// Requirement list i guards follow-up button i. A button with no requirement entry, or
			// any button when the list is null, is revealed directly.
			for (int i = 0; i < selectedDecisionToBuy.EnabledDecisionsButtons.Length; i++) {
				if (selectedDecisionToBuy.RequiredToEnableDecisionsNumbers != null) {
					
					if (i < selectedDecisionToBuy.RequiredToEnableDecisionsNumbers.Length) {
						int[] requireDecisionsNeededToEnableDecision = selectedDecisionToBuy.RequiredToEnableDecisionsNumbers [i];
						// Every number in the list must already be made by the same party. An
						// empty list leaves requierementMet false, and this decision is recorded
						// only later, so it cannot meet its own requirement.
						bool requierementMet = false;
						foreach (int needed in requireDecisionsNeededToEnableDecision) {
							if (selectedDecisionToBuy.IsRepublicDecision == false && democrateDecisionsMade.Find (check => check.DecisionNumber == needed) != null) {
								requierementMet = true;
							} else if (selectedDecisionToBuy.IsRepublicDecision == true && republicanDecisionsMade.Find (check => check.DecisionNumber == needed) != null) {
								requierementMet = true;
							} else {
								requierementMet = false;
								break;
							}
						}
						if (requierementMet) {
							selectedDecisionToBuy.EnabledDecisionsButtons [i].gameObject.SetActive (true);
						}
					} else {
						selectedDecisionToBuy.EnabledDecisionsButtons [i].gameObject.SetActive (true);
					}
				} else {
					selectedDecisionToBuy.EnabledDecisionsButtons [i].gameObject.SetActive (true);
				}
			}
		}

		//adding decision to the decisions made by its party
		if (selectedDecisionToBuy.IsRepublicDecision.HasValue) {
			// IsRepublicDecision is nullable. A decision with no value is not recorded here and
			// never meets a requirement above.
			if (selectedDecisionToBuy.IsRepublicDecision.Value) {
				republicanDecisionsMade.Add (selectedDecisionToBuy);
			} else {
				democrateDecisionsMade.Add (selectedDecisionToBuy);
			}
		}

		//updating the info panel upon a decision made
		Text info = infoCanvas.GetComponentInChildren<Text>();
		// Index 1 is again taken as Apply, and it is disabled until a new selection is made.
		Button applyButton = infoCanvas.GetComponentsInChildren<Button>() [1];
		applyButton.interactable = false;
		info.text = "You have applied " + selectedDecisionToBuy.Name;

		// Cleared so that another Apply needs a fresh selectDecision.
		selectedDecisionToBuy = null;
		//updating electors
		int demEl=0;int repEl=0;
		// Refreshes the elector label so it reflects the new support values at once.
		calcElectors (ref demEl, ref repEl, true);
	}

	/// <summary>
	/// Each public handler repN selects Republican index N-1, from rep1 for index 0 to rep15 for
	/// index 14.
	/// </summary>
	public void rep1()
	{
		selectDecision (true, 0);
	}
	public void rep2()
	{
		selectDecision (true, 1);
	}
	public void rep3()
	{
		selectDecision (true, 2);
	}
	public void rep4()
	{
		selectDecision (true, 3);
	}
	public void rep5()
	{
		selectDecision (true ,4);
	}
	public void rep6()
	{
		selectDecision (true, 5);
	}
	public void rep7()
	{
		selectDecision (true, 6);
	}
	public void rep8()
	{
		selectDecision (true, 7);
	}
	public void rep9()
	{
		selectDecision (true, 8);
	}
	public void rep10()
	{
		selectDecision (true, 9);
	}
	public void rep11()
	{
		selectDecision (true, 10);
	}
	public void rep12()
	{
		selectDecision (true, 11);
	}
	public void rep13()
	{
		selectDecision (true, 12);
	}
	public void rep14()
	{
		selectDecision (true, 13);
	}
	public void rep15()
	{
		selectDecision (true, 14);
	}

	/// <summary>
	/// Each public handler demN selects Democratic index N-1, from dem1 for index 0 to dem15 for
	/// index 14.
	/// </summary>
	public void dem1()
	{
		selectDecision (false, 0);
	}
	public void dem2()
	{
		selectDecision (false, 1);
	}
	public void dem3()
	{
		selectDecision (false, 2);
	}
	public void dem4()
	{
		selectDecision (false, 3);
	}
	public void dem5()
	{
		selectDecision (false ,4);
	}
	public void dem6()
	{
		selectDecision (false, 5);
	}
	public void dem7()
	{
		selectDecision (false, 6);
	}
	public void dem8()
	{
		selectDecision (false, 7);
	}
	public void dem9()
	{
		selectDecision (false, 8);
	}
	public void dem10()
	{
		selectDecision (false,9);
	}
	public void dem11()
	{
		selectDecision (false, 10);
	}
	public void dem12()
	{
		selectDecision (false, 11);
	}
	public void dem13()
	{
		selectDecision (false, 12);
	}
	public void dem14()
	{
		selectDecision (false, 13);
	}
	public void dem15()
	{
		selectDecision (false, 14);
	}

	/// <summary>
	/// Opens the tree republican 1
	/// </summary>
	public void openTree1()
	{
		// Shows Republican page 1, hides the other two and disables only its own tab. openTree2 to
		// openTree6 follow the same pattern for the other pages.
		ama.ButtonClick.volume = PlayerPrefs.GetFloat("Sound",.5f);
		ama.ButtonClick.Play();//sound effect
		RepCan [0].enabled = true;		
		RepCan [1].enabled = false;		
		RepCan [2].enabled = false;		
		treeBTN [0].interactable = false;	
		treeBTN [1].interactable = true;	
		treeBTN [2].interactable = true;	
	}

	/// <summary>
	/// Opens the tree republican 2
	/// </summary>
	public void openTree2()
	{
		// Page 2 of the Republican canvas; tabs 0 and 2 become clickable again.
		ama.ButtonClick.volume = PlayerPrefs.GetFloat("Sound",.5f);
		ama.ButtonClick.Play();
		RepCan [0].enabled = false;		
		RepCan [1].enabled = true;		
		RepCan [2].enabled = false;		
		treeBTN [0].interactable = true;	
		treeBTN [1].interactable = false;	
		treeBTN [2].interactable = true;	
	}
		
	/// <summary>
	/// Opens the tree republican 3
	/// </summary>
	public void openTree3()
	{
		ama.ButtonClick.volume = PlayerPrefs.GetFloat("Sound",.5f);
		ama.ButtonClick.Play();
		RepCan [0].enabled = false;		
		RepCan [1].enabled = false;		
		RepCan [2].enabled = true;		
		treeBTN [0].interactable = true;	
		treeBTN [1].interactable = true;	
		treeBTN [2].interactable = false;
	}

	/// <summary>
	/// Opens the tree democrat 1
	/// </summary>
	public void openTree4()
	{
		// Democratic pages use DemCan and tabs 3 to 5 in the same way as the Republican ones.
		ama.ButtonClick.volume = PlayerPrefs.GetFloat("Sound",.5f);
		ama.ButtonClick.Play();
		DemCan [0].enabled = true;		
		DemCan [1].enabled = false;		
		DemCan [2].enabled = false;		
		treeBTN [3].interactable = false;	
		treeBTN [4].interactable = true;	
		treeBTN [5].interactable = true;	
	}

	/// <summary>
	/// Opens the tree democrat 2
	/// </summary>
	public void openTree5()
	{
		ama.ButtonClick.volume = PlayerPrefs.GetFloat("Sound",.5f);
		ama.ButtonClick.Play();
		DemCan [0].enabled = false;		
		DemCan [1].enabled = true;		
		DemCan [2].enabled = false;		
		treeBTN [3].interactable = true;	
		treeBTN [4].interactable = false;	
		treeBTN [5].interactable = true;
	}

	/// <summary>
	/// Opens the tree democrat 3
	/// </summary>
	public void openTree6()
	{
		ama.ButtonClick.volume = PlayerPrefs.GetFloat("Sound",.5f);
		ama.ButtonClick.Play();
		DemCan [0].enabled = false;		
		DemCan [1].enabled = false;		
		DemCan [2].enabled = true;		
		treeBTN [3].interactable = true;	
		treeBTN [4].interactable = true;	
		treeBTN [5].interactable = false;	
	}

	/// <summary>
	/// Adds to the values passed in instead of resetting them, so callers start from zero. A state
	/// with democrate 52 and republican 48 adds its electors to demoElectors, while 50 and 50 adds
	/// to neither side.
	/// </summary>
	public void calcElectors(ref int demoElectors, ref int repElectors, bool updateUI = true){
		//Updates electors for each party. Refferenced variable we calculate is demEL for Democrats.  repEl is for Republicans
		for (int u = 0; u < 51; u++) {
			if (scode [u].democrate > scode [u].republican) {
				demoElectors += scode [u].electors;
			} else if (scode [u].democrate < scode [u].republican) {
				repElectors += scode.ElementAt (u).electors;
			}
		}

		string tmpname="Repbulican";
		if (!UiManager.gameMode) {
			tmpname="Aliens";
		}
		// Writes to the second Text under stateInfoCanvas, inactive ones included, as Democrats,
		// label, Republicans. countTimer passes false to count without touching the label.
		if (updateUI) {
			//calc electors voted
			stateInfoCanvas.GetComponentsInChildren<Text> (true) [1].text = string.Format ("Democrate: {0}, {2}: {1}", demoElectors, repElectors, tmpname);
		}
	}

	/// <summary>
	/// used preset data in 2008 format.
	/// </summary>
	public void Map2008(){
		//2008 election data 
		for (int u = 0; u < 51; u++) {
			// Only democrate and republican are overwritten for the named states. Floaters, change
			// and every state not named keep their values from the scene.
			if (scode [u].name == "Alabama") {
				scode [u].democrate = 38;
				scode [u].republican = 60;
			}
			if (scode [u].name == "Alaska") {
				scode [u].democrate = 37;
				scode [u].republican = 59;
			}
			if (scode [u].name == "Arizona") {
				scode [u].democrate = 45;
				scode [u].republican = 53;
			}
			if (scode [u].name == "Arkansas") {
				scode [u].democrate = 38;
				scode [u].republican = 58;
			}
			if (scode [u].name == "California") {
				scode [u].democrate = 61;
				scode [u].republican = 37;
			}
			if (scode [u].name == "Connecticut") {
				scode [u].democrate = 60;
				scode [u].republican = 38;
			}
			if (scode [u].name == "Washington D.C") {
				scode [u].democrate = 92;
				scode [u].republican = 6;
			}
			if (scode [u].name == "Georgia") {
				scode [u].democrate = 47;
				scode [u].republican = 52;
			}
			if (scode [u].name == "Hawaii") {
				scode [u].democrate = 71;
				scode [u].republican = 26;
			}
			if (scode [u].name == "Idaho") {
				scode [u].democrate = 36;
				scode [u].republican = 61;
			}
			if (scode [u].name == "Illinois") {
				scode [u].democrate = 62;
				scode [u].republican = 37;
			}
			if (scode [u].name == "Indiana") {
				scode [u].democrate = 50;
				scode [u].republican = 49;
			}
			if (scode [u].name == "Iowa") {
				scode [u].democrate = 54;
				scode [u].republican = 44;
			}
			if (scode [u].name == "Kansas") {
				scode [u].democrate = 41;
				scode [u].republican = 56;
			}
			if (scode [u].name == "Kentucky") {
				scode [u].democrate = 41;
				scode [u].republican = 56;
			}
			if (scode [u].name == "Maryland") {
				scode [u].democrate = 62;
				scode [u].republican = 36;
			}
			if (scode [u].name == "Massachusetts") {
				scode [u].democrate = 62;
				scode [u].republican = 36;
			}
			if (scode [u].name == "Mississippi") {
				scode [u].democrate = 43;
				scode [u].republican = 56;
			}
			if (scode [u].name == "Missouri") {
				scode [u].democrate = 49;
				scode [u].republican = 49;
			}
			if (scode [u].name == "Nebraska") {
				scode [u].democrate = 41;
				scode [u].republican = 56;
			}
			if (scode [u].name == "New Jersey") {
				scode [u].democrate = 57;
				scode [u].republican = 41;
			}
			if (scode [u].name == "New Mexico") {
				scode [u].democrate = 56;
				scode [u].republican = 41;
			}
			if (scode [u].name == "New York") {
				scode [u].democrate = 62;
				scode [u].republican = 36;
			}
			if (scode [u].name == "North Carolina") {
				scode [u].democrate = 49;
				scode [u].republican = 49;
			}
			if (scode [u].name == "North Dakota") {
				scode [u].democrate = 44;
				scode [u].republican = 53;
			}
			if (scode [u].name == "Oklahoma") {
				scode [u].democrate = 34;
				scode [u].republican = 65;
			}
			if (scode [u].name == "Oregon") {
				scode [u].democrate = 56;
				scode [u].republican = 40;
			}
			if (scode [u].name == "Rhode Island") {
				scode [u].democrate = 62;
				scode [u].republican = 35;
			}
			if (scode [u].name == "South Carolina") {
				scode [u].democrate = 44;
				scode [u].republican = 53;
			}
			if (scode [u].name == "South Dakota") {
				scode [u].democrate = 44;
				scode [u].republican = 53;
			}
			if (scode [u].name == "Oregon") {
				scode [u].democrate = 56;
				scode [u].republican = 40;
			}
			if (scode [u].name == "Tennessee") {
				scode [u].democrate = 41;
				scode [u].republican = 56;
			}
			if (scode [u].name == "Texas") {
				scode [u].democrate = 43;
				scode [u].republican = 55;
			}
			if (scode [u].name == "Utah") {
				scode [u].democrate = 34;
				scode [u].republican = 62;
			}
			if (scode [u].name == "Vermont") {
				scode [u].democrate = 67;
				scode [u].republican = 30;
			}
			if (scode [u].name == "Washington") {
				scode [u].democrate = 57;
				scode [u].republican = 40;
			}
			if (scode [u].name == "Wyoming") {
				scode [u].democrate = 32;
				scode [u].republican = 64;
			}
			// Michigan and Ohio only get republican set to 2, while their democrate values stay as
			// in the scene.
			if (scode [u].name == "Michigan") {
				scode [u].republican = 2;
			}
			if (scode [u].name == "Ohio") {
				scode [u].republican = 2;
			}
		}
	}


	/// <summary>
	/// Plays the computer's turn at once and leaves its ending to Update. It saves and replaces the
	/// info text, disables the first three map buttons and sets botTurn.
	/// </summary>
	public void countTimer(){
		// Captured here so that Update can restore the text and buttons after three seconds.
		txtT1 = GameObject.FindGameObjectWithTag("StateInfoCanvas").GetComponent<Canvas>().GetComponentInChildren<Text>();
		tempTXT = txtT1.text;
		tmpBtn = mainmap.GetComponentsInChildren<Button>();
		for (int u = 0; u < 3; u++){
			tmpBtn[u].interactable = false;
		}
		txtT1.text = "Please Wait While COM plays";

		botTurn = true;
		List<StateCode> rep = new List<StateCode>();
		List<StateCode> dem = new List<StateCode>();
		List<StateCode> eq = new List<StateCode>();
		for (int i = 0; i < 51; i++)
		{
			// The list named rep receives states where democrate leads, and dem receives states
			// where republican leads. The computer flips states out of the list its opponent
			// holds.
			if (scode[i].democrate > scode[i].republican)
			{
				rep.Add(scode[i]);
			}
			else if (scode[i].democrate < scode[i].republican)
			{
				dem.Add(scode[i]);
			}
			else
			{
				eq.Add(scode[i]);
			}
		}

		// Sorted in ascending order of electors, so states with the fewest electors are taken
		// first.
		List<StateCode> lowestRepState = rep.OrderBy(o => o.electors).ToList();
		List<StateCode> lowestDemState  = dem.OrderBy(o => o.electors).ToList();
		List<StateCode> lowestEQState = eq.OrderBy(o => o.electors).ToList();

		int demEl=0;
		int repEl=0;
		calcElectors (ref demEl, ref repEl, false);
		// Acts only while the computer trails in electors. It never spends pp and does not go
		// through setStateForDecision.
		if (playerInTurn.rep) {
			if (demEl > repEl) {
				int lrep = 0;
				int leq = 0;
				// Each pass costs 30% of money, truncated to long. From 10000 it goes 7000, 4900,
				// 3430, 2401, 1680, so there are at most five passes.
				while (demEl>repEl && playerInTurn.money > 2000) {
					playerInTurn.money = (long)(playerInTurn.money * .7);
					// Tied states are used first: each gets a one-point lead and change set to 1.
					// Electors are not recounted on this branch, so the loop keeps taking tied
					// states while money lasts.
					if (lowestEQState.Count () - leq > 0) {
						lowestEQState [leq].republican = lowestEQState [leq].democrate + 1;
						lowestEQState [leq].change = 1;
						leq += 1;
					} else {
						// Once no tied states are left, the state with the fewest electors among
						// those led by democrate is flipped by one point, and both totals are
						// recounted from zero.
						lowestRepState [lrep].republican = lowestRepState [lrep].democrate + 1;
						lrep += 1;
						demEl = 0;
						repEl = 0;
						calcElectors (ref demEl, ref repEl, false);
					}
				}//end of while loop
			}
		} else {// Player is democrate
			// Mirrors the Republican branch for a Democratic computer, with change set to -1 and
			// the lists of states led by republican.
			if (repEl > demEl) {
				int ldem = 0;
				int leq = 0;
				while (repEl>demEl && playerInTurn.money > 2000) {
					playerInTurn.money = (long)(playerInTurn.money * .7);
					if (lowestEQState.Count () - leq > 0) {
						lowestEQState [leq].democrate = lowestEQState [leq].republican + 1;
						lowestEQState [leq].change = -1;
						leq += 1;
					} else {
						lowestDemState [ldem].democrate = lowestDemState [ldem].republican + 1;
						ldem += 1;
						demEl = 0;
						repEl = 0;
						calcElectors (ref demEl, ref repEl, false);
					}
				}
			}
		}
	 }    
}//end of mainplay class
