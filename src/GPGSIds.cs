/// <summary>
/// String constants naming Google Play Games achievements and a leaderboard, so they can be
/// referenced by member name.
/// </summary>
public static class GPGSIds
{
	public const string achievement_phenomenon = "YOUR_ACHIEVEMENT_PHENOMENON_ID";
	public const string achievement_better_than_pel__maradona = "YOUR_ACHIEVEMENT_BETTER_THAN_ID";
	public const string achievement_legend = "YOUR_ACHIEVEMENT_LEGEND_ID";
	public const string achievement_first_step = "YOUR_ACHIEVEMENT_FIRST_STEP_ID";
	public const string leaderboard_top_list = "YOUR_LEADERBOARD_TOP_LIST_ID";
	public const string achievement_amateur = "YOUR_ACHIEVEMENT_AMATEUR_ID";
	public const string achievement_professional = "YOUR_ACHIEVEMENT_PROFESSIONAL_ID";
}
