/*
 * The engine's part: builds in code the menu scene and the two prefabs (the match "gameScene" and
 * the cup ceremony) with the objects, components and fields the scripts look up or are handed.
 * Art is blank placeholder sprites named for what they show.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build wires every script field by hand, so a field not set here stays null; the match and
/// ceremony prefabs are only kept in script fields and are never passed to Host.AddRoot.
/// </summary>
static class Scene
{
	/// <summary>The UI buttons: object name to the panel and the handler the scene's button calls.</summary>
	public static readonly Dictionary<string, (GameObject panel, string handler)> buttons = new Dictionary<string, (GameObject, string)> ();

	/// <summary>
	/// Every object is made here: tag defaults to Untagged, active sets only the object's own flag,
	/// and x and y become localPosition, measured from the parent when there is one.
	/// </summary>
	static GameObject Make (string name, GameObject parent, float x = 0, float y = 0, string tag = "Untagged", bool active = true)
	{
		var go = new GameObject (name) { tag = tag, activeSelf = active };
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3 (x, y, 0);
		return go;
	}

	static T Add<T> (GameObject go) where T : Component, new() => go.AddComponent<T> ();

	/// <summary>An object whose Animator shows or hides it, with the script that drives it.</summary>
	static T Panel<T> (string name, GameObject parent, bool active = true) where T : Component, new()
	{
		GameObject go = Make (name, parent, active: active);
		// A Play of confirmPanelHide sends onAnimEnd to this object 0.3 s later; NeedCreditsPanel,
		// and so RematchPanel, deactivate themselves in that handler after close.
		Add<Animator> (go).AddEvent ("confirmPanelHide", 0.3f, "onAnimEnd");
		return Add<T> (go);
	}

	static void Button (string name, Component panel, string handler)
	{
		// The child exists so GameObject.Find gets the name: Program looks the name up first and
		// answers "not shown" before it ever reads buttons.
		Make (name, panel.gameObject);
		buttons [name] = (panel.gameObject, handler);
	}

	static Collider2D Box (GameObject go, float width = 1, float height = 1, bool trigger = false)
	{
		// A plain 1 by 1 box unless told otherwise; size is the extent OverlapPoint tests around
		// the object's position, and isTrigger decides which messages Program.Hit sends.
		Collider2D c = Add<Collider2D> (go);
		c.size = new Vector2 (width, height);
		c.isTrigger = trigger;
		return c;
	}

	/// <summary>
	/// Names run from 1, so entry i - 1 is item i: getFace("7") reads faces[6], the sprite "face
	/// 7".
	/// </summary>
	static Sprite[] Sprites (string what, int count) => Enumerable.Range (1, count).Select (i => new Sprite (what + " " + i)).ToArray ();

	/// <summary>The touch buttons l, r, u and s; returns u, whose sprite shows jump or header.</summary>
	static GameObject Controls (GameObject parent)
	{
		GameObject b = null;
		// Each button is tagged with its own name; u comes last in the array, so b holds it when
		// the loop ends, and reordering the tuples changes what playerControl.btn receives.
		foreach (var (tag, x) in new[] { ("l", -7f), ("r", -5.5f), ("s", 7f), ("u", 5.5f) }) {
			b = Make (tag, parent, x, -4.5f, tag);
			Box (b);
			Add<SpriteRenderer> (b);
		}
		return b;
	}

	public static void Build ()
	{
		GameObject global = Make ("GLOBAL", null);
		Add<GLOBAL> (global);
		GetTeam teams = Add<GetTeam> (global);
		teams.faces = Sprites ("face", 32);
		teams.banners = Sprites ("banner", 32);
		teams.names = Sprites ("name", 32);

		// Tagged MainCamera because Camera.main looks the camera up by that tag; UIscript sits on
		// the same object.
		GameObject camera = Make ("Main Camera", null, tag: "MainCamera");
		Add<Camera> (camera);
		UIscript uiScript = Add<UIscript> (camera);

		// UI starts inactive; loading is a separate root and is handed the reference to it.
		GameObject ui = Make ("UI", null, active: false);
		GameObject loading = Make ("loading", null);
		Add<loadingScript> (loading).UI = ui;

		GameObject bg = Make ("bg", ui);
		// Several objects share the tag x (this one, bills, settingsBtn, likeBtn, showReport and
		// FreeCreditsBtn), so a search by that tag returns them together.
		GameObject soundTrack = Make ("soundTrack", ui, tag: "x");
		uiScript.billsTxt = Add<Text> (Make ("bills", ui, tag: "x"));
		// Order matters: UIscript.animateBills takes an index, 0 for the spent effect and 1 for
		// the earned one, and activates the effect, which starts inactive.
		uiScript.particles = new[] { "particlesSpent", "particlesEarned" }.Select (n => {
			GameObject p = Make (n, ui, active: false);
			Add<ParticleSystem> (p);
			return Add<particlesObject> (p);
		}).ToArray ();
		Add<SpriteRenderer> (Panel<Overlay> ("overlay", ui).gameObject);
		// One overlay shared by the rematch, free credits, confirm and need credits panels, so
		// closing any of them hides it for all.
		OverlayUI overlayUI = Panel<OverlayUI> ("overlayUI", ui);
		Toast toast = Add<Toast> (Make ("toast", ui));
		Add<Text> (toast.gameObject);

		LevelLine levelLine = Panel<LevelLine> ("levelLine", ui);
		levelLine.levelTxt = Add<Text> (levelLine.gameObject);
		iconsMenu icons = Panel<iconsMenu> ("iconsMenu", ui);
		icons.bg = bg;
		icons.levelLine = levelLine;
		Panel<playBtn> ("playBtn", ui);
		Panel<competitionBtn> ("competitionBtn", ui);
		GameObject comPanelGO = Panel<comPanel> ("comPanel", ui).gameObject;
		Add<newGameBtn> (Make ("newGameBtn", comPanelGO));
		loadgameBtn load = Add<loadgameBtn> (Make ("loadgameBtn", comPanelGO));

		comTable table = Panel<comTable> ("comTable", ui);
		table.names = new SpriteRenderer[4];
		table.points = new Text[4];
		// Exactly four rows, as comTable.refrech fills rows 0 to 3.
		for (int i = 0; i < 4; i++) {
			table.names [i] = Add<SpriteRenderer> (Make ("row " + (i + 1), table.gameObject));
			table.points [i] = Add<Text> (Make ("points " + (i + 1), table.gameObject));
		}
		load.table = table.gameObject;
		Round round = Panel<Round> ("Round", ui);
		Add<SpriteRenderer> (round.gameObject);
		// Five sprites, indexed by Round.actualRound: 0 to 3 the knockout rounds, 4 the won cup.
		round.rounds = new[] { "round of 16", "quarter-final", "semi-final", "final", "cup won" }.Select (n => new Sprite (n)).ToArray ();

		// The match prefab is built once; continueBtn, the rematch panel and every team tile all
		// instantiate this same object.
		GameObject gameScene = BuildMatch ();
		continueBtn next = Add<continueBtn> (Make ("continueBtn", ui));
		next.gameScene = gameScene;
		next.ceremony = BuildCeremony ();
		next.bg = bg;

		resultPanel result = Panel<resultPanel> ("resultPanel", ui);
		Make ("advance", result.gameObject, active: false);
		Make ("separator", result.gameObject, active: false);
		Add<mainMenuBtn> (Make ("mainMenuBtn", result.gameObject)).table = table.gameObject;
		result.team = Make ("resultTeam", result.gameObject);
		result.opponent = Make ("resultOpponent", result.gameObject);
		Add<SpriteRenderer> (result.team);
		Add<SpriteRenderer> (result.opponent);
		result.teamScore = Make ("resultTeamScore", result.gameObject);
		result.opponentScore = Make ("resultOpponentScore", result.gameObject);
		Add<Text> (result.teamScore);
		Add<Text> (result.opponentScore);
		result.globals = global;
		result.bg = bg;
		result.soundTrack = soundTrack;
		// Starts inactive, as do the confirm and need credits panels below.
		result.rematchPanel = Panel<RematchPanel> ("rematchPanel", ui, false);
		result.rematchPanel.overlayUI = overlayUI;
		result.rematchPanel.gameScene = gameScene;
		result.rematchPanel.result = result;
		// The handler names are RematchPanel's public methods; both first call the close it
		// inherits from NeedCreditsPanel.
		Button ("rematchBtn", result.rematchPanel, "rematch");
		Button ("skipBtn", result.rematchPanel, "skip");

		GameObject settings = Panel<settingsPanel> ("settingsPanel", ui).gameObject;
		switcher sound = Add<switcher> (Make ("switcher", settings));
		Add<SpriteRenderer> (sound.gameObject);
		sound.off = new Sprite ("sound off");
		sound.on = new Sprite ("sound on");
		// Objects time1 to time4, each timeSetter given a min equal to its number.
		for (int i = 1; i <= 4; i++) {
			GameObject t = Make ("time" + i, settings);
			Add<SpriteRenderer> (t);
			Add<timeSetter> (t).min = i;
		}
		Add<settingsBtn> (Make ("settingsBtn", ui, tag: "x")).settPanel = settings;
		Add<like> (Make ("like", Panel<likePanel> ("likePanel", ui).gameObject));
		Add<likeBtn> (Make ("likeBtn", ui, tag: "x"));
		Add<reportBtn> (Make ("reportBtn", Panel<reportPanel> ("reportPanel", ui).gameObject));
		Add<showReport> (Make ("showReport", ui, tag: "x"));
		GameObject rateBox = Make ("rateBox", ui);
		Add<rateBoxIco> (Make ("rateBoxIco", rateBox));
		GameObject rateGO = Make ("rate", rateBox);
		Add<rate> (rateGO);
		Add<AlreadyRated> (rateGO);
		Add<AlreadyRated> (Make ("AlreadyRated", rateBox));
		Add<rateBoxNotNow> (Make ("rateBoxNotNow", rateBox));

		FreeCredits freeCredits = Panel<FreeCredits> ("FreeCredits", ui);
		freeCredits.loadingSpinner = Make ("spinner", freeCredits.gameObject, active: false);
		freeCredits.toast = toast;
		freeCredits.uiScript = uiScript;
		freeCredits.overlayUI = overlayUI;
		Button ("watchVideoBtn", freeCredits, "onWatchVideoClick");
		Button ("completeTaskBtn", freeCredits, "onCompleteTaskClick");
		Button ("freeCreditsClose", freeCredits, "onCloseClick");
		GameObject creditsBtn = Make ("FreeCreditsBtn", ui, tag: "x");
		Add<SpriteRenderer> (creditsBtn);
		FreeCreditsBtn countdown = Add<FreeCreditsBtn> (creditsBtn);
		// Ten digit sprites, so nums[d] is the sprite of digit d; tens and units are the two
		// renderers they are drawn on.
		countdown.nums = Enumerable.Range (0, 10).Select (i => new Sprite ("digit " + i)).ToArray ();
		countdown.btnSprite = new Sprite ("free credits");
		countdown.d = Add<SpriteRenderer> (Make ("tens", creditsBtn));
		countdown.u = Add<SpriteRenderer> (Make ("units", creditsBtn));
		countdown.freeCreditsPanel = freeCredits;

		ConfirmBuyPanel confirm = Panel<ConfirmBuyPanel> ("ConfirmBuyPanel", ui, false);
		confirm.costTxt = Add<Text> (Make ("cost", confirm.gameObject));
		confirm.uiScript = uiScript;
		confirm.overlayUI = overlayUI;
		Button ("confirmBtn", confirm, "onConfirmClick");
		Button ("confirmClose", confirm, "onCloseClick");
		NeedCreditsPanel needCredits = Panel<NeedCreditsPanel> ("NeedCreditsPanel", ui, false);
		needCredits.overlayUI = overlayUI;
		Button ("needCreditsClose", needCredits, "close");

		Panel<pickTeam> ("pickTeam", ui);
		Panel<pickOpponent> ("pickOpponent", ui);
		GameObject groupsGO = Panel<groups> ("groups", ui).gameObject;
		// Listed in group order, so group g gets the click script of letter 'A' + g;
		// AddComponent(Type) is used below because the type comes from this array.
		System.Type[] clicks = { typeof (groupAClick), typeof (groupBClick), typeof (groupCClick), typeof (groupDClick),
			typeof (groupEClick), typeof (groupFClick), typeof (groupGClick), typeof (groupHClick) };
		Sprite locked = new Sprite ("locked");
		for (int g = 0; g < 8; g++) {
			GameObject group = Make ("group" + (char)('A' + g), groupsGO);
			Add<Animator> (group);
			group.AddComponent (clicks [g]);
			// Group g holds teams g*4+1 to g*4+4: g = 2, group C, gives tiles 9 to 12.
			for (int n = g * 4 + 1; n <= g * 4 + 4; n++) {
				// Each tile sits under a "Team n" holder; its name "tile n" has a space, which
				// Program joins back into one name.
				teamSelect tile = Add<teamSelect> (Make ("tile " + n, Make ("Team " + n, group)));
				Add<SpriteRenderer> (tile.gameObject);
				tile.globals = global;
				tile.table = table.gameObject;
				tile.bg = bg;
				tile.gameScene = gameScene;
				tile.fadeSprite = new Sprite ("team " + n);
				tile.lockSprite = locked;
				// Teams 1 to 16, groups A to D, cost nothing; teams 17 to 32 cost 20.
				tile.cost = n <= 16 ? 0 : 20;
				tile.confirmPanel = confirm;
				tile.needCreditsPanel = needCredits;
			}
		}
		// Only these four roots are registered; the prefabs built above stay out until something
		// instantiates them.
		Host.AddRoot (global);
		Host.AddRoot (camera);
		Host.AddRoot (loading);
		Host.AddRoot (ui);
	}

	/// <summary>The match prefab; the ball comes first, as its Start saves the classes the players read.</summary>
	static GameObject BuildMatch ()
	{
		GameObject root = Make ("gameScene", null);
		// Ball at (-2, 0), tagged ball; its Rigidbody2D is handed to the player's head below.
		GameObject ballGO = Make ("ball", root, -2, 0, "ball");
		Add<ball> (ballGO);
		Rigidbody2D ballRB = Add<Rigidbody2D> (ballGO);
		Box (ballGO, 0.4f, 0.4f);

		GameObject player = Make ("player", root, -4, -2);
		Add<Rigidbody2D> (player);
		Box (player, 0.6f, 1);
		playerControl control = Add<playerControl> (player);
		// Tagged boot, while the enemy's foot is tagged bootEnemy, so a receiver can tell the two
		// apart by tag.
		GameObject boot = Make ("bootContainer1", player, 0.3f, -0.4f, "boot");
		Add<Animator> (boot);
		Add<shoot> (boot);
		Box (boot, 0.3f, 0.3f);
		GameObject headGO = Make ("head", player, 0, 0.6f);
		Animator header = Add<Animator> (headGO);
		// Both events go to the head object, where head receives them: a Play of header1 sends
		// endHit 0.3 s later and allowHit 0.5 s later.
		header.AddEvent ("header1", 0.3f, "endHit");
		header.AddEvent ("header1", 0.5f, "allowHit");
		Add<SpriteRenderer> (headGO);
		// A trigger box, so Program.Hit sends OnTriggerEnter2D to the head and to whatever it
		// touches, never collision messages.
		Box (headGO, 0.5f, 0.5f, true);
		control.playerHead = Add<head> (headGO);
		control.playerHead.ballRB = ballRB;
		control.jumpSprite = new Sprite ("jump");
		control.headerSprite = new Sprite ("header");

		GameObject enemyGO = Make ("enemy", root, 4, -1.9f);
		Add<Rigidbody2D> (enemyGO);
		Box (enemyGO, 0.6f, 1);
		Add<AudioSource> (enemyGO).clip = new AudioClip ("kickoff");
		Add<enemy> (enemyGO);
		GameObject foot = Make ("enemyFoot", enemyGO, -0.3f, -0.4f, "bootEnemy");
		Add<Animator> (foot);
		Add<enemyFoot> (foot);
		Box (foot, 0.3f, 0.3f);
		GameObject enemyHeadGO = Make ("enemyHead", enemyGO, 0, 0.6f);
		Add<SpriteRenderer> (enemyHeadGO);
		Add<enemyHead> (enemyHeadGO);
		GameObject banner = Make ("playerBanner", root, -3, 3);
		Add<SpriteRenderer> (banner);
		Add<playerBanner> (banner);
		banner = Make ("enemyBanner", root, 3, 3);
		Add<SpriteRenderer> (banner);
		Add<enemyBanner> (banner);

		GameObject scoreText = Make ("scoreText", root, 0, 3.5f);
		Add<GUIText> (scoreText);
		foreach (string side in new[] { "Lgoal", "Rgoal" }) {
			// Nets sit at x -8.5 and 8.5 as 1 by 2 trigger boxes, so a hit with the ball gives
			// OnTriggerEnter2D.
			GameObject net = Make (side, root, side == "Lgoal" ? -8.5f : 8.5f, -1.5f);
			Box (net, 1, 2, true);
			// Built inside the loop, so each net gets its own four clips, named goal sound 1 to 4;
			// both nets share one scoreText.
			AudioClip[] cheers = Enumerable.Range (1, 4).Select (i => new AudioClip ("goal sound " + i)).ToArray ();
			if (side == "Lgoal") {
				Lgoaldetec l = Add<Lgoaldetec> (net);
				(l.goal1, l.goal2, l.goal3, l.goal4, l.scoreText) = (cheers [0], cheers [1], cheers [2], cheers [3], scoreText);
			} else {
				Rgoaldetec r = Add<Rgoaldetec> (net);
				(r.goal1, r.goal2, r.goal3, r.goal4, r.scoreText) = (cheers [0], cheers [1], cheers [2], cheers [3], scoreText);
			}
		}
		GameObject goalGO = Make ("goal", root, 0, 1);
		Add<SpriteRenderer> (goalGO);
		Add<goal> (goalGO).player = player;

		GameObject score = Make ("Score", root);
		Add<Score> (score);
		GameObject clock = Make ("time", root);
		Add<GUIText> (clock);
		Add<AudioSource> (clock).clip = new AudioClip ("whistle");
		time t = Add<time> (clock);
		// The score panel's renderer is on the Score object, not on the clock that carries time.
		t.scorePanelRendrer = Add<SpriteRenderer> (score);
		t.p20 = Make ("plus20", root);
		Add<Animator> (t.p20);
		Add<plus20> (t.p20);

		Add<pauseBtn> (Make ("pauseBtn", root));
		GameObject pause = Panel<pausepanel> ("pausepanel", root).gameObject;
		Add<resumeBtn> (Make ("resumeBtn", pause));
		Add<pauseMainMenu> (Make ("pauseMainMenu", pause)).timeGO = clock;
		Add<startCountDown> (Make ("startCountDown", root));
		// Tagged g here, while the ceremony's ground is tagged ground.
		Box (Make ("ground", root, 0, -2.8f, "g"), 20, 0.5f);
		control.btn = Controls (root);
		return root;
	}

	/// <summary>The cup ceremony prefab; trophy is a direct child of its root, hidden until the celebration.</summary>
	static GameObject BuildCeremony ()
	{
		GameObject root = Make ("ceremony", null);
		Box (Make ("ground", root, 0, -2.8f, "ground"), 20, 0.5f);
		GameObject ballGO = Make ("dummyBall", root, -2, 0, "ball");
		Add<Rigidbody2D> (ballGO);
		Box (ballGO, 0.4f, 0.4f);
		Add<DummyBall> (ballGO);

		GameObject trophy = Make ("trophy", root, 0, 1, active: false);
		Add<Animator> (trophy);
		GameObject player = Make ("dummyPlayer", root, -3, -2.362f);
		Add<Rigidbody2D> (player);
		Box (player, 0.6f, 1);
		Add<Animator> (player);
		Add<AudioSource> (player).clip = new AudioClip ("crowd");
		dummyPlayer celebrant = Add<dummyPlayer> (player);
		GameObject foot = Make ("foot", player, 0.3f, -0.4f, "boot");
		Add<Animator> (foot);
		Box (foot, 0.3f, 0.3f);
		// The ceremony player's foot carries shoot, the same script as the match boot, and is
		// handed to dummyPlayer.
		celebrant.foot = Add<shoot> (foot);
		celebrant.trophy = trophy;
		celebrant.trophyMainMenu = Add<mainMenuTrophy> (trophy);
		celebrant.anthem = new AudioClip ("anthem");

		GameObject dummy = Make ("dummy", root, 3, -2);
		Add<Rigidbody2D> (dummy);
		Box (dummy, 0.6f, 1);
		Add<AudioSource> (dummy).clip = new AudioClip ("knock");
		DummyScript script = Add<DummyScript> (dummy);
		script.head = Add<SpriteRenderer> (Make ("dummyHead", dummy, 0, 0.6f));
		script.player = player;
		script.btns = Make ("btns", root);
		// The return value is ignored here: the four buttons are reached through btns, their
		// parent.
		Controls (script.btns);
		script.hitThem = Make ("hitThem", root, 0, 2);
		return root;
	}
}
