using System;
using Cards;

namespace Cards
{
    /// <summary>
    /// A playing card abstraction.
    /// </summary>
    public class ACard
    {
		/// <summary>
		/// An index of -1 (NoneCard) marks an empty slot.
		/// </summary>
		private int cardIndex;
		private CardBack cardBack;
		private bool isFaceUp;

		#region Constructors

		/// <summary>
		/// Contructs an empty card for Solitare.
		/// </summary>
		public ACard()
		{
			this.cardIndex = (int)BaseCardIndex.NoneCard;
			this.cardBack = CardBack.Unused;
			this.isFaceUp = false;
		}

		/// <summary>
		/// Constructs a card.
		/// </summary>
		/// <param name="cardIndexParm"></param>
		/// <param name="cardBackParm"></param>
		public ACard(int cardIndexParm, int cardBackParm)
		{
			this.cardIndex = cardIndexParm;
			// The back is cast without a range check, so any integer becomes a CardBack value.
			this.cardBack = (CardBack)cardBackParm;
			this.isFaceUp = false;
 		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns if Card is currently Face Up
		/// </summary>
		public bool IsFaceUp
		{
			get{ return this.isFaceUp; }
		}

		/// <summary>
		/// Returns the Card Back
		/// </summary>
		public CardBack Back
		{
			get { return cardBack; }
		}

		/// <summary>
		/// Returns specific rank (Ace to King) if Face Up, else throws exception
		/// </summary>
		public CardRank Rank
		{
			get
			{
				if (!IsEmpty)
				{
					if (IsFaceUp)
						return Card.RankFromCardIndex(this.cardIndex);
					else
						throw new FieldAccessException(
							"Unable to return rank for face-down card");
				}
				else
					throw new FieldAccessException(
						"Unable to return rank for empty card");
			}
		}

		public CardSuit Suit
		{
			// A face-up joker throws here, because a joker has no suit.
			get
			{
				if (!IsEmpty)
				{
					if (IsFaceUp)
						return Card.SuitFromCardIndex(this.cardIndex);
					else
						throw new FieldAccessException(
							"Unable to return suit for face-down card");
				}
				else
					throw new FieldAccessException(
						"Unable to return suit for empty card");
			}
		}

		#endregion

		#region Publish Methods

		/// <summary>
		/// Converts the current Card to display text.
		/// </summary>
		/// <returns>Returns a descriptive text representing the playing card</returns>
		public override string ToString()
		{
			if (!this.IsEmpty)
				return Card.ToCardName(this.cardIndex);
			else
				return "{empty}";
		}
		#endregion

		/// <summary>
		/// Current be empty (non-valid card) set the index to something non-valid
		/// as a card.
		/// return true if it is empty currently
		/// return false if it is a valid card index
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				// Only NoneCard counts as empty; any other negative index is treated as a card.
				return this.cardIndex == (int)BaseCardIndex.NoneCard; // -1 = none
			}
		}
    }
}
