/*
 * Checks the rules behind JobTests' jobs with the same Session scripts and shared constants: cup
 * points and the randomly played other group game, the knockout draw and extra time, table order,
 * an empty load, no goals after time is up, back-key steps, the rate box schedule and the myTeams
 * format. Where the game draws at random, only the set of possible outcomes is checked, or the
 * saved state leaves a single choice.
 */
using Xunit;
using static JobTests;

/// <summary>The rules the jobs rest on.</summary>
public class RuleTests
{
	[Fact]
	public void CupPoints_ALossGivesTheOpponentThreeAndTheOtherGameIsSimulated ()
	{
		// The Lgoal hit loses the saved game: team 10 gets 3 and team 9 gets 0; the other pair's
		// game is random, so only its possible totals are checked, 2 for a draw (1+1) or 3 for a
		// win (3+0).
		var s = new Session (LoadCup + "; hit ball Lgoal; wait 48; click skipBtn", SavedCup (2));
		s.Shows ("rematchPanel: play confirmPanelShow", "advance: active=True", "resultOpponentScore: text=1");
		Assert.Equal (("0", "3"), (s.Pref ("team1score"), s.Pref ("team2score")));
		int[] others = { int.Parse (s.Pref ("team3score")), int.Parse (s.Pref ("team4score")) };
		Assert.Contains (others.Sum (), new[] { 2, 3 });
		Assert.All (others, p => Assert.Contains (p, new[] { 0, 1, 3 }));
		Assert.Equal ("10", s.Pref ("oppos"));
	}

	[Fact]
	public void Knockout_DrawsAnOpponentOutsideTheGroupNotYetPlayed ()
	{
		// Teams 1 to 32 other than 7 and the group 9 to 12 are marked played, 27 of them, so 7 is
		// the only team the draw can give.
		string played = string.Join ("|", Enumerable.Range (1, 32).Where (t => t != 7 && (t < 9 || t > 12)));
		var s = new Session (LoadCup, SavedCup (6, played));
		s.Shows ("Round: show=True", "Round: sprite=quarter-final", "Round: show=False", "enemyHead: sprite=face 7");
		Assert.Equal ("7", s.Pref ("opponent"));
	}

	[Fact]
	public void Knockout_ADrawGetsTwentySecondsMore ()
	{
		// SavedCup(5) is a knockout game; with no goal it stays 0-0, so at 0:00 the clock gains 20
		// s (0:19 a second later) and the whistle does not sound.
		var s = new Session (LoadCup + "; wait 41", SavedCup (5));
		s.Shows ("time: text=0:00", "plus20: play plus20-nor", "time: text=0:19");
		Assert.DoesNotContain ("time: sound whistle", s.Lines);
	}

	[Fact]
	public void ComTable_OrdersTeamsByPoints ()
	{
		// Points 1, 6, 3, 3 for teams 9 to 12 must order the rows 10, 11, 12, 9, with the tied 11
		// and 12 kept in their saved order.
		var s = new Session ("wait 4; click competitionBtn; click loadgameBtn",
			SavedCup (4).Concat (new (string, object)[] { ("team1score", 1), ("team2score", 6), ("team3score", 3), ("team4score", 3) }).ToArray ());
		s.Shows ("row 1: sprite=name 10", "points 1: text=6", "row 2: sprite=name 11", "points 2: text=3",
			"row 3: sprite=name 12", "points 3: text=3", "row 4: sprite=name 9", "points 4: text=1", "comTable: show=True");
	}

	[Fact]
	public void LoadGame_DoesNothingWithoutASavedCup ()
	{
		// With comStat 0 there is no cup to load, so the competition panel must stay open.
		var s = new Session ("wait 4; click competitionBtn; click loadgameBtn", ("comStat", 0));
		s.Shows ("comPanel: show=True");
		Assert.DoesNotContain ("comPanel: show=False", s.Lines);
	}

	[Fact]
	public void Goals_NoneOnceTimeIsUp ()
	{
		// With chosentime 1 the whistle has sounded 40.5 s after the countdown click, so the later
		// goal hit must not change the score.
		var s = new Session (Friendly + "; wait 2; click startCountDown; wait 40.5; hit ball Rgoal", Owned, ("chosentime", 1));
		s.Shows ("time: sound whistle");
		Assert.DoesNotContain ("scoreText: text=1-0", s.Lines);
	}

	[Fact]
	public void BackKey_StepsThroughThePickersAndTheCupTable ()
	{
		var s = new Session ("wait 4; click playBtn; click groupA; click tile 1; click groupB; key escape; key escape", Owned);
		s.Shows ("pickOpponent: show=True", "groupB: show=True", "groupB: show=False", "pickTeam: show=True", "pickOpponent: show=False");
		// The second escape on the cup table is expected to quit, after the menu icons have been
		// shown again.
		s = new Session ("wait 4; click competitionBtn; click loadgameBtn; key escape; key escape", SavedCup (3));
		s.Shows ("comTable: show=True", "iconsMenu: show=True", "comTable: show=False", "Application: quit");
	}

	[Theory]
	[InlineData (2, 0, true)]
	[InlineData (3, 0, false)]
	[InlineData (2, 1, false)]
	public void RateBox_ShownOnEveryThirdStartUnlessRated (int startsBefore, int rated, bool shown)
	{
		// Two earlier starts make this the third, which shows the box; three earlier starts or
		// rated 1 hide it, and the box counts as shown unless it is turned inactive.
		var s = new Session ("wait 4", ("playCount", startsBefore), ("rated", rated));
		Assert.Equal (shown, !s.Lines.Contains ("rateBox: active=False"));
	}

	[Fact]
	public void MyTeams_ListsTeamsAfterCommasOnly ()
	{
		// Without a leading comma the first entry, 3, is not owned, while 17 and 5, which follow
		// commas, are.
		var s = new Session ("wait 4", ("myTeams", "3,17,5"));
		Assert.Contains ("tile 17: sprite=team 17", s.Lines);
		Assert.Contains ("tile 5: sprite=team 5", s.Lines);
		Assert.DoesNotContain ("tile 3: sprite=team 3", s.Lines);
	}
}
