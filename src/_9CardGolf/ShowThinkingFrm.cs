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
		/// Each set is the newest message; it is added to the text shown.
		/// </summary>
		public string message
		{
			set { txtThinking.AppendText(value); }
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
