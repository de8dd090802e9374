/*
 * Getters for player statistics: session counts and lengths, days since last play, purchases, and
 * churn and spending probabilities and percentiles.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
    //
    // Summary:
    //     Represents the basic player stats.
    public interface PlayerStats
    {
        float getAverageSessionLength();
        float getChurnProbability();
        int getDaysSinceLastPlayed();
        int getNumberOfPurchases();
        int getNumberOfSessions();
        float getSessionPercentile();
        float getSpendPercentile();
        float getSpendProbability();
        float getHighSpenderProbability();
        float getTotalSpendNext28Days();
    }
}
