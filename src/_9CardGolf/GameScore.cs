using System;
using System.Collections;

namespace _9CardGolf
{
	/// <summary>
	/// The score card of one game: each hand's points for both players.
	/// </summary>
	[Serializable()]
	public class GameScore
	{
		public enum PlayerId { PLAYER_1, PLAYER_2 };

		public string player1Name;
		public string player2Name;
		public int totalHands;
		public int[] player1Points;
		public int[] player2Points;
		public int handsPlayed;

		public GameScore(string player1Name, string player2Name, int totalHands)
		{
			this.player1Name = player1Name;
			this.player2Name = player2Name;
			this.totalHands = totalHands;
			player1Points = new int[totalHands];
			player2Points = new int[totalHands];
			handsPlayed = 0;
		}

		/// <summary>
		/// Records hand handNumber (1-based).
		/// </summary>
		public void AddHandScore(int handNumber, int player1Points, int player2Points)
		{
			this.player1Points[handNumber - 1] = player1Points;
			this.player2Points[handNumber - 1] = player2Points;
			if (handNumber > handsPlayed)
				handsPlayed = handNumber;
		}

		public int TotalScore(PlayerId player)
		{
			int[] points = (player == PlayerId.PLAYER_1) ? player1Points : player2Points;
			int total = 0;
			for (int hand = 0; hand < handsPlayed; hand++)
				total += points[hand];
			return total;
		}
	}

	/// <summary>
	/// The history of finished games, kept in Scores.xml.
	/// </summary>
	[Serializable()]
	public class GameScoreList
	{
		public ArrayList games = new ArrayList();

		public void ReportGameFinish(GameScore score)
		{
			games.Add(score);
		}

		public void Clear()
		{
			games.Clear();
		}
	}
}
