/// <summary>
/// Holds the leaderboard ID as a compile-time string constant for lookups.
/// </summary>
public static class GPGSIds
{
	public const string leaderboard_flippy_ballz = "YOUR_LEADERBOARD_ID";
}
