/*
 * Runs the main window of a nine-card golf game between one human and a computer player. At
 * start-up it finds a per-user data folder and the install folder, loads options and score history
 * from SOAP files, and builds a Board and a computer Player that both get this form. Mouse clicks
 * on the piles, the human layout and the two card-in-play panels are read against CurrGamePhase,
 * which decides what each click means and when ComputerTakesTurn runs. The card being played and
 * any card turned from the layout live on the board, read through wrapper properties where -1
 * means no card. Each card panel paints through the card library between Begin and End, and hand
 * results flow into a GameScore and, at game end, into the history saved to Scores.xml.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using Cards;

namespace _9CardGolf
{
	/// <summary>
	/// Main window that owns the board, the computer player, the options and the score history.
	/// Board and Player are built with a reference to this form, so its public members, such as
	/// Log, CurrGameStatusMsg, the score properties and updateGameScores, can be reached from
	/// outside. Everything else is driven by menu, button and panel events.
	/// </summary>
	public class CardGameTopFrm : Form
	{
		private MainMenu mainMenu;
		private MenuItem menuItem4;
		private MenuItem menuItemHelpAbout;
		private Panel panel1;
		private StatusBar statusBar;
		private StatusBarPanel sbStatusPanel;
		private StatusBarPanel sbModePanel;
		private Panel panelPilesArea;
		private Panel panelHumanPlayerLayout;
		private TextBox CardsInStockCt;
		private TextBox CardsInDiscardCt;
		private Panel panelCompPlayerLayout;
		private StatusBarPanel sbCompScorePanel;
		private StatusBarPanel sbHumanScorePanel;
		private Panel panelCardInPlay;
		private Panel panelLayoutCardInPlay;
		private GroupBox gbxDiscardArea;
		private GroupBox gbxHumanLayout;
		private StatusBarPanel sbHumanTotalPanel;
		private StatusBarPanel sbCompTotalPane;
        private MenuItem menuFile;
        private MenuItem menuItemEditPreferences;
        private MenuItem menuItemFileExit;
        private MenuItem menuHelp;
        private MenuItem menuItemFileSaveAs;
        private MenuItem menuItemFileSave;
        private MenuItem menuItem5;
        private MenuItem menuItemFileOpen;
        private MenuItem menuEdit;
        private MenuItem menuItem1;
        private MenuItem menuItemHelpGameRules;
        private StatusBarPanel sbHandsPanel;
        private ToolTip ttpHumanLayout;
        private ToolTip ttpDiscardArea;
        private ToolTip ttpCompLayout;
        private ToolTip ttpDiscardCt;
        private ToolTip ttpStockCt;
        private GroupBox gbxCompLayout;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Scratch path shared by initOptions and initGameHistory. Each one overwrites it, so after
        /// the constructor it holds the Scores.xml path.
        /// </summary>
        private String FileSpec;
        /// <summary>
        /// Null until a Save As or an Open sets it. While it is null, Save sends the user to Save
        /// As first.
        /// </summary>
        private String gameFileSpec;
        /// <summary>
        /// Card drawing library, loaded from InstallDir. Every paint handler brackets its drawing
        /// with its Begin and End, and Dispose releases it.
        /// </summary>
        private Card    cardLibrary;

        /// <summary>
        /// Loaded once in the constructor and passed by ref to Board and Player. Preferences and
        /// the start-up player prompt change it, then write it back with saveOptions.
        /// </summary>
        private Options options;
        private String optionsFileSpec;

        /// <summary>
        /// Every finished game is added to this list, and the list is rewritten to disk after each
        /// scored hand.
        /// </summary>
        private GameScoreList gameHistory;
        private String gameHistoryFileSpec;
        /// <summary>
        /// Score card for the game in play. It is null until a new game is dealt or a saved game is
        /// opened without one running, and updateGameScores and reportScores read it.
        /// </summary>
        private GameScore currGameScore;

        /// <summary>
        /// These two constants form the folder under the user's application data path and the
        /// registry key under SOFTWARE that holds InstallDir.
        /// </summary>
        private const String APP_NAME = "9CardGolf";
        private const String COMP_NAME = "IxneNix";

        /// <summary>
        /// Pixel geometry of a layout panel. Cards of cardWidth by cardHeight sit on a 3x3 grid
        /// starting at offsetX, offsetY. GetRowColFromLayoutCoord hit-tests the same grid with
        /// 10-pixel gaps between hit areas.
        /// </summary>
        private const int offsetX = 9;
        private const int offsetY = 6;
        private const int cardHeight = 100;
        private const int cardWidth = 80;
        /// <summary>
        /// Inside the piles panel, the stock card is drawn at (5,24) and the discard at (5,124),
        /// exactly one card height lower. getDeckTypeFromPilesCoord tests clicks against these
        /// origins.
        /// </summary>
        private const int stockOffsetX = 5;
        private const int stockOffsetY = 24;
        private const int discardOffsetX = 5;
        private const int discardOffsetY = 124;

        /// <summary>
        /// Created with the form and kept for its whole life. Show Thinking only hides and shows
        /// it, so Log keeps writing to it even while it is hidden.
        /// </summary>
        private ShowThinkingFrm thinkingDlg = new ShowThinkingFrm();
        /// <summary>
        /// OnPaint draws the "Game Over!" banner only while this is false.
        /// </summary>
        Boolean winLose = true;

        Board myBoard;
        Player PlayerComp;
        private MenuItem menuItemHelpShowThinking;
        private MenuItem menuItem3;
        private Button btnShowCards;
        /// <summary>
        /// Static, so only the first Activated event in the process runs the player prompt and the
        /// initial status text.
        /// </summary>
        private static bool justLoaded = true;
     
        private Button btnDealHand;
        private MenuItem menuItemFileNewGame;
        private MenuItem menuItemFileBestScores;
        private MenuItem menuItemFileGameScores;
        private string AppDataDir;
        private string InstallDir;

        /// <summary>
        /// Phases of a hand, set through CurrGamePhase. The LAST variants mark the human's final
        /// turn after the computer has turned up all nine cards. COMPUTER_LAST_TURN marks the
        /// computer's final turn after the human has done so. ENDED and NOT_IN_PROGRESS make the
        /// layout ignore clicks.
        /// </summary>
        public enum GamePhase
        {
            NOT_IN_PROGRESS,
            TURN_OVER_INITAL_CARDS,
            PLAYER_DRAWS_CARD,
            PLAYER_PLACES_CARD,
            PLAYER_DISCARDS_CARD,

            PLAYER_DRAWS_LAST_CARD,
            PLAYER_PLACES_LAST_CARD,
            PLAYER_DISCARDS_LAST_CARD,

            COMPUTER_TAKES_TURN,
            COMPUTER_LAST_TURN,
            ENDED
        }

        public CardGameTopFrm()
        {
            InitializeComponent();
            // Add a TextWriterTraceListener to the Debug Listener collection.
            System.Diagnostics.Debug.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(Console.Out));

            // Set AutoFlush.
            System.Diagnostics.Debug.AutoFlush = true;

            // Written to the field directly rather than through CurrentHandNumber, because that
            // setter writes to the status bar text.
            currentHandNumber = 0;
            // Must run first, because the card library needs InstallDir and the options and
            // history files live in AppDataDir.
            locateDirectories(out AppDataDir, out InstallDir);
            cardLibrary = new Card(InstallDir);
            // Options must exist before the background color is applied and before Board and
            // Player are built, since both receive it by ref.
            initOptions(AppDataDir, ref options , out optionsFileSpec);
            initGameHistory(AppDataDir, ref gameHistory, out gameHistoryFileSpec);
            updateBackgroundColor(options.boardColor);
            // The board and computer player both take this form. updateCardCounts and the
            // selectedCard and turnedCard setters below all go through myBoard, so they must
            // follow its creation.
            myBoard    = new Board(ref options, this);
            PlayerComp = new Player(ref options, ref myBoard, this);

            updateCardCounts();
            // -1 marks "no card drawn" and "no card turned". The card-in-play paint handlers skip
            // drawing on that value.
            selectedCard = -1;
            turnedCard = -1;
        }

        /// <summary>
        /// Fills both out parameters. The data folder is the user's ApplicationData path plus two
        /// sub-folders, created if missing. The install folder is the InstallDir value under
        /// LocalMachine\SOFTWARE. On any failure a message is shown and start-up goes on, with the
        /// data path still returned.
        /// </summary>
        private void locateDirectories(out string appDataDir, out string installDir)
        {
            appDataDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appDataDir += "\\" + COMP_NAME + "\\" + APP_NAME;
            try
            {
                // check for directory existence before creating it.
                if (!System.IO.Directory.Exists(appDataDir))
                {
                    System.IO.Directory.CreateDirectory(appDataDir);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR creating directory",
                               MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
            // read-only key
            installDir = "";
            // OpenSubKey returns null for a missing key, so a missing company or application key
            // makes the next call throw. The catch then shows the error and installDir stays "". A
            // missing InstallDir value gives a null instead.
            try
            {
                //Get a LocalMachine RegistryKey object
                Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
                //Open SOFTWARE key in 
                Microsoft.Win32.RegistryKey software = hklm.OpenSubKey("SOFTWARE");
                //Open company and application keys.
                Microsoft.Win32.RegistryKey company = software.OpenSubKey(COMP_NAME);
                Microsoft.Win32.RegistryKey app = company.OpenSubKey(APP_NAME);

                installDir = (string)app.GetValue("InstallDir");
                app.Close();
                company.Close();
                software.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR opening our Application Registry Keys",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

		/// <summary>
		/// Releases the designer components and the card library only on an explicit dispose. The
		/// finalizer path, with disposing false, touches neither.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                
                if (cardLibrary != null)
                {
                    cardLibrary.Dispose();
                }
            }
			base.Dispose( disposing );
		}
        /// <summary>
        /// Loads Options.xml if it exists and otherwise creates and writes default options. A
        /// corrupt file shows a message and ends the program.
        /// </summary>
        private void initOptions(string dirSpec, ref Options newOptions, out String newFileSpec)
        {
            // Reuses the shared FileSpec field. The out path is set right away so the caller's
            // optionsFileSpec holds it even if reading fails.
            FileSpec = dirSpec + "\\Options.xml";
            newFileSpec = FileSpec;
            bool fileNotFound = true;
            if (File.Exists(FileSpec))
            {
                fileNotFound = false;
            }
            if (fileNotFound == false)
            {
                try
                {
                    // read options file from disk
                    using (FileStream fs = File.Open(FileSpec, FileMode.Open, FileAccess.Read))
                    {
                        SoapFormatter f = new SoapFormatter();
                        newOptions = (Options)f.Deserialize(fs);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\n\nTO fix: simply remove options.xml and rerun game.\n\n\toptions.xml is located at:\n" + FileSpec,
                                    "ERROR reloading Game Options",
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // the message loop has not started yet, so Application.Exit would not end it
                    Environment.Exit(1);
                }
            }
            else
            {
                // we need to create a new one
                try
                {
                    // newOptions and newFileSpec are the options and optionsFileSpec fields passed
                    // by ref and out. That means saveOptions, which reads those fields, already
                    // sees the new defaults and the path here.
                    newOptions = new Options();
                    saveOptions();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR Witing Initial Game Options",
                                   MessageBoxButtons.OK, MessageBoxIcon.Stop);

                }                
            }
        }
 
        /// <summary>
        /// Loads Scores.xml if it exists and otherwise creates an empty history and writes it. A
        /// corrupt file shows a message, and play goes on with an empty history.
        /// </summary>
        private void initGameHistory(string dirSpec, ref GameScoreList newGameHistory, out String newFileSpec)
        {
            // Same pattern as initOptions. newGameHistory and newFileSpec alias the gameHistory
            // and gameHistoryFileSpec fields, which saveScoreHistory reads.
            FileSpec = dirSpec + "\\Scores.xml";
            newFileSpec = FileSpec;
            bool fileNotFound = true;
            if (File.Exists(FileSpec))
            {
                fileNotFound = false;
            }
            if (fileNotFound == false)
            {
                try
                {
                    // read scores file from disk
                    using (FileStream fs = File.Open(FileSpec, FileMode.Open, FileAccess.Read))
                    {
                        SoapFormatter f = new SoapFormatter();

                        newGameHistory = (GameScoreList)f.Deserialize(fs);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\n\nTo fix: simply remove Scores.xml and rerun game.\n\n\tScores.xml is located at:\n" + FileSpec,
                                    "ERROR Reloading Game Scores",
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // play goes on with an empty history, which the next finished game saves
                    newGameHistory = new GameScoreList();
                }
            }
            else
            {
                // we need to create a new one
                try
                {
                    newGameHistory = new GameScoreList();
                    saveScoreHistory();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR Writing Initial Game Scores",
                                   MessageBoxButtons.OK, MessageBoxIcon.Stop);

                }
            }
        }
        /// <summary>
        /// Writes the whole options object as SOAP to optionsFileSpec. FileMode.Create truncates an
        /// existing file, so each save replaces the previous one completely. IO and serialization
        /// errors reach the caller.
        /// </summary>
        private void saveOptions()
        {
            FileStream output = File.Open(optionsFileSpec, FileMode.Create, FileAccess.Write);
            SoapFormatter f = new SoapFormatter();
            // save options to file
            f.Serialize(output, options);
            output.Close();
        }

        /// <summary>
        /// Builds the menus, panels, status bar and tool tips, and wires every event handler used
        /// below. Each layout panel is 250x310 so the 3x3 grid fits: 9 + 3*80 = 249 wide and 6 +
        /// 3*100 = 306 high. The discard-choice box, ShowCards and Deal Hand start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardGameTopFrm));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuItemFileNewGame = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemFileOpen = new System.Windows.Forms.MenuItem();
            this.menuItemFileSave = new System.Windows.Forms.MenuItem();
            this.menuItemFileSaveAs = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemFileGameScores = new System.Windows.Forms.MenuItem();
            this.menuItemFileBestScores = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemFileExit = new System.Windows.Forms.MenuItem();
            this.menuEdit = new System.Windows.Forms.MenuItem();
            this.menuItemEditPreferences = new System.Windows.Forms.MenuItem();
            this.menuHelp = new System.Windows.Forms.MenuItem();
            this.menuItemHelpGameRules = new System.Windows.Forms.MenuItem();
            this.menuItemHelpShowThinking = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemHelpAbout = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDealHand = new System.Windows.Forms.Button();
            this.btnShowCards = new System.Windows.Forms.Button();
            this.panelCardInPlay = new System.Windows.Forms.Panel();
            this.panelPilesArea = new System.Windows.Forms.Panel();
            this.CardsInDiscardCt = new System.Windows.Forms.TextBox();
            this.CardsInStockCt = new System.Windows.Forms.TextBox();
            this.gbxHumanLayout = new System.Windows.Forms.GroupBox();
            this.panelHumanPlayerLayout = new System.Windows.Forms.Panel();
            this.gbxCompLayout = new System.Windows.Forms.GroupBox();
            this.panelCompPlayerLayout = new System.Windows.Forms.Panel();
            this.panelLayoutCardInPlay = new System.Windows.Forms.Panel();
            this.gbxDiscardArea = new System.Windows.Forms.GroupBox();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.sbStatusPanel = new System.Windows.Forms.StatusBarPanel();
            this.sbHandsPanel = new System.Windows.Forms.StatusBarPanel();
            this.sbHumanScorePanel = new System.Windows.Forms.StatusBarPanel();
            this.sbHumanTotalPanel = new System.Windows.Forms.StatusBarPanel();
            this.sbCompScorePanel = new System.Windows.Forms.StatusBarPanel();
            this.sbCompTotalPane = new System.Windows.Forms.StatusBarPanel();
            this.sbModePanel = new System.Windows.Forms.StatusBarPanel();
            this.ttpHumanLayout = new System.Windows.Forms.ToolTip(this.components);
            this.ttpDiscardArea = new System.Windows.Forms.ToolTip(this.components);
            this.ttpCompLayout = new System.Windows.Forms.ToolTip(this.components);
            this.ttpDiscardCt = new System.Windows.Forms.ToolTip(this.components);
            this.ttpStockCt = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panelPilesArea.SuspendLayout();
            this.gbxHumanLayout.SuspendLayout();
            this.gbxCompLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbStatusPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbHandsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbHumanScorePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbHumanTotalPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbCompScorePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbCompTotalPane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbModePanel)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuHelp});
            // 
            // menuFile
            // 
            this.menuFile.Index = 0;
            this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFileNewGame,
            this.menuItem1,
            this.menuItemFileOpen,
            this.menuItemFileSave,
            this.menuItemFileSaveAs,
            this.menuItem4,
            this.menuItemFileGameScores,
            this.menuItemFileBestScores,
            this.menuItem5,
            this.menuItemFileExit});
            this.menuFile.Text = "&File";
            this.menuFile.Popup += new System.EventHandler(this.menuFile_Popup);
            // 
            // menuItemFileNewGame
            // 
            this.menuItemFileNewGame.Index = 0;
            this.menuItemFileNewGame.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.menuItemFileNewGame.Text = "&New Game...";
            this.menuItemFileNewGame.Click += new System.EventHandler(this.menuItemFileDeal_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // menuItemFileOpen
            // 
            this.menuItemFileOpen.Index = 2;
            this.menuItemFileOpen.Text = "&Open...";
            this.menuItemFileOpen.Click += new System.EventHandler(this.menuItemFileOpen_Click);
            // 
            // menuItemFileSave
            // 
            this.menuItemFileSave.Index = 3;
            this.menuItemFileSave.Text = "&Save";
            this.menuItemFileSave.Click += new System.EventHandler(this.menuItemFileSave_Click);
            // 
            // menuItemFileSaveAs
            // 
            this.menuItemFileSaveAs.Index = 4;
            this.menuItemFileSaveAs.Text = "Save &As...";
            this.menuItemFileSaveAs.Click += new System.EventHandler(this.menuItemFileSaveAs_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 5;
            this.menuItem4.Text = "-";
            // 
            // menuItemFileGameScores
            // 
            this.menuItemFileGameScores.Index = 6;
            this.menuItemFileGameScores.Text = "&Game Scores...";
            this.menuItemFileGameScores.Click += new System.EventHandler(this.menuItemFileGameScores_Click);
            // 
            // menuItemFileBestScores
            // 
            this.menuItemFileBestScores.Index = 7;
            this.menuItemFileBestScores.Text = "&Best Scores...";
            this.menuItemFileBestScores.Click += new System.EventHandler(this.menuItemFileHighScores_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 8;
            this.menuItem5.Text = "-";
            // 
            // menuItemFileExit
            // 
            this.menuItemFileExit.Index = 9;
            this.menuItemFileExit.Text = "E&xit";
            this.menuItemFileExit.Click += new System.EventHandler(this.menuItemFileExit_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.Index = 1;
            this.menuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemEditPreferences});
            this.menuEdit.Text = "&Edit";
            // 
            // menuItemEditPreferences
            // 
            this.menuItemEditPreferences.Index = 0;
            this.menuItemEditPreferences.Text = "&Preferences...";
            this.menuItemEditPreferences.Click += new System.EventHandler(this.menuItemEditPreferences_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.Index = 2;
            this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemHelpGameRules,
            this.menuItemHelpShowThinking,
            this.menuItem3,
            this.menuItemHelpAbout});
            this.menuHelp.Text = "&Help";
            // 
            // menuItemHelpGameRules
            // 
            this.menuItemHelpGameRules.Index = 0;
            this.menuItemHelpGameRules.Text = "Game &Rules...";
            this.menuItemHelpGameRules.Click += new System.EventHandler(this.menuItemHelpGameRules_Click);
            // 
            // menuItemHelpShowThinking
            // 
            this.menuItemHelpShowThinking.Index = 1;
            this.menuItemHelpShowThinking.Text = "Show &Thinking...";
            this.menuItemHelpShowThinking.Click += new System.EventHandler(this.menuItemHelpShowThinking_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "-";
            // 
            // menuItemHelpAbout
            // 
            this.menuItemHelpAbout.Index = 3;
            this.menuItemHelpAbout.Text = "&About...";
            this.menuItemHelpAbout.Click += new System.EventHandler(this.menuItemHelpAbout_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Green;
            this.panel1.Controls.Add(this.btnDealHand);
            this.panel1.Controls.Add(this.btnShowCards);
            this.panel1.Controls.Add(this.panelCardInPlay);
            this.panel1.Controls.Add(this.panelPilesArea);
            this.panel1.Controls.Add(this.gbxHumanLayout);
            this.panel1.Controls.Add(this.gbxCompLayout);
            this.panel1.Controls.Add(this.panelLayoutCardInPlay);
            this.panel1.Controls.Add(this.gbxDiscardArea);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 569);
            this.panel1.TabIndex = 0;
            // 
            // btnDealHand
            // 
            this.btnDealHand.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDealHand.Location = new System.Drawing.Point(280, 80);
            this.btnDealHand.Name = "btnDealHand";
            this.btnDealHand.Size = new System.Drawing.Size(80, 23);
            this.btnDealHand.TabIndex = 9;
            this.btnDealHand.Text = "Deal Hand...";
            this.btnDealHand.Visible = false;
            this.btnDealHand.Click += new System.EventHandler(this.btnDealHand_Click);
            // 
            // btnShowCards
            // 
            this.btnShowCards.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnShowCards.Location = new System.Drawing.Point(280, 40);
            this.btnShowCards.Name = "btnShowCards";
            this.btnShowCards.Size = new System.Drawing.Size(80, 23);
            this.btnShowCards.TabIndex = 8;
            this.btnShowCards.Text = "ShowCards";
            this.btnShowCards.Visible = false;
            this.btnShowCards.Click += new System.EventHandler(this.btnShowCards_Click);
            // 
            // panelCardInPlay
            // 
            this.panelCardInPlay.BackColor = System.Drawing.Color.Green;
            this.panelCardInPlay.Location = new System.Drawing.Point(40, 72);
            this.panelCardInPlay.Name = "panelCardInPlay";
            this.panelCardInPlay.Size = new System.Drawing.Size(82, 102);
            this.panelCardInPlay.TabIndex = 5;
            this.panelCardInPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelCardInPlay_MouseDown);
            this.panelCardInPlay.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCardInPlay_Paint);
            // 
            // panelPilesArea
            // 
            this.panelPilesArea.BackColor = System.Drawing.Color.Green;
            this.panelPilesArea.Controls.Add(this.CardsInDiscardCt);
            this.panelPilesArea.Controls.Add(this.CardsInStockCt);
            this.panelPilesArea.Location = new System.Drawing.Point(280, 168);
            this.panelPilesArea.Name = "panelPilesArea";
            this.panelPilesArea.Size = new System.Drawing.Size(80, 248);
            this.panelPilesArea.TabIndex = 2;
            this.panelPilesArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelPilesArea_MouseDown);
            this.panelPilesArea.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPilesArea_Paint);
            // 
            // CardsInDiscardCt
            // 
            this.CardsInDiscardCt.BackColor = System.Drawing.Color.Green;
            this.CardsInDiscardCt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CardsInDiscardCt.CausesValidation = false;
            this.CardsInDiscardCt.Cursor = System.Windows.Forms.Cursors.Default;
            this.CardsInDiscardCt.Enabled = false;
            this.CardsInDiscardCt.ForeColor = System.Drawing.Color.Chartreuse;
            this.CardsInDiscardCt.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.CardsInDiscardCt.Location = new System.Drawing.Point(8, 224);
            this.CardsInDiscardCt.MaxLength = 5;
            this.CardsInDiscardCt.Name = "CardsInDiscardCt";
            this.CardsInDiscardCt.ReadOnly = true;
            this.CardsInDiscardCt.Size = new System.Drawing.Size(64, 13);
            this.CardsInDiscardCt.TabIndex = 1;
            this.CardsInDiscardCt.TabStop = false;
            this.CardsInDiscardCt.Text = "0";
            this.CardsInDiscardCt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttpDiscardCt.SetToolTip(this.CardsInDiscardCt, "This is the count of cards in the Discard pile");
            this.CardsInDiscardCt.WordWrap = false;
            // 
            // CardsInStockCt
            // 
            this.CardsInStockCt.BackColor = System.Drawing.Color.Green;
            this.CardsInStockCt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CardsInStockCt.CausesValidation = false;
            this.CardsInStockCt.Cursor = System.Windows.Forms.Cursors.Default;
            this.CardsInStockCt.Enabled = false;
            this.CardsInStockCt.ForeColor = System.Drawing.Color.Chartreuse;
            this.CardsInStockCt.Location = new System.Drawing.Point(8, 8);
            this.CardsInStockCt.MaxLength = 5;
            this.CardsInStockCt.Name = "CardsInStockCt";
            this.CardsInStockCt.ReadOnly = true;
            this.CardsInStockCt.Size = new System.Drawing.Size(64, 13);
            this.CardsInStockCt.TabIndex = 0;
            this.CardsInStockCt.TabStop = false;
            this.CardsInStockCt.Text = "0";
            this.CardsInStockCt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttpStockCt.SetToolTip(this.CardsInStockCt, "This is the count of cards in the stock pile of unplayed cards");
            this.CardsInStockCt.WordWrap = false;
            // 
            // gbxHumanLayout
            // 
            this.gbxHumanLayout.CausesValidation = false;
            this.gbxHumanLayout.Controls.Add(this.panelHumanPlayerLayout);
            this.gbxHumanLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbxHumanLayout.ForeColor = System.Drawing.Color.Lime;
            this.gbxHumanLayout.Location = new System.Drawing.Point(8, 224);
            this.gbxHumanLayout.Name = "gbxHumanLayout";
            this.gbxHumanLayout.Size = new System.Drawing.Size(264, 336);
            this.gbxHumanLayout.TabIndex = 3;
            this.gbxHumanLayout.TabStop = false;
            this.gbxHumanLayout.Text = "Human Player";
            this.ttpHumanLayout.SetToolTip(this.gbxHumanLayout, "These are your cards");
            // 
            // panelHumanPlayerLayout
            // 
            this.panelHumanPlayerLayout.BackColor = System.Drawing.Color.Green;
            this.panelHumanPlayerLayout.CausesValidation = false;
            this.panelHumanPlayerLayout.Location = new System.Drawing.Point(8, 16);
            this.panelHumanPlayerLayout.Name = "panelHumanPlayerLayout";
            this.panelHumanPlayerLayout.Size = new System.Drawing.Size(250, 310);
            this.panelHumanPlayerLayout.TabIndex = 1;
            this.ttpHumanLayout.SetToolTip(this.panelHumanPlayerLayout, "These are your cards");
            this.panelHumanPlayerLayout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHumanPlayerLayout_MouseDown);
            this.panelHumanPlayerLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHumanPlayerLayout_Paint);
            // 
            // gbxCompLayout
            // 
            this.gbxCompLayout.CausesValidation = false;
            this.gbxCompLayout.Controls.Add(this.panelCompPlayerLayout);
            this.gbxCompLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbxCompLayout.ForeColor = System.Drawing.Color.Lime;
            this.gbxCompLayout.Location = new System.Drawing.Point(368, 8);
            this.gbxCompLayout.Name = "gbxCompLayout";
            this.gbxCompLayout.Size = new System.Drawing.Size(264, 336);
            this.gbxCompLayout.TabIndex = 4;
            this.gbxCompLayout.TabStop = false;
            this.gbxCompLayout.Text = "Computer Player";
            this.ttpCompLayout.SetToolTip(this.gbxCompLayout, "These are the Computer players cards");
            // 
            // panelCompPlayerLayout
            // 
            this.panelCompPlayerLayout.BackColor = System.Drawing.Color.Green;
            this.panelCompPlayerLayout.CausesValidation = false;
            this.panelCompPlayerLayout.Location = new System.Drawing.Point(8, 16);
            this.panelCompPlayerLayout.Name = "panelCompPlayerLayout";
            this.panelCompPlayerLayout.Size = new System.Drawing.Size(250, 310);
            this.panelCompPlayerLayout.TabIndex = 1;
            this.ttpCompLayout.SetToolTip(this.panelCompPlayerLayout, "These are the Computer players cards");
            this.panelCompPlayerLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCompPlayerLayout_Paint);
            // 
            // panelLayoutCardInPlay
            // 
            this.panelLayoutCardInPlay.BackColor = System.Drawing.Color.Green;
            this.panelLayoutCardInPlay.Location = new System.Drawing.Point(144, 72);
            this.panelLayoutCardInPlay.Name = "panelLayoutCardInPlay";
            this.panelLayoutCardInPlay.Size = new System.Drawing.Size(82, 102);
            this.panelLayoutCardInPlay.TabIndex = 6;
            this.panelLayoutCardInPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelLayoutCardInPlay_MouseDown);
            this.panelLayoutCardInPlay.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLayoutCardInPlay_Paint);
            // 
            // gbxDiscardArea
            // 
            this.gbxDiscardArea.ForeColor = System.Drawing.Color.LightGreen;
            this.gbxDiscardArea.Location = new System.Drawing.Point(16, 40);
            this.gbxDiscardArea.Name = "gbxDiscardArea";
            this.gbxDiscardArea.Size = new System.Drawing.Size(232, 152);
            this.gbxDiscardArea.TabIndex = 7;
            this.gbxDiscardArea.TabStop = false;
            this.gbxDiscardArea.Text = "Click-to-Discard";
            this.ttpDiscardArea.SetToolTip(this.gbxDiscardArea, "You must discard one of the cards in this area");
            this.gbxDiscardArea.Visible = false;
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 569);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbStatusPanel,
            this.sbHandsPanel,
            this.sbHumanScorePanel,
            this.sbHumanTotalPanel,
            this.sbCompScorePanel,
            this.sbCompTotalPane,
            this.sbModePanel});
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(640, 24);
            this.statusBar.TabIndex = 1;
            this.statusBar.Text = "{appStatus}";
            // 
            // sbStatusPanel
            // 
            this.sbStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sbStatusPanel.MinWidth = 100;
            this.sbStatusPanel.Name = "sbStatusPanel";
            this.sbStatusPanel.Text = "{gameStatus}";
            this.sbStatusPanel.Width = 302;
            // 
            // sbHandsPanel
            // 
            this.sbHandsPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbHandsPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbHandsPanel.MinWidth = 50;
            this.sbHandsPanel.Name = "sbHandsPanel";
            this.sbHandsPanel.Width = 50;
            // 
            // sbHumanScorePanel
            // 
            this.sbHumanScorePanel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbHumanScorePanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbHumanScorePanel.MinWidth = 30;
            this.sbHumanScorePanel.Name = "sbHumanScorePanel";
            this.sbHumanScorePanel.Text = "{human}";
            this.sbHumanScorePanel.Width = 56;
            // 
            // sbHumanTotalPanel
            // 
            this.sbHumanTotalPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbHumanTotalPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbHumanTotalPanel.MinWidth = 30;
            this.sbHumanTotalPanel.Name = "sbHumanTotalPanel";
            this.sbHumanTotalPanel.Text = "100";
            this.sbHumanTotalPanel.Width = 33;
            // 
            // sbCompScorePanel
            // 
            this.sbCompScorePanel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbCompScorePanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbCompScorePanel.MinWidth = 30;
            this.sbCompScorePanel.Name = "sbCompScorePanel";
            this.sbCompScorePanel.Text = "{comp}";
            this.sbCompScorePanel.Width = 49;
            // 
            // sbCompTotalPane
            // 
            this.sbCompTotalPane.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbCompTotalPane.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbCompTotalPane.MinWidth = 30;
            this.sbCompTotalPane.Name = "sbCompTotalPane";
            this.sbCompTotalPane.Text = "100";
            this.sbCompTotalPane.Width = 33;
            // 
            // sbModePanel
            // 
            this.sbModePanel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbModePanel.MinWidth = 30;
            this.sbModePanel.Name = "sbModePanel";
            this.sbModePanel.Text = "{mode}";
            // 
            // CardGameTopFrm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(640, 593);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu;
            this.Name = "CardGameTopFrm";
            this.Text = "9-Card Golf";
            this.Activated += new System.EventHandler(this.CardGameTopFrm_Activated);
            this.panel1.ResumeLayout(false);
            this.panelPilesArea.ResumeLayout(false);
            this.panelPilesArea.PerformLayout();
            this.gbxHumanLayout.ResumeLayout(false);
            this.gbxCompLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sbStatusPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbHandsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbHumanScorePanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbHumanTotalPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbCompScorePanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbCompTotalPane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbModePanel)).EndInit();
            this.ResumeLayout(false);

		}
		/// <summary>
		/// Write-only. Each value gets a newline, is handed to the thinking dialog's message and
		/// the dialog is refreshed. Focus then goes back to this form so the dialog does not keep
		/// it.
		/// </summary>
		public String Log
		{
			set
			{
				thinkingDlg.message = value + "\n";
				thinkingDlg.Refresh();
                this.Focus();
			}
		}

		/// <summary>
		/// These wrappers keep the play state on the board rather than in the form, so the board
		/// and the computer player see the same values. usingDiscard records whether the card in
		/// hand came from the discard pile.
		/// </summary>
		private Boolean usingDiscard
		{
			get
			{
				return myBoard.UsingDiscard;
			}
			set
			{
				myBoard.UsingDiscard = value;
			}
		}
		/// <summary>
		/// Card drawn from stock or discard and not yet placed, or -1. Its back is tracked
		/// separately so it can go back onto a pile or into the layout with the same back.
		/// </summary>
		private int selectedCard
		{
			get
			{
				return myBoard.SelectedCard;
			}
			set
			{
				myBoard.SelectedCard = value;
			}
		}
        private int selectedCardBack
        {
            get
            {
                return myBoard.SelectedCardBack;
            }
            set
            {
                myBoard.SelectedCardBack = value;
            }
        }
		/// <summary>
		/// Face-down layout card lifted when a stock card is placed on it, or -1. The player then
		/// chooses which of the two to discard.
		/// </summary>
		private int turnedCard
		{
			get
			{
				return myBoard.TurnedCard;
			}
			set
			{
				myBoard.TurnedCard = value;
			}
		}
        private int turnedCardBack
        {
            get
            {
                return myBoard.TurnedCardBack;
            }
            set
            {
                myBoard.TurnedCardBack = value;
            }
        }


        /// <summary>
        /// Assign it through CurrGamePhase so the mode panel stays in step. Only reads use the
        /// field directly.
        /// </summary>
        private  GamePhase currGamePhase;
		/// <summary>
		/// Comes from the board's InGame flag, not from the phase, so it can differ from
		/// CurrGamePhase, for example after the last hand sets NOT_IN_PROGRESS.
		/// </summary>
		public  Boolean IsGameInProgress
		{
			get
			{
				return myBoard.InGame;
			}
		}
		/// <summary>
		/// The setter stores the phase and shows a short tag in the mode panel, for example
		/// PLAYER_DRAWS_LAST_CARD shows "LastDraw". A value outside the enum shows "???".
		/// </summary>
		public GamePhase CurrGamePhase
		{
			get
			{
				return currGamePhase;
			}
			set
			{
				currGamePhase = value;
				String gamePhaseMsg = "";
				switch (currGamePhase)
				{
					case GamePhase.NOT_IN_PROGRESS:
						gamePhaseMsg = "noStart";
						break;
					case GamePhase.TURN_OVER_INITAL_CARDS:
						gamePhaseMsg = "FlipCards";
						break;
					case GamePhase.PLAYER_DRAWS_CARD:
						gamePhaseMsg = "DrawCard";
						break;
					case GamePhase.PLAYER_DRAWS_LAST_CARD:
						gamePhaseMsg = "LastDraw";
						break;
					case GamePhase.PLAYER_PLACES_CARD:
						gamePhaseMsg = "PlaceCard";
						break;
					case GamePhase.PLAYER_PLACES_LAST_CARD:
						gamePhaseMsg = "PlaceLast";
						break;
					case GamePhase.PLAYER_DISCARDS_CARD:
						gamePhaseMsg = "DiscardCard";
						break;
					case GamePhase.PLAYER_DISCARDS_LAST_CARD:
						gamePhaseMsg = "DiscardLast";
						break;
					case GamePhase.COMPUTER_TAKES_TURN:
						gamePhaseMsg = "CompPlaying";
						break;
					case GamePhase.COMPUTER_LAST_TURN:
						gamePhaseMsg = "CompLastTurn";
						break;
					case GamePhase.ENDED:
						gamePhaseMsg = "Ended";
						break;
					default:
						gamePhaseMsg = "???";
						break;
				}
                sbModePanel.Text = gamePhaseMsg;
			}
		}
		/// <summary>
		/// The human's name is kept only as the caption of the human layout group box. Status
		/// messages such as "&lt;name&gt; discarded ..." read it back from there.
		/// </summary>
		public String NameOfOurHuman
		{
			get
			{
				return gbxHumanLayout.Text;
			}
			set
			{
				gbxHumanLayout.Text = value;
			}
		}
		/// <summary>
		/// Backed by the wide status panel, which springs to fill whatever room the other panels
		/// leave.
		/// </summary>
		public String CurrGameStatusMsg {
			get 
			{
				return sbStatusPanel.Text;
			}
			set
			{
				sbStatusPanel.Text = value;
			}
		}

		// =======================
        private void updateBackgroundColor(Color bgColor)
        {
            panel1.BackColor                = bgColor;
            panelCompPlayerLayout.BackColor = bgColor;
            panelCardInPlay.BackColor       = bgColor;
            panelLayoutCardInPlay.BackColor = bgColor;
            panelPilesArea.BackColor        = bgColor;
            CardsInDiscardCt.BackColor      = bgColor;
            CardsInStockCt.BackColor        = bgColor;
            panelHumanPlayerLayout.BackColor= bgColor;
        }
        /// <summary>
        /// Pulls pile sizes and both players' current layout points from the board. The score
        /// setters also push those points into the status bar.
        /// </summary>
        private void updateCardCounts()
        {
            CardsInDiscardCt    .Text = myBoard.GetNbrCardsInDiscardPile().ToString();
            CardsInStockCt      .Text = myBoard.GetNbrCardsInStockPile().ToString();
            CurrHumanScore            = myBoard.GetHumanPoints();
            CurrComputerScore         = myBoard.GetComputerPoints();
        }
        /// <summary>
        /// PLAYER_1 is the human and PLAYER_2 the computer, matching the name order the GameScore
        /// is built with. currGameScore must already exist.
        /// </summary>
        public void updateGameScores()
        {
            sbHumanTotalPanel.Text = currGameScore.TotalScore(GameScore.PlayerId.PLAYER_1).ToString();
            sbCompTotalPane.Text   = currGameScore.TotalScore(GameScore.PlayerId.PLAYER_2).ToString();

        }
		private int currHumanScore;
		/// <summary>
		/// The setter keeps the field and the status bar panel in step. The same holds for
		/// CurrComputerScore.
		/// </summary>
		public int CurrHumanScore
		{
			get
			{
				return currHumanScore;
			}
			set
			{
				currHumanScore = value;
				sbHumanScorePanel.Text = value.ToString();
			}
		}
		private int currComputerScore;
		public int CurrComputerScore
		{
			get
			{
				return currComputerScore;
			}
			set
			{
				currComputerScore = value;
				sbCompScorePanel.Text = value.ToString();
			}
		}
		private int totalHandsInGame = 0;
		/// <summary>
		/// Set before CurrentHandNumber, whose setter reads it to show "n of total".
		/// </summary>
		public int TotalHandsInGame
		{
			get
			{
				return totalHandsInGame;
			}
			set
			{
				totalHandsInGame = value;
				showHandStatus();
			}
		}
        private int currentHandNumber = 0;
        /// <summary>
        /// Also sets numberHandsPlayed to one less, without calling showHandStatus, and shows "n of
        /// total". For example, 3 with 5 hands total shows "3 of 5" and leaves numberHandsPlayed at
        /// 2.
        /// </summary>
        public int CurrentHandNumber
		{
			get
			{
				return currentHandNumber;
			}
			set
			{
                currentHandNumber = value;
                numberHandsPlayed = value - 1;
                sbHandsPanel.Text = currentHandNumber.ToString() + " of " + TotalHandsInGame.ToString();
			}
		}
		private int numberHandsPlayed = 0;
		public int NumberHandsPlayed
		{
			get
			{
				return numberHandsPlayed;
			}
			set
			{
				numberHandsPlayed = value;
				showHandStatus();
			}
		}
        /// <summary>
        /// With no hands played it shows "5 Hands" for a 5-hand game. Otherwise it shows, for
        /// example, "2 of 5 Hands".
        /// </summary>
        private void showHandStatus()
        {
            if (numberHandsPlayed == 0)
            {
                sbHandsPanel.Text = TotalHandsInGame.ToString() + " Hands";
            }
            else
            {
                sbHandsPanel.Text = NumberHandsPlayed.ToString() + " of " + TotalHandsInGame.ToString() + " Hands";
            }
        }

		#region The main entry point for the application.
		/// <summary>
		/// Windows Forms dialogs and the message loop need a single-threaded apartment. Run returns
		/// when the main form closes.
		/// </summary>
		[STAThread]
		static void Main() 
		{
            Application.EnableVisualStyles();
            Application.DoEvents();
			Application.Run(new CardGameTopFrm());
        }
		#endregion

		#region winning and high-score code

		void CheckHighScore()
		{
		}
		#endregion

		#region Menu handlers

        /// <summary>
        /// Asks before abandoning a running game; Yes restarts the board before the hands dialog
        /// appears, so cancelling that dialog afterward leaves the board restarted with no new game
        /// dealt. On OK the total is set before CurrentHandNumber, so the panel first reads "N
        /// Hands" and then "1 of N". currGameScore is created before updateGameScores reads it.
        /// </summary>
        private void menuItemFileDeal_Click(object sender, System.EventArgs e)
        {
            if (myBoard != null)
            {
                bool startNewGame = false;
                if (myBoard.InGame)
                {
                    DialogResult msgboxResult = MessageBox.Show("A game is in progress. Do you want to abandon it?","Leave current game?",
                                                                MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);

                    if (msgboxResult == DialogResult.Yes)
                    {
                        startNewGame = true;
                        myBoard.Restart();
                    }
                }
                else
                {
                    startNewGame = true;
                }
                if (startNewGame)
                {
                    NumberHandsFrm numberHandsDlg = new NumberHandsFrm();
                    DialogResult resultHands = numberHandsDlg.ShowDialog();
                    if (resultHands == DialogResult.OK)
                    {
                        TotalHandsInGame = numberHandsDlg.NumberOfHandsToPlay;
                        NumberHandsPlayed = 0;
                        myBoard.BeginNewGame();
                        updateCardCounts();
                        CurrGameStatusMsg = "Please turn over three cards to start the Game";
                        CurrGamePhase = GamePhase.TURN_OVER_INITAL_CARDS;
                        selectedCard = -1;

                        currGameScore = new GameScore(options.strUserName, "Computer", this.TotalHandsInGame);
                        CurrentHandNumber = 1;
                        updateGameScores();
                        this.Refresh();
                    }
                }
            }
        }

		/// <summary>
		/// Closing the main form ends Application.Run in Main.
		/// </summary>
		private void menuItemFileExit_Click(object sender, System.EventArgs e)
		{
			CheckHighScore();
			Close();
		}

		/// <summary>
		/// History is wiped only if the dialog returns OK, it flags a reset, and the confirmation
		/// is also OK. The cleared list is then written straight back to Scores.xml.
		/// </summary>
		private void menuItemFileHighScores_Click(object sender, System.EventArgs e)
		{
            BestScoreFrm bestScoreDialog = new BestScoreFrm(gameHistory);
            DialogResult resultBestScore = bestScoreDialog.ShowDialog();
            if (resultBestScore == DialogResult.OK)
            {
                if (bestScoreDialog.IsResetRequested == true)
                {
                    DialogResult msgResult = MessageBox.Show("You've asked to wipe out all previous game history are you sure you want to do this?",
                                     "Remove all game history?", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);
                    if (msgResult == DialogResult.OK)
                    {
                        gameHistory.Clear();
                        saveScoreHistory();
                    }
                }
            }
		}

		private void menuItemHelpGameRules_Click(object sender, System.EventArgs e)
		{
            // Mono cannot shell-execute a web address, so on Unix it is handed to xdg-open
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "http://www.golfrules.example/Golf9card.htm");
            else
                System.Diagnostics.Process.Start("http://www.golfrules.example/Golf9card.htm");
		}

		/// <summary>
		/// Shown modeless, so play can go on while it is open.
		/// </summary>
		private void menuItemHelpAbout_Click(object sender, System.EventArgs e)
		{
            AboutFrm form = new AboutFrm();
            form.Show();
		}

		/// <summary>
		/// Copies every option into the dialog and tells it whether a game is running. Cancel
		/// leaves options unchanged and unsaved.
		/// </summary>
		private void menuItemEditPreferences_Click(object sender, System.EventArgs e)
		{
			PreferencesFrm dlgPref = new PreferencesFrm(InstallDir);
			dlgPref.strPlayerName = options.strUserName;
            dlgPref.cardBack      = options.cardBack;
			dlgPref.bgColor       = options.boardColor;
			dlgPref.useJokers = options.useJokers;
			dlgPref.useCurrentPlayerAtStart = options.useCurrentPlayerAtStart;
			dlgPref.promptForPlayerAtStart = options.promptForPlayerAtStart;
			dlgPref.skillBeginner = options.SkillBeginner;
			dlgPref.skillIntermediate = options.SkillIntermediate;
			dlgPref.skillExpert = options.SkillExpert;
			dlgPref.allCardsScored = options.allCardsScored;
			dlgPref.people = options.people;
            dlgPref.arrCardBacks = options.arrCardBacks;
			dlgPref.isGameInProgress = myBoard.InGame;
            dlgPref.CompPlayerSpeed = options.compPlayerSpeed;
			dlgPref.numberCardDecks = options.nbrDecks;

			DialogResult result = dlgPref.ShowDialog();

			// A reset restores defaults and reapplies the name and color. Otherwise each field is
			// copied back, and the background is repainted only when the color actually changed.
			if(result==DialogResult.OK) 
			{
				if (dlgPref.isResetRequested)
				{
					options.ResetToDefaults();
					NameOfOurHuman = options.strUserName;
					updateBackgroundColor(options.boardColor);
				}
				else
				{
					options.strUserName						= dlgPref.strPlayerName;
					NameOfOurHuman							= options.strUserName;
					options.cardBack						= dlgPref.cardBack;
					options.compPlayerSpeed = dlgPref.CompPlayerSpeed;
					if (options.boardColor != dlgPref.bgColor)
					{
						options.boardColor					= dlgPref.bgColor;
						updateBackgroundColor(dlgPref.bgColor);
					}
					options.useJokers						= dlgPref.useJokers;
					options.useCurrentPlayerAtStart			= dlgPref.useCurrentPlayerAtStart;
					options.promptForPlayerAtStart			= dlgPref.promptForPlayerAtStart;
					options.SkillBeginner					= dlgPref.skillBeginner;
					options.SkillIntermediate				= dlgPref.skillIntermediate;
					options.SkillExpert						= dlgPref.skillExpert;
					options.allCardsScored					= dlgPref.allCardsScored;
					options.people							= dlgPref.people;
					options.nbrDecks						= dlgPref.numberCardDecks;
				}
				// Deck.Shuffle takes one back per deck from this list
				options.arrCardBacks.Clear();
				// Rebuilds the back list with one copy of the chosen back per deck. Two decks with
				// back 3, for example, give a list of two 3s.
				for (int i = 0; i < options.nbrDecks; i++)
					options.arrCardBacks.Add(options.cardBack);
				saveOptions();
				Refresh();
			}
		}

		/// <summary>
		/// Toggles the thinking window and the menu check mark together. When shown, the window
		/// sits against the form's right edge at the same height. Activate then returns focus to
		/// the game.
		/// </summary>
		private void menuItemHelpShowThinking_Click(object sender, System.EventArgs e)
		{
			if (menuItemHelpShowThinking.Checked)
			{
				thinkingDlg.Hide();
				menuItemHelpShowThinking.Checked = false;
			}
			else
			{
                // Location is a value copy, so moving pt does not move this form.
                System.Drawing.Point pt = this.Location;
                pt.X += this.Width;
                thinkingDlg.Height = this.Height;
                thinkingDlg.Location = pt;
                thinkingDlg.Show();
                menuItemHelpShowThinking.Checked = true;
			}
            this.Activate();
		}

		#endregion

        /// <summary>
        /// Shown only when a hand ends with face-down cards left. It turns everything up so the
        /// final points include every card, then scores the hand. Deal Hand is enabled only after
        /// that, so a hand cannot be skipped before it is scored.
        /// </summary>
        private void btnShowCards_Click(object sender, System.EventArgs e)
        {
            myBoard.TurnUpAllCards();
            updateCardCounts();
            Refresh();
            btnShowCards.Visible = false;
            btnDealHand.Visible = true;
            btnDealHand.Enabled = true;
            reportScores();
        }

        /// <summary>
        /// Clears the thinking log with a header, redeals through the board and returns to the flip
        /// phase. Incrementing CurrentHandNumber also advances numberHandsPlayed.
        /// </summary>
        private void btnDealHand_Click(object sender, System.EventArgs e)
        {
            btnDealHand.Visible = false;
            Log = "";
            Log = "======= NEW HAND =======";
            myBoard.BeginNextHand();
            CurrGamePhase = GamePhase.TURN_OVER_INITAL_CARDS;
            CurrentHandNumber += 1;
            updateCardCounts();
            Refresh();

        }
        /// <summary>
        /// Adds the current hand's points for both players to the score card. When the hand number
        /// equals the total, for example hand 3 of 3, the game goes into the history, both buttons
        /// are hidden and the phase returns to NOT_IN_PROGRESS. That overrides the Deal Hand button
        /// that ComputerTakesTurn has just shown. History is saved after every hand, whether or not
        /// the game has finished.
        /// </summary>
        private void reportScores()
        {
            Log = "<<< Reporting hand score >>>";
            currGameScore.AddHandScore(this.CurrentHandNumber,myBoard.GetHumanPoints(),myBoard.GetComputerPoints());
            if (TotalHandsInGame == this.CurrentHandNumber)
            {
                Log = "<<< Reporting game score >>>";
                gameHistory.ReportGameFinish(currGameScore);
                btnShowCards.Visible = false;
                btnDealHand.Visible = false;
                CurrGamePhase = GamePhase.NOT_IN_PROGRESS;
            }
            saveScoreHistory();
            myBoard.EndHand();
            updateGameScores();
        }
        /// <summary>
        /// Rewrites Scores.xml in full from gameHistory on every call, truncating the previous
        /// contents.
        /// </summary>
        private void saveScoreHistory()
        {
                FileStream output = File.Open(gameHistoryFileSpec, FileMode.Create, FileAccess.Write);
                SoapFormatter f = new SoapFormatter();
                // save list of game scores to file
                f.Serialize(output,gameHistory);
                output.Close();
        }

        /// <summary>
        /// Runs each time the File menu opens. Game Scores is offered only during a game, when
        /// currGameScore exists.
        /// </summary>
        private void menuFile_Popup(object sender, EventArgs e)
        {
            if (IsGameInProgress == false)
            {
                menuItemFileGameScores.Enabled = false;
             }
            else
            {
                menuItemFileGameScores.Enabled = true;
            }
            // a game is saved only while no card is in the player's hand
            menuItemFileSave.Enabled = IsGameInProgress
                && (currGamePhase == GamePhase.TURN_OVER_INITAL_CARDS
                    || currGamePhase == GamePhase.PLAYER_DRAWS_CARD
                    || currGamePhase == GamePhase.PLAYER_DRAWS_LAST_CARD);
            // Save As follows Save, so both are allowed in the flip and draw phases only.
            menuItemFileSaveAs.Enabled = menuItemFileSave.Enabled;
        }

        /// <summary>
        /// Stores the chosen path and reuses Save. Since gameFileSpec is no longer null, Save
        /// writes directly instead of coming back here. Cancel leaves the previous path unchanged.
        /// </summary>
        private void menuItemFileSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "Saved games (*.golf)|*.golf|All files (*.*)|*.*";
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                gameFileSpec = saveDlg.FileName;
                menuItemFileSave_Click(sender, e);
            }
        }

        private void menuItemFileSave_Click(object sender, EventArgs e)
        {
            if (gameFileSpec == null)
            {
                menuItemFileSaveAs_Click(sender, e);
                return;
            }
            // The StreamWriter opens the path for overwrite, and the board writes its state
            // through it.
            myBoard.SaveToFile(new StreamWriter(gameFileSpec));
        }

        /// <summary>
        /// Play goes on from the opened layouts and piles. With no game running, the opened hand
        /// is a game of one hand.
        /// </summary>
        private void menuItemFileOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter = "Saved games (*.golf)|*.golf|All files (*.*)|*.*";
            if (openDlg.ShowDialog() != DialogResult.OK)
                return;
            // Read before loading, so the choice below reflects whether a game was running before
            // the file replaced the board's state.
            bool isGameRunning = IsGameInProgress;
            try
            {
                myBoard.LoadFromFile(new StreamReader(openDlg.FileName));
            }
            catch (Exception ex)
            {
                // On a failed load the earlier gameFileSpec, phase and scores are kept as they
                // were.
                MessageBox.Show(ex.Message + "\n\n" + openDlg.FileName + " is not a saved game.",
                                "ERROR opening game", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            gameFileSpec = openDlg.FileName;
            if (!isGameRunning)
            {
                TotalHandsInGame = 1;
                NumberHandsPlayed = 0;
                currGameScore = new GameScore(options.strUserName, "Computer", this.TotalHandsInGame);
                CurrentHandNumber = 1;
                updateGameScores();
            }
            // Any card in hand or turned card from the earlier position is dropped, and the
            // end-of-hand buttons and discard choice are hidden.
            selectedCard = -1;
            turnedCard = -1;
            btnShowCards.Visible = false;
            btnDealHand.Visible = false;
            gbxDiscardArea.Visible = false;
            // With fewer than 3 human cards up, the opened hand is still in its flip phase.
            // Otherwise the human draws next, as the final draw if the computer already shows all
            // nine cards.
            if (myBoard.GetHumanUpturnedCardCount() < 3)
            {
                CurrGameStatusMsg = "Please turn over three cards to start the Game";
                CurrGamePhase = GamePhase.TURN_OVER_INITAL_CARDS;
            }
            else
            {
                CurrGameStatusMsg = "Game underway. Draw from Stock or from Discard pile.";
                CurrGamePhase = (myBoard.GetCompPlayerUpturnedCardCount() == 9) ? GamePhase.PLAYER_DRAWS_LAST_CARD : GamePhase.PLAYER_DRAWS_CARD;
            }
            updateCardCounts();
            Refresh();
        }

        /// <summary>
        /// Modeless view of the running score card, which the File menu enables only while a game
        /// is in progress.
        /// </summary>
        private void menuItemFileGameScores_Click(object sender, EventArgs e)
        {
            ScoreCardFrm scoreCardDlg = new ScoreCardFrm(currGameScore);
            scoreCardDlg.Show();
        }



        /// <summary>
        /// Layout slot emptied when a face-down card was turned during placement. Both
        /// discard-choice handlers put a card back into this slot.
        /// </summary>
        private int lastRow;
        private int lastCol;

        // ================= cards in human player's layout
        private void panelHumanPlayerLayout_Paint(object sender, PaintEventArgs e)
        {
            if (myBoard == null) 
                return;

            Graphics g = e.Graphics;
            cardLibrary.Begin(g);
            try
            {

                Point pt = new Point();

                // Cards sit on a cardWidth by cardHeight grid from offsetX and offsetY, so the
                // card at row 1, col 2 is drawn at (169, 106).
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 3; col++)
                    {
                        int card = myBoard.GetHumanPlayerCard(row, col);

                        pt.X = offsetX + col * cardWidth;
                        pt.Y = offsetY + row * cardHeight;
                        if (card == -1)
                        {
                            cardLibrary.DrawCardBack(pt, options.cardBack);
                        }
                        else if (card != -2)
                        {
                            cardLibrary.DrawCard(pt, card);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            finally
            {
                cardLibrary.End();
            }
        }
        /// <summary>
        /// Same grid and the same -1 and -2 rules as the human layout. This panel has no click
        /// handler.
        /// </summary>
        private void panelCompPlayerLayout_Paint(object sender, PaintEventArgs e)
        {
            if (myBoard == null) 
                return;

            Graphics g = e.Graphics;
            cardLibrary.Begin(g);
            try
            {

                Point pt = new Point();

                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 3; col++)
                    {
                        int card = myBoard.GetCompPlayerCard(row, col);
                        pt.X = offsetX + col * cardWidth;
                        pt.Y = offsetY + row * cardHeight;

                        if (card == -1)
                        {
                            cardLibrary.DrawCardBack(pt, options.cardBack);
                        }
                        else if (card != -2)
                        {
                            cardLibrary.DrawCard(pt, card);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            finally
            {
                cardLibrary.End();
            }
        }
        /// <summary>
        /// Draws the card in hand at (5,3), which centers an 80x100 card in the 82x102 panel. With
        /// no card, nothing is drawn.
        /// </summary>
        private void panelCardInPlay_Paint(object sender, PaintEventArgs e)
        {
            if (myBoard == null || selectedCard == -1) 
                return;

            Graphics g = e.Graphics;
            cardLibrary.Begin(g);
            try
            {

                Point pt     = new Point();
                pt.X         = 5;
                pt.Y         = 3;

                if (selectedCard != -1)
                {
                    cardLibrary.DrawCard(pt, selectedCard);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            finally
            {
                cardLibrary.End();
            }
        }
        /// <summary>
        /// Same as the card-in-hand panel but for the turned layout card, shown beside it during a
        /// discard choice.
        /// </summary>
        private void panelLayoutCardInPlay_Paint(object sender, PaintEventArgs e)
        {
            if (myBoard == null || turnedCard == -1) 
                return;

            Graphics g = e.Graphics;
            cardLibrary.Begin(g);
            try
            {

                Point pt = new Point();
                pt.X = 5;
                pt.Y = 3;

                if (turnedCard != -1)
                {
                    cardLibrary.DrawCard(pt, turnedCard);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            finally
            {
                cardLibrary.End();
            }
        }
        /// <summary>
        /// Maps a click in the piles panel to a pile. y from 24 to 119 is the stock row and 124 to
        /// 219 the discard row, and x must lie from 5 to 75. For example (40,150) gives
        /// TYPE_DISCARD, while (40,122) or (78,50) gives TYPE_UNKNOWN.
        /// </summary>
        private Cards.Deck.DeckType getDeckTypeFromPilesCoord(int x, int y)
        {
            Cards.Deck.DeckType deckType = Deck.DeckType.TYPE_UNKNOWN;

            bool rightX = false;
            bool rightY = false;

            int row = 0;

            if ((y >= stockOffsetY && y <= (119)))
            {
                row = 0;
                rightY = true;
            }
            else if ((y >= discardOffsetY && y <= (219)))
            {
                row = 1;
                rightY = true;
            }
            if ((x >= 5 && x <= (75)))
            {
                rightX = true;
            }

            if (rightY == true)
            {
                if (rightX == true)
                {
                    if (row == 0)
                    {
                        deckType = Deck.DeckType.TYPE_STOCK;
                    }
                    else
                    {
                        deckType = Deck.DeckType.TYPE_DISCARD;
                    }
                }
            }
            return deckType;
        }

        private void panelPilesArea_Paint(object sender, PaintEventArgs e)
        {
            if (myBoard != null)
            {
                // Nothing is painted while both piles are empty.
                if (myBoard.AreCardsInPiles())
                {

                    Graphics g = e.Graphics;
                    cardLibrary.Begin(g);
                    try
                    {
                        Point pt = new Point();

                        int card;
                        card = myBoard.LookAtStockCard();
                        pt.X = stockOffsetX;
                        pt.Y = stockOffsetY;
                        // An empty stock shows a white empty outline, while an empty discard pile
                        // draws nothing.
                        if (card == -1)
                        {
                            cardLibrary.DrawEmptyCard(pt, Color.White);
                        }
                        else
                        {
                            cardLibrary.DrawCardBack(pt, options.cardBack);
                        }

                        // paint discard cards
                        card = myBoard.LookAtDiscard();
                        pt.X = discardOffsetX;
                        pt.Y = discardOffsetY;
                        if (card != -1)
                        {
                            cardLibrary.DrawCard(pt, card);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.StackTrace);
                    }
                    finally
                    {
                        cardLibrary.End();
                    }
                }
            }
        }

        /// <summary>
        /// Ignored outside the two draw phases and outside the pile cards. A stock draw clears
        /// usingDiscard and a discard draw sets it, and that flag decides how placement treats a
        /// face-down slot. The phase then moves to placing, or to placing the last card if this was
        /// the final draw.
        /// </summary>
        private void panelPilesArea_MouseDown(object sender, MouseEventArgs e)
        {
            if (myBoard != null)
            {
                if (currGamePhase == GamePhase.PLAYER_DRAWS_CARD
                    || currGamePhase == GamePhase.PLAYER_DRAWS_LAST_CARD)
                {
                    string cardName        = "";
                    string optionalPhrase  = "";
                    string optionalPhrase2 = "";
                    Deck.DeckType deckType = getDeckTypeFromPilesCoord(e.X,e.Y);

                    if (deckType != Deck.DeckType.TYPE_UNKNOWN)
                    {

                        if (deckType == Deck.DeckType.TYPE_STOCK)
                        { // stock card
                            int nextCardBack;
                            selectedCard = myBoard.TakeNextStockCard(out nextCardBack);
                            selectedCardBack = nextCardBack;
                            optionalPhrase = "";
                            optionalPhrase2 = " drawn from stock";
                            usingDiscard = false;
                        }
                        else
                        { // discard card
                            int discardBack;
                            selectedCard = myBoard.TakeDiscard(out discardBack);
                            selectedCardBack = discardBack;
                            optionalPhrase = "discarded ";
                            optionalPhrase2 = "";
                            usingDiscard = true;
                        }
                        cardName = Cards.Card.ToCardName(selectedCard);
                        // For example, "Playing discarded X" or "Playing X drawn from stock".
                        CurrGameStatusMsg = "Playing " + optionalPhrase + cardName + optionalPhrase2;
                        if (currGamePhase == GamePhase.PLAYER_DRAWS_LAST_CARD)
                        {
                            CurrGamePhase = GamePhase.PLAYER_PLACES_LAST_CARD;
                        }
                        else
                        {
                            CurrGamePhase = GamePhase.PLAYER_PLACES_CARD;
                        }
                        this.updateCardCounts();
                        Refresh();
                    }
                } //else don't care about others
            } // else wait a while
        }

        /// <summary>
        /// Runs after every human move. If that move was the human's last turn, the hand ends
        /// without the computer playing. Otherwise the computer takes its turn, as its last one if
        /// the human now shows nine cards. Afterwards the hand ends, or the human's next draw
        /// becomes the final one once the computer shows nine.
        /// </summary>
        private void ComputerTakesTurn()
        {
            CurrHumanScore = this.myBoard.GetHumanPoints();

            if (currGamePhase == GamePhase.PLAYER_PLACES_LAST_CARD ||
                currGamePhase == GamePhase.PLAYER_DISCARDS_LAST_CARD)
            {
                CurrGamePhase = GamePhase.ENDED;
            }
            else
            {
                if (myBoard.GetHumanUpturnedCardCount() == 9)
                {
                    CurrGamePhase = GamePhase.COMPUTER_LAST_TURN;
                }
                else
                {
                    CurrGamePhase = GamePhase.COMPUTER_TAKES_TURN;
                }

                // Repaints before the computer plays so the human's move is on screen while the
                // wait cursor shows.
                updateCardCounts();
                Refresh();

                Cursor.Current = Cursors.WaitCursor;
                PlayerComp.TakeTurn();
                Cursor.Current = Cursors.Default;

                if (currGamePhase == GamePhase.COMPUTER_LAST_TURN)
                {
                    CurrGamePhase = GamePhase.ENDED;
                }
                else if (myBoard.GetCompPlayerUpturnedCardCount() == 9)
                {
                    CurrGamePhase = GamePhase.PLAYER_DRAWS_LAST_CARD;
                }
                else
                {
                    CurrGamePhase = GamePhase.PLAYER_DRAWS_CARD;
                }
            }
            updateCardCounts();
            Refresh();
            // If any card is still face down, ShowCards must be pressed first and Deal Hand stays
            // disabled. If all eighteen are up, the hand is scored at once.
            if (currGamePhase == GamePhase.ENDED)
            { // have to show cards if computer cleared the board from 3 to 9 faceup cards
                if (myBoard.GetHumanUpturnedCardCount() < 9 || myBoard.GetCompPlayerUpturnedCardCount() < 9)
                {
                    btnShowCards.Visible = true;
                    btnDealHand.Visible = true;
                    btnDealHand.Enabled = false;
                }
                else
                {
                    btnShowCards.Visible = false;
                    btnDealHand.Visible = true;
                    btnDealHand.Enabled = true;
                    reportScores();
                }
            }
        }

        /// <summary>
        /// Maps a click in a layout panel to a grid slot. Rows cover y 6-101, 106-201 and 206-301,
        /// and columns cover x 9-79, 89-159 and 169-239. It returns true only when both fall in a
        /// band. For example (100,150) gives row 1, col 1 and true, while (85,150) falls in a gap,
        /// giving col -1 and false.
        /// </summary>
        private bool GetRowColFromLayoutCoord(int x, int y, out int row, out int col)
        {
            bool rightLayoutArea = false;

            bool rightX = false;
            bool rightY = false;

            // x' = 9 ... 79
            // y' = 6 ... 101

            if ((y >= 6 && y <= (101)))
            {
                row = 0;
                rightY = true;
            }
            else if ((y >= 106 && y <= (201)))
            {
                row = 1;
                rightY = true;
            }
            else if ((y >= 206 && y <= (301)))
            {
                row = 2;
                rightY = true;
            }
            else
            {
                row = -1;
            }

            if ((x >= 9 && x <= 79))
            {
                col = 0;
                rightX = true;
            }
            else if ((x >= 89 && x <= (159)))
            {
                col = 1;
                rightX = true;
            }
            else if ((x >= 169 && x <= (239)))
            {
                col = 2;
                rightX = true;
            }
            else
            {
                col = -1;
            }

            if (rightY == true)
            {
                if (rightX == true)
                {
                    rightLayoutArea = true;
                }
            }
            return rightLayoutArea;
        }
        /// <summary>
        /// Clicks count only inside a slot and only in the flip or placing phases. In the flip
        /// phase each click turns a card, and the third face-up card moves the game to drawing.
        /// </summary>
        private void panelHumanPlayerLayout_MouseDown(object sender, MouseEventArgs e)
        {
            if (myBoard != null)
            {
                if (currGamePhase == GamePhase.ENDED
                    || currGamePhase == GamePhase.NOT_IN_PROGRESS)
                {
                    return;
                }

                int row, col;
                if (GetRowColFromLayoutCoord(e.X,e.Y,out row,out col))
                {
                    int cardUpCount = myBoard.GetHumanUpturnedCardCount();

                    if (currGamePhase == GamePhase.TURN_OVER_INITAL_CARDS
                        && cardUpCount < 3)
                    {
                        myBoard.TurnUpHumanPlayerCard(row, col);

                        cardUpCount = myBoard.GetHumanUpturnedCardCount();
                        if (cardUpCount == 3)
                        {
                            CurrGameStatusMsg = "Game underway. Draw from Stock or from Discard pile.";
                            CurrGamePhase = GamePhase.PLAYER_DRAWS_CARD;
                        }
                        CurrHumanScore = myBoard.GetHumanPoints();

                        Control tmpControl = (Control)sender;
                        // Invalidating the parent group box with children repaints the layout
                        // panel and its caption together.
                        tmpControl.Parent.Invalidate(true);
                    }else if (currGamePhase == GamePhase.PLAYER_PLACES_CARD
                        || currGamePhase == GamePhase.PLAYER_PLACES_LAST_CARD)
                    {
                        int thrownCard, thrownCardBack;
                        // A card taken from discard, or any card placed on a face-up slot, swaps
                        // straight in. The slot's old card, with its back, goes onto the discard
                        // pile, and the computer plays.
                        if (this.usingDiscard == true
                             || myBoard.IsHumanPlayerCardFaceUp(row, col))
                        {
                            // remove selected card from human player layout. 
                            thrownCard = myBoard.RemoveHumanPlayerCard(row, col, out thrownCardBack);
                            // place the carried card into the layout at the vacated position.
                            myBoard.SetHumanPlayerCard(row, col, this.selectedCard, this.selectedCardBack);

                            selectedCard = -1;

                            // put the card we removed from layout onto discard pile
                            myBoard.ThrowDiscard(thrownCard, thrownCardBack);

                            string thrownCardName = Cards.Card.ToCardName(thrownCard);
                            CurrGameStatusMsg = this.NameOfOurHuman + " discarded " + thrownCardName;

                            ComputerTakesTurn();
                        }
                        else // with face down card selected for discard
                        {
                            // remove card from layout and record it as Cheat Card (AKA Turned Card)
                            int removedCardBack;
                            // A stock card placed on a face-down slot lifts that card instead. The
                            // form remembers the slot and opens the discard choice, where the
                            // player discards either the drawn card or the turned one.
                            turnedCard = myBoard.RemoveHumanPlayerCard(row, col, out removedCardBack);
                            turnedCardBack = removedCardBack;
                            string cheatCardName = Cards.Card.ToCardName(turnedCard);
                            CurrGameStatusMsg = " Turned " + cheatCardName + ", Choosing discard";

                            if (currGamePhase == GamePhase.PLAYER_PLACES_LAST_CARD)
                            {
                                CurrGamePhase = GamePhase.PLAYER_DISCARDS_LAST_CARD;
                            }
                            else
                            {
                                CurrGamePhase = GamePhase.PLAYER_DISCARDS_CARD;
                            }
                            lastRow = row;
                            lastCol = col;
                            gbxDiscardArea.Visible = true;
                            updateCardCounts();
                            Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In a placing phase, clicking the drawn card discards it and leaves the layout unchanged.
        /// In a discard-choice phase it puts the turned card back into the remembered slot and
        /// discards the drawn card. Either way the computer then plays, and any other phase ignores
        /// the click.
        /// </summary>
        private void panelCardInPlay_MouseDown(object sender, MouseEventArgs e)
        {
            // discard selected card
            if (myBoard != null)
            {
                if (currGamePhase == GamePhase.PLAYER_PLACES_CARD
                    || currGamePhase == GamePhase.PLAYER_PLACES_LAST_CARD)
                {
                    string cardName = "";
                    myBoard.ThrowDiscard(selectedCard, selectedCardBack);
                    cardName = Cards.Card.ToCardName(selectedCard);
                    CurrGameStatusMsg = this.NameOfOurHuman + " discarded " + cardName;
                    selectedCard = -1;
                }
                else if (currGamePhase == GamePhase.PLAYER_DISCARDS_CARD
                    || currGamePhase == GamePhase.PLAYER_DISCARDS_LAST_CARD)
                {
                    string cardName = "";
                    myBoard.SetHumanPlayerCard(lastRow, lastCol, turnedCard, turnedCardBack);
                    myBoard.ThrowDiscard(selectedCard, selectedCardBack);
                    cardName = Cards.Card.ToCardName(selectedCard);
                    CurrGameStatusMsg = this.NameOfOurHuman + " discarded " + cardName;
                    turnedCard = -1;
                    selectedCard = -1;
                    // seems to work OK on DC. but when not maximized have to hide and reshow
                    // this control for the computer drawn cards to eventually show up. 
                    gbxDiscardArea.Visible = false;
                }
                else
                { // wrong GamPhase for this action
                    return;
                }
                ComputerTakesTurn();
                updateCardCounts();
                Refresh();
            }
        }
        /// <summary>
        /// Only acts during a discard choice. The drawn card fills the remembered slot, the turned
        /// card with its own back goes onto the discard pile, and the computer plays.
        /// </summary>
        private void panelLayoutCardInPlay_MouseDown(object sender, MouseEventArgs e)
        {
            if (myBoard != null)
            {
                // trying to place in layout. 
                if (currGamePhase == GamePhase.PLAYER_DISCARDS_CARD
                    || currGamePhase == GamePhase.PLAYER_DISCARDS_LAST_CARD)
                {
                    string cardName = "";
                    myBoard.SetHumanPlayerCard(lastRow, lastCol, selectedCard, selectedCardBack);
                    myBoard.ThrowDiscard(turnedCard, turnedCardBack);
                    cardName = Cards.Card.ToCardName(turnedCard);
                    CurrGameStatusMsg = this.NameOfOurHuman + " discarded " + cardName;
                    turnedCard = -1;
                    selectedCard = -1;
                    // seems to work OK on DC. but when not maximized have to hide and reshow
                    // this control for the computer drawn cards to eventually show up. 
                    gbxDiscardArea.Visible = false;
                    ComputerTakesTurn();
                }
            }
        }

        /// <summary>
        /// Activated fires on every return to the window, and justLoaded limits this block to the
        /// first time. If prompting is on and a player is picked, the name is saved to options
        /// before it is shown as the layout caption.
        /// </summary>
        private void CardGameTopFrm_Activated(object sender, EventArgs e)
        {
            if (justLoaded)
            {
                if (this.options.promptForPlayerAtStart == true)
                {
                    SelectPlayerFrm dlg = new SelectPlayerFrm();
                    dlg.people = options.people;
                    DialogResult result = dlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        options.strUserName = dlg.selectedName;
                        saveOptions();
                    }
                }
                NameOfOurHuman = options.strUserName;
                this.CurrGamePhase = GamePhase.NOT_IN_PROGRESS;
                this.CurrGameStatusMsg = "Please Select file->new game to start...";
                justLoaded = false;
            }

        }
 

		#region Paint/Rendering Code
		/// <summary>
		/// Mono invalidates only a control's direct children on Refresh, so the card panels, which
		/// sit inside panel1 and its group boxes, are refreshed through panel1's children too.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			foreach (Control child in panel1.Controls)
				child.Refresh();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			cardLibrary.Begin(e.Graphics);
			cardLibrary.End();

			// Drawn in 40-point Verdana at (40,40), before the base class raises the Paint event.
			if (!winLose)
			{
				e.Graphics.DrawString("Game Over!", 
					new Font("Verdana", 40), 
					new SolidBrush(Color.Lime), 
					40, 
					40); 
			}
			base.OnPaint(e);
		}
		#endregion
    }
}
