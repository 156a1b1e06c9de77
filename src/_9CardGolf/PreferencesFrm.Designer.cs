namespace _9CardGolf {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    public partial class PreferencesFrm : System.Windows.Forms.Form {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage PgRules;
        private System.Windows.Forms.TabPage pgCustomize;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabPage pgDecks;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnChangeColor;
        private System.Windows.Forms.TabPage pgPlayers;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSetAsCurrPlayer;
        private System.Windows.Forms.CheckBox cbRearrangeCards;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnChangeCardBack;
        private System.Windows.Forms.TabPage pgNetwork;
        private System.Windows.Forms.Label labelPlayerName;
        private System.Windows.Forms.ListBox lstUserNames;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Button btnDeletePlayer;
        private System.Windows.Forms.Button btnRenamePlayer;
        private System.Windows.Forms.Button btnAddPlayer;
        private System.Windows.Forms.CheckBox cbFourSquareCardsCount;
        private System.Windows.Forms.CheckBox cbCallerNotLowScore;
        private System.Windows.Forms.RadioButton rbUseCurrentPlayerAtStart;
        private System.Windows.Forms.RadioButton rbPromptForPlayerAtStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelBackgroundColorSample;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rbSkillBeginner;
        private System.Windows.Forms.RadioButton rbSkillIntermediate;
        private System.Windows.Forms.RadioButton rbSkillExpert;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudNbrDecks;
        private System.Windows.Forms.NumericUpDown nudChooseDeck;
        private System.Windows.Forms.CheckBox cbxAllBacksSame;
        private System.Windows.Forms.Button btnResetAll;
        private System.Windows.Forms.CheckBox cbxIncludeJokers;
        private System.Windows.Forms.CheckBox cbxAllCardsScored;
        private System.Windows.Forms.Panel panelCardBack;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar tbCompPlayerSpeed;

        protected override void Dispose( bool disposing ) {
            // Clean up any resources being used.
            if( disposing ) {
                if(components != null)
                {
					components.Dispose();
				}//if
                if(cardLibrary != null)
                {
					cardLibrary.Dispose();
				}//if
                people.Clear();
            }//if
            base.Dispose(disposing);
        }//Dispose()
        
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PreferencesFrm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pgPlayers = new System.Windows.Forms.TabPage();
            this.rbPromptForPlayerAtStart = new System.Windows.Forms.RadioButton();
            this.rbUseCurrentPlayerAtStart = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDeletePlayer = new System.Windows.Forms.Button();
            this.btnRenamePlayer = new System.Windows.Forms.Button();
            this.btnAddPlayer = new System.Windows.Forms.Button();
            this.btnSetAsCurrPlayer = new System.Windows.Forms.Button();
            this.lstUserNames = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelPlayerName = new System.Windows.Forms.Label();
            this.PgRules = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cbFourSquareCardsCount = new System.Windows.Forms.CheckBox();
            this.cbCallerNotLowScore = new System.Windows.Forms.CheckBox();
            this.cbRearrangeCards = new System.Windows.Forms.CheckBox();
            this.pgCustomize = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCompPlayerSpeed = new System.Windows.Forms.TrackBar();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbSkillExpert = new System.Windows.Forms.RadioButton();
            this.rbSkillIntermediate = new System.Windows.Forms.RadioButton();
            this.rbSkillBeginner = new System.Windows.Forms.RadioButton();
            this.cbxAllCardsScored = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnChangeColor = new System.Windows.Forms.Button();
            this.panelBackgroundColorSample = new System.Windows.Forms.Panel();
            this.pgDecks = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbxIncludeJokers = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxAllBacksSame = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.nudChooseDeck = new System.Windows.Forms.NumericUpDown();
            this.panelCardBack = new System.Windows.Forms.Panel();
            this.nudNbrDecks = new System.Windows.Forms.NumericUpDown();
            this.btnChangeCardBack = new System.Windows.Forms.Button();
            this.pgNetwork = new System.Windows.Forms.TabPage();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnResetAll = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.pgPlayers.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.PgRules.SuspendLayout();
            this.pgCustomize.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.tbCompPlayerSpeed)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pgDecks.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudChooseDeck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudNbrDecks)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pgPlayers);
            this.tabControl1.Controls.Add(this.PgRules);
            this.tabControl1.Controls.Add(this.pgCustomize);
            this.tabControl1.Controls.Add(this.pgDecks);
            this.tabControl1.Controls.Add(this.pgNetwork);
            this.tabControl1.ItemSize = new System.Drawing.Size(46, 18);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(440, 256);
            this.tabControl1.TabIndex = 0;
            // 
            // pgPlayers
            // 
            this.pgPlayers.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pgPlayers.Controls.Add(this.rbPromptForPlayerAtStart);
            this.pgPlayers.Controls.Add(this.rbUseCurrentPlayerAtStart);
            this.pgPlayers.Controls.Add(this.groupBox3);
            this.pgPlayers.Controls.Add(this.groupBox2);
            this.pgPlayers.Location = new System.Drawing.Point(4, 22);
            this.pgPlayers.Name = "pgPlayers";
            this.pgPlayers.Size = new System.Drawing.Size(432, 230);
            this.pgPlayers.TabIndex = 3;
            this.pgPlayers.Text = "Players";
            this.pgPlayers.Layout += new System.Windows.Forms.LayoutEventHandler(this.pgPlayers_Layout);
            // 
            // rbPromptForPlayerAtStart
            // 
            this.rbPromptForPlayerAtStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbPromptForPlayerAtStart.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.rbPromptForPlayerAtStart.Location = new System.Drawing.Point(208, 48);
            this.rbPromptForPlayerAtStart.Name = "rbPromptForPlayerAtStart";
            this.rbPromptForPlayerAtStart.Size = new System.Drawing.Size(208, 24);
            this.rbPromptForPlayerAtStart.TabIndex = 2;
            this.rbPromptForPlayerAtStart.Text = "Prompt for player name at start";
            // 
            // rbUseCurrentPlayerAtStart
            // 
            this.rbUseCurrentPlayerAtStart.Checked = true;
            this.rbUseCurrentPlayerAtStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbUseCurrentPlayerAtStart.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.rbUseCurrentPlayerAtStart.Location = new System.Drawing.Point(208, 16);
            this.rbUseCurrentPlayerAtStart.Name = "rbUseCurrentPlayerAtStart";
            this.rbUseCurrentPlayerAtStart.Size = new System.Drawing.Size(208, 24);
            this.rbUseCurrentPlayerAtStart.TabIndex = 1;
            this.rbUseCurrentPlayerAtStart.TabStop = true;
            this.rbUseCurrentPlayerAtStart.Text = "Use this player each program start";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnDeletePlayer);
            this.groupBox3.Controls.Add(this.btnRenamePlayer);
            this.groupBox3.Controls.Add(this.btnAddPlayer);
            this.groupBox3.Controls.Add(this.btnSetAsCurrPlayer);
            this.groupBox3.Controls.Add(this.lstUserNames);
            this.groupBox3.Location = new System.Drawing.Point(24, 80);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(384, 144);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Player List";
            // 
            // btnDeletePlayer
            // 
            this.btnDeletePlayer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDeletePlayer.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.btnDeletePlayer.Location = new System.Drawing.Point(264, 80);
            this.btnDeletePlayer.Name = "btnDeletePlayer";
            this.btnDeletePlayer.Size = new System.Drawing.Size(88, 24);
            this.btnDeletePlayer.TabIndex = 4;
            this.btnDeletePlayer.Text = "Delete";
            this.btnDeletePlayer.Click += new System.EventHandler(this.btnDeletePlayer_Click);
            // 
            // btnRenamePlayer
            // 
            this.btnRenamePlayer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRenamePlayer.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.btnRenamePlayer.Location = new System.Drawing.Point(264, 48);
            this.btnRenamePlayer.Name = "btnRenamePlayer";
            this.btnRenamePlayer.Size = new System.Drawing.Size(88, 24);
            this.btnRenamePlayer.TabIndex = 3;
            this.btnRenamePlayer.Text = "Rename...";
            this.btnRenamePlayer.Click += new System.EventHandler(this.btnRenamePlayer_Click);
            // 
            // btnAddPlayer
            // 
            this.btnAddPlayer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAddPlayer.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.btnAddPlayer.Location = new System.Drawing.Point(264, 16);
            this.btnAddPlayer.Name = "btnAddPlayer";
            this.btnAddPlayer.Size = new System.Drawing.Size(88, 24);
            this.btnAddPlayer.TabIndex = 2;
            this.btnAddPlayer.Text = "Add...";
            this.btnAddPlayer.Click += new System.EventHandler(this.btnAddPlayer_Click);
            // 
            // btnSetAsCurrPlayer
            // 
            this.btnSetAsCurrPlayer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSetAsCurrPlayer.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.btnSetAsCurrPlayer.Location = new System.Drawing.Point(16, 112);
            this.btnSetAsCurrPlayer.Name = "btnSetAsCurrPlayer";
            this.btnSetAsCurrPlayer.Size = new System.Drawing.Size(176, 24);
            this.btnSetAsCurrPlayer.TabIndex = 1;
            this.btnSetAsCurrPlayer.Text = "Set as Current Player";
            this.btnSetAsCurrPlayer.Click += new System.EventHandler(this.btnSetAsCurrPlayer_Click);
            // 
            // lstUserNames
            // 
            this.lstUserNames.CausesValidation = false;
            this.lstUserNames.Location = new System.Drawing.Point(8, 16);
            this.lstUserNames.Name = "lstUserNames";
            this.lstUserNames.Size = new System.Drawing.Size(224, 82);
            this.lstUserNames.TabIndex = 0;
            this.lstUserNames.DoubleClick += new System.EventHandler(this.lstUserNames_DoubleClick);
            this.lstUserNames.SelectedValueChanged += new System.EventHandler(this.lstUserNames_SelectedValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelPlayerName);
            this.groupBox2.Location = new System.Drawing.Point(24, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(168, 48);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current Player";
            // 
            // labelPlayerName
            // 
            this.labelPlayerName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.labelPlayerName.Location = new System.Drawing.Point(24, 24);
            this.labelPlayerName.Name = "labelPlayerName";
            this.labelPlayerName.Size = new System.Drawing.Size(128, 16);
            this.labelPlayerName.TabIndex = 9;
            this.labelPlayerName.Text = "{person here}";
            // 
            // PgRules
            // 
            this.PgRules.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.PgRules.Controls.Add(this.label1);
            this.PgRules.Controls.Add(this.cbFourSquareCardsCount);
            this.PgRules.Controls.Add(this.cbCallerNotLowScore);
            this.PgRules.Controls.Add(this.cbRearrangeCards);
            this.PgRules.Location = new System.Drawing.Point(4, 22);
            this.PgRules.Name = "PgRules";
            this.PgRules.Size = new System.Drawing.Size(432, 230);
            this.PgRules.TabIndex = 0;
            this.PgRules.Text = "Rules";
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Check the boxes to enable any of these additional rules:";
            // 
            // cbFourSquareCardsCount
            // 
            this.cbFourSquareCardsCount.Enabled = false;
            this.cbFourSquareCardsCount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbFourSquareCardsCount.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbFourSquareCardsCount.Location = new System.Drawing.Point(40, 144);
            this.cbFourSquareCardsCount.Name = "cbFourSquareCardsCount";
            this.cbFourSquareCardsCount.Size = new System.Drawing.Size(368, 24);
            this.cbFourSquareCardsCount.TabIndex = 2;
            this.cbFourSquareCardsCount.Text = "Four like cards in 2x2 square subtract 25 points from hands score";
            // 
            // cbCallerNotLowScore
            // 
            this.cbCallerNotLowScore.Enabled = false;
            this.cbCallerNotLowScore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCallerNotLowScore.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbCallerNotLowScore.Location = new System.Drawing.Point(40, 98);
            this.cbCallerNotLowScore.Name = "cbCallerNotLowScore";
            this.cbCallerNotLowScore.Size = new System.Drawing.Size(368, 28);
            this.cbCallerNotLowScore.TabIndex = 1;
            this.cbCallerNotLowScore.Text = "If \"Calling\" player does not have lowest score then player gets highest players score for that hand";
            // 
            // cbRearrangeCards
            // 
            this.cbRearrangeCards.Enabled = false;
            this.cbRearrangeCards.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbRearrangeCards.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbRearrangeCards.Location = new System.Drawing.Point(40, 64);
            this.cbRearrangeCards.Name = "cbRearrangeCards";
            this.cbRearrangeCards.Size = new System.Drawing.Size(368, 16);
            this.cbRearrangeCards.TabIndex = 0;
            this.cbRearrangeCards.Text = "Players can rearrange up-cards at start of game";
            // 
            // pgCustomize
            // 
            this.pgCustomize.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pgCustomize.Controls.Add(this.groupBox7);
            this.pgCustomize.Controls.Add(this.groupBox6);
            this.pgCustomize.Controls.Add(this.cbxAllCardsScored);
            this.pgCustomize.Controls.Add(this.groupBox1);
            this.pgCustomize.Location = new System.Drawing.Point(4, 22);
            this.pgCustomize.Name = "pgCustomize";
            this.pgCustomize.Size = new System.Drawing.Size(432, 230);
            this.pgCustomize.TabIndex = 1;
            this.pgCustomize.Text = "Customize";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.tbCompPlayerSpeed);
            this.groupBox7.Location = new System.Drawing.Point(24, 104);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(192, 72);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Speed of Computer Play";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Slow";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(144, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Fast";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbCompPlayerSpeed
            // 
            this.tbCompPlayerSpeed.Location = new System.Drawing.Point(8, 16);
            this.tbCompPlayerSpeed.Maximum = 5000;
            this.tbCompPlayerSpeed.Name = "tbCompPlayerSpeed";
            this.tbCompPlayerSpeed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbCompPlayerSpeed.Size = new System.Drawing.Size(176, 45);
            this.tbCompPlayerSpeed.SmallChange = 10;
            this.tbCompPlayerSpeed.TabIndex = 3;
            this.tbCompPlayerSpeed.TickFrequency = 500;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rbSkillExpert);
            this.groupBox6.Controls.Add(this.rbSkillIntermediate);
            this.groupBox6.Controls.Add(this.rbSkillBeginner);
            this.groupBox6.Location = new System.Drawing.Point(248, 24);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(152, 120);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Computer Player Skill";
            // 
            // rbSkillExpert
            // 
            this.rbSkillExpert.Enabled = false;
            this.rbSkillExpert.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSkillExpert.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.rbSkillExpert.Location = new System.Drawing.Point(24, 88);
            this.rbSkillExpert.Name = "rbSkillExpert";
            this.rbSkillExpert.Size = new System.Drawing.Size(112, 16);
            this.rbSkillExpert.TabIndex = 2;
            this.rbSkillExpert.Text = "Expert";
            // 
            // rbSkillIntermediate
            // 
            this.rbSkillIntermediate.Enabled = false;
            this.rbSkillIntermediate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSkillIntermediate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.rbSkillIntermediate.Location = new System.Drawing.Point(24, 60);
            this.rbSkillIntermediate.Name = "rbSkillIntermediate";
            this.rbSkillIntermediate.Size = new System.Drawing.Size(112, 16);
            this.rbSkillIntermediate.TabIndex = 1;
            this.rbSkillIntermediate.Text = "Intermediate";
            // 
            // rbSkillBeginner
            // 
            this.rbSkillBeginner.Checked = true;
            this.rbSkillBeginner.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSkillBeginner.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.rbSkillBeginner.Location = new System.Drawing.Point(24, 32);
            this.rbSkillBeginner.Name = "rbSkillBeginner";
            this.rbSkillBeginner.Size = new System.Drawing.Size(112, 16);
            this.rbSkillBeginner.TabIndex = 0;
            this.rbSkillBeginner.TabStop = true;
            this.rbSkillBeginner.Text = "Beginner";
            // 
            // cbxAllCardsScored
            // 
            this.cbxAllCardsScored.Enabled = false;
            this.cbxAllCardsScored.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxAllCardsScored.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbxAllCardsScored.Location = new System.Drawing.Point(24, 192);
            this.cbxAllCardsScored.Name = "cbxAllCardsScored";
            this.cbxAllCardsScored.Size = new System.Drawing.Size(232, 24);
            this.cbxAllCardsScored.TabIndex = 1;
            this.cbxAllCardsScored.Text = "Include face-down cards in Player Scores";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnChangeColor);
            this.groupBox1.Controls.Add(this.panelBackgroundColorSample);
            this.groupBox1.Location = new System.Drawing.Point(24, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(192, 64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Background Color";
            // 
            // btnChangeColor
            // 
            this.btnChangeColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnChangeColor.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.btnChangeColor.Location = new System.Drawing.Point(96, 24);
            this.btnChangeColor.Name = "btnChangeColor";
            this.btnChangeColor.Size = new System.Drawing.Size(80, 24);
            this.btnChangeColor.TabIndex = 1;
            this.btnChangeColor.Text = "Change...";
            this.btnChangeColor.Click += new System.EventHandler(this.btnChangeColor_Click);
            // 
            // panelBackgroundColorSample
            // 
            this.panelBackgroundColorSample.BackColor = System.Drawing.Color.Green;
            this.panelBackgroundColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelBackgroundColorSample.Location = new System.Drawing.Point(16, 24);
            this.panelBackgroundColorSample.Name = "panelBackgroundColorSample";
            this.panelBackgroundColorSample.Size = new System.Drawing.Size(56, 24);
            this.panelBackgroundColorSample.TabIndex = 0;
            this.panelBackgroundColorSample.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBackgroundColorSample_Paint);
            // 
            // pgDecks
            // 
            this.pgDecks.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pgDecks.Controls.Add(this.groupBox4);
            this.pgDecks.Location = new System.Drawing.Point(4, 22);
            this.pgDecks.Name = "pgDecks";
            this.pgDecks.Size = new System.Drawing.Size(432, 230);
            this.pgDecks.TabIndex = 2;
            this.pgDecks.Text = "Decks";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbxIncludeJokers);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.cbxAllBacksSame);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.nudNbrDecks);
            this.groupBox4.Controls.Add(this.btnChangeCardBack);
            this.groupBox4.Location = new System.Drawing.Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(408, 200);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Setup Card Decks";
            // 
            // cbxIncludeJokers
            // 
            this.cbxIncludeJokers.Checked = true;
            this.cbxIncludeJokers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxIncludeJokers.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxIncludeJokers.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbxIncludeJokers.Location = new System.Drawing.Point(16, 136);
            this.cbxIncludeJokers.Name = "cbxIncludeJokers";
            this.cbxIncludeJokers.Size = new System.Drawing.Size(104, 32);
            this.cbxIncludeJokers.TabIndex = 100;
            this.cbxIncludeJokers.Text = "Include Jokers in Decks";
            // 
            // label2
            // 
            this.label2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.label2.Location = new System.Drawing.Point(64, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 24);
            this.label2.TabIndex = 99;
            this.label2.Text = "Decks";
            // 
            // cbxAllBacksSame
            // 
            this.cbxAllBacksSame.Checked = true;
            this.cbxAllBacksSame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAllBacksSame.Enabled = false;
            this.cbxAllBacksSame.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxAllBacksSame.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbxAllBacksSame.Location = new System.Drawing.Point(16, 78);
            this.cbxAllBacksSame.Name = "cbxAllBacksSame";
            this.cbxAllBacksSame.Size = new System.Drawing.Size(112, 32);
            this.cbxAllBacksSame.TabIndex = 5;
            this.cbxAllBacksSame.Text = "All Decks have same back";
            this.cbxAllBacksSame.CheckedChanged += new System.EventHandler(this.cbxAllBacksSame_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.nudChooseDeck);
            this.groupBox5.Controls.Add(this.panelCardBack);
            this.groupBox5.Location = new System.Drawing.Point(160, 16);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(128, 168);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Configured Cardback";
            // 
            // nudChooseDeck
            // 
            this.nudChooseDeck.Location = new System.Drawing.Point(24, 128);
            this.nudChooseDeck.Maximum = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudChooseDeck.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChooseDeck.Name = "nudChooseDeck";
            this.nudChooseDeck.Size = new System.Drawing.Size(80, 20);
            this.nudChooseDeck.TabIndex = 1;
            this.nudChooseDeck.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudChooseDeck.Value = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChooseDeck.ValueChanged += new System.EventHandler(this.nudChooseDeck_ValueChanged);
            // 
            // panelCardBack
            // 
            this.panelCardBack.Location = new System.Drawing.Point(24, 24);
            this.panelCardBack.Name = "panelCardBack";
            this.panelCardBack.Size = new System.Drawing.Size(80, 102);
            this.panelCardBack.TabIndex = 0;
            this.panelCardBack.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCardBack_Paint);
            // 
            // nudNbrDecks
            // 
            this.nudNbrDecks.Location = new System.Drawing.Point(16, 32);
            this.nudNbrDecks.Maximum = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudNbrDecks.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNbrDecks.Name = "nudNbrDecks";
            this.nudNbrDecks.Size = new System.Drawing.Size(48, 20);
            this.nudNbrDecks.TabIndex = 1;
            this.nudNbrDecks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNbrDecks.Value = new System.Decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudNbrDecks.ValueChanged += new System.EventHandler(this.nudNbrDecks_ValueChanged);
            // 
            // btnChangeCardBack
            // 
            this.btnChangeCardBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnChangeCardBack.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.btnChangeCardBack.Location = new System.Drawing.Point(296, 144);
            this.btnChangeCardBack.Name = "btnChangeCardBack";
            this.btnChangeCardBack.Size = new System.Drawing.Size(88, 24);
            this.btnChangeCardBack.TabIndex = 4;
            this.btnChangeCardBack.Text = "Change...";
            this.btnChangeCardBack.Click += new System.EventHandler(this.btnChangeCardBack_Click);
            // 
            // pgNetwork
            // 
            this.pgNetwork.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pgNetwork.Location = new System.Drawing.Point(4, 22);
            this.pgNetwork.Name = "pgNetwork";
            this.pgNetwork.Size = new System.Drawing.Size(432, 230);
            this.pgNetwork.TabIndex = 4;
            this.pgNetwork.Text = "Network";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.btnOK.Location = new System.Drawing.Point(240, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.btnCancel.Location = new System.Drawing.Point(352, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // btnResetAll
            // 
            this.btnResetAll.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnResetAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnResetAll.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.btnResetAll.Location = new System.Drawing.Point(16, 272);
            this.btnResetAll.Name = "btnResetAll";
            this.btnResetAll.Size = new System.Drawing.Size(136, 24);
            this.btnResetAll.TabIndex = 3;
            this.btnResetAll.Text = "Reset to Defaults";
            this.btnResetAll.Click += new System.EventHandler(this.btnResetAll_Click);
            // 
            // PreferencesFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(456, 310);
            this.Controls.Add(this.btnResetAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "9-Card Golf Preferences";
            this.tabControl1.ResumeLayout(false);
            this.pgPlayers.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.PgRules.ResumeLayout(false);
            this.pgCustomize.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.tbCompPlayerSpeed)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pgDecks.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.nudChooseDeck)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudNbrDecks)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
