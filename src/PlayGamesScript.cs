using UnityEngine;

public class PlayGamesScript : MonoBehaviour {

	public static void AddScoreToLeaderboard (string leaderboardId, long score) {
		// The result is not used: a failed report changes nothing in the game.
		Social.ReportScore (score, leaderboardId, success => { });
	}
}
