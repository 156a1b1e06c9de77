/*
 * priorName, if set before the form loads, fills the box; OK copies a non-empty entry into newName
 * and closes with OK, while Cancel leaves newName as it was.
 */
using System;
using System.Windows.Forms;

namespace _9CardGolf
{
	/// <summary>
	/// Asks for a player's name, to add a player or to rename one (priorName fills the box).
	/// </summary>
	public class PlayerNameFrm : Form
	{
		public string priorName;
		public string newName;

		private TextBox txtName;
		private Button btnOK;
		private Button btnCancel;

		public PlayerNameFrm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtName = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.txtName.Location = new System.Drawing.Point(16, 16);
			this.txtName.Size = new System.Drawing.Size(208, 20);
			this.btnOK.Location = new System.Drawing.Point(48, 52);
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(136, 52);
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(240, 92);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Player Name";
			this.Load += new EventHandler(this.PlayerNameFrm_Load);
			this.ResumeLayout(false);
		}

		private void PlayerNameFrm_Load(object sender, EventArgs e)
		{
			if (priorName != null)
				txtName.Text = priorName;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// An empty box keeps the dialog open, so OK never sets newName to an empty string.
			if (txtName.Text.Length == 0)
				return;
			newName = txtName.Text;
			DialogResult = DialogResult.OK;
		}
	}
}
