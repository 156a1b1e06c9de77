/*
 * Draws playing cards through the native cards.dll and converts between integer card indexes,
 * suits, ranks and display names. Constructing a Card initializes the DLL, resets the shared
 * static index mode to individual-collated, and loads two Bicycle back bitmaps and two joker face
 * bitmaps from a .resources file; Dispose terminates the DLL. Drawing happens between Begin, which
 * hands over a Graphics, and End. Each draw acquires that Graphics' device context only if it is
 * not already held, and paths that draw a bitmap through GDI+ release the context first, since a
 * Graphics cannot be drawn on while its HDC is held. The static index conversions all read the
 * same mode, so changing Mode on any instance changes how every index is interpreted.
 */
using System;
using System.IO;
using System.Resources;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Cards
{
	/// <summary>
	/// Models a single playing card, drawn through the Win32 "cards.dll".
	/// Custom card backs and jokers are loaded from a .resources file.
	/// </summary>
	public class Card : IDisposable
	{
		/// <summary>
		/// Card Default Width
		/// </summary>
		internal const int DefaultWidth = 71;

		/// <summary>
		/// Card Default Height
		/// </summary>
		internal const int DefaultHeight = 97;

		/// <summary>
		/// Default Card Border Mask Color (WHITE)
		/// </summary>
		internal const int BorderMask = 0xFFFFFF;

		#region Card variables
		/// -----------------
		/// internal fields
		/// -----------------
		private System.Drawing.Graphics graphicsSurface;
		/// <summary>
		/// Nonzero only while an HDC is checked out from graphicsSurface; HasDC, EnsureDC and
		/// ReleaseDC all test this handle, so it must be reset to zero whenever the HDC is
		/// released.
		/// </summary>
		private IntPtr graphicsDC;
		/// <summary>
		/// Set by the cdtDraw, cdtDrawExt and cdtAnimate calls; draws of custom bitmaps leave the
		/// previous value in place.
		/// </summary>
		private bool lastReturnValue;
		private bool disposed;

		/// <summary>
		/// Static, so every Card instance and all static conversion methods share it; each
		/// constructor resets it to IndividualCollated through init.
		/// </summary>
		private static int mode;

		[NonSerialized]
		private Bitmap bicycleRedBack;
		[NonSerialized]
		private Bitmap bicycleBlueBack;
		[NonSerialized]
		private Bitmap jokerFace52;
		[NonSerialized]
		private Bitmap jokerFace53;
		#endregion

		/// <summary>
		/// Instance accessor over the static mode, so setting it through one Card changes index
		/// interpretation for all of them.
		/// </summary>
		public int Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		private void init(string resFileInstalledDir)
		{
			// ---------------
			// Initialize DLL
			//----------------
			int width = DefaultWidth;
			int height  = DefaultHeight;

			mode = (int)CardModes.IndividualCollated;

			// The DLL writes its card size back into width and height; those locals are not kept,
			// and the drawing code uses DefaultWidth and DefaultHeight instead.
			NativeMethods.cdtInit(
				ref width,
				ref  height
				);

			string resourceFSpec = "Cards.CardCustomImages.resources";

			// --------------------------------------------
			// Check if custom card resource file exists
			// --------------------------------------------
			string local = @"..\..\Cards.CardCustomImages.resources";
			string installed = resFileInstalledDir + "\\" + resourceFSpec;

			// Search order is the installed directory, then the path two levels up from the
			// working directory, then the bare file name in the working directory. If none exists,
			// ResourceFSpec stays at the local path and the existence check below fails and
			// throws.
			ResourceFSpec = local;	// assume will find local copy

			if (System.IO.File.Exists(installed))
				ResourceFSpec = installed;			// found card resources in installed path
			else
				if (System.IO.File.Exists(local))
				ResourceFSpec = local;
			else
				if (System.IO.File.Exists(resourceFSpec))
				ResourceFSpec = resourceFSpec;

			if (System.IO.File.Exists(ResourceFSpec))
			{
				ResourceSet rs = new ResourceSet(ResourceFSpec);
				// ResourceSet.GetObject returns null for a missing key, so a resource file without
				// one of these four names leaves that bitmap null.
				bicycleRedBack = (Bitmap)rs.GetObject("BicycleBackRed");
				bicycleBlueBack = (Bitmap)rs.GetObject("BicycleBackBlue");
				jokerFace52   = (Bitmap)rs.GetObject("Joker1");
				jokerFace53   = (Bitmap)rs.GetObject("Joker5");
				rs.Close();
			}
			else
			{
				throw new ApplicationException(
					"Cards.cs: unable to locate [" + resourceFSpec
					+ "] for open()");
			}
		}

		public Card()
		{
			// With an empty directory the installed candidate becomes a backslash plus the file
			// name, which Windows resolves against the root of the current drive.
			init(string.Empty);
		}

		/// <summary>
		/// Construct the card.
		/// </summary>
		/// <param name="resourceFSpec">
		/// Specify the path and file as a .resource file from
		/// where a custom card deck facade will be loaded.
		/// </param>
		public Card(string resourceFSpec)
		{
			init(resourceFSpec);
		}

		// Use C# destructor syntax for finalization code.
		// This is a Finalizer, not a C++ Destructor.
		~Card()
		{
			// Simply call Dispose(false)
			Dispose(false);
		}

		public void Dispose()
		{
			// Call Dispose(true)
			Dispose(true);
			// cdtTerm has already run, so the finalizer must not run Dispose(false) again.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposed flag makes cdtTerm run at most once per instance, matching that instance's
		/// cdtInit. The HDC is released on both paths, but the Graphics from Begin is disposed only
		/// on the Dispose() path, not from the finalizer, where managed objects may already be
		/// finalized.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (graphicsSurface != null && graphicsDC != IntPtr.Zero)
				{
					graphicsSurface.ReleaseHdc(graphicsDC);
					graphicsDC = IntPtr.Zero;
				}

				NativeMethods.cdtTerm();

				if (disposing)
					if (graphicsSurface != null)
				   graphicsSurface.Dispose();
			}

			disposed = true;
		}

		private void ReleaseDC()
		{
			if (HasDC())
			{
				graphicsSurface.ReleaseHdc(graphicsDC);
				graphicsDC = IntPtr.Zero;
			}
		}

		private void EnsureDC()
		{
			if (!HasDC())
			{
				// GetHdc locks the Graphics against GDI+ drawing until ReleaseHdc; every public
				// draw method except the rotated ones calls this first so the native calls have a
				// handle.
				graphicsDC = graphicsSurface.GetHdc();
			}
		}

		private bool HasDC()
		{
			return graphicsDC != IntPtr.Zero;
		}

		#region public API

		/// <summary>
		/// Opens a drawing session and must come before any Draw call, since EnsureDC and the
		/// bitmap paths use graphicsSurface. Zeroing graphicsDC here assumes End has already
		/// released any HDC from an earlier surface.
		/// </summary>
		public void Begin(Graphics graphicsSurface)
		{
			this.graphicsSurface = graphicsSurface;
			graphicsDC = IntPtr.Zero;
		}


		/// <summary>
		/// Closes the session by returning the HDC and dropping the reference, so a later Dispose
		/// will not dispose this surface.
		/// </summary>
		public void End()
		{
			ReleaseDC();
			graphicsSurface = null;			// allow GC to collect it.
		}



		/// <summary>
		/// last result of one of this class's public methods
		/// </summary>
		public bool LastReturnValue
		{
			get { return this.lastReturnValue; }
		}

		/// <summary>
		/// Jokers are drawn from the custom bitmaps (Joker.One uses jokerFace52, any other joker
		/// jokerFace53); every other index goes to cdtDraw with the current mode, which must match
		/// how cardIndex was built. RankFromCardIndex throws for indexes outside the mode's ranges.
		/// </summary>
		public void DrawCard(Point topLeft, int cardIndex)
		{
			EnsureDC();
			CardRank rank = RankFromCardIndex(cardIndex);
			if (rank == CardRank.Joker)
			{
				if (cardIndex == (int)Joker.One)
					DrawCustomCard(jokerFace52, topLeft);
				else
					DrawCustomCard(jokerFace53, topLeft);
			}
			else
				this.lastReturnValue = NativeMethods.cdtDraw(graphicsDC,
					topLeft.X, topLeft.Y, cardIndex,
					mode, BorderMask);
		}

		public void DrawCardBack(Point topLeft, CardBack cardBack)
		{
			EnsureDC();
			// Only the two Bicycle backs are bitmaps; every other CardBack value is passed
			// straight through as the index with CardBack mode, so those enum values must be the
			// DLL's back indexes.
			switch (cardBack)
			{
				case CardBack.BicBlue:
					DrawCustomCard(bicycleBlueBack, topLeft);
					break;
				case CardBack.BicRed:
					DrawCustomCard(bicycleRedBack, topLeft);
					break;
				default:
					this.lastReturnValue = NativeMethods.cdtDraw(
						graphicsDC, topLeft.X, topLeft.Y, (int)cardBack,
						(int)CardModes.CardBack, BorderMask);
					break;
			}
		}

		/// <summary>
		/// frameNo is handed to cdtAnimate to pick the frame drawn for the given back; the custom
		/// Bicycle backs throw instead.
		/// </summary>
		public void DrawCardBack(Point topLeft, CardBack cardBack, int frameNo)
		{
			EnsureDC();
			switch (cardBack)
			{
				case CardBack.BicBlue:
					throw new ApplicationException("Can't animate custom cards");
				case CardBack.BicRed:
					throw new ApplicationException("Can't animate custom cards");
				default:
					this.lastReturnValue = NativeMethods.cdtAnimate(
						graphicsDC,
						(int)cardBack,
						topLeft.X,
						topLeft.Y,
						frameNo
						);
					break;
			}
		}

		/// <summary>
		/// Uses the same joker test as DrawCard, but both joker branches throw; other cards are
		/// drawn in CardHighlighted mode.
		/// </summary>
		public void DrawHighlightedCard(Point topLeft, int cardIndex)
		{
			EnsureDC();

			CardRank rank = RankFromCardIndex(cardIndex);
			if (rank == CardRank.Joker)
			{
				if (cardIndex == (int)Joker.One)
				{
					throw new ApplicationException(
						"[NOT IMPLEMENTED] No ability to highlight custom card face");
				}
				else
				{
					throw new ApplicationException(
						"[NOT IMPLEMENTED] No ability to highlight custom card face");
				}
			}
			else
				this.lastReturnValue = NativeMethods.cdtDraw(
					graphicsDC,
					topLeft.X,
					topLeft.Y,
					cardIndex,
					(int)CardModes.CardHighlighted,
					BorderMask
					);
		}

		/// <summary>
		/// ColorTranslator.ToWin32 produces a Win32 COLORREF with red in the low byte, the form the
		/// DLL's color argument takes.
		/// </summary>
		public void DrawEmptyCard(Point topLeft, Color color)
		{
			EnsureDC();
			this.lastReturnValue = NativeMethods.cdtDraw(
				graphicsDC,
				topLeft.X,
				topLeft.Y,
				(int)BaseCardIndex.BlankCard, // 1
				(int)CardModes.EmptyCardColored,
				(uint)ColorTranslator.ToWin32(color)
				);
		}

		/// <summary>
		/// Stretches the card to the rectangle from topLeft to bottomRight; for example (10,10) and
		/// (81,107) give 71x97, the natural size. Jokers throw.
		/// </summary>
		public void DrawExtrudedCard(Point topLeft, Point bottomRight,
			int cardIndex)
		{
			EnsureDC();

			CardRank rank = RankFromCardIndex(cardIndex);
			if (rank == CardRank.Joker)
			{
				if (cardIndex == (int)Joker.One)
				{
					throw new ApplicationException(
						"[NOT IMPLEMENTED] No ability to draw extruded custom card face");
				}
				else
				{
					throw new ApplicationException(
						"[NOT IMPLEMENTED] No ability to draw extruded custom card face");
				}
			}
			else
			{
				Size sizeCard = new Size(
					bottomRight.X-topLeft.X,
					bottomRight.Y-topLeft.Y
					);

				this.lastReturnValue = NativeMethods.cdtDrawExt(
					graphicsDC,
					topLeft.X,
					topLeft.Y,
					sizeCard.Width,
					sizeCard.Height,
					cardIndex,
					mode,
					BorderMask
					);
			}
		}

		/// <summary>
		/// Renders into the bitmap through its own temporary HDC, separate from the session HDC;
		/// the finally block returns it even if cdtDraw throws.
		/// </summary>
		private void InternalDrawCard(Bitmap offScreenBitmap, Point topLeft,
			int cardIndex)
		{
			using (Graphics graphics = Graphics.FromImage(offScreenBitmap))
			{
				IntPtr ptr = IntPtr.Zero;

				try
				{
					ptr = graphics.GetHdc();

					this.lastReturnValue = NativeMethods.cdtDraw(ptr,
						topLeft.X, topLeft.Y, cardIndex,
						mode, BorderMask);
				}
				finally
				{
					if (ptr != IntPtr.Zero)
						graphics.ReleaseHdc(ptr);
				}
			}
		}

		/// <summary>
		/// GDI+ maps the bitmap's upper-left, upper-right and lower-left corners onto the three
		/// points, so any parallelogram, including rotations and skews, can be drawn. The session
		/// HDC is released first because graphicsSurface cannot be drawn on while it is held; the
		/// next Draw call reacquires it.
		/// </summary>
		public void DrawRotatedCard(Point upperLeft, Point upperRight,
			Point lowerLeft, int cardIndex)
		{
			using (Bitmap offScreenBitmap = new Bitmap(DefaultWidth, DefaultHeight))
			{
				InternalDrawCard(offScreenBitmap, new Point(0, 0), cardIndex);
				ReleaseDC();

				Point[] parallelogram = new Point[3] {upperLeft,
													 upperRight,
													 lowerLeft};

				graphicsSurface.DrawImage(offScreenBitmap, parallelogram);
			}
		}

		/// <summary>
		/// Draws the bitmap scaled to the 71x97 default size at upperLeft, whatever the bitmap's
		/// own size.
		/// </summary>
		private void DrawCustomCard(Bitmap bitmap, Point upperLeft)
		{
			Point upperRight = new Point(
				upperLeft.X + DefaultWidth,
				upperLeft.Y
				);
			Point lowerLeft = new Point(
				upperLeft.X,
				upperLeft.Y + DefaultHeight
				);
			ReleaseDC();

			Point[] parallelogram = new Point[3] {upperLeft, upperRight,
												  lowerLeft};

			graphicsSurface.DrawImage(bitmap, parallelogram);
		}

		public void DrawRotatedCard(Point upperLeft, int angle,
			int cardIndex)
		{
			using (Bitmap offScreenBitmap = new Bitmap(DefaultWidth, DefaultHeight))
			{
				InternalDrawCard(offScreenBitmap, new Point(0, 0), cardIndex);
				ReleaseDC();

				// Positive angles turn the card counterclockwise on screen, because screen Y grows
				// downward. For angle 90, cos is near zero and the int cast truncates it to 0,
				// while sin is 1, so upperRight is (x, y-71) and lowerLeft is (x+97, y): the
				// card's top edge points up.
				double radians = angle / 180.0 * System.Math.PI;
				Point upperRight = new Point(
					upperLeft.X + (int)(DefaultWidth
					                    * System.Math.Cos(radians)),
					upperLeft.Y + (int)(-DefaultWidth
					                    * System.Math.Sin(radians))
					);
				Point lowerLeft = new Point(
					upperLeft.X + (int)(DefaultHeight
					                    * System.Math.Sin(radians)),
					upperLeft.Y + (int)(DefaultHeight
					                    * System.Math.Cos(radians))
					);

				Point[] parallelogram = new Point[3]	{ upperLeft,
														upperRight,
														lowerLeft };

				graphicsSurface.DrawImage(offScreenBitmap, parallelogram);
			}
		}

		/// <summary>
		/// Calculates the Card Index from all available modes.
		/// </summary>
		/// <param name="suit">specifies a card suit</param>
		/// <param name="rank">specifies a card rank</param>
		/// <returns>the card index</returns>
		public static int ToCardIndex(CardSuit suit, CardRank rank)
		{
			// defaults to 52 Cards

			int index = -1;

			// IndividualCollated computes rank*(Spades+1)+suit, so suit varies fastest;
			// RankCollated computes Ace+rank+(King+1)*suit, so rank varies fastest. With suits 0
			// to 3 and ranks 0 to 12, rank 2 and suit 1 give 9 in the first mode and Ace+2+13 in
			// the second.
			switch (mode)
			{
				case (int)CardModes.IndividualCollated:

					// (int)suit % 1 is always 0, so every joker maps to Joker.One here and to
					// Joker.Five in RankCollated.
					if (rank == CardRank.Joker)
						index = (int)Joker.One + ((int)suit % 1);
					else
						index = (int)rank * ((int)CardSuit.Spades+1) + (int)suit;
					break;

				case (int)CardModes.RankCollated:

					if (rank == CardRank.Joker)
						index = (int)Joker.Five + ((int)suit % 1);
					else
						index = (int)BaseCardIndex.Ace
							+ (int)rank + ((int)CardRank.King+1) * (int)suit;
					break;

				// Any other mode, including the card-back mode, yields the BlueBack index whatever
				// the suit and rank.
				default: // CardBack
					index = (int)BaseCardIndex.BlueBack;
					break;
			}

			return index;
		}

		/// <summary>
		/// Calculates the Card Index from a specific Card Back.
		/// </summary>
		/// <param name="back">a card back</param>
		/// <returns>the card back index</returns>
		public static int ToCardIndex(CardBack back)
		{
			// CardBack values are used directly as the DLL's back indexes.
			return (int)back;
		}

		/// <summary>
		/// Calculates a Suite from a Card Index.
		/// </summary>
		/// <param name="cardIndex">a card index</param>
		/// <returns>the card suit</returns>
		public static CardSuit SuitFromCardIndex(int cardIndex)
		{
			// The inverse of ToCardIndex: RankCollated divides (index-1) by the rank count, and
			// IndividualCollated takes the index modulo the suit count, so 9 with four suits gives
			// suit 1. Joker ranges throw because jokers have no suit, and so does any index
			// outside the current mode's ranges.
			if ((mode == (int)CardModes.RankCollated)
			    &&
				(cardIndex >= (int)BaseCardIndex.Ace)
				 && (cardIndex <= (int)Joker.One)
			    )
				return (CardSuit)((cardIndex - 1) / ((int)CardRank.King+1));
			else
				if ((mode == (int)CardModes.IndividualCollated)
					&&
				    (cardIndex >= (int)BaseCardIndex.AceOfClubs)
					 && (cardIndex < (int)Joker.One)
				    )
				return (CardSuit)(cardIndex % ((int)CardSuit.Spades+1));
			else
				if ((mode == (int)CardModes.RankCollated)
					&&
					(cardIndex >= (int)Joker.Five)
					 && (cardIndex <= (int)Joker.Six)
					)
			// jokers, take the 53rd & the 54th
			throw new ApplicationException(
				"A Joker does not have Suit");
				else
					if ((mode == (int)CardModes.IndividualCollated)
						&&
						(cardIndex >= (int)Joker.One)
					     && (cardIndex <= (int)Joker.Two)
						)
				// jokers, take the 53rd & the 54th
				throw new ApplicationException(
					"A Joker does not have Suit");
					else
						throw new ApplicationException("Suite only valid to SuitCollated, RankCollated modes.");
		}

		/// <summary>
		/// Returns a specific Card Name from a Card Index.
		/// </summary>
		/// <param name="cardIndex">a card index</param>
		/// <returns>the card name</returns>
		public static string ToCardName(int cardIndex)
		{
			// Negative indexes, such as the -1 used for no card, give "blank card" without
			// consulting the mode. Unnamed ranks print their enum value plus one.
			if (cardIndex >= 0)
			{
				CardRank rank = RankFromCardIndex(cardIndex);
				string rankName = (((int)rank)+1).ToString();
				switch (rank)
				{
					case CardRank.Ace:
						rankName = "Ace"; break;
					case CardRank.Jack:
						rankName = "Jack"; break;
					case CardRank.Queen:
						rankName = "Queen"; break;
					case CardRank.King:
						rankName = "King"; break;
					case CardRank.Joker:
						rankName = "Joker"; break;
				}
				// Jokers return here, before SuitFromCardIndex, which would throw for them.
				if (rankName == "Joker")
					return rankName;
				else
				{
					CardSuit suit = SuitFromCardIndex(cardIndex);
					string suitName;
					switch (suit)
					{
						case CardSuit.Clubs:
							suitName = "Clubs"; break;
						case CardSuit.Diamonds:
							suitName = "Diamonds"; break;
						case CardSuit.Hearts:
							suitName = "Hearts"; break;
						case CardSuit.Spades:
							suitName = "Spades"; break;
						default:
							suitName = "?suit?"; break;
					}
					return rankName + " of " +  suitName;
				}
			}
			else
				return "blank card";
		}

		/// <summary>
		/// Returns a Rank from a Card Index.
		/// </summary>
		/// <param name="cardIndex">a card index</param>
		/// <returns>the card rank</returns>
		public static CardRank RankFromCardIndex(int cardIndex)
		{
			// Mirrors SuitFromCardIndex: RankCollated takes (index-1) modulo the rank count,
			// IndividualCollated divides by the suit count, and the joker ranges return Joker.
			// With four suits, index 9 gives rank 2 (9/4).
			if ((mode == (int)CardModes.RankCollated)
				&&
				(cardIndex >= (int)BaseCardIndex.Ace)
				 && (cardIndex <= (int)Joker.One)
				)
				return (CardRank)((cardIndex - 1) % ((int)CardRank.King+1));
			else
				if ((mode == (int)CardModes.IndividualCollated)
					&&
					(cardIndex >= (int)BaseCardIndex.AceOfClubs)
				     && (cardIndex < (int)Joker.One)
					)
					return (CardRank)(cardIndex / ((int)CardSuit.Spades+1));
			else
				if ((mode == (int)CardModes.RankCollated)
					&&
				     (cardIndex >= (int)Joker.Five)
					  && (cardIndex <= (int)Joker.Six)
					)
					// jokers, take the 53rd & the 54th
					return CardRank.Joker;
				else
					if ((mode == (int)CardModes.IndividualCollated)
						&&
						(cardIndex >= (int)Joker.One)
						 && (cardIndex <= (int)Joker.Two)
						)
			// jokers, take the 53rd & the 54th
			return CardRank.Joker;

			// Reached for any index outside the current mode's ranges, including negatives;
			// ToCardName filters negatives before calling.
			throw new ApplicationException(
				"Rank only valid to SuitCollated, RankCollated modes.");
		}

		#endregion

		/// <summary>
		/// Static, so the path chosen by the most recent init is shared by all instances.
		/// </summary>
		private static string ResourceFSpec = string.Empty;
	} // class Card
} // namespace

// ------------------------------------------------------
// Class NativeMethods
//
// The NativeMethods class wraps Win32 API calls and must
// be resolved as EntryPoints of respective DLLs.
// ------------------------------------------------------

namespace Cards
{
	/// <summary>
	/// Wraps the entry points of the Win32 cards.dll.
	/// </summary>
	class NativeMethods
	{
		/// <summary>
		/// The private constructor prevents instances; only the static extern methods are used.
		/// </summary>
		private NativeMethods() {}

		/// <summary>
		/// Each declaration binds to the named export of cards.dll, which is located through the
		/// normal DLL search path on first call.
		/// </summary>
		[DllImport("cards.dll", EntryPoint="cdtInit")]
		public static extern bool cdtInit(ref int width, ref int height);

		[DllImport("cards.dll", EntryPoint="cdtTerm")]
		public static extern void cdtTerm();

		[DllImport("cards.dll", EntryPoint="cdtDraw")]
		public static extern bool cdtDraw(
			IntPtr hdc, int x, int y, int card, int type, uint color
			);

		[DllImport("cards.dll", EntryPoint="cdtDrawExt")]
		public static extern bool cdtDrawExt(
			IntPtr hdc, int x, int y, int dx, int dy, int card, int type, uint color
			);

		[DllImport("cards.dll", EntryPoint="cdtAnimate")]
		public static extern bool cdtAnimate(
			IntPtr hdc, int cardback, int x, int y, int frame
			);
	}
}
