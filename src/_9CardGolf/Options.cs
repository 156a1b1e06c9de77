using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Media;
using System.Runtime.Serialization.Formatters.Soap;
using Cards;

namespace _9CardGolf
{
	/// <summary>
	/// A serializable class (as indicated by serialization attribute) for
	/// holding your game options.  Components serialize fully unless you
	/// explicitly ask them not to.
	/// </summary>
	[Serializable()]
	public class Options
	{
		// 'speedometer' for robot players
		private const int PLAYER_MOVE_DELAY = 2500;


		/// <summary>
		/// Card Back applies to all cards (deck) only - feature
		/// not implemented (at this time)
		/// </summary>
        public Cards.CardBack cardBack;

		/// <summary>
		/// User Name applies to you and is who the Human Player
		/// is identified by in Hightest Score Log
		/// </summary>
        public string strUserName;

		/// <summary>
		/// Board Color (Not implemented - but WORKS)
		/// </summary>
		public Color boardColor;


		public enum SkillLevel { SKILL_BEGINNER, SKILL_INTERMEDIATE, SKILL_EXPERT };

		/// <summary>
		/// Use one deck
		/// </summary>
		public int nbrDecks;

		/// <summary>
		/// (Not Implemented - but will work if check box is checked;)
		/// </summary>
		public bool useJokers;

		/// <summary>
		/// When true: Current Player's Highest High Score is recorded and
		/// stats are tabled for them.  If false, no scores are recorded
		/// or stats tabled.
		/// </summary>
		public bool useCurrentPlayerAtStart;

		/// <summary>
		/// When true: a prompt for the user's name is displayed at the start of
		/// each game IF they chose to Record Scores
		/// </summary>
		public bool promptForPlayerAtStart;

		/// <summary>
		/// _speed (of game) across all computer players</summary>
		public int compPlayerSpeed;

		private SkillLevel skill = SkillLevel.SKILL_BEGINNER;

		/// <summary>
		/// Method's purpose is to serialize skill beginner option
		/// </summary>
		public bool SkillBeginner
		{
			get
			{
				return skill == SkillLevel.SKILL_BEGINNER;
			}
			set
			{
				skillBeginner = value;
				if (skillBeginner)
					this.Skill = SkillLevel.SKILL_BEGINNER;
			}
		}

		/// <summary>
		/// Method's purpose is to serialize skill intermediate option
		/// </summary>
		public bool SkillIntermediate
		{
			get
			{
				return skill == SkillLevel.SKILL_INTERMEDIATE;
			}
			set
			{
				skillIntermediate = value;
				if (skillIntermediate)
					this.Skill = SkillLevel.SKILL_INTERMEDIATE;
			}
		}

		/// <summary>
		/// Method's purpose is to serialize skill expert option
		/// </summary>
		public bool SkillExpert
		{
			get
			{
				return skill == SkillLevel.SKILL_EXPERT;
			}
			set
			{
				skillExpert = value;
				if (skillExpert)
					this.Skill = SkillLevel.SKILL_EXPERT;
			}
		}

		private bool skillBeginner;
		private bool skillIntermediate;
		private bool skillExpert;

		/// <summary>
		/// Gets and Sets skill level
		/// </summary>
		public SkillLevel Skill
		{
			get
			{
				return skill;
			}
			set
			{
				skill = value;
				switch (skill)
				{
					case SkillLevel.SKILL_BEGINNER:
						skillBeginner = true;
						skillIntermediate = false;
						skillExpert = false;
						break;
					case SkillLevel.SKILL_INTERMEDIATE:
						skillBeginner = false;
						skillIntermediate = true;
						skillExpert = false;
						break;
					case SkillLevel.SKILL_EXPERT:
						skillBeginner = false;
						skillIntermediate = false;
						skillExpert = true;
						break;
					default:
						throw new System.ArgumentOutOfRangeException("Unknown Skill Level Value");
				}
			}
		}

		public ArrayList people;
		public ArrayList arrCardBacks;

		public bool allCardsScored;

		// custom constructor to set the components to their proper values.
		public Options()
		{
			// Must run before the loop below, which sizes the card back list from nbrDecks. With 3
			// decks, the list holds three Flowers entries.
			InitializeComponent();

			strUserName = "Human Player";
			// milliseconds
			compPlayerSpeed = PLAYER_MOVE_DELAY;
			people = new ArrayList();

			// this array is for card backs... divides them by 'deck'
			arrCardBacks = new ArrayList();

			// Items are added only here; a later change to nbrDecks or cardBack does not resize or
			// update the list.
			for(int i = 0; i < nbrDecks; i++)
			{
				arrCardBacks.Add(cardBack);	// default all to Flower pattern. The system still
										// allows one decck to diffent cardBack, though my frmOptions
										// forces the them to be the same
			}
		}

		// reset components to default values
		public void ResetToDefaults()
		{
			// Does not reset the user name, speed, people or card back list.
			InitializeComponent();
		}

		public void InitializeComponent()
		{
			cardBack = Cards.CardBack.Flowers;
			boardColor = Color.Green;
			nbrDecks = 3;
			useCurrentPlayerAtStart = true;
			promptForPlayerAtStart = false;
			useJokers = true;
			this.Skill = SkillLevel.SKILL_BEGINNER;
			allCardsScored = false;
		}

		protected void Dispose(bool disposing)
		{
            if (disposing)
            {
                people.Clear();
				arrCardBacks.Clear();
            }
        }

    }



}
