/*
 * Lists every finished game from a GameScoreList as one row each, lowest player 1 total first, as
 * golf ranks scores. Reset Scores only raises IsResetRequested and closes the dialog with OK; the
 * caller must read the flag and clear the history itself.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace _9CardGolf
{
	/// <summary>
	/// The finished games, best first: the lowest total of the human player, as in golf.
	/// </summary>
	public class BestScoreFrm : Form
	{
		public bool IsResetRequested;

		private ListView lvGames;
		private Button btnClose;
		private Button btnResetScores;

		public BestScoreFrm(GameScoreList history)
		{
			InitializeComponent();

			// Sorting a copy leaves the order of history.games untouched.
			ArrayList games = new ArrayList(history.games);
			games.Sort(new HumanTotalComparer());
			foreach (GameScore game in games)
			{
				lvGames.Items.Add(new ListViewItem(new string[] {
					game.player1Name,
					game.TotalScore(GameScore.PlayerId.PLAYER_1).ToString(),
					game.player2Name,
					game.TotalScore(GameScore.PlayerId.PLAYER_2).ToString(),
					game.handsPlayed.ToString() }));
			}
		}

		/// <summary>
		/// Orders by player 1's total alone, so games with equal totals may come out in any order.
		/// </summary>
		private class HumanTotalComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((GameScore)x).TotalScore(GameScore.PlayerId.PLAYER_1)
					.CompareTo(((GameScore)y).TotalScore(GameScore.PlayerId.PLAYER_1));
			}
		}

		private void InitializeComponent()
		{
			this.lvGames = new ListView();
			this.btnClose = new Button();
			this.btnResetScores = new Button();
			this.SuspendLayout();
			this.lvGames.Location = new System.Drawing.Point(8, 8);
			this.lvGames.Size = new System.Drawing.Size(424, 232);
			this.lvGames.View = View.Details;
			this.lvGames.FullRowSelect = true;
			this.lvGames.Columns.Add("Player", 110, HorizontalAlignment.Left);
			this.lvGames.Columns.Add("Total", 60, HorizontalAlignment.Center);
			this.lvGames.Columns.Add("Opponent", 110, HorizontalAlignment.Left);
			this.lvGames.Columns.Add("Total", 60, HorizontalAlignment.Center);
			this.lvGames.Columns.Add("Hands", 60, HorizontalAlignment.Center);
			this.btnResetScores.DialogResult = DialogResult.OK;
			this.btnResetScores.Location = new System.Drawing.Point(8, 248);
			this.btnResetScores.Size = new System.Drawing.Size(120, 24);
			this.btnResetScores.Text = "Reset Scores";
			this.btnResetScores.Click += new EventHandler(this.btnResetScores_Click);
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(352, 248);
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.Text = "Close";
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(440, 280);
			this.Controls.Add(this.lvGames);
			this.Controls.Add(this.btnResetScores);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Best Scores";
			this.ResumeLayout(false);
		}

		private void btnResetScores_Click(object sender, EventArgs e)
		{
			IsResetRequested = true;
		}
	}
}
