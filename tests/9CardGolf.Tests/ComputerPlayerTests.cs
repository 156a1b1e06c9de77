/*
 * Sets the computer's grid to chosen cards through Layout, then checks which slots the Board
 * offers for a card, their scores and order, and which discards the computer Player takes. Each
 * test runs on the Ui thread in a fresh GameWindow, where a one-hand game is dealt first so the
 * grid exists before it is overwritten.
 */
using System.Collections;
using Cards;
using Xunit;

namespace _9CardGolf.Tests
{
	/// <summary>
	/// The rules the computer's choices rest on: which slots the Board offers for a card, and in
	/// what order (the Player takes element [0]).
	/// </summary>
	public class ComputerPlayerTests
	{
		/// <summary>
		/// GetCompPlayerCard reads -1 for a hidden slot, so the same value marks slots that Layout
		/// keeps hidden.
		/// </summary>
		const int FaceDown = -1;

		/// <summary>
		/// Takes rank before suit, the reverse of Card.ToCardIndex, so layouts read like card
		/// names.
		/// </summary>
		static int C(CardRank rank, CardSuit suit)
		{
			return Card.ToCardIndex(suit, rank);
		}

		/// <summary>Deals a game, then lays the computer's grid out as given (FaceDown keeps the dealt card hidden).</summary>
		static Board Layout(GameWindow w, params int[] cards)
		{
			w.NewGame(1);
			Board board = w.Board;
			for (int slot = 0; slot < 9; slot++)
			{
				// Slots run row by row: slot 5 is row 1, column 2.
				int row = slot / 3, col = slot % 3;
				// A slot meant to stay hidden is touched only when it reads as a known card, since
				// the deal leaves part of the grid face up.
				if (cards[slot] != FaceDown)
					board.SetCompPlayerCard(row, col, cards[slot], (int)CardBack.Flowers);
				else if (board.GetCompPlayerCard(row, col) != FaceDown)
					board.TurnUpCompPlayerCard(row, col);
			}
			return board;
		}

		static void AssertHighestFirst(ArrayList plays)
		{
			// Compares each score with the one before it; lists of zero or one play pass.
			for (int i = 1; i < plays.Count; i++)
				Assert.True(((PossiblePlay)plays[i - 1]).Score >= ((PossiblePlay)plays[i]).Score);
		}

		[Fact]
		public void MatchingPlaysOfferTheNeighboursOfTheSameRankBestFirst()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					Board board = Layout(w,
						C(CardRank.Seven, CardSuit.Clubs), C(CardRank.Ten, CardSuit.Diamonds), FaceDown,
						C(CardRank.King, CardSuit.Spades), FaceDown, FaceDown,
						FaceDown, FaceDown, C(CardRank.Seven, CardSuit.Spades));
					int seven = C(CardRank.Seven, CardSuit.Hearts);

					// Sevens sit at (0,0) and (2,2), whose side neighbours are (0,1), (1,0), (1,2)
					// and (2,1); leaving out the King at (1,0) gives the three plays counted.
					ArrayList plays = board.GetComputerMatchingPlays(seven);
					// (0,1) is an edge worth 15 plus its 10 points; the King beside (0,0) is never offered
					Assert.Equal(3, plays.Count);
					PossiblePlay best = (PossiblePlay)plays[0];
					Assert.Equal(0, best.row);
					Assert.Equal(1, best.col);
					Assert.Equal(25, best.Score);
					AssertHighestFirst(plays);
					Assert.DoesNotContain(plays.ToArray(), p => ((PossiblePlay)p).row == 1 && ((PossiblePlay)p).col == 0);
					Assert.True(board.IsCardPairedInComputerLayout(seven));
					Assert.True(board.IsCompCardPaired(0, 1, seven));
					// (1,1) touches both sevens only on a diagonal, and it does not count as a
					// pair.
					Assert.False(board.IsCompCardPaired(1, 1, seven));
					Assert.False(board.IsCardPairedInComputerLayout(C(CardRank.Eight, CardSuit.Hearts)));
				}
			});
		}

		[Fact]
		public void SingleCardPlaysSwapOnlyKnownCardsWorthMoreBestFirst()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					Board board = Layout(w,
						C(CardRank.Ten, CardSuit.Clubs), C(CardRank.Five, CardSuit.Clubs), FaceDown,
						FaceDown, C(CardRank.Queen, CardSuit.Hearts), C(CardRank.King, CardSuit.Hearts),
						FaceDown, FaceDown, C(CardRank.Ace, CardSuit.Spades));

					// The Ace of Hearts is worth 1, so the King (0) and the Ace (1) gain nothing
					// from a swap, and face-down slots are not offered while better ones exist.
					ArrayList plays = board.GetComputerSingleCardPlays(C(CardRank.Ace, CardSuit.Hearts));
					// corner 10 -> 13, centre Queen -> 11, edge 5 -> 7; the King and the Ace are worth no more
					Assert.Equal(new int[] { 13, 11, 7 }, Scores(plays));
					Assert.Equal(0, ((PossiblePlay)plays[0]).row);
					Assert.Equal(0, ((PossiblePlay)plays[0]).col);
				}
				using (GameWindow w = new GameWindow())
				{
					// eight cards up, none worth more: the card goes on the last face-down slot
					int king = C(CardRank.King, CardSuit.Clubs);
					Board board = Layout(w, king, king, king, king, king, king, king, king, FaceDown);
					// Each King is worth 0, less than the Ace, so only the hidden slot (2,2) is
					// left.
					PossiblePlay last = (PossiblePlay)Assert.Single(board.GetComputerSingleCardPlays(C(CardRank.Ace, CardSuit.Hearts)));
					Assert.Equal(2, last.row);
					Assert.Equal(2, last.col);
				}
			});
		}

		[Fact]
		public void NonMatchingPlaysTurnUpFaceDownCornersFirstButNotTheLastCardOnAHighScore()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					Board board = Layout(w,
						FaceDown, C(CardRank.Eight, CardSuit.Clubs), FaceDown,
						C(CardRank.Seven, CardSuit.Clubs), C(CardRank.Nine, CardSuit.Clubs), FaceDown,
						FaceDown, FaceDown, FaceDown);
					int two = C(CardRank.Two, CardSuit.Hearts);

					// 6 is the number of FaceDown slots in this layout; all nine slots get a
					// score.
					ArrayList plays = board.GetComputerNonMatchingPlays(two, 6, board.GetComputerPoints());
					Assert.Equal(new int[] { 23, 23, 23, 23, 22, 22, 10, 9, 1 }, Scores(plays));
					PossiblePlay best = (PossiblePlay)plays[0];
					// The best slot is in neither the middle row nor the middle column, which
					// makes it a corner.
					Assert.True(best.row != 1 && best.col != 1);

					// one face-down card left and more than 4 points: it stays down
					ArrayList lastCard = board.GetComputerNonMatchingPlays(two, 1, 5);
					Assert.DoesNotContain(lastCard.ToArray(), p => board.GetCompPlayerCard(((PossiblePlay)p).row, ((PossiblePlay)p).col) == FaceDown);
				}
			});
		}

		[Fact]
		public void TheComputerTakesKingsJokersAndMatchesFromTheDiscardPile()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					Layout(w,
						C(CardRank.Six, CardSuit.Clubs), FaceDown, FaceDown,
						FaceDown, FaceDown, FaceDown,
						FaceDown, FaceDown, FaceDown);
					Player computer = GameWindow.Get<Player>(w.Form, "PlayerComp");
					// The Six of Hearts is taken because the Six of Clubs shows at (0,0); the Five
					// matches no face-up card, so it is refused.
					Assert.True(computer.canUseDiscard(C(CardRank.King, CardSuit.Clubs)));
					Assert.True(computer.canUseDiscard((int)Joker.One));
					Assert.True(computer.canUseDiscard(C(CardRank.Six, CardSuit.Hearts)));
					Assert.False(computer.canUseDiscard(C(CardRank.Five, CardSuit.Hearts)));
				}
			});
		}

		static int[] Scores(ArrayList plays)
		{
			// Keeps the list's order, so comparing the arrays checks the order as well as the
			// values.
			int[] scores = new int[plays.Count];
			for (int i = 0; i < plays.Count; i++)
				scores[i] = ((PossiblePlay)plays[i]).Score;
			return scores;
		}
	}
}
