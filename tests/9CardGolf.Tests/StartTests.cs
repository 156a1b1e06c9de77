/*
 * Checks how the main form writes and reads its options and scores files at start, and how it
 * copes with an unreadable scores file.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using Xunit;

namespace _9CardGolf.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstStartWritesOptionsAndScoresAndTheNextStartReadsThemBack()
		{
			Ui.Run(() =>
			{
				// A new folder for each run keeps out files from earlier runs, and the variable
				// holds for the whole process, so the form's data lands under
				// home/IxneNix/9CardGolf.
				string home = Path.Combine(Path.GetTempPath(), "golf-start-" + System.Guid.NewGuid().ToString("N"));
				System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
				string dir = Path.Combine(home, "IxneNix", "9CardGolf");
				using (new CardGameTopFrm())
				{
					Assert.True(File.Exists(Path.Combine(dir, "Options.xml")));
					Assert.True(File.Exists(Path.Combine(dir, "Scores.xml")));
				}

				// Both files are replaced with SOAP-serialized objects, so the second form must
				// read back Zed and one finished game rather than defaults.
				Options changed = new Options();
				changed.strUserName = "Zed";
				using (FileStream fs = File.Create(Path.Combine(dir, "Options.xml")))
					new SoapFormatter().Serialize(fs, changed);
				GameScoreList history = new GameScoreList();
				history.ReportGameFinish(new GameScore("Zed", "Computer", 1));
				using (FileStream fs = File.Create(Path.Combine(dir, "Scores.xml")))
					new SoapFormatter().Serialize(fs, history);

				using (CardGameTopFrm again = new CardGameTopFrm())
				{
					Assert.Equal("Zed", GameWindow.Get<Options>(again, "options").strUserName);
					Assert.Single(GameWindow.Get<GameScoreList>(again, "gameHistory").games);
				}
			});
		}

		[Fact]
		public void ACorruptScoresFileIsReportedAndTheNextGameIsKeptAfresh()
		{
			Ui.Run(() =>
			{
				GameWindow w = new GameWindow();
				try
				{
					// Text that can't be deserialized makes the restart show an error, whose title
					// is checked once the dialog is accepted.
					File.WriteAllText(Path.Combine(w.AppDataDir, "Scores.xml"), "not scores");
					string shown = null;
					using (new DialogAnswers(f => { shown = f.Text; f.DialogResult = DialogResult.OK; }))
						w = w.Restart();
					Assert.Equal("ERROR Reloading Game Scores", shown);

					w.NewGame(1);
					w.PlayHand();
					// After one played hand the history holds exactly one game, so nothing from
					// the corrupt file survives and scores are saved again.
					using (GameWindow again = w.Restart())
						Assert.Single(GameWindow.Get<GameScoreList>(again.Form, "gameHistory").games);
				}
				finally
				{
					w.Dispose();
				}
			});
		}
	}
}
