using System;
using System.Collections;
using System.Diagnostics;
using System.Text;
using Cards;

namespace _9CardGolf
{
	public class Board
	{
		/// <summary>
		/// Once the stock holds fewer cards than this, the discards are shuffled back into it
		/// before the next draw.
		/// </summary>
		const int RESHUFFLE_DISCARDS_LIMIT = 10;

		public enum RegionType
		{
			STOCK_PILE,
			DISCARD_PILE,
			COMP_PLAYER_LAYOUT,
			HUMAN_PLAYER_LAYOUT,
			UNKNOWN
		};

		// these data members maintain the results of player actions in layouts
		private Layout myHumanPlayerLayout;
		private Layout myComputerPlayerLayout;
		private Cards.Deck myStockPile;
		private Cards.Deck myDiscardPile;
		private CardGameTopFrm myGame;
		private Options glbOptions;
		private bool inGame;
		private bool usingDiscard;
		public bool UsingDiscard
		{
			get { return usingDiscard; }
			set { usingDiscard = value; }
		}
		private int selectedCard;
		public int SelectedCard
		{
			get { return selectedCard; }
			set { selectedCard = value; }
		}
		private int selectedCardBack;
		public int SelectedCardBack
		{
			get { return selectedCardBack; }
			set { selectedCardBack = value; }
		}
		private int turnedCard;
		public int TurnedCard
		{
			get { return turnedCard; }
			set { turnedCard = value; }
		}
		private int turnedCardBack;
		public int TurnedCardBack
		{
			get { return turnedCardBack; }
			set { turnedCardBack = value; }
		}


		public Board(ref Options options, CardGameTopFrm gameWindow)
		{
			glbOptions = options;
			myGame = gameWindow;

			myHumanPlayerLayout = new Layout(this, ref glbOptions);
			myComputerPlayerLayout = new Layout(this, ref glbOptions);
		}
		private string logMsg
		{
			set { myGame.Log = value; }
		}
		/// <summary>
		/// Converts a card index to its point value: the rank cast to int, plus one, is the value,
		/// except that 11 and 12 count 10, 13 counts 0 and 14 counts -2. For example, a rank cast
		/// to 4 scores 5.
		/// </summary>
		public static int GetCardValue(int card)
		{
			CardRank rank = Card.RankFromCardIndex(card);
			int ret = (int)rank;
			ret += 1;
			switch (ret)
			{
				case 11: ret = 10; break;
				case 12: ret = 10; break;
				case 13: ret = 0; break;
				case 14: ret = -2; break;
			}
			return ret;
		}


		#region Game Actions
		public void BeginNewGame()
		{
			// a new game starts from empty grids; the last game's cards are not in the new piles
			myHumanPlayerLayout.Reset();
			myComputerPlayerLayout.Reset();
			Deck.DeckSize size = glbOptions.useJokers ? Deck.DeckSize.WITH_JOKERS : Deck.DeckSize.WITHOUT_JOKERS;
			myStockPile = new Deck(glbOptions.nbrDecks, Deck.DeckType.TYPE_STOCK, size, glbOptions.arrCardBacks);
			myDiscardPile = new Deck(glbOptions.nbrDecks, Deck.DeckType.TYPE_DISCARD, size, glbOptions.arrCardBacks);
			myStockPile.arrCardBackList = glbOptions.arrCardBacks;

			BeginNextHand();
		}
		public bool InGame
		{
			get { return inGame; }
		}
		public void EndHand()
		{
			inGame = false;
		}
		/// <summary>
		/// The grids are cleared into the discard pile before dealing, so the cards stay within the
		/// piles. One stock card then starts the discard pile. The computer's start cards are
		/// flipped last, after its grid holds the newly dealt cards.
		/// </summary>
		public void BeginNextHand()
		{
			// collect all cards still on board into discard pile (if there are cards in the layout)
			if (myHumanPlayerLayout.IsCardsInLayout)
				myHumanPlayerLayout.DiscardLayout(myDiscardPile);
			if (myComputerPlayerLayout.IsCardsInLayout)
				myComputerPlayerLayout.DiscardLayout(myDiscardPile);

			// deal new cards from the stock pile
			myHumanPlayerLayout.Deal(myStockPile);
			myComputerPlayerLayout.Deal(myStockPile);

			int cardBack;
			// start a new discard session by placing discard pile card #1 face up
			int cardIndex = TakeNextStockCard(out cardBack);
			ThrowDiscard(cardIndex, cardBack);

			// turn over the computer's starting cards
			myComputerPlayerLayout.TurnOverStartCards();

			inGame = true;
		}
		/// <summary>
		/// Calls to this are removed from builds without DEBUG. It checks that the piles and both
		/// grids together hold 52 cards per deck, plus 2 per deck when jokers are used.
		/// </summary>
		[Conditional("DEBUG")]
		private void CheckTotalsAndGripe()
		{
			int ct = myStockPile.NumberOfCards + myDiscardPile.NumberOfCards + myComputerPlayerLayout.NumberOfCards + myHumanPlayerLayout.NumberOfCards;
			int correctCt = (glbOptions.nbrDecks * 52);
			if (glbOptions.useJokers)
				correctCt += (glbOptions.nbrDecks * 2);// correct count has jokers so add in jokers amt

			if (correctCt != ct)
			{
				System.Windows.Forms.MessageBox.Show("card total is " + ct + " vs. " + correctCt + "",
					"WARNING: Incorrect # cards in play",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		public void Restart()
		{
			// game restart - reset decks and deal again
			myStockPile.Reset();
			myDiscardPile.Reset();
			myHumanPlayerLayout.Reset();
			myComputerPlayerLayout.Reset();

			myStockPile.Shuffle();
		}

		/// <summary>
		/// The writer is closed here, so the caller must not write to it afterwards.
		/// </summary>
		public void SaveToFile(System.IO.StreamWriter st)
		{
			// write out the layouts and piles needed to continue playing
			st.WriteLine(myHumanPlayerLayout.ToString());
			st.WriteLine(myComputerPlayerLayout.ToString());
			st.WriteLine(myStockPile.ToString());
			st.WriteLine(myDiscardPile.ToString());
			st.WriteLine(inGame.ToString());
			st.Close();
		}
		/// <summary>
		/// Reads back what SaveToFile wrote. All of it is read before the board changes, so a file
		/// that is not a saved game throws and leaves the board as it was. The reader is closed here.
		/// </summary>
		public void LoadFromFile(System.IO.StreamReader st)
		{
			try
			{
				Layout humanLayout = new Layout(this, ref glbOptions);
				humanLayout.FromString(st.ReadLine());
				Layout computerLayout = new Layout(this, ref glbOptions);
				computerLayout.FromString(st.ReadLine());
				Deck stockPile = Deck.FromString(st.ReadLine(), Deck.DeckType.TYPE_STOCK, glbOptions.arrCardBacks);
				Deck discardPile = Deck.FromString(st.ReadLine(), Deck.DeckType.TYPE_DISCARD, glbOptions.arrCardBacks);
				bool isInGame = bool.Parse(st.ReadLine());

				myHumanPlayerLayout = humanLayout;
				myComputerPlayerLayout = computerLayout;
				myStockPile = stockPile;
				myDiscardPile = discardPile;
				inGame = isInGame;
			}
			finally
			{
				st.Close();
			}
		}
		#endregion
		#region Game Queries
		public int GetHumanPoints()
		{
			return myHumanPlayerLayout.GetLayoutPoints();
		}
		public int GetComputerPoints()
		{
			return myComputerPlayerLayout.GetLayoutPoints();
		}
		public bool IsHumanPlayerCardFaceUp(int row, int col)
		{
			return myHumanPlayerLayout.IsCardFaceUp(row, col);
		}
		public bool IsCardPairedInComputerLayout(int card)
		{
			return myComputerPlayerLayout.IsMatchingCard(card);
		}
		public bool IsCompCardPaired(int row, int col, int card)
		{
			return myComputerPlayerLayout.DoesCardMatch(row, col, card);
		}
		public void TurnUpCompPlayerCard(int row, int col)
		{
			myComputerPlayerLayout.FlipCard(row, col);
		}
		public int LookAtDiscard()
		{
			return myDiscardPile.LookAtTopCard();
		}
		public int LookAtStockCard()
		{
			return myStockPile.LookAtTopCard();
		}

		public int ThrowDiscard(int cardIndex, int cardBack)
		{
			// Card indices run 0 to 53 and card backs 0 to 2; the same ranges are asserted
			// wherever a card enters a pile or a grid.
			Debug.Assert(cardIndex >= 0 && cardIndex <= 53);
			Debug.Assert(cardBack >= 0 && cardBack <= 2);

			return myDiscardPile.DiscardCard(cardIndex, cardBack);
		}
		/// <summary>
		/// The stock is topped up before the draw, so it holds at least the limit's worth of cards
		/// whenever a card is taken.
		/// </summary>
		public int TakeNextStockCard(out int cardBack)
		{
			if (myStockPile.NumberOfCards < RESHUFFLE_DISCARDS_LIMIT)
				ReshuffleDiscardPileContents();

			// flip top CS card to replenish the top discard card
			int ret = myStockPile.GetNextCard(out cardBack);

			Debug.Assert(ret >= 0 && ret <= 53);
			return ret;
		}
		/// <summary>
		/// Moves discards back into the stock and shuffles them. The top discard is set aside first
		/// and put back afterwards, so the face-up discard the player sees does not change.
		/// </summary>
		public void ReshuffleDiscardPileContents()
		{
			// there isn't enough cards to play another hand, so collect up the discards and shuffle them
			int lastCt = myDiscardPile.NumberOfCards - 1;

			// keep the top discard aside so it stays on the discard pile
			int topCardBack;
			int topCard = myDiscardPile.GetNextCard(out topCardBack);
			for (int ct = 0; ct < lastCt; ct++)
			{
				int cardBack;
				int cardForStock = myDiscardPile.GetNextCard(out cardBack);
				myStockPile.putCard(cardForStock, cardBack);
			}

			// put the top discard back so the player still sees it
			myDiscardPile.DiscardCard(topCard, topCardBack);

			// now shuffle the cards back together to start over since
			// original CS contents would be lost if you tried to piece back
			// the order with these queued card plays
			myStockPile.ShuffleRemaining();
		}
		public int TakeDiscard(out int cardBack)
		{
			return myDiscardPile.GetNextCard(out cardBack);
		}
		#endregion
		#region Computer Player Actions
		public int GetCompPlayerUpturnedCardCount()
		{
			return myComputerPlayerLayout.GetUpturnedCardCount();
		}
		public ArrayList GetComputerSingleCardPlays(int cardToPlay)
		{
			return myComputerPlayerLayout.GetSingleCardPlays(cardToPlay);
		}

		public ArrayList GetComputerMatchingPlays(int cardToPlay)
		{
			return myComputerPlayerLayout.GetMatchingPlays(cardToPlay);
		}
		public ArrayList GetComputerNonMatchingPlays(int cardToPlay, int faceDownCt, int currentScore)
		{
			return myComputerPlayerLayout.GetNonMatchingPlays(cardToPlay, faceDownCt, currentScore);
		}
		public int GetCompPlayerCard(int row, int col)
		{
			Debug.Assert(row >= 0 && row <= 2 && col >= 0 && col <= 2);
			return myComputerPlayerLayout.GetCard(row, col);
		}
		#endregion
		#region Human Player Actions
		public int GetHumanPlayerCard(int row, int col)
		{
			Debug.Assert(row >= 0 && row <= 2 && col >= 0 && col <= 2);
			return myHumanPlayerLayout.GetCard(row, col);
		}
		public int GetHumanUpturnedCardCount()
		{
			return myHumanPlayerLayout.GetUpturnedCardCount();
		}
		public void TurnUpAllCards()
		{
			myHumanPlayerLayout.TurnUpAllCards();
			myComputerPlayerLayout.TurnUpAllCards();
		}
		#endregion
		#region Exchange Card Actions
		public void TurnUpHumanPlayerCard(int row, int col)
		{
			Debug.Assert(row >= 0 && row <= 2 && col >= 0 && col <= 2);
			if (!myHumanPlayerLayout.IsCardFaceUp(row, col))
				myHumanPlayerLayout.FlipCard(row, col);
		}
		public int RemoveHumanPlayerCard(int row, int col, out int cardBack)
		{
			Debug.Assert(row >= 0 && row <= 2 && col >= 0 && col <= 2);
			return myHumanPlayerLayout.RemoveCard(row, col, out cardBack);
		}

		public int RemoveCompPlayerCard(int row, int col, out int cardBack)
		{
			Debug.Assert(row >= 0 && row <= 2 && col >= 0 && col <= 2);
			return myComputerPlayerLayout.RemoveCard(row, col, out cardBack);
		}

		public void SetHumanPlayerCard(int row, int col, int cardIndex, int cardBack)
		{
			Debug.Assert(row >= 0 && row <= 2 && col >= 0 && col <= 2 && cardIndex >= 0 && cardIndex <= 53);
			Debug.Assert(cardBack >= 0 && cardBack <= 2);
			myHumanPlayerLayout.SetCard(row, col, cardIndex, cardBack);
		}
		public void SetCompPlayerCard(int row, int col, int cardIndex, int cardBack)
		{
			Debug.Assert(row >= 0 && row <= 2 && col >= 0 && col <= 2 && cardIndex >= 0 && cardIndex <= 53);
			Debug.Assert(cardBack >= 0 && cardBack <= 2);
			myComputerPlayerLayout.SetCard(row, col, cardIndex, cardBack);
		}
		#endregion
		#region Miscellaneous Getters and Setters
		/// <summary>
		/// Before the first game the piles do not exist yet, so the count is 0.
		/// </summary>
		public int GetNbrCardsInDiscardPile()
		{
			if (myDiscardPile == null)
				return 0;

			return myDiscardPile.NumberOfCards;
		}
		public int GetNbrCardsInStockPile()
		{
			if (myStockPile == null)
				return 0;

			return myStockPile.NumberOfCards;
		}

		public bool AreCardsInPiles()
		{
			return (myStockPile != null && myDiscardPile != null);
		}
		#endregion
		#region Nested Class - Layout
		internal class Layout
		{
			/// <summary>
			/// Grid slots hold a card index, or -2 when empty. GetCard reports a face-down card as
			/// -1 so the real index stays hidden.
			/// </summary>
			private const int CARD_NOT_PRESENT = -2;// notexist
			private const int CARD_FACEDOWN = -1;
			private int[,] cardsArr;
			private int[,] cardBacksArr;
			private bool[,] isFaceUpArr;
			private bool areCardsPresent;

			// ref to parent board
			private Board myBoard;
			// options are part of board - keep reference
			private Options glbOptions;

			public Layout(Board theBoard, ref Options theOptions)
			{
				cardsArr = new int[3, 3];
				cardBacksArr = new int[3, 3];
				isFaceUpArr = new bool[3, 3];
				myBoard = theBoard;
				glbOptions = theOptions;
				Reset();
			}
			private string logMsg
			{
				set { myBoard.logMsg = value; }
			}
			public bool IsCardsInLayout
			{
				get { return areCardsPresent; }
			}
			/// <summary>
			/// Counts 9 from a deal until DiscardLayout, and 0 otherwise. This count feeds the
			/// debug total check.
			/// </summary>
			public int NumberOfCards
			{
				get
				{
					// there are either no cards or 9 cards in layout
					if (!areCardsPresent)
						return 0;
					else
						return 9;
				}
			}
			/// <summary>
			/// Reset runs first, so every slot is face down before the deal. Before each card is
			/// drawn, the stock is topped up from the discards once it falls below the limit.
			/// </summary>
			public void Deal(Cards.Deck stockCards)
			{
				Reset();

				// deal new given CS to the Layout
				for (int row = 0; row < 3; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						if (stockCards.NumberOfCards < RESHUFFLE_DISCARDS_LIMIT)
							myBoard.ReshuffleDiscardPileContents();

						int cardBack;
						cardsArr[row, col] = stockCards.GetNextCard(out cardBack);
						cardBacksArr[row, col] = cardBack;
					}
				}
				areCardsPresent = true;

			}
			public int GetCard(int row, int col)
			{
				if (cardsArr[row, col] == CARD_NOT_PRESENT)
					return CARD_NOT_PRESENT;

				// card present -- is it face up or face down?
				if (isFaceUpArr[row, col])
					return cardsArr[row, col];
				else
					return CARD_FACEDOWN;
			}
			public void FlipCard(int row, int col)
			{
				if (isFaceUpArr[row, col])
					isFaceUpArr[row, col] = false;
				else
					isFaceUpArr[row, col] = true;
			}
			public void TurnUpAllCards()
			{
				for (int row = 0; row < 3; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						if (!IsCardFaceUp(row, col))
							FlipCard(row, col);
					}
				}
			}
			public bool IsCountable(int row, int col)
			{
				if (!isFaceUpArr[row, col] || (cardsArr[row, col] == CARD_NOT_PRESENT))
					return false;

				return true;
			}
			/// <summary>
			/// Scores a corner slot. A face-down or missing card scores 0. A face-up card scores 0
			/// when either of its two edge neighbours is face up with the same rank, and its own
			/// value otherwise. Jokers and kings never pair off this way.
			/// </summary>
			private int cornerValue(int row, int col)
			{
				if (!IsCountable(row, col))
					return 0;

				if (row == 0 || row == 2)
				{
					if (col == 0 || col == 2)
					{
						// we are at n corner, so compute value
						bool hasVariant = false;
						CardRank rank = Card.RankFromCardIndex(cardsArr[row, col]);

						int vrow; // variant row
						int vrow2; // variant row 2
						// The two neighbours checked are the side slots sharing an edge with the
						// corner. For (0,0) they are (0,1) and (1,0); for (2,2) they are (1,2) and
						// (2,1).
						if (row == 0)
						{
							vrow = 0;
							vrow2 = 1;
						}
						else
						{
							vrow = 1;
							vrow2 = 2;
						}

						int vcol; // variant col
						int vcol2; // variant col2
						if (col == 0)
						{
							if (row == 2)
							{
								vcol = 0;
								vcol2 = 1;
							}
							else
							{
								vcol = 1;
								vcol2 = 0;
							}

						}
						else if (row == 2)
						{
							vcol = 2;
							vcol2 = 1;
						}
						else
						{
							vcol = 1;
							vcol2 = 2;
						}

						if (!IsJokerOrKing(row, col))
						{

							if (IsCountable(vrow, vcol) && (rank == Card.RankFromCardIndex(cardsArr[vrow, vcol])))
								hasVariant = true;

							if (!hasVariant)
								if (IsCountable(vrow2, vcol2) && (rank == Card.RankFromCardIndex(cardsArr[vrow2, vcol2])))
									hasVariant = true;
						}

						if (hasVariant)
							return 0;

						return Board.GetCardValue(cardsArr[row, col]);
					}
				}

				// Calling this for any slot that is not a corner throws, so callers must pass only
				// (0,0), (0,2), (2,0) or (2,2).
				throw new System.ApplicationException("Attempt to treat non-corner card as corner");
			}
			/// <summary>
			/// Scores an edge-middle slot. It scores 0 when face down, or when it matches the rank
			/// of a face-up card in either adjacent corner or in the centre. Otherwise it scores
			/// its card value. Jokers and kings are never cancelled by a match.
			/// </summary>
			private int sideValue(int row, int col)
			{
				if (!IsCountable(row, col))
					return 0;

				if ((row == 1 && col == 0) || (row == 1 && col == 2) || ((col == 1) && ((row == 0) || (row == 2))))
				{
					// we are at n side, so compute value
					bool isVariant = false;
					CardRank rank = Card.RankFromCardIndex(cardsArr[row, col]);

					int vrow1 = 0; // variant row starting pos
					int vrow2 = 0; // variant row ending pos
					int vrow3 = 0; // variant row 2nd starting pos
					int vrow4 = 0; // variant row 2nd ending pos
					int vcol1 = 0; // variant col starting pos
					int vcol2 = 0; // variant col ending pos
					int vcol3 = 0; // variant col 2nd starting pos
					int vcol4 = 0; // variant col 2nd ending pos

					// For a slot in row 0 or 2 the partners are the two corners of that row; for a
					// slot in row 1 they are the two corners of that column. The centre is checked
					// separately.
					switch (row)
					{
						case 0:
						case 2: vrow1 = row; vrow2 = row; vrow3 = row; vrow4 = row; break;
						case 1: vrow1 = 0; vrow2 = 2; break;
					}
					switch (col)
					{
						case 0:
						case 2: vcol1 = col; vcol2 = col; vcol3 = col; vcol4 = col; break;
						case 1: vcol1 = 0; vcol2 = 2; break;
					}

					if (!IsJokerOrKing(row, col))
					{
						if (IsCountable(vrow1, vcol1) && (rank == Card.RankFromCardIndex(cardsArr[vrow1, vcol1])))
							isVariant = true;

						if (IsCountable(vrow2, vcol2) && (rank == Card.RankFromCardIndex(cardsArr[vrow2, vcol2])))
							isVariant = true;

						if (IsCountable(1, 1) && (rank == Card.RankFromCardIndex(cardsArr[1, 1])))
							isVariant = true;
					}

					if (isVariant)
						return 0;

					return Board.GetCardValue(cardsArr[row, col]);

				}

				// Throws for corners and the centre, so only (0,1), (1,0), (1,2) and (2,1) are
				// valid here.
				throw new System.ApplicationException("Attempt to treat non-side card as side");
			}
			/// <summary>
			/// Scores the centre slot. It scores 0 when any face-up edge-middle neighbour has the
			/// same rank, and its card value otherwise. Jokers and kings are exempt from matching.
			/// </summary>
			private int middleValue(int row, int col)
			{
				if (!IsCountable(row, col))
					return 0;

				if (row == 1 && col == 1)
				{
					// we are at middle, so compute value
					bool isVariant = false;
					CardRank rank = Card.RankFromCardIndex(cardsArr[row, col]);

					if (!IsJokerOrKing(row, col))
					{
						if (IsCountable(0, 1) && (rank == Card.RankFromCardIndex(cardsArr[0, 1])))
							isVariant = true;

						if (!isVariant)
							if (IsCountable(1, 0) && (rank == Card.RankFromCardIndex(cardsArr[1, 0])))
								isVariant = true;

						if (!isVariant)
							if (IsCountable(1, 2) && (rank == Card.RankFromCardIndex(cardsArr[1, 2])))
								isVariant = true;

						if (!isVariant)
							if (IsCountable(2, 1) && (rank == Card.RankFromCardIndex(cardsArr[2, 1])))
								isVariant = true;
					}

					if (isVariant)
						return 0;

					return Board.GetCardValue(cardsArr[row, col]);
				}

				throw new System.ApplicationException("Attempt to treat non-middle card as middle");
			}
			/// <summary>
			/// Totals the grid. Face-down and empty slots add nothing, so this is the score of
			/// visible cards only. Each slot is scored against its neighbours, so matched pairs
			/// both drop to 0.
			/// </summary>
			public int GetLayoutPoints()
			{
				int pts = 0;
				pts += cornerValue(0, 0);
				pts += cornerValue(0, 2);
				pts += cornerValue(2, 0);
				pts += cornerValue(2, 2);
				pts += sideValue(0, 1);
				pts += sideValue(1, 0);
				pts += sideValue(1, 2);
				pts += sideValue(2, 1);
				pts += middleValue(1, 1);
				return pts;
			}
			public int RemoveCard(int row, int col, out int cardBack)
			{
				// remove card from layout and relocation to new pile
				int cardIndex = cardsArr[row, col];

				// remove card from my layout by resetting its values
				cardsArr[row, col] = CARD_NOT_PRESENT;
				cardBack = cardBacksArr[row, col];
				cardBacksArr[row, col] = CARD_NOT_PRESENT;
				isFaceUpArr[row, col] = false;

				return cardIndex;
			}
			/// <summary>
			/// Every slot is moved to the pile, including empty ones with their -2 values, and the
			/// grid is then marked as holding no cards.
			/// </summary>
			public void DiscardLayout(Cards.Deck discardPile)
			{
				// assumes discard pile is present
				int cardBack;

				for (int row = 0; row < 3; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						int cardIndex = RemoveCard(row, col, out cardBack);
						// relocate card from layout to discard pile
						discardPile.DiscardCard(cardIndex, cardBack);
					}
				}
				areCardsPresent = false;
			}
			public void SetCard(int row, int col, int cardIndex, int cardBack)
			{
				cardsArr[row, col] = cardIndex;
				cardBacksArr[row, col] = cardBack;
				isFaceUpArr[row, col] = true;
			}
			public bool IsMatchingCard(int card)
			{
				// compute the value of the new card play
				bool ret = false;
				ArrayList lst = GetMatchingPlays(card);

				if (lst.Count > 0)
					ret = true;

				return ret;
			}
			public bool IsCardFaceUp(int row, int col)
			{
				return isFaceUpArr[row, col];
			}
			public CardRank GetRank(LayoutLocation locn)
			{
				if (IsCardFaceUp(locn.Row, locn.Col))
					return Card.RankFromCardIndex(cardsArr[locn.Row, locn.Col]);

				throw new System.ApplicationException("Error Trying to get Rank of face-down card");
			}

			/// <summary>
			/// Lists face-up slots where swapping in cardToPlay would lower the score. A slot is a
			/// candidate only if its card is worth more than the new card and it is not already
			/// cancelled by a match. Scores are 1 plus the card value, plus 2 on a corner or 1 on
			/// an edge middle. For example, a 10 on a corner scores 13 and on an edge middle 12.
			/// The returned list may be empty.
			/// </summary>
			public ArrayList GetSingleCardPlays(int cardToPlay)
			{
				int[,] playValue = new int[3, 3];
				int value = GetCardValue(cardToPlay);
				ArrayList moveset = new ArrayList();

				// count premium cards and add matching slots to solution set
				for (int row = 0; row < 3; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						playValue[row, col] = 1;

						// Face-down slots are left to the other play lists. This list only swaps
						// out known cards.
						if (!IsCardFaceUp(row, col))
						{
							playValue[row, col] = 0;
							continue;
						}

						// Equal value is excluded too, because swapping a card for one of the same
						// worth gains nothing.
						if (Board.GetCardValue(cardsArr[row, col]) <= value)
						{
							playValue[row, col] = 0;
							continue;
						}

						// if we have a good card and we are on a corner, make sure corner is a good corner else rule it out
						if ((row == 0 || row == 2) && ((col == 0 || col == 2)))
						{
							if (cornerValue(row, col) == 0)// low point or is a matching corner
							{
								playValue[row, col] = 0;// not going to use this location
								continue;
							}
							else // all checks 
							{
								playValue[row, col] += 2;// usually a king or a premium card
								playValue[row, col] += Board.GetCardValue(cardsArr[row, col]);
								moveset.Add(new PossiblePlay(row, col, true, -1));
								((PossiblePlay)moveset[moveset.Count - 1]).Score = playValue[row, col];
							}
						}
						else
						{
							if ((row == 1 && col == 1))
							{
								if (middleValue(row, col) == 0)// low point or is a matching corner
								{
									playValue[row, col] = 0;// not going to use this location
								}
								else // all checks 
								{
									playValue[row, col] += Board.GetCardValue(cardsArr[row, col]);
									moveset.Add(new PossiblePlay(row, col, true, -1));
									((PossiblePlay)moveset[moveset.Count - 1]).Score = playValue[row, col];
								}
							}
							else if (sideValue(row, col) == 0)// low point or is a matching corner
							{
								playValue[row, col] = 0;// not going to use this location
							}
							else // all checks 
							{
								playValue[row, col] += 1;// usually a king or a premium card
								playValue[row, col] += Board.GetCardValue(cardsArr[row, col]);
								moveset.Add(new PossiblePlay(row, col, true, -1));
								((PossiblePlay)moveset[moveset.Count - 1]).Score = playValue[row, col];
							}
						}
					}
				}

				logMsg = "/--GetSingleCardPlays Score Matrix--\\";
				for (int r = 0; r < 3; r++)
					logMsg = playValue[r, 0] + " " + playValue[r, 1] + " " + playValue[r, 2] + "";
				logMsg = "\\--GetSingleCardPlays Score Matrix--/";

				// if nobody else found a spot - because a card that is worth more points is already on board
				// and will not be swapped out, force logic to play faceup only if we won't count the low card
				if (moveset.Count == 0)
				{
					// The fallback only runs when exactly one slot is still face down. It offers
					// that face-down slot, with score 1, and only when the visible points plus
					// the new card stay under 4.
					if (GetUpturnedCardCount() == 8)
					{
						// find the facedown card
						int faceDownRow = -1;
						int faceDownCol = -1;
						bool foundCard = false;
						for (int r = 0; r < 3; r++)
						{
							for (int c = 0; c < 3; c++)
							{
								if (!IsCardFaceUp(r, c))
								{
									faceDownRow = r;
									faceDownCol = c;
									foundCard = true;
									break;
								}
							}
							if (foundCard)
								break;
						}

						if (GetLayoutPoints() + GetCardValue(cardToPlay) < 4)
						{
							moveset.Add(new PossiblePlay(faceDownRow, faceDownCol, false, -1));
							((PossiblePlay)moveset[moveset.Count - 1]).Score = 1;
						}
					}
				}

				// sort the array in ascending order of score
				if (moveset.Count > 1)
					moveset.Sort();

				return moveset;
			}
			/// <summary>
			/// Lists slots to take a card that pairs with nothing. Face-up corners score 3 plus
			/// their value, face-up edge middles 2 plus their value, and face-down corners 23 and
			/// face-down edge middles 22. The centre always scores 1. Face-up jokers and kings are
			/// never offered.
			/// </summary>
			public ArrayList GetNonMatchingPlays(int cardToPlay, int faceDownCt, int currentScore)
			{
				int[,] playValue = new int[3, 3];
				ArrayList moveset = new ArrayList();

				// canPlayFaceDown is false only when exactly one face-down card remains and
				// currentScore is above 4. In that case the last hidden card is never chosen,
				// since turning it over ends the grid with a high score.
				bool isFaceDownWillPlay = ((faceDownCt == 1) ? true : false);
				bool canPlayFaceDown = ((isFaceDownWillPlay && (currentScore > 4)) ? false : true);
				logMsg = canPlayFaceDown ? "** faceDown inPlay **" : "** NOT Playing FaceDown last card **";

				// count premium cards and add matching slots to solution set
				for (int row = 0; row < 3; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						playValue[row, col] = 1;

						if (IsJokerOrKing(row, col))
						{
							playValue[row, col] = 0;
							continue;
						}

						// if we have a good card and we are on a corner, make sure corner is a good corner else rule it out
						if ((row == 0 || row == 2) && ((col == 0 || col == 2)))
						{
							if (IsCardFaceUp(row, col) && cornerValue(row, col) == 0)
							{
								playValue[row, col] = 0;// not going to use this location
								continue;
							}
							else
							{
								if (IsCardFaceUp(row, col))
								{
									playValue[row, col] += 2;// usually a king or a premium card
									playValue[row, col] += Board.GetCardValue(cardsArr[row, col]);
									moveset.Add(new PossiblePlay(row, col, (IsCardFaceUp(row, col)), -1));
									((PossiblePlay)moveset[moveset.Count - 1]).Score = playValue[row, col];
								}
								else // card is face down
								{
									if (!canPlayFaceDown)
										continue;

									playValue[row, col] += 22;
									moveset.Add(new PossiblePlay(row, col, (IsCardFaceUp(row, col)), -1));
									((PossiblePlay)moveset[moveset.Count - 1]).Score = playValue[row, col];
								}
							}
						}
						else
						{
							if ((row == 1 && col == 1))
							{
								if (IsCardFaceUp(row, col) && middleValue(row, col) == 0)// low point or is a matching corner
								{
									playValue[row, col] = 0;// not going to use this location
								}
								else // all checks !!
								{
									if (IsCardFaceUp(row, col) || (!IsCardFaceUp(row, col) && canPlayFaceDown != false))
									{
										moveset.Add(new PossiblePlay(row, col, (IsCardFaceUp(row, col)), -1));
										((PossiblePlay)moveset[moveset.Count - 1]).Score = playValue[row, col];
									}
								}
							}
							else if (IsCardFaceUp(row, col) && sideValue(row, col) == 0)// low point or is a matching corner
							{
								playValue[row, col] = 0;// not going to use this location
							}
							else // all checks 
							{
								if (IsCardFaceUp(row, col))
								{
									playValue[row, col] += 1;// usually a king or a premium card
									playValue[row, col] += Board.GetCardValue(cardsArr[row, col]);
									moveset.Add(new PossiblePlay(row, col, (IsCardFaceUp(row, col)), -1));
									((PossiblePlay)moveset[moveset.Count - 1]).Score = playValue[row, col];
								}
								else // card is face down
								{
									playValue[row, col] += 21;
									if (canPlayFaceDown)
									{
										moveset.Add(new PossiblePlay(row, col, (IsCardFaceUp(row, col)), -1));
										((PossiblePlay)moveset[moveset.Count - 1]).Score = playValue[row, col];
									}
								}
							}
						}
					}
				}

				logMsg = "/--GetNonMatchingPlays Score Matrix--\\";
				for (int r = 0; r < 3; r++)
					logMsg = playValue[r, 0] + " " + playValue[r, 1] + " " + playValue[r, 2] + "";
				logMsg = "\\--GetNonMatchingPlays Score Matrix--/";

				// sort the array in ascending order of score
				if (moveset.Count > 1)
					moveset.Sort();

				return moveset;
			}
			/// <summary>
			/// Lists slots that would let cardToPlay pair with a face-up card of the same rank
			/// already on the grid. Each such card offers its four edge neighbours. A neighbour is
			/// skipped when it lies off the grid, is a face-up joker or king, is already listed, or
			/// already shows that rank. Entries scoring below 1 are dropped before sorting.
			/// </summary>
			public ArrayList GetMatchingPlays(int cardToPlay)
			{
				CardRank rankToPlay = Card.RankFromCardIndex(cardToPlay);
				ArrayList moveset = new ArrayList();

				for (int row = 0; row < 3; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						if (!IsCardFaceUp(row, col))
							continue;

						// compare rank of target card to the one in the slot
						if (Card.RankFromCardIndex(cardsArr[row, col]) != rankToPlay)
							continue;

						// we have a match, what is around us?
						LayoutLocation locL = new LayoutLocation(row, col, isFaceUpArr[row, col], cardsArr[row, col]);

						// north
						LayoutLocation locN = locL.North(ref cardsArr, ref isFaceUpArr);

						if (locN.IsWithinLayout)
							if (!locN.IsJokerOrKing)
								if (!locationAlreadyInPlayList(locN.Row, locN.Col, ref moveset))
								{
									// not a match on a faceup card - only the faceup counterpart
									if (!locN.IsFaceUp || (locN.IsFaceUp && (locN.CardRank != rankToPlay)))
										moveset.Add(new PossiblePlay(locN.Row, locN.Col, locN.IsFaceUp, locN.CardIndex));
								}

						// south
						LayoutLocation locS = locL.South(ref cardsArr, ref isFaceUpArr);

						if (locS.IsWithinLayout)
							if (!locS.IsJokerOrKing)
								if (!locationAlreadyInPlayList(locS.Row, locS.Col, ref moveset))
								{
									// not a match on a faceup card - only the faceup counterpart
									if (!locS.IsFaceUp || (locS.IsFaceUp && (locS.CardRank != rankToPlay)))
										moveset.Add(new PossiblePlay(locS.Row, locS.Col, locS.IsFaceUp, locS.CardIndex));
								}

						// east
						LayoutLocation locE = locL.East(ref cardsArr, ref isFaceUpArr);

						if (locE.IsWithinLayout)
							if (!locE.IsJokerOrKing)
								if (!locationAlreadyInPlayList(locE.Row, locE.Col, ref moveset))
								{
									// not a match on a faceup card - only the faceup counterpart
									if (!locE.IsFaceUp || (locE.IsFaceUp && (locE.CardRank != rankToPlay)))
										moveset.Add(new PossiblePlay(locE.Row, locE.Col, locE.IsFaceUp, locE.CardIndex));
								}

						// west
						LayoutLocation locW = locL.West(ref cardsArr, ref isFaceUpArr);
						if (locW.IsWithinLayout)
							if (!locW.IsJokerOrKing)
								if (!locationAlreadyInPlayList(locW.Row, locW.Col, ref moveset))
								{
									// not a match on a faceup card - only the faceup counterpart
									if (!locW.IsFaceUp || (locW.IsFaceUp && (locW.CardRank != rankToPlay)))
										moveset.Add(new PossiblePlay(locW.Row, locW.Col, locW.IsFaceUp, locW.CardIndex));
								}
					}
				}

				// score the play possibilities
				if (moveset.Count > 0)
					scoreMatchingPlays(ref moveset, rankToPlay);

				// remove cards with 0 play value - they are not playable except for faceup (already removed if we were looking at a faceup)
				for (int nbr = moveset.Count - 1; nbr >= 0; nbr--)
					if (((PossiblePlay)moveset[nbr]).Score < 1)
						moveset.RemoveAt(nbr);

				// sort the array in ascending order of score
				if (moveset.Count > 1)
					moveset.Sort();

				return moveset;
			}
			/// <summary>
			/// Matches by row and column only, so the same slot is never listed twice even when two
			/// matching cards share it as a neighbour.
			/// </summary>
			public bool locationAlreadyInPlayList(int row, int col, ref ArrayList moveset)
			{
				bool ret = false;

				if (moveset.Count > 0)
				{
					foreach (PossiblePlay play in moveset)
					{
						if (play.row == row && play.col == col)
						{
							ret = true;
							break;
						}
					}
				}

				return ret;
			}
			/// <summary>
			/// Builds a per-slot weight grid and adds each play's CardScore to it. Face-up cards of
			/// the played rank weigh 0. Face-up kings weigh 1 and face-up jokers 0. Corners weigh
			/// 30 and edge middles 15, unless they are face up and already cancelled by a match, in
			/// which case they weigh 0. The centre stays at 1, or 0 when cancelled.
			/// </summary>
			private void scoreMatchingPlays(ref ArrayList playlist, CardRank rankToPlay)
			{
				int[,] playValue = new int[3, 3];
				// gather layout knowledge in play value grid
				for (int row = 0; row < 3; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						playValue[row, col] = 1;

						// we are looking at rank to play so it doesn't count
						if (IsCardFaceUp(row, col) && (Card.RankFromCardIndex(cardsArr[row, col]) == rankToPlay))
						{
							playValue[row, col] = 0;
						}
						else if (IsJokerOrKing(row, col))
						{
							if (Card.RankFromCardIndex(cardsArr[row, col]) == CardRank.King)
								playValue[row, col] = 1;
							else
								playValue[row, col] = 0;
						}
						else
						{
							// if we are on a corner, check the validity of the corner card ( not matching)
							if ((row == 0 || row == 2) && ((col == 0 || col == 2)))
							{
								if (IsCardFaceUp(row, col) && cornerValue(row, col) == 0)
								{
									playValue[row, col] = 0;// not going to use this location
									continue;
								}
								else
								{
									playValue[row, col] = 30;
								}
							}
							else
							{
								if ((row == 1 && col == 1))
								{
									if (IsCardFaceUp(row, col) && middleValue(row, col) == 0)// low point or is a matching corner
									{
										playValue[row, col] = 0;// not going to use this location
									}
								}
								else if (IsCardFaceUp(row, col) && sideValue(row, col) == 0)// low point or is a matching corner
								{
									playValue[row, col] = 0;// not going to use this location
								}
								else
								{
									playValue[row, col] = 15;
								}
							}
						}
					}
				}

				logMsg = "/--scoreMatchingPlays Score Matrix--\\";
				for (int r = 0; r < 3; r++)
					logMsg = playValue[r, 0] + " " + playValue[r, 1] + " " + playValue[r, 2] + "";
				logMsg = "\\--scoreMatchingPlays Score Matrix--/";


				// use the play value matrix to score the ArrayList of playlist
				for (int nbr = 0; nbr < playlist.Count; nbr++)
				{
					int r = ((PossiblePlay)playlist[nbr]).row;
					int c = ((PossiblePlay)playlist[nbr]).col;
					// For the centre a face-down card scores the bare weight, without CardScore.
					// Elsewhere a weight of 0 forces the score to 0, which makes GetMatchingPlays
					// drop the entry.
					if ((r == 1 && c == 1))
					{
						if (IsCardFaceUp(r, c))
							((PossiblePlay)playlist[nbr]).Score = playValue[r, c] + ((PossiblePlay)playlist[nbr]).CardScore;
						else
							((PossiblePlay)playlist[nbr]).Score = playValue[r, c];
					}
					else
					{
						if (playValue[r, c] == 0)
							((PossiblePlay)playlist[nbr]).Score = 0;
						else
							((PossiblePlay)playlist[nbr]).Score = playValue[r, c] + ((PossiblePlay)playlist[nbr]).CardScore;
					}
				}
			}

			/// <summary>
			/// A face-down card is never reported as a joker or king, because its rank is not known
			/// to the player.
			/// </summary>
			public bool IsJokerOrKing(int row, int col)
			{
				if (IsCardFaceUp(row, col))
				{
					if ((Card.RankFromCardIndex(cardsArr[row, col]) == CardRank.Joker) || (Card.RankFromCardIndex(cardsArr[row, col]) == CardRank.King))
						return true;
					else
						return false;
				}
				else
					return false;
			}
			/// <summary>
			/// Assumes every card starts face down, as Deal leaves it via Reset. FlipCard toggles,
			/// so a slot flipped twice would end face down again.
			/// </summary>
			public void TurnOverStartCards()
			{
				Random rand = new Random();

				// turn over appropriate number of starting cards for the chosen skill level
				switch (glbOptions.Skill)
				{
					// Three distinct random slots. The retry loop ends because at most two of the
					// nine slots are already face up at each pick.
					case Options.SkillLevel.SKILL_BEGINNER:
						// turn over 3 random cards
						for (int ct = 0; ct < 3; ct++)
						{
							bool flipDone = false;
							int row;
							int col;

							while (!flipDone)
							{
								// get a random valid position not already flipped
								row = rand.Next(0, 3);
								col = rand.Next(0, 3);
								if (!IsCardFaceUp(row, col))
								{
									FlipCard(row, col);
									flipDone = true;
								}
							}
						}
						break;

					// A random value of 1 is shifted to 2, so only row or column 0 or 2 is
					// flipped, never the middle line.
					case Options.SkillLevel.SKILL_INTERMEDIATE:

						// turn over 3 cards in an outer row or an outer col
						int randTest0 = rand.Next(0, 2);
						int randTest1 = rand.Next(0, 3);
						int row0 = 0;
						int col0 = 0;
						switch (randTest0)
						{
							case 0: // row
								row0 = randTest1;
								if (row0 == 1)
									row0 += 1;
								for (col0 = 0; col0 < 3; col0++)
									FlipCard(row0, col0);

								break;
							case 1: // col
								col0 = randTest1;
								if (col0 == 1)
									col0 += 1;
								for (row0 = 0; row0 < 3; row0++)
									FlipCard(row0, col0);
								break;
							case 2: //diag
								if (randTest1 == 0)
								{
									FlipCard(0, 0);
									FlipCard(1, 1);
									FlipCard(2, 2);
								}
								else
								{
									FlipCard(0, 2);
									FlipCard(1, 1);
									FlipCard(2, 0);
								}
								break;
						}
						break;

					// Any of the three rows or columns, or one of the two diagonals, is flipped.
					case Options.SkillLevel.SKILL_EXPERT:

						// turn over 3 cards. one col, one row or one diag
						int randTest3 = rand.Next(0, 3);
						int randTest4 = rand.Next(0, 3);
						row0 = 0;
						col0 = 0;
						switch (randTest3)
						{
							case 0: // row
								row0 = randTest4;
								for (col0 = 0; col0 < 3; col0++)
									FlipCard(row0, col0);

								break;
							case 1: // col
								col0 = randTest4;
								for (row0 = 0; row0 < 3; row0++)
									FlipCard(row0, col0);
								break;
							case 2: //diag
								if (randTest4 == 0)
								{
									FlipCard(0, 0);
									FlipCard(1, 1);
									FlipCard(2, 2);
								}
								else
								{
									FlipCard(0, 2);
									FlipCard(1, 1);
									FlipCard(2, 0);
								}
								break;
						}
						break;

				}
			}
			public int GetUpturnedCardCount()
			{
				int upturnedCardCount = 0;
				for (int row = 0; row < 3; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						if (isFaceUpArr[row, col])
							upturnedCardCount++;
					}
				}
				return upturnedCardCount;
			}
			public void Reset()
			{
				for (int row = 0; row < 3; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						isFaceUpArr[row, col] = false;
						cardsArr[row, col] = CARD_NOT_PRESENT;
						cardBacksArr[row, col] = CARD_NOT_PRESENT;
					}
				}
				areCardsPresent = false;
			}
			public override string ToString()
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("LAYOUT:");
				for (int row = 0; row < 3; row++)
					for (int col = 0; col < 3; col++)
						sb.Append(" " + cardsArr[row, col] + "," + cardBacksArr[row, col] + "," + isFaceUpArr[row, col]);

				return sb.ToString();
			}
			/// <summary>
			/// Reads back what ToString wrote; any other line throws FormatException.
			/// </summary>
			public void FromString(string line)
			{
				string[] slots = (line == null) ? new string[0] : line.Split(' ');
				if (slots.Length != 10 || slots[0] != "LAYOUT:")
					throw new FormatException("Not a card layout: " + line);

				for (int i = 0; i < 9; i++)
				{
					string[] slot = slots[i + 1].Split(',');
					cardsArr[i / 3, i % 3] = int.Parse(slot[0]);
					cardBacksArr[i / 3, i % 3] = int.Parse(slot[1]);
					isFaceUpArr[i / 3, i % 3] = bool.Parse(slot[2]);
					if (cardsArr[i / 3, i % 3] != CARD_NOT_PRESENT)
						areCardsPresent = true;
				}
			}

			/// <summary>
			/// Tells whether a card placed at (row, col) would pair with a face-up edge neighbour
			/// of the same rank. A joker or a king never counts as a pair.
			/// </summary>
			internal bool DoesCardMatch(int row, int col, int card)
			{
				CardRank rankToPlay = Card.RankFromCardIndex(card);

				if ((rankToPlay == CardRank.Joker) || (rankToPlay == CardRank.King))
					return false;

				// location of the card
				LayoutLocation locL = new LayoutLocation(row, col, isFaceUpArr[row, col], cardsArr[row, col]);

				// north
				LayoutLocation locN = locL.North(ref cardsArr, ref isFaceUpArr);
				if (locN.IsWithinLayout && locN.IsFaceUp && (locN.CardRank == rankToPlay))
					return true;

				// south
				LayoutLocation locS = locL.South(ref cardsArr, ref isFaceUpArr);
				if (locS.IsWithinLayout && locS.IsFaceUp && (locS.CardRank == rankToPlay))
					return true;

				// east
				LayoutLocation locE = locL.East(ref cardsArr, ref isFaceUpArr);
				if (locE.IsWithinLayout && locE.IsFaceUp && (locE.CardRank == rankToPlay))
					return true;

				// west
				LayoutLocation locW = locL.West(ref cardsArr, ref isFaceUpArr);
				if (locW.IsWithinLayout && locW.IsFaceUp && (locW.CardRank == rankToPlay))
					return true;

				// none of the other slots around the location are active
				return false;
			}
			/// <summary>
			/// Holds a grid position and the card seen there. The compass moves return a copy one
			/// step away, and the original stays unchanged.
			/// </summary>
			internal class LayoutLocation
			{
				private int myRow;
				private int myCol;
				private int myCard;
				private bool isFaceUp;

				public LayoutLocation(int row, int col, bool faceUpFlag, int card)
				{
					myRow = row;
					myCol = col;
					myCard = card;
					isFaceUp = faceUpFlag;
				}
				public int CardIndex
				{
					get { return myCard; }
				}
				public CardRank CardRank
				{
					get { return Card.RankFromCardIndex(myCard); }
				}
				public bool IsFaceUp
				{
					get { return isFaceUp; }
				}

				public LayoutLocation North(ref int[,] cardArr, ref bool[,] faceUpArr)
				{
					// if any of the conditions are true, the card is not within the layout so reset it
					LayoutLocation loc = (LayoutLocation)this.MemberwiseClone();
					loc.Row -= 1;
					if (loc.IsWithinLayout)
					{
						loc.myCard = cardArr[loc.Row, loc.Col];
						loc.isFaceUp = faceUpArr[loc.Row, loc.Col];
					}
					else
					{
						// Off-grid steps carry card -1 and face down, so callers must test
						// IsWithinLayout before trusting the rank.
						loc.myCard = -1;// -1 means does not exist in layout
						loc.isFaceUp = false;
					}

					return loc;
				}
				public LayoutLocation South(ref int[,] cardArr, ref bool[,] faceUpArr)
				{
					// if any of the conditions are true, the card is not within the layout so reset it
					LayoutLocation loc = (LayoutLocation)this.MemberwiseClone();
					loc.Row += 1;
					if (loc.IsWithinLayout)
					{
						loc.myCard = cardArr[loc.Row, loc.Col];
						loc.isFaceUp = faceUpArr[loc.Row, loc.Col];
					}
					else
					{
						loc.myCard = -1;// -1 means does not exist in layout
						loc.isFaceUp = false;
					}

					return loc;
				}
				public LayoutLocation East(ref int[,] cardArr, ref bool[,] faceUpArr)
				{
					// if any of the conditions are true, the card is not within the layout so reset it
					LayoutLocation loc = (LayoutLocation)this.MemberwiseClone();
					loc.Col += 1;
					if (loc.IsWithinLayout)
					{
						loc.myCard = cardArr[loc.Row, loc.Col];
						loc.isFaceUp = faceUpArr[loc.Row, loc.Col];
					}
					else
					{
						loc.myCard = -1;// -1 means does not exist in layout
						loc.isFaceUp = false;
					}

					return loc;
				}
				public LayoutLocation West(ref int[,] cardArr, ref bool[,] faceUpArr)
				{
					// if any of the conditions are true, the card is not within the layout so reset it
					LayoutLocation loc = (LayoutLocation)this.MemberwiseClone();
					loc.Col -= 1;
					if (loc.IsWithinLayout)
					{
						loc.myCard = cardArr[loc.Row, loc.Col];
						loc.isFaceUp = faceUpArr[loc.Row, loc.Col];
					}
					else
					{
						loc.myCard = -1;// -1 means does not exist in layout
						loc.isFaceUp = false;
					}

					return loc;
				}
				public bool IsJokerOrKing
				{
					get
					{
						if (isFaceUp)
						{
							if ((Card.RankFromCardIndex(myCard) == CardRank.Joker) || (Card.RankFromCardIndex(myCard) == CardRank.King))
								return true;
							else
								return false;
						}
						else
							return false;
					}
				}
				public bool IsWithinLayout
				{
					get
					{
						bool ret = true;
						// make sure we haven't gotten located outside the layout
						if (myRow < 0 || myRow > 2)
							ret = false;
						if (myCol < 0 || myCol > 2)
							ret = false;

						return ret;
					}
				}
				public int Row
				{
					get { return myRow; }
					set { myRow = value; }
				}
				public int Col
				{
					get { return myCol; }
					set { myCol = value; }
				}
			}
		}
		#endregion
	}
}
