/*
 * Builds a read-only table from one GameScore: one column per player, headed with that player's
 * name, one row per hand played, and a closing Total row from TotalScore.
 */
using System;
using System.Windows.Forms;

namespace _9CardGolf
{
	/// <summary>
	/// The current game's score card: each hand played with both players' points, and the totals.
	/// </summary>
	public class ScoreCardFrm : Form
	{
		private ListView lvScores;
		private Button btnClose;

		public ScoreCardFrm(GameScore score)
		{
			InitializeComponent();

			// The headers come from the score passed in, so these columns can be added only once
			// it is known.
			lvScores.Columns.Add("Hand", 60, HorizontalAlignment.Center);
			lvScores.Columns.Add(score.player1Name, 110, HorizontalAlignment.Center);
			lvScores.Columns.Add(score.player2Name, 110, HorizontalAlignment.Center);
			// The loop stops at handsPlayed, so unplayed slots of the points arrays never show;
			// with two hands played it adds rows 1 and 2, and Total makes three.
			for (int hand = 0; hand < score.handsPlayed; hand++)
			{
				lvScores.Items.Add(new ListViewItem(new string[] {
					(hand + 1).ToString(),
					score.player1Points[hand].ToString(),
					score.player2Points[hand].ToString() }));
			}
			lvScores.Items.Add(new ListViewItem(new string[] {
				"Total",
				score.TotalScore(GameScore.PlayerId.PLAYER_1).ToString(),
				score.TotalScore(GameScore.PlayerId.PLAYER_2).ToString() }));
		}

		private void InitializeComponent()
		{
			this.lvScores = new ListView();
			this.btnClose = new Button();
			this.SuspendLayout();
			this.lvScores.Location = new System.Drawing.Point(8, 8);
			this.lvScores.Size = new System.Drawing.Size(296, 232);
			this.lvScores.View = View.Details;
			this.lvScores.FullRowSelect = true;
			this.btnClose.Location = new System.Drawing.Point(116, 248);
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.Text = "Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(312, 280);
			this.Controls.Add(this.lvScores);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "Game Scores";
			this.ResumeLayout(false);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
