using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using _9CardGolf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _9CardGolf.Tests
{
	/// <summary>
	/// The real game window in a fresh app data folder (XDG_CONFIG_HOME), with the computer's
	/// speed set to 0 through Options.xml, and reflection to reach its handlers as the menus do.
	/// </summary>
	public sealed class GameWindow : IDisposable
	{
		public readonly string ConfigHome;
		public CardGameTopFrm Form;

		public GameWindow(Action<Options> changeOptions = null, string configHome = null)
		{
			ConfigHome = configHome ?? Path.Combine(Path.GetTempPath(), "golf-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
			if (configHome == null)
			{
				Options options = new Options();
				options.compPlayerSpeed = 0;
				if (changeOptions != null)
					changeOptions(options);
				Directory.CreateDirectory(AppDataDir);
				using (FileStream fs = File.Create(Path.Combine(AppDataDir, "Options.xml")))
					new SoapFormatter().Serialize(fs, options);
			}
			Form = new CardGameTopFrm();
		}

		public string AppDataDir
		{
			get { return Path.Combine(ConfigHome, "IxneNix", "9CardGolf"); }
		}

		/// <summary>A second start of the program on the same app data folder.</summary>
		public GameWindow Restart()
		{
			Form.Dispose();
			return new GameWindow(null, ConfigHome);
		}

		public Board Board { get { return Get<Board>(Form, "myBoard"); } }
		public Options Options { get { return Get<Options>(Form, "options"); } }

		public void Click(string handler, EventArgs e = null)
		{
			Invoke(Form, handler, null, e ?? EventArgs.Empty);
		}

		/// <summary>A mouse click at (x, y) on one of the window's panels.</summary>
		public void ClickPanel(string handler, string panel, int x, int y)
		{
			Invoke(Form, handler, Get<Control>(Form, panel), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		/// <summary>A click on a card of the human player's grid.</summary>
		public void ClickHumanCard(int row, int col)
		{
			ClickPanel("panelHumanPlayerLayout_MouseDown", "panelHumanPlayerLayout", 20 + col * 80, 20 + row * 100);
		}

		/// <summary>File > New Game, answering the hands dialog.</summary>
		public void NewGame(int hands)
		{
			using (new DialogAnswers(f => { Set(f, "nudHands", hands); f.DialogResult = DialogResult.OK; }))
				Click("menuItemFileDeal_Click");
		}

		/// <summary>
		/// One turn of the player as a user plays it: the first three clicks turn cards over, then
		/// a card is drawn from the stock and placed on the first face-down card, the drawn card
		/// kept (or on the first card when all are up).
		/// </summary>
		public void PlayTurn()
		{
			while (Form.CurrGamePhase == CardGameTopFrm.GamePhase.TURN_OVER_INITAL_CARDS)
				ClickHumanCard(Board.GetHumanUpturnedCardCount() / 3, Board.GetHumanUpturnedCardCount() % 3);
			ClickPanel("panelPilesArea_MouseDown", "panelPilesArea", 30, 60);
			for (int slot = 0; slot < 9; slot++)
			{
				if (!Board.IsHumanPlayerCardFaceUp(slot / 3, slot % 3) || slot == 8)
				{
					ClickHumanCard(slot / 3, slot % 3);
					break;
				}
			}
			if (Form.CurrGamePhase == CardGameTopFrm.GamePhase.PLAYER_DISCARDS_CARD
			    || Form.CurrGamePhase == CardGameTopFrm.GamePhase.PLAYER_DISCARDS_LAST_CARD)
				ClickPanel("panelLayoutCardInPlay_MouseDown", "panelLayoutCardInPlay", 10, 10);
		}

		/// <summary>Plays the hand to its end, then Show Cards when it is offered.</summary>
		public void PlayHand()
		{
			for (int turn = 0; turn < 100 && Board.InGame && Form.CurrGamePhase != CardGameTopFrm.GamePhase.ENDED; turn++)
				PlayTurn();
			// the last hand of a game, all cards up, is scored at once
			Assert.True(Form.CurrGamePhase == CardGameTopFrm.GamePhase.ENDED || !Board.InGame);
			// Deal Hand waits, disabled, while Show Cards is offered
			if (!Get<Button>(Form, "btnDealHand").Enabled)
				Click("btnShowCards_Click");
		}

		public void Dispose()
		{
			Form.Dispose();
		}

		public static T Get<T>(object target, string name)
		{
			Type type = target.GetType();
			FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (field != null)
				return (T)field.GetValue(target);
			return (T)type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target, null);
		}

		public static void Set(object target, string name, object value)
		{
			object member = Get<object>(target, name);
			if (member is NumericUpDown)
				((NumericUpDown)member).Value = Convert.ToDecimal(value);
			else if (member is TextBox)
				((TextBox)member).Text = (string)value;
			else if (member is ListBox)
				((ListBox)member).SelectedItem = value;
		}

		public static object Invoke(object target, string method, params object[] args)
		{
			try
			{
				return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
					.Invoke(target, args);
			}
			catch (TargetInvocationException ex)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				throw;
			}
		}
	}

	/// <summary>
	/// Runs the tests' window code on one thread, as the program runs it on its one UI thread.
	/// </summary>
	public static class Ui
	{
		private static readonly System.Collections.Concurrent.BlockingCollection<Action> work =
			new System.Collections.Concurrent.BlockingCollection<Action>();

		static Ui()
		{
			System.Threading.Thread thread = new System.Threading.Thread(() =>
			{
				foreach (Action action in work.GetConsumingEnumerable())
					action();
			});
			thread.IsBackground = true;
			thread.SetApartmentState(System.Threading.ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action body)
		{
			Exception failure = null;
			using (System.Threading.ManualResetEventSlim done = new System.Threading.ManualResetEventSlim())
			{
				work.Add(() =>
				{
					try { body(); }
					catch (Exception ex) { failure = ex; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (failure != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
		}
	}

	/// <summary>
	/// Answers the modal dialogs that open while it is in use: each one opened after it, once
	/// shown, is handed to the answer (which closes it, as a user's click would).
	/// </summary>
	public sealed class DialogAnswers : IDisposable
	{
		private readonly Timer timer = new Timer();
		private readonly List<Form> seen = new List<Form>();

		public DialogAnswers(Action<Form> answer)
		{
			foreach (Form open in Application.OpenForms)
				seen.Add(open);
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// a dialog closed and shown again is answered again
				seen.RemoveAll(form => !form.Visible);
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal && form.Visible && !seen.Contains(form))
					{
						seen.Add(form);
						answer(form);
						break;
					}
				}
			};
			timer.Start();
		}

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}
	}
}
