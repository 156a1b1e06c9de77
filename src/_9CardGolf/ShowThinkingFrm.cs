using System;
using System.Windows.Forms;

namespace _9CardGolf
{
	/// <summary>
	/// Shows the computer player's reasoning, one message after another, beside the game window.
	/// </summary>
	public class ShowThinkingFrm : Form
	{
		private TextBox txtThinking;

		public ShowThinkingFrm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each set replaces the text shown with the newest message; a blank one (the caller's
		/// line end alone) adds a blank line below the message shown.
		/// </summary>
		public string message
		{
			set { txtThinking.Text = value.Trim().Length == 0 ? txtThinking.Text + value : value; }
		}

		private void InitializeComponent()
		{
			this.txtThinking = new TextBox();
			this.SuspendLayout();
			this.txtThinking.Dock = DockStyle.Fill;
			this.txtThinking.Multiline = true;
			this.txtThinking.ReadOnly = true;
			this.txtThinking.ScrollBars = ScrollBars.Vertical;
			this.ClientSize = new System.Drawing.Size(320, 560);
			this.Controls.Add(this.txtThinking);
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Computer Player Thinking";
			this.ResumeLayout(false);
		}
	}
}
