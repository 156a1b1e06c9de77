using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using Cards;
namespace _9CardGolf
{
	/// <summary>
	/// The Card Chooser is used by us (or by the end-user) to select additional card-Backs
	/// </summary>
	public class CardChooserFrm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		Card cardHandle;	// card bitmap 
		IntPtr hdc;			// graphics handle - used for drawing
		/// <summary>
		/// Starts true so that closing the dialog without a valid click reads as a cancel; only a
		/// click inside a card cell clears it.
		/// </summary>
		public bool IsCanceled;			// allow cancel because we do an automatic show-card, so we need a way to avoid that
		public CardBack newBack;			// what's the card-back the user has selected

		// set up the form and load the card bitmaps
		public CardChooserFrm(string InstallDir)
		{
			IsCanceled = true;	
			hdc = new IntPtr();

			InitializeComponent();

			// Card owns the card bitmaps and is released in Dispose, so it must be created before
			// the first paint.
			cardHandle = new Card(InstallDir);
		}
		// release the card bitmaps during dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if (cardHandle != null)
				{
					cardHandle.Dispose();
				}
			}
			base.Dispose( disposing );
		}
#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof (CardChooserFrm));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(332, 411);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CardChooserFrm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Deck Chooser: Click to Select Card-back";
			this.TopMost = true;
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CardChooserFrm_MouseDown);
		}
#endregion
		// handle window paintings
		protected override void OnPaint(PaintEventArgs e)
		{
			Draw(e);
		}
		// draw a single card-back at the given position
		private void drawCard(IntPtr hdc, int x, int y, CardBack cardBack)
		{
			Point p = new Point();
			p.X = x;
			p.Y = y;
			cardHandle.DrawCardBack(p, cardBack);
		}
		private void drawCard(IntPtr hdc, int x, int y, CardBack cardBack, int mode, int color)
		{
			Point p = new Point();
			p.X = x;
			p.Y = y;
			cardHandle.DrawCardBack(p, cardBack);
		}
		// put the visual appearance up
		private void Draw(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// Every DrawCardBack call must sit between Begin and End on the same Graphics; the
			// finally block makes sure End runs even when a draw throws.
			cardHandle.Begin(g);
			try
			{
				// These positions must match xCoords and yCoords in CardChooserFrm_MouseDown, and
				// the order of backs must match the index mapping there. Otherwise a click selects
				// a different back from the one drawn.
				drawCard(hdc, 10, 10, CardBack.BicRed);
				drawCard(hdc, 90, 10, CardBack.BicBlue);
				drawCard(hdc, 170, 10, CardBack.Weave2);
				drawCard(hdc, 250, 10, CardBack.Robot);

				drawCard(hdc, 10, 110, CardBack.Flowers);
				drawCard(hdc, 90, 110, CardBack.Vine1);
				drawCard(hdc, 170, 110, CardBack.Vine2);
				drawCard(hdc, 250, 110, CardBack.Fish1);

				drawCard(hdc, 10, 210, CardBack.Fish2);
				drawCard(hdc, 90, 210, CardBack.Shells);
				drawCard(hdc, 170, 210, CardBack.Castle);
				drawCard(hdc, 250, 210, CardBack.Island);

				drawCard(hdc, 10, 310, CardBack.CardHand);
				drawCard(hdc, 90, 310, CardBack.Weave1);
				drawCard(hdc, 170, 310, CardBack.X);
				drawCard(hdc, 250, 310, CardBack.O);
			}
			catch (Exception exc)
			{
				Console.WriteLine(exc.StackTrace);
			}
			finally 
			{
				cardHandle.End();
			}
		}
		// handle the card-selection event
		private void CardChooserFrm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// determine what the mouse clicked
			int[] yCoords = {10, 110, 210, 310};
			int[] xCoords = {10, 90, 170, 250};
			int yIndex = -1;
			for (int i = 0; i < 4; ++i)
			{
				// A card is 97 pixels tall and the rows are 100 apart, so the 3-pixel gaps between
				// rows match no row and leave yIndex at -1.
				if (e.Y >= yCoords[i] && e.Y <= yCoords[i] + 97 - 1)
				{
					yIndex = i;
					break;
				}
			}
			int xIndex = -1;
			for (int i = 0; i < 4; ++i)
			{
				// A card is 79 pixels wide and the columns are 80 apart, so the 1-pixel gap
				// between columns matches nothing.
				if (e.X >= xCoords[i] && e.X <= xCoords[i] + 79 - 1)
				{
					xIndex = i;
					break;
				}
			}
			if (yIndex != -1 && xIndex != -1)
			{
				// we clicked something that makes sense
				IsCanceled = false;
				// Row-major position offset by 53. For example, a click at (100, 120) gives column
				// 1, row 1, so 53 + 4 + 1 = 58. The three cells whose back does not follow this
				// numbering are remapped below.
				int index = 53 + (yIndex * 4) + xIndex;
				switch (index)
				{
					case 53:
						index = (int)CardBack.BicRed;		// the first CardBack drawn
						break;
					case 54:
						index = (int)CardBack.BicBlue;		// the second CardBack drawn
						break;
					case 66:
						index = (int)CardBack.Weave1;
						break;
				}
				newBack = (CardBack)index;
							
				// Ends the dialog without disposing it, so the caller can still read IsCanceled
				// and newBack (Mono, unlike Windows, keeps a hidden modal dialog running).
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
