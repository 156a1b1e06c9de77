using System;

namespace _9CardGolf
{
	/// <summary>
	/// A slot of the computer's layout where a card could be played, with the score the Board
	/// gives that move. Sorting puts the highest Score first, so element [0] is the move taken.
	/// </summary>
	public class PossiblePlay : IComparable
	{
		public int row;
		public int col;
		private bool isFaceUp;
		private int cardIndex;
		private int score;

		public PossiblePlay(int row, int col, bool isFaceUp, int cardIndex)
		{
			this.row = row;
			this.col = col;
			this.isFaceUp = isFaceUp;
			this.cardIndex = cardIndex;
		}

		public int Score
		{
			get { return score; }
			set { score = value; }
		}

		/// <summary>
		/// The points of the card in the slot when it is known (face up), else 0.
		/// </summary>
		public int CardScore
		{
			get
			{
				if (isFaceUp && cardIndex >= 0)
					return Board.GetCardValue(cardIndex);
				return 0;
			}
		}

		public int CompareTo(object obj)
		{
			return ((PossiblePlay)obj).Score.CompareTo(this.Score);
		}

		public override string ToString()
		{
			return "[" + row + "," + col + "] score " + score;
		}
	}
}
