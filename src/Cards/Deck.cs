namespace Cards
{
	using System;
	using System.Collections;
	using System.Text;


	/// <summary>
	/// A stock or discard pile made of one or more decks of cards.
	/// </summary>
	public class Deck
	{
		/// <summary> the list of possible card-back graphics ( as indexes into Card::arrCardBacks )</summary>
		public ArrayList arrCardBackList;

		private int[] arrCards;
		private int[] arrCardBacks;
			
		private int numberOfJokersInDeck;
		private int numberOfCards;
		private int numberOfCardsInDeck;
		private int currCardIdx;
		private bool isShuffled;

		private int numberOfDecks = 1;
		private DeckType currType = DeckType.TYPE_UNKNOWN;

		/// <summary> Type of Deck - whether we discard to it or draw from it.  Strictly enforced, so it matters a lot. </summary>
		public enum DeckType
		{
			/// <summary>Draw from, and don't discard to, a TYPE_STOCK</summary> 
			TYPE_STOCK,
			/// <summary>Discard to, and don't draw from, a TYPE_DISCARD</summary>
			TYPE_DISCARD,
			/// <summary>whether this deck is allowed to draw or discard depends on external usage</summary>
			TYPE_UNKNOWN
		};

		/// <summary>Whether we include the two card-faces that have no value:  the Jokers</summary> 
		public enum DeckSize
		{
			WITHOUT_JOKERS,
			WITH_JOKERS,
			JOKERS_UNKNOWN
		};

		/// <summary>create a set of decks to play from</summary> 
		public Deck(int nbrDecks, DeckType deckType, DeckSize deckSize, ArrayList arrCardBackSet)
		{
			// Keeps the caller's list. Shuffle reads entries 0 to NumberOfDecks - 1 of it, so it
			// needs at least that many int entries.
			arrCardBackList = arrCardBackSet;
			this.isShuffled = false;

			this.NumberOfDecks = nbrDecks;
			// A zero or negative deck count becomes 1, so the array sizes below are never zero.
			if (nbrDecks <= 0)
			{
				// avoid div-by-0 and such
				this.NumberOfDecks = 1;
			}
			this.currType = deckType;

			// do we want to  include the two special wild-cards ("jokers")
			switch (deckSize)
			{
				case DeckSize.WITHOUT_JOKERS:
					this.numberOfJokersInDeck = 0;
					break;
				case DeckSize.WITH_JOKERS:
					this.numberOfJokersInDeck = 2;
					break;
				// JOKERS_UNKNOWN and any other value are treated as no jokers, giving 52 cards per
				// deck.
				default:
					this.numberOfJokersInDeck = 0;
					break;
			}
			this.NumberOfCardsInDeck = 52 + this.numberOfJokersInDeck;

			// Both arrays hold every card of every deck and never grow. For example, 2 decks with
			// jokers gives 2 * 54 = 108 slots.
			this.arrCards = new int[this.NumberOfCardsInDeck * this.NumberOfDecks];
			this.arrCardBacks = new int[this.NumberOfCardsInDeck * this.NumberOfDecks];

			if (this.currType == DeckType.TYPE_STOCK)
			{
				// start with all those cards 'in-hand'
				this.NumberOfCards = this.NumberOfCardsInDeck * this.NumberOfDecks;
				currCardIdx = 0;
			}
			else
			{
				// construct an empty discard pile
				this.NumberOfCards = 0;
				this.currCardIdx = 0;
				this.arrCards[this.currCardIdx] = -1;
			}
		}
		#region Properties

		/// <summary> Do we have more than one deck</summary>
		public int NumberOfDecks
		{
			get { return numberOfDecks; }			// read value
			set { this.numberOfDecks = value; }		// set value
		}
		/// <summary> How many cards are currently in the Stock </summary>
		public int NumberOfCards 
		{
			get { return this.numberOfCards; }						// read value
			set { this.numberOfCards = value; }	// set value
		}
		/// <summary>constant: How many cards are in a (single) deck </summary>
		public int NumberOfCardsInDeck
		{
			get { return this.numberOfCardsInDeck; }						// read value
			set { this.numberOfCardsInDeck = value; }	// set value
		}
		#endregion
		/// <summary> Re-shuffle the remaining, pre-discarded cards.</summary>
		public void ShuffleRemaining()
		{
			int[] tmpCards = new int[this.NumberOfCards];
			int[] tmpCardBacks = new int[this.NumberOfCards];
			// Marks which target slots are filled. Random picks are repeated until they land on a
			// free slot, so the loop ends only once every one of the NumberOfCards slots is used.
			bool[] tmpUsedIdx = new bool[this.NumberOfCards];
			Random rd = new Random();
			int yetToBeReShuffled = this.NumberOfCards;
			int idx;
			// The stock's cards start at currCardIdx, where it draws from; the other piles' at 0.
			int first = (this.currType == DeckType.TYPE_STOCK) ? this.currCardIdx : 0;

			// Only the NumberOfCards cards still in the pile are permuted. Card values and backs
			// move together so each card keeps its back.
			for (idx = 0; idx < yetToBeReShuffled; ++idx)
				tmpUsedIdx[idx] = false;

			// fill the new (temp) array, with indexes into our array, 
			// we iterate through our array
			// until we've used them all.
			// Note that we are RE-shuffling the remaining cards only.
			idx = 0;
			while (yetToBeReShuffled > 0)
			{

				// idx == our current position
				// newIdx = the new position;
				int newIdx = rd.Next(0, this.NumberOfCards);
				if (tmpUsedIdx[newIdx] == false)
				{
					// a new value, this time
					tmpCards[newIdx] = this.arrCards[first + idx];
					tmpCardBacks[newIdx] = this.arrCardBacks[first + idx];
					++idx;				// move to next original card
					tmpUsedIdx[newIdx] = true;
					--yetToBeReShuffled;
				}
				else
				{
					// do nothing, we've already used this location
					// inefficient algorithm, but work is bounded
				}
					// keep going until the temporary array is full
			}

			// replace our values with the newly-shuffled values
			for (int i = 0; i < this.NumberOfCards; ++i)
			{
				this.arrCards[first + i]     = tmpCards[i];
				this.arrCardBacks[first + i] = tmpCardBacks[i];
			}
		}
		
		/// <summary> Re-arrange the Deck into semi-random ordering</summary>
		public void Shuffle()
		{
			// Only shuffle Stock Piles.
			// Note that we break encapsulation on our StockPile by allowing shuffling after discarding to it.
			if (this.currType == DeckType.TYPE_STOCK)
			{
				// Quick-and-dirty shuffle-random-from-pile.   
				// Algorithm is O(nk), (n=num cards, k=amount shuffled)
				// will only be called once or twice per game, so efficiency isn't our concern.

				// use temp arrays & copy back in for easier code
				int[] tmpCards = new int[this.NumberOfCardsInDeck * this.NumberOfDecks];
				int[] tmpCardBacks = new int[this.NumberOfCardsInDeck * this.NumberOfDecks];
				// One counter per card value, each starting at NumberOfDecks. For example, with 2
				// decks and no jokers, values 0 to 51 are each placed twice, filling 104 slots.
				int[] tmpNumCardAvailable = new int[this.NumberOfCardsInDeck];

				int i;
				for (i = 0; i < this.NumberOfCardsInDeck; ++i)
				{
					tmpNumCardAvailable[i] = this.NumberOfDecks;
				}
				Random rd = new Random();
				// fill entire temp spot with cards.
				i = 0;
				while (i < (this.NumberOfCardsInDeck * this.NumberOfDecks))
				{
					// generate rand from [0, max)
					int newIdx = rd.Next(0, this.NumberOfCardsInDeck);

					// if there are any left in this value's deck
					if (tmpNumCardAvailable[newIdx] > 0)
					{
						// use it
						tmpCards[i] = newIdx;
						// The back is chosen by how many copies of that value remain, so the
						// copies of one value each take a different entry of arrCardBackList.
						tmpCardBacks[i] = (int)this.arrCardBackList[tmpNumCardAvailable[newIdx] - 1];
						--tmpNumCardAvailable[newIdx];
						++i;
					}
					else
					{
						// do nothing;
						// we only copy if we use the card, sometimes re-issuing them
					}
				}

				// now, swap the references around
				this.arrCards = tmpCards;
				this.arrCardBacks = tmpCardBacks;
				// Shuffling rebuilds the whole stock from scratch, so cards put into it earlier
				// are replaced and the pile is full again.
				this.NumberOfCards = this.NumberOfCardsInDeck * this.NumberOfDecks;
				this.currCardIdx = 0;

				this.isShuffled = true;
			}
			else
			{
				// A TYPE_UNKNOWN deck is rejected here as well, not only TYPE_DISCARD.
				throw new System.ApplicationException("Can't shuffle Discard Pile");
			}
		}

		/// <summary> Re-populate the Pile with all its cards</summary>
		public void Reset()
		{
			if (this.currType == DeckType.TYPE_STOCK)
			{
				// Only the counters are reset; the array contents stay as they were.
				this.NumberOfCards = this.NumberOfCardsInDeck * this.NumberOfDecks;
				this.currCardIdx = 0;
			}
			else
			{
				this.NumberOfCards = 0;
				this.currCardIdx = 0;
			}
		}
		/// <summary> Returns a value indicating the next card to be drawn, from the pile</summary>
		/// <returns> Index into Card:cards, or -1 if empty.</returns>
		public int LookAtTopCard()
		{
			if (this.NumberOfCards == 0)
			{
				return -1;
			}
			else if (this.currType == DeckType.TYPE_STOCK)
			{
				// The stock draws from the front at currCardIdx. The other pile types keep
				// currCardIdx one past their top card.
				return this.arrCards[this.currCardIdx];
			}
			else
			{
				return this.arrCards[this.currCardIdx - 1];
			}
		}
		/// <summary> Returns index of next card used to face-up for display</summary>
		/// <returns> Index into Card:cards </returns>
		/// <remarks> Automatically calls Shuffle at first card for a Stock Deck</remarks>
		/// <exception cref="ApplicationException"><c>ApplicationException</c> when called for an empty deck</exception>
		public int GetNextCard(out int cardBack)
		{
			int returnVal = -1;
			int goodIdx = 0;
			// The first draw from a stock that was never shuffled triggers Shuffle, which replaces
			// any cards added by putCard before then.
			if (! this.isShuffled && this.currType == DeckType.TYPE_STOCK)
			{
				// only Stock Piles get shuffled before the first card is drawn
				this.Shuffle();
			}
			if (this.NumberOfCards != 0)
			{
				if (this.currType == DeckType.TYPE_STOCK)
				{
					// pull a Card from the top of the pile
					returnVal = this.arrCards[this.currCardIdx];	// return Card at top of pile
					goodIdx = this.currCardIdx;
					--this.NumberOfCards;
					++this.currCardIdx;
				}
				else
				{
					// Discard and unknown piles work last in, first out: they take the card below
					// currCardIdx, then move it down.
					returnVal = this.arrCards[this.currCardIdx - 1];
					goodIdx = this.currCardIdx - 1;
					--this.NumberOfCards;
					--this.currCardIdx;
				}
			}
			else
			{
				// Drawing from an empty pile of any type throws; LookAtTopCard returns -1 instead,
				// so it can be used as a check first.
				throw new System.ApplicationException("Out of cards in STOCK pile");
			}

			cardBack = this.arrCardBacks[goodIdx];
			return returnVal;
		}
		/// <summary> Put a Card into the Deck</summary>
		/// <remarks>Use this for replacing cards in the Stock, or initializing the Stock.</remarks>
		public void putCard(int cardIdx, int cardBack)
		{
			if (currType == DeckType.TYPE_DISCARD)
			{
				throw new System.IndexOutOfRangeException("attempted to restock a Discard Pile!");
			}
			if (this.NumberOfCards == 0)
			{
				this.currCardIdx = 0;
			}
			else if (this.currType == DeckType.TYPE_STOCK && this.currCardIdx > 0)
			{
				// the stock draws from the front, so move the cards still in it down to index 0
				Array.Copy(this.arrCards, this.currCardIdx, this.arrCards, 0, this.NumberOfCards);
				Array.Copy(this.arrCardBacks, this.currCardIdx, this.arrCardBacks, 0, this.NumberOfCards);
				this.currCardIdx = 0;
			}
			// New cards go at position NumberOfCards, behind the cards still in the pile.
			// Writing past the total card count throws IndexOutOfRangeException from the array.
			this.arrCards[this.NumberOfCards] = cardIdx;		// place Card at bottom of pile
			this.arrCardBacks[this.NumberOfCards] = cardBack;
			++this.NumberOfCards;
		}
		/// <summary> "Puts" a card into the Discard Pile</summary>
		/// <returns> the int of the card, as a faux-return (used in Drawing)</returns>
		/// <remarks> Just places it (and ups the count meter) for later retrieval</remarks>
		public int DiscardCard(int card, int cardBack)
		{
			if (this.currType == DeckType.TYPE_STOCK)
			{
				throw new System.IndexOutOfRangeException("attempted to discard to Stock Pile!");
			}
			// Discards stack at currCardIdx, which on these piles always equals NumberOfCards.
			// Discarding more than the total card count runs past the end of the array.
			this.arrCards[this.currCardIdx] = card;
			this.arrCardBacks[this.currCardIdx] = cardBack;
			++this.NumberOfCards;
			++this.currCardIdx;
			return card;
		}
		
		public override string ToString() 
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("DECKs:");
			sb.Append(" " + this.NumberOfDecks + " " + this.NumberOfCardsInDeck + " " + this.NumberOfCards
				+ " " + this.currCardIdx + " " + this.isShuffled);
			for (int i = 0; i < this.arrCards.Length; ++i)
				sb.Append(" " + this.arrCards[i] + "," + this.arrCardBacks[i]);
			return sb.ToString();
		}

		/// <summary> Reads back a pile that ToString wrote; any other text throws FormatException</summary>
		public static Deck FromString(string text, DeckType deckType, ArrayList arrCardBackSet)
		{
			string[] fields = (text == null) ? new string[0] : text.Split(' ');
			if (fields.Length < 6 || fields[0] != "DECKs:")
				throw new FormatException("Not a pile of cards: " + text);

			DeckSize deckSize = (int.Parse(fields[2]) == 54) ? DeckSize.WITH_JOKERS : DeckSize.WITHOUT_JOKERS;
			Deck deck = new Deck(int.Parse(fields[1]), deckType, deckSize, arrCardBackSet);
			if (fields.Length != 6 + deck.arrCards.Length)
				throw new FormatException("Wrong number of cards in pile: " + text);

			deck.NumberOfCards = int.Parse(fields[3]);
			deck.currCardIdx = int.Parse(fields[4]);
			deck.isShuffled = bool.Parse(fields[5]);
			for (int i = 0; i < deck.arrCards.Length; ++i)
			{
				string[] card = fields[6 + i].Split(',');
				deck.arrCards[i] = int.Parse(card[0]);
				deck.arrCardBacks[i] = int.Parse(card[1]);
			}
			return deck;
		}
	}
}
