using System;
using System.Collections;
using System.Threading;

using System.Windows.Forms;
using Cards;

namespace _9CardGolf
{
	/// <summary>
	/// Implements a Player.
	/// </summary>
	public class Player
	{
		Options glbOptions;
		Board myBoard;
		CardGameTopFrm myGame;

		/// <summary>
		/// The options and board are shared references: changes to the speed or board state are
		/// seen at once.
		/// </summary>
		public Player(ref Options options, ref Board board, CardGameTopFrm gameWindow)
		{
			glbOptions = options;
			myBoard = board;
			myGame = gameWindow;
		}

		private string logMsg
		{
			set
			{
				// LOG SELECTED MOVE TO CONSOLE
				//
				myGame.Log = value;
			}
		}
		private string statusMsg
		{
			set
			{
				// SHOW MOVE IN GAME STATUS
				//
				myGame.CurrGameStatusMsg = value;
			}
		}






		/// <summary>
		/// Evaluates a card play for the Computer Player, and makes the move.
		///
		/// A computer player:
		///     * Takes the Discard IF King, Joker or it matches a pair on board
		///     * Places a matching card into a matching column
		///     * Otherwise decides whether to place the unmatched card or discard it
		/// </summary>
		public void TakeTurn()
		{
			logMsg = "TakeTurn() ENTRY";

			// pause to simulate human player
			// and allow enough time for user to see the move.
			Thread.Sleep(glbOptions.compPlayerSpeed);

			// -----------------------------------------
			// remove and return card from draw pile (or discard)
			// determine what card to keep
			// -----------------------------------------
			int cardToPlay;
			int cardToPlayBack;
			bool isDiscard;
			string takeFromPile;

			// evaluate Object Discard pile
			if (canUseDiscard(myBoard.LookAtDiscard()))
			{
				myBoard.SelectedCard = myBoard.TakeDiscard(out cardToPlayBack);
				myBoard.SelectedCardBack = cardToPlayBack;
				isDiscard = true;
				takeFromPile = "Discard";
			}
			else
			{
				myBoard.SelectedCard = myBoard.TakeNextStockCard(out cardToPlayBack);
				myBoard.SelectedCardBack = cardToPlayBack;
				isDiscard = false;
				takeFromPile = "Stock";
			}
			// Because of this copy, the branches below can overwrite cardToPlay with the card to
			// throw away.
			cardToPlay = myBoard.SelectedCard;	// used in non-destructive algorithms below

			// show what was removed from stock - GLOBAL
			string cardText = Card.ToCardName(cardToPlay);
			statusMsg = "Computer draws " + cardText + " from " + takeFromPile + " Pile";
			logMsg = ">> Draw " + cardText + " from " + takeFromPile + " Pile";					// show play at terminal
			myGame.Refresh();

			// pause to simulate human player
			// and allow enough time for user to see the move.
			Thread.Sleep(glbOptions.compPlayerSpeed);

			// -----------------------------------------
			// Find matching pair  and  place in a matching column
			// -----------------------------------------
			if (myBoard.IsCardPairedInComputerLayout(myBoard.SelectedCard)
				&& Card.RankFromCardIndex(myBoard.SelectedCard) != CardRank.King
				&& Card.RankFromCardIndex(myBoard.SelectedCard) != CardRank.Joker)	// king or joker card is taken SPEC
			{
				logMsg = "-- Have matching card";
				cardToPlay = placeMatchingCard(myBoard.SelectedCard, myBoard.SelectedCardBack, out cardToPlayBack);
			}
			else
			{
				logMsg = "-- Have non-matching card";

				// ---------------------------------
				// Decide if we will keep a card
				// b/c it improves computer's game
				// ---------------------------------
				if ( wantToPlayUnmatchedCard(myBoard.SelectedCard, isDiscard) )
				{
					logMsg = "--- Placing non-matching card";
					// Place this new NON-Match Card
					//  * into future matching play with an existing upturned card in a column
					//  *  OR
					//  * swapping this card (all that can be) for an upturned card with same points
					//
					cardToPlay = placeNonMatchingCard(myBoard.SelectedCard, myBoard.SelectedCardBack, out cardToPlayBack, isDiscard);
				}
				else // throw away the card at this point
				{
					logMsg = "--- Discarding non-matching card";
					cardToPlay = myBoard.SelectedCard;
					cardToPlayBack = myBoard.SelectedCardBack;
				}

				// Clears the selection on the unmatched branch; on the matching branch
				// placeMatchingCard already clears it.
				myBoard.SelectedCard = -1;	// yes, always must deselect the unused card.
			}

			// -----------------------------------------
			// Throw Something on the diacard pile
			// -----------------------------------------
			myBoard.ThrowDiscard(cardToPlay, cardToPlayBack);

			// show board to user
			cardText = Card.ToCardName(cardToPlay);
			myGame.CurrGameStatusMsg += ", Discards " + cardText;
			logMsg = ">> Discard " + cardText;	// show play at terminal
			logMsg = "";		// add blank line
			myGame.Refresh();

		}


		/// <summary>
		/// SPEC For which to keep - based on KING preference only in first 9 cards (no peeking to lower cards
		/// SPEC - Computer KEEPS King in first nine cards no matter what so that it only allows the
		/// Human Player to USE (and score) a King if the Human place a King first, else the Computer
		/// will always get any faceup King and place elsewhere at cost of one point only by the Computer.
		/// SPEC Next for priority: Take Joker
		/// </summary>
		/// <returns></returns>
		public bool canUseDiscard(int currDiscardCard)
		{
			bool retVal = false;

			// ---------------------------
			// WE WANT RANK KINGS AND JOKERS
			// ---------------------------
			if (Card.RankFromCardIndex(currDiscardCard) == CardRank.King)
			{
				logMsg = "> want this King! <";
				retVal = true;
			}
			else if (Card.RankFromCardIndex(currDiscardCard) == CardRank.Joker)
			{
				logMsg = "> want this Joker! <";
				retVal = true;
			}
			else if(myBoard.IsCardPairedInComputerLayout(currDiscardCard))
			{
				logMsg = "> want this Match! <";
				retVal = true;
			}

			return retVal;
		}

		/// <summary>
		/// A card taken from the discard is always placed. A stock card is placed while two or more
		/// computer cards are still face down; with one or none left, it is placed only if a
		/// single-card play exists for it.
		/// </summary>
		private bool wantToPlayUnmatchedCard(int card, bool isADiscard)
		{
			bool retVal = false;

			if (isADiscard)	// discard MUST be used under certain conditions
			{
				logMsg = "** Must use discard";
				retVal = true;
			}
			else
			{
				int countUpturnedCards = myBoard.GetCompPlayerUpturnedCardCount();

				const int LAYOUT_SIZE = 9;

				// if robot will have less then the minimum cards remaining, get rid of it
				int maxPlaysRemaining = LAYOUT_SIZE - countUpturnedCards;
				// For example, with 7 cards upturned, 9-7=2 remain and the card is placed.
				if (maxPlaysRemaining > 1)
				{
					logMsg = "** Flip some face-down cards (too many)";
					retVal = true;
				}
				else // Check to see if it changes anything
				{
					ArrayList arrPossibleSingleCardPairs = myBoard.GetComputerSingleCardPlays(card);
					if (arrPossibleSingleCardPairs.Count > 0)
					{
						logMsg = "/--SingleCardPlays--\\";
						foreach(PossiblePlay pp in arrPossibleSingleCardPairs)
						{
							logMsg = pp.ToString();
						}
						logMsg = "\\--SingleCardPlays--/";
						logMsg = "** Swap a highpoint card for lower";

						retVal = true;
					}
					else
						logMsg = "--- Nope, no use for this card ---";
				}
			}

			return retVal;
		}






		/// <summary>
		/// Place a card on the "first match in a Columnn" card in a Column
		/// then returns card that was on top so Caller can use it.
		/// </summary>
		private int placeMatchingCard(int cardToPlay, int cardToPlayBack, out int discardBack)
		{
			// Assumes the list is non-empty; canUseDiscard and the caller's pairing check make
			// sure a match exists before this is called.
			ArrayList arrPlayList = myBoard.GetComputerMatchingPlays(cardToPlay);
			logMsg = "++ Received " + arrPlayList.Count.ToString() + " match moves";

			logMsg = "/--Match-PlayList--\\";			// DEBUG
			foreach(PossiblePlay pp in arrPlayList)
			{
				logMsg = pp.ToString();
			}
			logMsg = "\\--Match-PlayList--/";

			// take first element in list as 'move'
			int row = ((PossiblePlay)arrPlayList[0]).row;
			int col = ((PossiblePlay)arrPlayList[0]).col;

			int turnedCardBack;
			myBoard.TurnedCard = myBoard.RemoveCompPlayerCard(row, col, out turnedCardBack);
			myBoard.TurnedCardBack = turnedCardBack;

			// takes time to turn over card & show user
			statusMsg = "Computer turns up " + Card.ToCardName(myBoard.TurnedCard);
			myGame.Refresh();
			Thread.Sleep(glbOptions.compPlayerSpeed);

			// place card
			statusMsg = "Computer places " + Card.ToCardName(cardToPlay);
			myBoard.SetCompPlayerCard(row, col, cardToPlay, cardToPlayBack);
			myBoard.SelectedCard = -1;	// no longer selected

			myGame.Refresh();
			Thread.Sleep(glbOptions.compPlayerSpeed);

			discardBack = myBoard.TurnedCardBack;
			int retVal = myBoard.TurnedCard;
			myBoard.TurnedCard = -1;	// no longer turned over

			return retVal;
		}

		/// <summary>
		/// Returns the point value of a card and logs it.
		/// </summary>
		/// <param name="cardIndex"></param>
		/// <returns></returns>
		private int GetCardValueAndLogIt(int cardIndex)
		{
			// DEBUG
			string cardInHandText = Card.ToCardName(cardIndex);
			int retVal = Board.GetCardValue(cardIndex);

			logMsg = "(" + cardInHandText + " is " + retVal.ToString() + " points)";

			return retVal;
		}



		/// <summary>
		/// Note: computer must choose a position to place a NON-Match Card
		/// which either:
		///     (1) improves the next turn (finding more matches)
		///     (2) allows to ditch the card and get one in it's place that matches its value
		///
		///       * when it is ditching, it MUST ditch to further its game; such as a
		///         high-point face downcard for lower point card possibly resulting in
		///         a future match play
		/// </summary>
		/// <param name="cardToPlay"></param>
		/// <param name="discardBack"></param>
		/// <returns></returns>
		private int placeNonMatchingCard(int cardToPlay, int cardToPlayBack, out int discardBack, bool isUsingDiscard)
		{
			// 9 is the layout size, the same as LAYOUT_SIZE in wantToPlayUnmatchedCard.
			int maxPlaysRemaining = 9 - myBoard.GetCompPlayerUpturnedCardCount();
			int compPoints = myBoard.GetComputerPoints();
			ArrayList arrPlayList = myBoard.GetComputerNonMatchingPlays(cardToPlay, maxPlaysRemaining, compPoints);
			logMsg = "++ Received " + arrPlayList.Count.ToString() + " non-match moves";

			logMsg = "/--NON-Match-PlayList--\\";		// DEBUG
			foreach(PossiblePlay pp in arrPlayList)
			{
				logMsg = pp.ToString();
			}
			logMsg = "\\--NON-Match-PlayList--/";

			// take move at FRONT of sorted List as the 'move'
			int row = ((PossiblePlay)arrPlayList[0]).row;
			int col = ((PossiblePlay)arrPlayList[0]).col;

			int retVal = -1;

			int turnedCardBack;
			myBoard.TurnedCard = myBoard.RemoveCompPlayerCard(row, col, out turnedCardBack);
			myBoard.TurnedCardBack = turnedCardBack;
			statusMsg = "Computer turns up " + Card.ToCardName(myBoard.TurnedCard);
			logMsg = "Turned up " + Card.ToCardName(myBoard.TurnedCard);

			{
				// A card taken from the discard is always placed, so only a stock draw reaches the
				// keep-or-dump decision below.
				if (isUsingDiscard)
				{
					// place card
					statusMsg = "Computer places " + Card.ToCardName(cardToPlay);
					myBoard.SetCompPlayerCard(row, col, cardToPlay, cardToPlayBack);
					myBoard.SelectedCard = -1;	// no longer selected

					myGame.Refresh();
					Thread.Sleep(glbOptions.compPlayerSpeed);

					discardBack = myBoard.TurnedCardBack;
					retVal = myBoard.TurnedCard;
					myBoard.TurnedCard = -1;	// no longer turned over
				}
				else // DECIDE: should this non match card be kept or dumped on discard?
				{
					myGame.Refresh();
					Thread.Sleep(glbOptions.compPlayerSpeed);

					logMsg = " * Choosing card to play... *";

					bool isCardInHandPaired = myBoard.IsCompCardPaired(row, col, cardToPlay);
					if (isCardInHandPaired)
						logMsg = " * " + Card.ToCardName(cardToPlay) + " Matches card on board *";

					bool isCardTurnedPaired = myBoard.IsCompCardPaired(row, col, myBoard.TurnedCard);
					if (isCardTurnedPaired)
						logMsg = " * " + Card.ToCardName(myBoard.TurnedCard) + " Matches card on board *";

					// in turned card.CardValue is larger than card.CardValue (from played card)
					// and Not overwriting an existing MATCH  && NOT PAIR turned card with non-matchcard ELSE USE CARD IN HAND
					if (  ((myBoard.TurnedCard >= 0)
						   && (GetCardValueAndLogIt(myBoard.TurnedCard) > GetCardValueAndLogIt(cardToPlay))
						   && !isCardTurnedPaired
						   && !isCardInHandPaired)
							|| isCardInHandPaired
						)
					{
						statusMsg = "Computer keeps " + Card.ToCardName(cardToPlay);
						myBoard.SetCompPlayerCard(row, col, cardToPlay, cardToPlayBack);
						myBoard.SelectedCard = -1;	// no longer selected

						discardBack = myBoard.TurnedCardBack;
						retVal = myBoard.TurnedCard;
						myBoard.TurnedCard = -1;	// no longer turned over
					}
					else // opted to NOT keep so place turned card AS THE FACE UP CARD
					{
						myBoard.SetCompPlayerCard(row, col, myBoard.TurnedCard, myBoard.TurnedCardBack);
						myBoard.TurnedCard = -1;	// no longer turned over
						logMsg = "?? Nope not using the drawn " + Card.ToCardName(cardToPlay) + " after all ??";
						myBoard.SelectedCard = -1;	// no longer selected

						discardBack = cardToPlayBack;
						retVal = cardToPlay;
					} // not a good match play turned card into [row,col] AND dump played card

				}
			}

			return retVal;
		}

	}
}
