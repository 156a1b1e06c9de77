/*
 * Checks that the stock and discard piles, over a reshuffle and from one game to the next, hold
 * each card index exactly as many times as the decks in play supply it. CountCards tallies every
 * card by draining both piles and reading both 3x3 grids, so each test calls it last. Tests that
 * need the window run inside Ui.Run.
 */
using System.Collections;
using System.Collections.Generic;
using Cards;
using Xunit;

namespace _9CardGolf.Tests
{
	/// <summary>
	/// The stock and discard piles as the Board uses them over a game and from one game to the next.
	/// </summary>
	public class PileTests
	{
		/// <summary>How many of each card the piles and both grids hold.</summary>
		static int[] CountCards(Board board)
		{
			// Indices 0 to 53 cover the 52 cards and both jokers.
			int[] counts = new int[54];
			foreach (string name in new string[] { "myStockPile", "myDiscardPile" })
			{
				Deck pile = GameWindow.Get<Deck>(board, name);
				int back;
				while (pile.NumberOfCards > 0)
					counts[pile.GetNextCard(out back)]++;
			}
			board.TurnUpAllCards();
			for (int row = 0; row < 3; row++)
				for (int col = 0; col < 3; col++)
				{
					counts[board.GetHumanPlayerCard(row, col)]++;
					counts[board.GetCompPlayerCard(row, col)]++;
				}
			return counts;
		}

		[Fact]
		public void TheStockRefilledFromTheDiscardsHoldsEachCardOnceAndDrawsToItsEnd()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					w.NewGame(1);
					Board board = w.Board;
					int back;
					int stock = board.GetNbrCardsInStockPile();
					// The stock count rises only when the empty stock is refilled from the
					// discards, which ends the loop.
					while (board.GetNbrCardsInStockPile() <= stock)
					{
						stock = board.GetNbrCardsInStockPile();
						board.ThrowDiscard(board.TakeNextStockCard(out back), back);
					}
					// the reshuffle leaves the top discard, and the card drawn after it was thrown
					Assert.Equal(3 * 54 - 18 - 2, board.GetNbrCardsInStockPile());
					Assert.Equal(2, board.GetNbrCardsInDiscardPile());

					// With the default options, three decks are in play, so every index is
					// expected three times.
					foreach (int count in CountCards(board))
						Assert.Equal(3, count);
				}
			});
		}

		[Fact]
		public void ReshufflingTheStockAfterSomeDrawsKeepsEachCardStillInItOnce()
		{
			Deck stock = new Deck(1, Deck.DeckType.TYPE_STOCK, Deck.DeckSize.WITH_JOKERS, new ArrayList { (int)CardBack.Flowers });
			int[] counts = new int[54];
			int back;
			for (int i = 0; i < 10; i++)
				counts[stock.GetNextCard(out back)]++;
			stock.ShuffleRemaining();
			// 54 cards minus the 10 drawn gives 44.
			Assert.Equal(44, stock.NumberOfCards);
			while (stock.NumberOfCards > 0)
				counts[stock.GetNextCard(out back)]++;
			foreach (int count in counts)
				Assert.Equal(1, count);
		}

		[Fact]
		public void ASecondGameDealsFromExactlyItsDecks()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow(o => o.nbrDecks = 1))
				{
					w.NewGame(1);
					w.PlayHand();
					w.NewGame(1);
					// One deck of 54, less 18 dealt to the grids and 1 turned onto the discard
					// pile, leaves 35.
					Assert.Equal(54 - 19, w.Board.GetNbrCardsInStockPile());
					Assert.Equal(1, w.Board.GetNbrCardsInDiscardPile());
					foreach (int count in CountCards(w.Board))
						Assert.Equal(1, count);
				}
			});
		}
	}
}
