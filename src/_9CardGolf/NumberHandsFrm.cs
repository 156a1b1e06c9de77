/*
 * The caller reads NumberOfHandsToPlay after OK; the spinner starts at 9, and NumericUpDown keeps
 * it between 1 and 99.
 */
using System;
using System.Windows.Forms;

namespace _9CardGolf
{
	/// <summary>
	/// Asks how many hands the new game has.
	/// </summary>
	public class NumberHandsFrm : Form
	{
		private Label labelHands;
		private NumericUpDown nudHands;
		private Button btnOK;
		private Button btnCancel;

		public NumberHandsFrm()
		{
			InitializeComponent();
		}

		public int NumberOfHandsToPlay
		{
			get { return (int)nudHands.Value; }
		}

		private void InitializeComponent()
		{
			this.labelHands = new Label();
			this.nudHands = new NumericUpDown();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.nudHands)).BeginInit();
			this.SuspendLayout();
			this.labelHands.Location = new System.Drawing.Point(16, 18);
			this.labelHands.Size = new System.Drawing.Size(160, 20);
			this.labelHands.Text = "Number of hands to play:";
			this.nudHands.Location = new System.Drawing.Point(184, 16);
			this.nudHands.Minimum = 1;
			this.nudHands.Maximum = 99;
			this.nudHands.Value = 9;
			this.nudHands.Size = new System.Drawing.Size(56, 20);
			this.nudHands.TextAlign = HorizontalAlignment.Center;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(48, 56);
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Text = "OK";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(136, 56);
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 96);
			this.Controls.Add(this.labelHands);
			this.Controls.Add(this.nudHands);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "New Game";
			((System.ComponentModel.ISupportInitialize)(this.nudHands)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
