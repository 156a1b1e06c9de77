/*
 * Drives the real game window through its menu, button and mouse handlers: a deal, one full turn,
 * a two-hand game kept across a restart, the best scores and their reset, the thinking window and
 * the About box. Each test runs on the Ui thread with its own app data folder, and DialogAnswers
 * answers the modal dialogs that open.
 */
using System.Windows.Forms;
using Xunit;

namespace _9CardGolf.Tests
{
	/// <summary>
	/// The game as a user plays it, through the real window's menu and mouse handlers.
	/// </summary>
	public class GameTests
	{
		[Fact]
		public void NewGameAsksTheHandsAndDeals()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					w.NewGame(5);
					// Three 54-card packs, less the 19 dealt: nine to each grid and one to the
					// discard pile.
					Assert.Equal(3 * 54 - 19, w.Board.GetNbrCardsInStockPile());
					Assert.Equal(1, w.Board.GetNbrCardsInDiscardPile());
					Assert.Equal(5, w.Form.TotalHandsInGame);
					Assert.Equal(CardGameTopFrm.GamePhase.TURN_OVER_INITAL_CARDS, w.Form.CurrGamePhase);
					// The computer has already turned three cards, while the human still has to.
					Assert.Equal(3, w.Board.GetCompPlayerUpturnedCardCount());
				}
			});
		}

		[Fact]
		public void PlayerTurnsThreeDrawsAndPlacesThenTheComputerAnswers()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					w.NewGame(1);
					w.PlayTurn();
					// PlayTurn turns three cards, then places the drawn card on a fourth.
					Assert.Equal(4, w.Board.GetHumanUpturnedCardCount());
					// the computer drew, played and threw the card now on top of the discard pile
					Assert.StartsWith("Computer", w.Form.CurrGameStatusMsg);
					Assert.EndsWith(", Discards " + Cards.Card.ToCardName(w.Board.LookAtDiscard()), w.Form.CurrGameStatusMsg);
					Assert.Equal(CardGameTopFrm.GamePhase.PLAYER_DRAWS_CARD, w.Form.CurrGamePhase);
					// No card stays selected once the computer has answered.
					Assert.Equal(-1, w.Board.SelectedCard);
				}
			});
		}

		[Fact]
		public void AGameIsPlayedToItsLastHandAndKeptInTheBestScores()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					w.NewGame(2);
					w.PlayHand();
					Assert.True(GameWindow.Get<Button>(w.Form, "btnDealHand").Enabled);
					GameScore score = GameWindow.Get<GameScore>(w.Form, "currGameScore");
					Assert.Equal(score.TotalScore(GameScore.PlayerId.PLAYER_1).ToString(),
					             GameWindow.Get<StatusBarPanel>(w.Form, "sbHumanTotalPanel").Text);

					w.Click("btnDealHand_Click");
					Assert.Equal(2, w.Form.CurrentHandNumber);
					w.Click("menuItemFileGameScores_Click");
					ScoreCardFrm card = (ScoreCardFrm)Application.OpenForms[Application.OpenForms.Count - 1];
					// hand 1 and the totals
					Assert.Equal(2, GameWindow.Get<ListView>(card, "lvScores").Items.Count);
					card.Dispose();

					w.PlayHand();
					Assert.Equal(CardGameTopFrm.GamePhase.NOT_IN_PROGRESS, w.Form.CurrGamePhase);
					// Both hands asked for are recorded once the game ends.
					Assert.Equal(2, score.handsPlayed);

					// Restart reloads from the same app data folder, so the finished game must
					// have been written there.
					using (GameWindow again = w.Restart())
					{
						GameScoreList history = GameWindow.Get<GameScoreList>(again.Form, "gameHistory");
						GameScore kept = (GameScore)Assert.Single(history.games);
						Assert.Equal(score.TotalScore(GameScore.PlayerId.PLAYER_2), kept.TotalScore(GameScore.PlayerId.PLAYER_2));
					}
				}
			});
		}

		[Fact]
		public void BestScoresListsTheBestGameFirstAndResetClearsItAfterConfirmation()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					GameScoreList history = GameWindow.Get<GameScoreList>(w.Form, "gameHistory");
					GameScore worse = new GameScore("Ann", "Computer", 1);
					worse.AddHandScore(1, 30, 5);
					GameScore better = new GameScore("Bob", "Computer", 1);
					better.AddHandScore(1, 4, 20);
					history.ReportGameFinish(worse);
					history.ReportGameFinish(better);

					string first = null;
					// The Reset Scores click sets IsResetRequested and closes the list with OK;
					// the confirmation that follows is answered OK as well.
					using (new DialogAnswers(f =>
					{
						if (f is BestScoreFrm)
						{
							first = GameWindow.Get<ListView>(f, "lvGames").Items[0].Text;
							GameWindow.Get<Button>(f, "btnResetScores").PerformClick();
						}
						else
							f.DialogResult = DialogResult.OK;	// the confirmation
					}))
						w.Click("menuItemFileHighScores_Click");

					// BestScoreFrm sorts by player 1's total, so Bob's 4 comes before Ann's 30.
					Assert.Equal("Bob", first);
					Assert.Empty(history.games);
					using (GameWindow again = w.Restart())
						Assert.Empty(GameWindow.Get<GameScoreList>(again.Form, "gameHistory").games);
				}
			});
		}

		[Fact]
		public void ShowThinkingShowsTheComputersReasoning()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					w.Click("menuItemHelpShowThinking_Click");
					Form thinking = GameWindow.Get<Form>(w.Form, "thinkingDlg");
					Assert.True(thinking.Visible);
					w.NewGame(1);
					w.PlayTurn();
					string text = GameWindow.Get<TextBox>(thinking, "txtThinking").Text;
					// the turn's last step alone
					Assert.StartsWith(">> Discard " + Cards.Card.ToCardName(w.Board.LookAtDiscard()), text);
					Assert.DoesNotContain("TakeTurn() ENTRY", text);
					// The same menu item hides the window again.
					w.Click("menuItemHelpShowThinking_Click");
					Assert.False(thinking.Visible);
				}
			});
		}

		[Fact]
		public void AboutOpens()
		{
			Ui.Run(() =>
			{
				using (GameWindow w = new GameWindow())
				{
					w.Click("menuItemHelpAbout_Click");
					// The newest open form is taken to be the one the handler opened.
					Form about = Application.OpenForms[Application.OpenForms.Count - 1];
					Assert.IsType<AboutFrm>(about);
					about.Close();
				}
			});
		}
	}
}
