/*
 * Exercises the Preferences dialog and the first-start player prompt through the window's own
 * handlers. Each modal dialog is answered by a callback that DialogAnswers holds while it is in
 * scope. Each test changes options through a dialog and then restarts the window to check that the
 * change was saved and read back.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace _9CardGolf.Tests
{
	/// <summary>
	/// Edit > Preferences through the window's own handler, and the Players page.
	/// </summary>
	public class PreferencesTests
	{
		/// <summary>
		/// Installs the answer only while the menu handler runs, so the callback sees just the
		/// dialog that this click opens.
		/// </summary>
		static void EditPreferences(GameWindow w, System.Action<PreferencesFrm> answer)
		{
			using (new DialogAnswers(f => answer((PreferencesFrm)f)))
				w.Click("menuItemEditPreferences_Click");
		}

		[Fact]
		public void TheNumberOfDecksIsHandedOnKeptAndResetToDefaults()
		{
			Ui.Run(() =>
			{
				GameWindow w = new GameWindow();
				try
				{
					ArrayList backs = null;
					// Five decks are chosen here, so the window's options must then hold five card
					// backs, one for each deck.
					EditPreferences(w, f => { backs = f.arrCardBacks; f.numberCardDecks = 5; f.DialogResult = DialogResult.OK; });
					// the opened dialog holds a back for each of the 3 decks
					Assert.Equal(new object[] { 57, 57, 57 }, backs.ToArray());
					Assert.Equal(5, w.Options.nbrDecks);
					Assert.Equal(5, w.Options.arrCardBacks.Count);

					// The restart shows the deck count was saved: with 5 decks of 54 cards, 270
					// less 19 leaves 251 in the stock pile of the new game.
					w = w.Restart();
					Assert.Equal(5, w.Options.nbrDecks);
					w.NewGame(1);
					Assert.Equal(5 * 54 - 19, w.Board.GetNbrCardsInStockPile());
					w.PlayHand();

					int shown = 0;
					EditPreferences(w, f =>
					{
						// The reopened dialog must still show the kept 5 decks before Reset All is
						// clicked.
						shown = f.numberCardDecks;
						GameWindow.Invoke(f, "btnResetAll_Click", f, System.EventArgs.Empty);
						f.DialogResult = DialogResult.OK;
					});
					Assert.Equal(5, shown);

					w = w.Restart();
					// After the reset and a restart, the defaults come back as 3 decks, 3 backs
					// and a green board.
					Assert.Equal(3, w.Options.nbrDecks);
					Assert.Equal(3, w.Options.arrCardBacks.Count);
					Assert.Equal(Color.Green.ToArgb(), w.Options.boardColor.ToArgb());
				}
				finally
				{
					// By now w may be a restarted window, so the latest one is the one disposed.
					w.Dispose();
				}
			});
		}

		[Fact]
		public void PlayersAreAddedRenamedWithoutDuplicatesAndDeleted()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow(o => o.people = new ArrayList { "Ann" }))
				{
					EditPreferences(w, f =>
					{
						ListBox names = GameWindow.Get<ListBox>(f, "lstUserNames");
						Name(f, "btnAddPlayer_Click", "Bob");

						names.SelectedItem = "Ann";
						// Bob is offered first as Ann's new name, but Bob is already listed, so
						// the warning is accepted and Cy is given at the second prompt.
						Name(f, "btnRenamePlayer_Click", "Bob", "Cy");
						Assert.Contains("Cy", f.people.ToArray());
						Assert.DoesNotContain("Ann", f.people.ToArray());

						names.SelectedItem = "Bob";
						GameWindow.Invoke(f, "btnDeletePlayer_Click", f, System.EventArgs.Empty);
						f.DialogResult = DialogResult.OK;
					});
					// Deleting Bob leaves Cy, and the saved list is expected to start with Human
					// Player, which the setup did not add.
					Assert.Equal(new object[] { "Human Player", "Cy" }, w.Options.people.ToArray());
				}
			});
		}

		[Fact]
		public void AtTheFirstStartThePlayerIsChosenWhenPromptingIsSet()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow(o => { o.promptForPlayerAtStart = true; o.people = new ArrayList { "Ann", "Bob" }; }))
				{
					// Setting the private static justLoaded flag makes the Activated handler act
					// as at the first start and open the player prompt.
					typeof(CardGameTopFrm).GetField("justLoaded", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
						.SetValue(null, true);
					using (new DialogAnswers(f =>
					{
						GameWindow.Set(f, "lstPeople", "Bob");
						GameWindow.Get<Button>(f, "btnOK").PerformClick();
					}))
						w.Click("CardGameTopFrm_Activated");
					Assert.Equal("Bob", w.Form.NameOfOurHuman);
					// The chosen player must also be saved as the user name for the next start.
					using (GameWindow again = w.Restart())
						Assert.Equal("Bob", again.Options.strUserName);
				}
			});
		}

		/// <summary>Answers the name dialog that the handler opens with each name in turn, then Cancel.</summary>
		static void Name(PreferencesFrm f, string handler, params string[] names)
		{
			// Counts the names given so far; once all are used, the next name dialog is cancelled.
			int answered = 0;
			using (new DialogAnswers(d =>
			{
				if (!(d is PlayerNameFrm))
					d.DialogResult = DialogResult.OK;	// "Name is already in list"
				else if (answered < names.Length)
				{
					GameWindow.Set(d, "txtName", names[answered++]);
					GameWindow.Get<Button>(d, "btnOK").PerformClick();
				}
				else
					d.DialogResult = DialogResult.Cancel;
			}))
				GameWindow.Invoke(f, handler, f, System.EventArgs.Empty);
		}
	}
}
