/*
 * The caller fills people before showing the form and Load copies it into the list; OK or a
 * double-click stores the chosen name in selectedName and closes with OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace _9CardGolf
{
	/// <summary>
	/// Lets the player pick who is playing from the known people at start.
	/// </summary>
	public class SelectPlayerFrm : Form
	{
		public ArrayList people;
		public string selectedName;

		private ListBox lstPeople;
		private Button btnOK;
		private Button btnCancel;

		public SelectPlayerFrm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lstPeople = new ListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lstPeople.Location = new System.Drawing.Point(16, 16);
			this.lstPeople.Size = new System.Drawing.Size(208, 121);
			this.lstPeople.DoubleClick += new EventHandler(this.btnOK_Click);
			this.btnOK.Location = new System.Drawing.Point(48, 148);
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(136, 148);
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(240, 188);
			this.Controls.Add(this.lstPeople);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Who is playing?";
			this.Load += new EventHandler(this.SelectPlayerFrm_Load);
			this.ResumeLayout(false);
		}

		private void SelectPlayerFrm_Load(object sender, EventArgs e)
		{
			// people must be set before Load, because a null list would throw here.
			foreach (string person in people)
				lstPeople.Items.Add(person);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// With nothing selected, OK and a double-click do nothing and the dialog stays open.
			if (lstPeople.SelectedIndex == -1)
				return;
			selectedName = lstPeople.SelectedItem.ToString();
			DialogResult = DialogResult.OK;
		}
	}
}
