/*
 * About dialog that shows the game's name and closes on OK, which is also its accept button for
 * Enter.
 */
using System;
using System.Windows.Forms;

namespace _9CardGolf
{
	/// <summary>
	/// Help > About.
	/// </summary>
	public class AboutFrm : Form
	{
		private Label labelName;
		private Button btnOK;

		public AboutFrm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelName = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.labelName.Location = new System.Drawing.Point(16, 16);
			this.labelName.Size = new System.Drawing.Size(208, 24);
			this.labelName.Text = "9-Card Golf";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(80, 56);
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(240, 96);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About 9-Card Golf";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
