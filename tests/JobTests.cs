/*
 * Drives the game through Session, one test for each player task: a script of semicolon-separated
 * steps (wait seconds, click a named object, touch a control with a phase, key escape, hit one
 * object with another, show an object) runs from the given starting PlayerPrefs entries. Each test
 * then checks the printed "NAME: what" lines through Shows, Lines and Output, and saved values
 * through Pref, which gives strings such as "1" even for int entries and null for a key never
 * saved. The script constants and SavedCup are also used by RuleTests, which imports them
 * statically.
 */
using Xunit;

/// <summary>One test for each job of JOBS.md, typed as a player does.</summary>
public class JobTests
{
	/// <summary>
	/// Passes the 4 s splash, then picks team 1 in group A and opponent 5 in group B; later
	/// expected lines such as face 1 and face 5 follow from these picks.
	/// </summary>
	public const string Friendly = "wait 4; click playBtn; click groupA; click tile 1; click groupB; click tile 5";
	/// <summary>
	/// Starts a new cup with team 9 from group C, which the Cup test expects saved as team1 to
	/// team4 = 9, 10, 11, 12, the same group SavedCup uses.
	/// </summary>
	public const string Cup = "wait 4; click competitionBtn; click newGameBtn; click groupC; click tile 9";
	/// <summary>
	/// Needs a saved cup in the prefs, such as SavedCup gives: the table opens, continue leads to
	/// the match, and the countdown is clicked after 1.6 s.
	/// </summary>
	public const string LoadCup = "wait 4; click competitionBtn; click loadgameBtn; click continueBtn; wait 1.6; click startCountDown";
	/// <summary>
	/// The leading comma matters: MyTeams_ListsTeamsAfterCommasOnly shows that a team counts only
	/// after a comma, so ",1,5,9" owns teams 1, 5 and 9.
	/// </summary>
	public static readonly (string, object) Owned = ("myTeams", ",1,5,9");

	/// <summary>A saved cup: team 9 with its group 9 to 12, at this comStat.</summary>
	public static (string, object)[] SavedCup (int comStat, string oppos = "10") => new (string, object)[] {
		("team1", 9), ("team2", 10), ("team3", 11), ("team4", 12), ("comStat", comStat), ("oppos", oppos), ("mode", "com"), ("chosentime", 1),
		("team1score", 0), ("team2score", 0), ("team3score", 0), ("team4score", 0)
	};

	[Fact]
	public void Start_SplashThenMenuSignedInWithSavedMute ()
	{
		// At 3.9 s UI is still inactive and 0.1 s later it turns active, so the splash ends at 4
		// s; the saved mute of 1 gives volume 0.
		var s = new Session ("wait 3.9; show UI; wait 0.1", ("mute", 1), ("cups", 5));
		s.Shows ("Social: signed in", "UI: position=(0, 0) velocity= active=False", "UI: active=True",
			"AudioListener: volume=0", "iconsMenu: show=True", "levelLine: text=Level 2", "playBtn: show=True", "competitionBtn: show=True");
	}

	[Fact]
	public void FriendlySetup_SavesTeamsAndMakesTheMatch ()
	{
		// The extra 1.4 s let the match scene be cloned; Pref returns strings, so the saved picks
		// are compared as "1", "5" and "exh".
		var s = new Session (Friendly + "; wait 1.4; show gameScene(Clone); wait 0.2", Owned);
		s.Shows ("pickTeam: show=True", "groupA: show=True", "pickOpponent: show=True", "groupB: show=True",
			"gameScene(Clone): not shown", "gameScene(Clone): made", "bg: active=False");
		Assert.Equal (("1", "5", "exh"), (s.Pref ("team"), s.Pref ("opponent"), s.Pref ("mode")));
	}

	[Fact]
	public void MatchStart_CountdownHoldsTimeAndSetsClockFacesAndPlaces ()
	{
		// chosentime 3 starts the clock at 1:30; 1 s after the countdown click it reads 1:29 and
		// 1:28 must not appear, so the clock does not run during the countdown.
		var s = new Session (Friendly + "; wait 5; show time; click startCountDown; wait 1", Owned, ("chosentime", 3), ("ratio", 1));
		foreach (string line in new[] { "head: sprite=face 1", "playerBanner: sprite=banner 1", "enemyHead: sprite=face 5",
			"enemyBanner: sprite=banner 5", "bills: active=False", "time: position=(1.76, 1.035) velocity= active=True" })
			Assert.Contains (line, s.Lines);
		s.Shows ("time: text=1:30", "startCountDown: active=False", "time: text=1:29");
		Assert.DoesNotContain ("time: text=1:28", s.Lines);
	}

	[Fact]
	public void PlayerControls_MoveJumpHeaderAndKick ()
	{
		// Holding r gives velocity (4, 0) and releasing it stops the player; u gives (0, 4), and a
		// second u touch 0.2 s after the first is expected to give the header sprite and
		// animation; s shoots and its release stops shooting.
		var s = new Session (Friendly + "; wait 2; click startCountDown; touch r stationary; show player; touch r ended; show player; " +
			"touch u stationary; show player; wait 0.2; touch u ended; touch u stationary; touch s stationary; touch s ended", Owned);
		s.Shows ("velocity=(4, 0) active=True", "velocity=(0, 0) active=True", "velocity=(0, 4) active=True",
			"u: sprite=header", "head: play header1", "bootContainer1: shooting=True", "bootContainer1: shooting=False");
	}

	[Fact]
	public void Ball_PushedByKickOpponentKickAndHeader ()
	{
		// Each push runs in its own Session, so each velocity comes from one push only; it is
		// matched as a substring of Output.
		var kick = new Session (Friendly + "; wait 2; click startCountDown; touch s stationary; hit bootContainer1 ball; show ball", Owned);
		Assert.Contains ("velocity=(0.04, 0.04)", kick.Output);
		var enemyKick = new Session (Friendly + "; wait 2; click startCountDown; wait 5; hit enemyFoot ball; show ball", Owned);
		Assert.Contains ("velocity=(-0.024, -0.024)", enemyKick.Output);
		var header = new Session (Friendly + "; wait 2; click startCountDown; touch u stationary; wait 0.2; touch u ended; " +
			"touch u stationary; hit head ball; show ball", Owned);
		Assert.Contains ("velocity=(0.1, -0.004)", header.Output);
	}

	[Fact]
	public void ComputerOpponent_SteersJumpsAndKicksWithTheCupBonus ()
	{
		// With cups 5 the enemy runs at -2.2, where Goals_ScoreAndReturnToKickoff, which has no
		// cups entry, expects -2: the cup bonus of the test name.
		var s = new Session (Friendly + "; wait 2; click startCountDown; show enemy; wait 3; show enemy; wait 1", Owned, ("cups", 5));
		s.Shows ("enemy: position=(3.956, -1.9) velocity=(-2.2, 0) active=True", "velocity=(0, 2.4) active=True", "enemyFoot: shooting=True");
	}

	[Fact]
	public void Goals_ScoreAndReturnToKickoff ()
	{
		// Three goals are scored (Rgoal, Lgoal, Rgoal), and the counts below expect three goal
		// sounds yet only two enemy kickoff sounds.
		var s = new Session (Friendly + "; wait 2; click startCountDown; hit ball Rgoal; wait 1.9; show ball; wait 0.2; show enemy; show ball; show player; " +
			"wait 3; hit ball Lgoal; wait 3; hit ball Rgoal; wait 1.5; show ball", Owned);
		s.Shows ("scoreText: text=1-0", "goal: visible=True", "ball: position=(-2, 0) velocity=(0, 0) active=True",
			"enemy: position=(3.76, -1.9) velocity=(-2, 0) active=True", "ball: position=(2, 0) velocity=(0, 0) active=True",
			"player: position=(-4, -2) velocity=(0, 0) active=True", "scoreText: text=1-1");
		Assert.Equal (3, s.Lines.Count (l => l.StartsWith ("goal sound ") && l.EndsWith (": sound played")));
		Assert.Equal (2, s.Lines.Count (l => l == "enemy: sound kickoff"));
		// A goal during the last goal's kickoff keeps its banner shown.
		Assert.DoesNotContain ("goal: visible=False", s.Lines.SkipWhile (l => l != "scoreText: text=2-1").TakeWhile (l => !l.StartsWith ("ball: ")));
	}

	[Fact]
	public void MatchEnd_SavesScoresAndShowsTheResult ()
	{
		// With chosentime 1, 47 s after the countdown click reach 0:00 and the whistle; the single
		// Rgoal hit is saved as playerScore 1 and enemyScore 0.
		var s = new Session (Friendly + "; wait 2; click startCountDown; hit ball Rgoal; wait 47", Owned, ("chosentime", 1));
		s.Shows ("time: text=0:00", "Score: color=RGBA(1, 0, 0, 1)", "time: sound whistle", "bills: active=True",
			"resultTeam: sprite=name 1", "resultOpponent: sprite=name 5",
			"resultTeamScore: text=1", "resultOpponentScore: text=0", "resultPanel: show=True", "Fyber: INTERSTITIAL shown");
		Assert.Equal (("1", "0"), (s.Pref ("playerScore"), s.Pref ("enemyScore")));
	}

	[Fact]
	public void Pause_StopsTimeResumesAndLeaves ()
	{
		// The clock reads 0:39 one second in; 3 s of pause leave it there, 1 s after resume it
		// reads 0:38, and escape pauses again before 0:37 could appear.
		var s = new Session (Friendly + "; wait 2; click startCountDown; wait 1; click pauseBtn; wait 3; click resumeBtn; wait 1; " +
			"key escape; wait 1; click pauseMainMenu", Owned);
		s.Shows ("time: text=0:39", "AudioListener: volume=0", "pausepanel: show=True", "AudioListener: volume=1",
			"pausepanel: show=False", "time: text=0:38", "pausepanel: show=True", "iconsMenu: show=True", "gameScene(Clone): destroyed");
		Assert.DoesNotContain ("time: text=0:37", s.Lines);
	}

	[Fact]
	public void Cup_BuildsTheGroupPlaysItAndAdvances ()
	{
		// Winning the first group game with one goal, then 48 s, is expected to save team1score 3
		// and comStat 3, keep oppos at 10, and show the advance marker.
		var s = new Session (Cup + "; click continueBtn; wait 1.6; click startCountDown; hit ball Rgoal; wait 48; click mainMenuBtn", Owned, ("chosentime", 1));
		s.Shows ("row 1: sprite=name 9", "comTable: show=True", "comTable: show=False", "gameScene(Clone): made",
			"head: sprite=face 9", "enemyHead: sprite=face 10", "advance: active=True", "resultPanel: show=True");
		Assert.Equal (new[] { "9", "10", "11", "12", "3", "10", "com", "3" },
			new[] { "team1", "team2", "team3", "team4", "team1score", "oppos", "mode", "comStat" }.Select (s.Pref));
	}

	[Fact]
	public void CupContinued_RematchThenSkipRecordsTheDraw ()
	{
		// No goal is scored, so the game against team 11 ends level: a rematch replays it, and
		// skipping after the second level result records a draw, 1 point each for team 9 and team
		// 11, with 11 appended to oppos after 10.
		var s = new Session (LoadCup + "; wait 43; click rematchBtn; wait 0.1; click startCountDown; wait 43; click skipBtn", SavedCup (3));
		s.Shows ("comTable: show=True", "enemyHead: sprite=face 11", "rematchPanel: play confirmPanelShow", "gameScene(Clone): destroyed",
			"rematchPanel: play confirmPanelHide", "gameScene(Clone): made", "rematchPanel: play confirmPanelShow", "resultPanel: show=True");
		Assert.Equal (("1", "1", "10|11"), (s.Pref ("team1score"), s.Pref ("team3score"), s.Pref ("oppos")));
	}

	[Fact]
	public void CupWon_CeremonyKnocksDownSevenDummiesThenTheTrophy ()
	{
		// Seven rounds of two hits on dummy 9, after one hit on dummy 8, are expected to give
		// exactly seven knock sounds.
		string hits = string.Concat (Enumerable.Repeat ("; hit dummyBall dummy 9; hit dummyBall dummy 9; wait 1.1", 7));
		// oppos lists seven teams, and the dummy faces include 10 and 2, its first and last; the
		// win adds 1 cup (4 to 5) and 10 bills (3 to 13) and resets comStat to 0.
		var s = new Session ("wait 4; click competitionBtn; click loadgameBtn; click continueBtn; wait 1.6; hit dummyBall dummy 8" + hits +
			"; wait 1; click trophy; wait 2", SavedCup (9, "10|11|12|5|20|30|2").Append (("cups", 4)).Append (("bills", 3)).ToArray ());
		s.Shows ("Round: sprite=cup won", "ceremony(Clone): made", "dummyHead: sprite=face 10", "dummyHead: sprite=face 2",
			"trophy: active=True", "Social: score 5 reported to LEADERBOARD_CUPS_ID", "Social: ACHIEVEMENT_5_CUPS_ID reported at 100%",
			"trophy: play trophyMainMenu", "dummyPlayer: sound anthem", "ceremony(Clone): destroyed", "iconsMenu: show=True");
		Assert.Equal (7, s.Lines.Count (l => l == "dummy: sound knock"));
		Assert.Equal (("5", "13", "0"), (s.Pref ("cups"), s.Pref ("bills"), s.Pref ("comStat")));
	}

	[Fact]
	public void TeamShop_NeedCreditsThenBuyUnlocks ()
	{
		// 19 bills are one short of the 20 that team 17 costs, so the need-credits panel opens;
		// with 25 the purchase leaves 5 and appends 17 to ",3".
		var s = new Session ("wait 4; click playBtn; click groupE; click tile 17; click needCreditsClose; wait 1", ("bills", 19));
		s.Shows ("NeedCreditsPanel: play confirmPanelShow", "NeedCreditsPanel: play confirmPanelHide");
		s = new Session ("wait 4; click playBtn; click groupE; click tile 17; click confirmBtn; wait 1", ("bills", 25), ("myTeams", ",3"));
		s.Shows ("cost: text=20", "ConfirmBuyPanel: play confirmPanelShow", "tile 17: sprite=team 17", "bills: text=5");
		Assert.Equal ((",3,17", "5"), (s.Pref ("myTeams"), s.Pref ("bills")));
	}

	[Fact]
	public void FreeCredits_CountdownThenVideoAndOfferWallPay ()
	{
		// The button first shows a countdown (29 as digits 2 and 9) and gives the free-credits
		// sprite after 31 s; the video and the offer wall each add 10 bills, 0 to 10 to 20, and
		// the panel opens only once.
		var s = new Session ("wait 4; click FreeCreditsBtn; wait 31; click FreeCreditsBtn; click watchVideoBtn; wait 0.1; click completeTaskBtn; wait 0.1");
		s.Shows ("tens: sprite=digit 2", "units: sprite=digit 9", "FreeCreditsBtn: sprite=free credits", "FreeCredits: play confirmPanelShow",
			"spinner: active=True", "spinner: active=False", "Fyber: REWARDED_VIDEO shown", "bills: text=10", "Fyber: OFFER_WALL shown", "bills: text=20");
		Assert.Single (s.Lines, "FreeCredits: play confirmPanelShow");
		Assert.Equal ("20", s.Pref ("bills"));
	}

	[Fact]
	public void Settings_MuteSwitchAndMatchLength ()
	{
		// The switcher is clicked twice, mute then unmute, so the saved mute ends at 0, while
		// time3 saves chosentime 3 and turns white.
		var s = new Session ("wait 4; click settingsBtn; click switcher; click time3; click switcher");
		s.Shows ("settingsPanel: active=True", "settingsPanel: show=True", "switcher: sprite=sound off", "AudioListener: volume=0",
			"time3: color=RGBA(1, 1, 1, 1)", "switcher: sprite=sound on", "AudioListener: volume=1");
		Assert.Equal (("0", "3"), (s.Pref ("mute"), s.Pref ("chosentime")));
	}

	[Fact]
	public void RateBox_RateOpensTheStoreAndSavesRated ()
	{
		// A playCount of 2 makes the rate box appear on this start; each of the three choices runs
		// in a fresh Session.
		var s = new Session ("wait 4; click rate", ("playCount", 2));
		s.Shows ("Application: open market://details?id=com.dallano.HFBUCL2017", "rateBox: active=False");
		Assert.Equal ("1", s.Pref ("rated"));
		s = new Session ("wait 4; click rateBoxNotNow", ("playCount", 2));
		s.Shows ("rateBox: active=False");
		Assert.Null (s.Pref ("rated"));
		Assert.Equal ("1", new Session ("wait 4; click AlreadyRated", ("playCount", 2)).Pref ("rated"));
	}

	[Fact]
	public void LikeAndReport_PanelsAndPages ()
	{
		var s = new Session ("wait 4; click likeBtn; click like; click showReport; click reportBtn");
		s.Shows ("overlay: show=True", "likePanel: show=True", "Application: open http://dallano.example/ucl2017/like.html",
			"reportPanel: show=True", "Application: open http://dallano.example/ucl2017/contact.php");
	}

	[Fact]
	public void BackKey_StepsBackThenQuits ()
	{
		// Three escapes close group A, then the team picker, then quit the game; the show UI step
		// after the quit must print no UI line.
		var s = new Session ("wait 4; click playBtn; click groupA; key escape; key escape; key escape; show UI");
		s.Shows ("groupA: show=True", "groupA: show=False", "playBtn: show=True", "pickTeam: show=False", "Application: quit");
		Assert.DoesNotContain ("UI: position", s.Output);
	}
}
