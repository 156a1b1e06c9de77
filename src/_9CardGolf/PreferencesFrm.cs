/*
 * The dialog's logic side: each public property reads and writes a control directly, so values
 * assigned before the form is shown appear in it and edits are read back from the same controls.
 * The Players page's Layout event rebuilds the name list from people, rebuilds arrCardBacks with
 * one entry per deck and locks the controls that must not change while a game is running. Add,
 * rename and delete edit lstUserNames first and then copy it back into people. The deck controls
 * share myCardDeck and cardBack, and the card back is drawn through cardLibrary between Begin and
 * End.
 */
namespace _9CardGolf {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Cards;

	public partial class PreferencesFrm : System.Windows.Forms.Form {

	    /// <summary>
	    /// Top-left corner of the card back inside panelCardBack, used by panelCardBack_Paint.
	    /// </summary>
	    private const int cardOffsetX = 5;
		private const int cardOffsetY = 3;

		#region Properties

		public bool useJokers {
		    get { return this.cbxIncludeJokers.Checked; }
		    set { this.cbxIncludeJokers.Checked = value; }
		}

		/// <summary>
		/// The TrackBar keeps its default minimum of 0 and has a maximum of 5000, so the setter
		/// throws ArgumentOutOfRangeException for values outside 0..5000.
		/// </summary>
		public int CompPlayerSpeed {
			get { return this.tbCompPlayerSpeed.Value; }
			set { this.tbCompPlayerSpeed.Value = value; }
		}

		/// <summary>
		/// Player names as strings; the foreach loops cast each entry to string, so any other type
		/// here throws InvalidCastException.
		/// </summary>
		public ArrayList people;
		/// <summary>
		/// The current player lives only in the label text; no separate field holds it.
		/// </summary>
		public string strPlayerName {
			get { return this.labelPlayerName.Text; }
			set { this.labelPlayerName.Text = value; }
		}

		public bool useCurrentPlayerAtStart {
			get { return this.rbUseCurrentPlayerAtStart.Checked; }
			set { rbUseCurrentPlayerAtStart.Checked = value; }
		}
		
		public bool promptForPlayerAtStart {
			get { return this.rbPromptForPlayerAtStart.Checked; }
			set { this.rbPromptForPlayerAtStart.Checked = value; }
		}

		/// <summary>
		/// Setting true clears the other two skill buttons; setting false touches nothing else, so
		/// all three can end up unchecked.
		/// </summary>
		public bool skillBeginner {
			get { return this.rbSkillBeginner.Checked; }
			set {
				this.rbSkillBeginner.Checked = value;
				if (this.rbSkillBeginner.Checked) {
					this.rbSkillIntermediate.Checked = false;
					this.rbSkillExpert.Checked = false;
				}
			}
		}
		
		public bool skillIntermediate {
			get { return this.rbSkillIntermediate.Checked; }
			set { 
				this.rbSkillIntermediate.Checked = value;
				if (this.rbSkillIntermediate.Checked) {
					this.rbSkillBeginner.Checked = false;
					this.rbSkillExpert.Checked = false;
				}
			}
		}

		public bool skillExpert {
			get { return this.rbSkillExpert.Checked; }
			set { 
				this.rbSkillExpert.Checked = value;
				if (this.rbSkillExpert.Checked) {
					this.rbSkillBeginner.Checked = false;
					this.rbSkillIntermediate.Checked = false;
				}
			}
		}

		/// <summary>
		/// Held here only; panelBackgroundColorSample_Paint copies it onto the sample panel.
		/// </summary>
		public Color bgColor;

		public bool allCardsScored {
			get { return this.cbxAllCardsScored.Checked; }
			set { cbxAllCardsScored.Checked = value; }
		}
		
		/// <summary>
		/// The single back that panelCardBack draws and that fills every arrCardBacks entry.
		/// </summary>
		public CardBack cardBack;

		/// <summary>
		/// NumericUpDown's decimal value is cast to int; the setter throws
		/// ArgumentOutOfRangeException outside the 1..10 range.
		/// </summary>
		public int numberCardDecks {
			get { return( int ) this.nudNbrDecks.Value; }
			set { this.nudNbrDecks.Value = value; }
		}
		#endregion

		/// <summary>
		/// Created in the constructor and disposed in Dispose.
		/// </summary>
		Cards.Card cardLibrary;
		/// <summary>
		/// Deck number (1-based) remembered for nudChooseDeck while all decks share one back.
		/// </summary>
		int myCardDeck;
		public ArrayList arrCardBacks;
		public bool isGameInProgress;
		/// <summary>
		/// Set only by the Reset button; nothing in this form acts on it.
		/// </summary>
		public bool isResetRequested;
		string installDir;

		public PreferencesFrm( string InstallDir ) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			installDir = InstallDir;

			people = new ArrayList();
			// A new instance's field is 0 here, so the starting deck becomes 1, matching
			// nudChooseDeck's minimum.
			if( this.myCardDeck == 0 ){ this.myCardDeck = 1; }
			cardLibrary = new Card( InstallDir );
			cardBack = CardBack.Flowers;
			bgColor = Color.White;
			this.isResetRequested = false;
		}//constructor

		#region Form Methods...

		/// <summary>
		/// Layout can fire many times, so each run disables the selection-dependent buttons again
		/// and rebuilds the list from scratch.
		/// </summary>
		private void pgPlayers_Layout(object sender, System.Windows.Forms.LayoutEventArgs e) {
			this.btnRenamePlayer.Enabled = false;
			this.btnDeletePlayer.Enabled = false;
			this.btnSetAsCurrPlayer.Enabled = false;

			cbxAllBacksSame_CheckedChanged( sender, e );

			this.lstUserNames.Items.Clear();
			this.people.Sort();
			foreach( string person in people ) {
				this.lstUserNames.Items.Add( person );
			}//foreach
			// Keeps the current player visible even when people lacks that name.
			if( !( this.lstUserNames.Items.Contains( this.strPlayerName ) ) ) {
				this.lstUserNames.Items.Add( this.strPlayerName );
			}//if

			// ArrayList(int) only sets capacity, so the list starts empty and takes one back per deck.
			arrCardBacks = new System.Collections.ArrayList( numberCardDecks );
			for( int i = 0; i < numberCardDecks; i++ ) {
				arrCardBacks.Add( ( int ) cardBack );
			}//for
			
			configureInProgressSensativeControls( this.isGameInProgress );
		}//pgPlayers_Layout()

		/// <summary>
		/// enabledFlag is always true, so each listed control is enabled exactly when no game is in
		/// progress.
		/// </summary>
		private void configureInProgressSensativeControls( bool inProgressFlag ) {
			const bool enabledFlag = true;

			this.lstUserNames.Enabled = ( !inProgressFlag && enabledFlag );
			this.btnAddPlayer.Enabled = ( !inProgressFlag && enabledFlag );

			this.btnResetAll.Enabled = ( !inProgressFlag && enabledFlag );

			this.rbSkillBeginner.Enabled = ( !inProgressFlag && enabledFlag );
			this.rbSkillIntermediate.Enabled = ( !inProgressFlag && enabledFlag );
			this.rbSkillExpert.Enabled = ( !inProgressFlag && enabledFlag );

			this.nudNbrDecks.Enabled = ( !inProgressFlag && enabledFlag );
			this.cbxIncludeJokers.Enabled = ( !inProgressFlag && enabledFlag );
		}//configureInProgressSensativeControls()

		private void btnAddPlayer_Click(object sender, System.EventArgs e) {
			string strNewName = "";
			using( PlayerNameFrm prompterDlg = new PlayerNameFrm() ) {

				bool okFlag = false;
				// Re-shows the name dialog after a duplicate warning until the user gives an
				// unused name or cancels; Contains compares strings exactly, so "Ann" and "ann"
				// both pass.
				while( !okFlag ) {
					if( prompterDlg.ShowDialog() == DialogResult.OK ) {
						strNewName = prompterDlg.newName;
						if( this.lstUserNames.Items.Contains( strNewName ) ) {
							MessageBox.Show( this, "Name (" + strNewName + ") is already in list. Correct the name or Cancel.",
							                 "Error - Name exists...", MessageBoxButtons.OK,MessageBoxIcon.Warning );
						} else {
							this.lstUserNames.Items.Add( strNewName );
							okFlag = true;

							// people is copied from the list, so the new name sits last until the
							// next Layout sorts it.
							people.Clear();
							foreach( string person in lstUserNames.Items ) {
								this.people.Add( person );
							}//foreach

						}//if..else
					} else {
						okFlag = true;
					}//if..else
				}//while
			}//using
		}//btnAddPlayer_Click()

		/// <summary>
		/// Rename needs any selection, Delete needs at least two names so the last one can't be
		/// removed, and Set as Current needs a name other than the current player; this branch only
		/// turns buttons on.
		/// </summary>
		private void lstUserNames_SelectedValueChanged(object sender, System.EventArgs e) {
			if( this.lstUserNames.SelectedIndex != -1 ) {
				btnRenamePlayer.Enabled = true;
				if( this.lstUserNames.Items.Count > 1 ) {
					btnDeletePlayer.Enabled = true;
				}//if
				if( strPlayerName != this.lstUserNames.Items[ this.lstUserNames.SelectedIndex ].ToString() ) {
					btnSetAsCurrPlayer.Enabled = true;
				}//if
			} else {
				btnRenamePlayer.Enabled = false;
				btnDeletePlayer.Enabled = false;
				btnSetAsCurrPlayer.Enabled = false;
				// With nothing selected and an empty list, "Human Player" becomes both the current
				// player and the only entry.
				if(lstUserNames.Items.Count == 0) {
					strPlayerName = "Human Player";
					if (!lstUserNames.Items.Contains(strPlayerName)) {
						lstUserNames.Items.Add( strPlayerName );
					}//if
				}//if
			}//if..else
		}//lstUserNames_SelectedValueChanged()

		private void btnSetAsCurrPlayer_Click(object sender, System.EventArgs e) {
			if( this.lstUserNames.SelectedIndex != -1 ) {
				this.strPlayerName = this.lstUserNames.Items[ this.lstUserNames.SelectedIndex ].ToString();
				this.btnSetAsCurrPlayer.Enabled = false;
			}//if
		}//btnSetAsCurrPlayer_Click()
		
		private void lstUserNames_DoubleClick(object sender, System.EventArgs e) {
			btnSetAsCurrPlayer_Click( sender, e );
		}//lstUserNames_DoubleClick()

		private void btnDeletePlayer_Click(object sender, System.EventArgs e) {
			if( this.lstUserNames.SelectedIndex != -1 ) {
				string strNameToDelete = this.lstUserNames.Items[ this.lstUserNames.SelectedIndex ].ToString();
				this.lstUserNames.Items.RemoveAt( this.lstUserNames.SelectedIndex );

				this.people.Clear();
				foreach( string person in this.lstUserNames.Items ) {
					this.people.Add( person );
				}//foreach

				// Delete is enabled only with more than one name, so at least one remains and
				// Items[0] exists when the current player was deleted.
				if( strNameToDelete == this.strPlayerName ) {
					this.strPlayerName = ( this.lstUserNames.Items[ 0 ] ) as String;
				}//if
			}//if
		}//btnDeletePlayer_Click()

		private void btnRenamePlayer_Click(object sender, System.EventArgs e) {
            if(this.lstUserNames.SelectedIndex != -1) {
                string strOldName = this.lstUserNames.Items[this.lstUserNames.SelectedIndex].ToString();
                using (PlayerNameFrm prompterDlg = new PlayerNameFrm()) {
                    prompterDlg.priorName = strOldName;
                    prompterDlg.Text = "Rename Player";

                    bool okFlag = false;
                    while( !okFlag ) {
                        if( prompterDlg.ShowDialog() == DialogResult.OK ) {
                            string strNewName = prompterDlg.newName;
                            if( this.lstUserNames.Items.Contains( strNewName ) ) {
                                MessageBox.Show( this, "Name (" + strNewName + ") is already in list. Correct the name or Cancel.",
                                                 "Error - Name exists...", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                            } else {
                                // The ListBox is unsorted, so Add appends and SelectedIndex still
                                // points at the old name; e.g. renaming A in [A,B] to C gives
                                // [A,B,C], then removing index 0 leaves [B,C].
                                this.lstUserNames.Items.Add( strNewName );
                                this.lstUserNames.Items.RemoveAt( this.lstUserNames.SelectedIndex );
                                if( strOldName == this.strPlayerName ) {
                                    this.strPlayerName = strNewName;
                                }//if
                                okFlag = true;

                                people.Clear();
                                foreach( string person in lstUserNames.Items ) {
                                    this.people.Add( person );
                                }//foreach
                            }//if
                        } else {
                            okFlag = true;
                        }//if..else
                    }//while
                }//using
            }//if
		}//btnRenamePlayer_Click

		private void panelCardBack_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			Graphics gc = e.Graphics;

			// Begin and End bracket every draw; a drawing exception is written to the console and
			// End still runs.
			cardLibrary.Begin( gc );
			try {
				cardLibrary.DrawCardBack( new Point( cardOffsetX, cardOffsetY ), cardBack );
			} catch( Exception x ) {
				Console.WriteLine( x.StackTrace );
			} finally {
				cardLibrary.End();
			}//try..finally
		}//panelCardBack_Paint()

		private void panelBackgroundColorSample_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			this.panelBackgroundColorSample.BackColor = this.bgColor;
		}//panelBackgroundColorSample_Paint()

		/// <summary>
		/// The parent is invalidated with its children so the sample panel repaints and picks up
		/// the new bgColor.
		/// </summary>
		private void btnChangeColor_Click(object sender, System.EventArgs e) {
			ColorDialog colorDlg = new System.Windows.Forms.ColorDialog();

			if (colorDlg.ShowDialog() == DialogResult.OK) {
				this.bgColor = colorDlg.Color;
				Control c = (Control) sender;
				c.Parent.Invalidate(true);  // tells forms to perform scheduled paints of sub windows.
			}
		}//btnChangeColor_Click()

		/// <summary>
		/// Invalidating the group box repaints panelCardBack for the chosen deck.
		/// </summary>
		private void nudChooseDeck_ValueChanged(object sender, System.EventArgs e) {
			this.myCardDeck = ( int ) nudChooseDeck.Value;
			Control c = ( Control ) sender;
			c.Parent.Invalidate( true );  // tells forms to perform scheduled paints of sub windows.
		}//nudChooseDeck_ValueChanged()

		private void nudNbrDecks_ValueChanged(object sender, System.EventArgs e) {
			bool CardDeckChangedFlag = false;
			// The chosen deck is lowered before Maximum shrinks; e.g. deck 5 chosen and decks set
			// to 3 gives value 3 and maximum 3. Raising the deck count only lifts Maximum and
			// skips the repaint.
			if ( this.nudChooseDeck.Value > this.nudNbrDecks.Value ) {
			    this.nudChooseDeck.Value = this.nudNbrDecks.Value;
				CardDeckChangedFlag = true;
			}//if
			this.nudChooseDeck.Maximum = this.nudNbrDecks.Value;

			if ( CardDeckChangedFlag ) {
				Control c = (Control) sender;
				c.Parent.Invalidate(true);  // tells forms to perform scheduled paints of sub windows.
			}//if
		}//nudNbrDecks_ValueChanged()

		private void cbxAllBacksSame_CheckedChanged(object sender, System.EventArgs e) {
			if (cbxAllBacksSame.Checked) {
				// Setting Value to 1 fires nudChooseDeck_ValueChanged, which overwrites myCardDeck
				// with 1, so the chosen deck is saved first and restored after.
				int tempCardDeck = ( int )this.nudChooseDeck.Value;

				this.nudChooseDeck.Value = 1;

				this.nudChooseDeck.Enabled = false;
				this.myCardDeck = tempCardDeck;

				// A count mismatch means the deck total changed since the list was built, so it is
				// rebuilt to one entry per deck; otherwise each entry is overwritten in place.
				if( this.arrCardBacks.Count != numberCardDecks ) {
					this.arrCardBacks.Clear();
					for( int i = 0; i < this.numberCardDecks; i++ ) {
						arrCardBacks.Add( cardBack );
					}//for
				} else {
					for( int i = 0; i < this.numberCardDecks; i++ ) {
						arrCardBacks[ i ] = cardBack;
					}//for
				}//if..else
				Control c = (Control) sender;
				c.Parent.Invalidate(true);  // tells forms to perform scheduled paints of sub windows.
			} else {
				this.nudChooseDeck.Enabled = true;
				this.nudChooseDeck.Maximum = this.nudNbrDecks.Value;
				// Restores the remembered deck, clamped to the deck count; e.g. myCardDeck 4 with
				// 3 decks shows 3 and stores 3.
				if (this.nudChooseDeck.Maximum >= this.myCardDeck) {
					this.nudChooseDeck.Value = this.myCardDeck;
				} else {
					this.nudChooseDeck.Value = this.nudChooseDeck.Maximum;
					this.myCardDeck = (int) this.nudChooseDeck.Maximum;
				}//if
			}//if..else
		}//cbxAllBacksSame_CheckedChanged()

		private void btnChangeCardBack_Click(object sender, System.EventArgs e) {
			CardChooserFrm cardChooser = new CardChooserFrm( this.installDir );

			cardChooser.ShowDialog();
			// cardBack changes only if the chooser was not cancelled; the chooser is disposed once
			// read.
			if (!cardChooser.IsCanceled) {
				this.cardBack = cardChooser.newBack;
				Control c = ( Control ) sender;
				c.Parent.Invalidate( true );  // tells forms to perform scheduled paints of sub windows.
			}//if
			cardChooser.Dispose();
		}//btnChangeCardBack_Click()

		/// <summary>
		/// The button's DialogResult is OK, so the click also closes the dialog and the caller sees
		/// OK with this flag set.
		/// </summary>
		private void btnResetAll_Click(object sender, System.EventArgs e) {
			isResetRequested = true;
		}//btnResetAll_Click()

		#endregion Form Methods...
	}
}
