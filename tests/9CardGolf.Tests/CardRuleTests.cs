/*
 * Checks the card rules in Card and Board: index to name, rank, suit and points and back again,
 * the Jokers and the blank card, and an empty card drawn in a given colour.
 */
using System;
using System.Drawing;
using Cards;
using Xunit;

namespace _9CardGolf.Tests
{
	public class CardRuleTests
	{
		/// <summary>
		/// The rows fit index = rank * 4 + suit; for example 41 is Jack (10) * 4 + Diamonds (1).
		/// Points run Ace 1, face value, Jack and Queen 10, King 0.
		/// </summary>
		[Theory]
		[InlineData(0, "Ace of Clubs", CardRank.Ace, CardSuit.Clubs, 1)]
		[InlineData(6, "2 of Hearts", CardRank.Two, CardSuit.Hearts, 2)]
		[InlineData(39, "10 of Spades", CardRank.Ten, CardSuit.Spades, 10)]
		[InlineData(41, "Jack of Diamonds", CardRank.Jack, CardSuit.Diamonds, 10)]
		[InlineData(46, "Queen of Hearts", CardRank.Queen, CardSuit.Hearts, 10)]
		[InlineData(51, "King of Spades", CardRank.King, CardSuit.Spades, 0)]
		public void CardIndexGivesNameRankSuitAndPoints(int card, string name, CardRank rank, CardSuit suit, int points)
		{
			Assert.Equal(name, Card.ToCardName(card));
			Assert.Equal(rank, Card.RankFromCardIndex(card));
			Assert.Equal(suit, Card.SuitFromCardIndex(card));
			Assert.Equal(points, Board.GetCardValue(card));
			// Building the index back from suit and rank closes the round trip.
			Assert.Equal(card, Card.ToCardIndex(suit, rank));
		}

		[Fact]
		public void JokersScoreMinusTwoAndHaveNoSuit()
		{
			foreach (int joker in new int[] { (int)Joker.One, (int)Joker.Two })
			{
				Assert.Equal("Joker", Card.ToCardName(joker));
				Assert.Equal(-2, Board.GetCardValue(joker));
				Assert.Throws<ApplicationException>(() => Card.SuitFromCardIndex(joker));
			}
			// Index 54 lies above Joker.One and Joker.Two, and even its rank lookup throws.
			Assert.Throws<ApplicationException>(() => Card.RankFromCardIndex(54));
			Assert.Equal("blank card", Card.ToCardName(-1));
		}

		[Fact]
		public void AnEmptyCardIsOutlinedInTheGivenColour()
		{
			using (Card cards = new Card(AppDomain.CurrentDomain.BaseDirectory))
			using (Bitmap bitmap = new Bitmap(80, 100))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				cards.Begin(g);
				cards.DrawEmptyCard(new Point(0, 0), Color.Red);
				cards.End();
				// Pixel (0, 50) lies on the left edge, halfway down the card, where the outline
				// should be red.
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 50).ToArgb());
			}
		}
	}
}
