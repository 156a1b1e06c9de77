namespace Cards
{
	/// <summary>
	/// The four suits, in the order cards.dll collates them.
	/// </summary>
	public enum CardSuit
	{
		Clubs = 0,
		Diamonds = 1,
		Hearts = 2,
		Spades = 3
	}

	/// <summary>
	/// Ranks from Ace to King, then the Joker.
	/// </summary>
	public enum CardRank
	{
		Ace = 0,
		Two = 1,
		Three = 2,
		Four = 3,
		Five = 4,
		Six = 5,
		Seven = 6,
		Eight = 7,
		Nine = 8,
		Ten = 9,
		Jack = 10,
		Queen = 11,
		King = 12,
		Joker = 13
	}

	/// <summary>
	/// Joker card indices: One and Two when individual-collated, Five and Six when rank-collated.
	/// </summary>
	public enum Joker
	{
		One = 52,
		Two = 53,
		Five = 53,
		Six = 54
	}

	/// <summary>
	/// Card indices that the index conversions start from.
	/// </summary>
	public enum BaseCardIndex
	{
		NoneCard = -1,
		AceOfClubs = 0,
		Ace = 1,
		BlankCard = 1,
		BlueBack = 53
	}

	/// <summary>
	/// Drawing modes of cards.dll, and the two ways card indices are collated.
	/// </summary>
	public enum CardModes
	{
		IndividualCollated = 0,
		CardBack = 1,
		CardHighlighted = 2,
		EmptyCardColored = 3,
		RankCollated = 4
	}

	/// <summary>
	/// Card backs: the cards.dll backs, and the two Bicycle backs drawn from custom bitmaps.
	/// </summary>
	public enum CardBack
	{
		Weave1 = 54,
		Weave2 = 55,
		Robot = 56,
		Flowers = 57,
		Vine1 = 58,
		Vine2 = 59,
		Fish1 = 60,
		Fish2 = 61,
		Shells = 62,
		Castle = 63,
		Island = 64,
		CardHand = 65,
		Unused = 66,
		X = 67,
		O = 68,
		BicBlue = 69,
		BicRed = 70
	}
}
