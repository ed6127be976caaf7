/*
 * Holds a fixed table of 23 news headline rows, built once in a private constructor and reached
 * through one shared instance. Each row has an id such as "News_005". The rowIds enumeration, the
 * rowNames array and the order of the Add calls list the same ids in the same order, so an id's
 * enum value is also its index into Rows. Enum lookups index the list directly; string lookups
 * first parse the name into the enum, and when the string path fails it logs through Unity and
 * returns null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
    public sealed class News_ptBR : IGoogle2uDB
    {
        /// <summary>
        /// Position i here names Rows[i], because this array follows the same order as rowIds and
        /// the constructor.
        /// </summary>
        public string[] rowNames = { "News_001", "News_002", "News_003", "News_004", "News_005", "News_006", "News_007", "News_008", "News_009", "News_010", "News_011", "News_012", "News_013", "News_014", "News_015", "News_016", "News_017", "News_018", "News_019", "News_020", "News_021", "News_022", "News_023" };
        /// <summary>
        /// Only the constructor fills this list, and every lookup indexes it by enum value. Adding,
        /// removing or reordering rows without changing rowIds in the same way shifts which text
        /// each id returns.
        /// </summary>
        public List<News_ptBRRow> Rows = new List<News_ptBRRow>();
        
        /// <summary>
        /// The constructor is private, so Instance is the only way to reach the table. Each Add
        /// pairs an id with its text, and headlines that quote someone carry escaped quotes inside
        /// the literal.
        /// </summary>
        private News_ptBR()
        {
            Rows.Add(new News_ptBRRow("News_001", "Broccoli seller was found dead this morning in the middle of the street. Witnesses say he was dressed as a cat and holding a six feet cupcake over his head before he was run over by a truck."));
            Rows.Add(new News_ptBRRow("News_002", "Yesterday an old man said he saw a rainbow colored flying saucer. Cops said he was actually on some heavy ass drugs."));
            Rows.Add(new News_ptBRRow("News_003", "Still no additional information on the Irish Pub Walrus Invasion case, stay tuned for updates."));
            Rows.Add(new News_ptBRRow("News_004", "Don't forget! Next week we'll be having the Intestine Knitting Official Championship! Go buy some intestines and get ready to grumble!"));
            Rows.Add(new News_ptBRRow("News_005", "New pyramids found in the depths of the ocean. Pyramid specialists say it must've been built by an undiscovered ancient society. But it's probably just aliens."));
            Rows.Add(new News_ptBRRow("News_006", "Father Maromba is starting a new Leg Skip Day awareness campaign. He says leg days shouldn't be skipped. He also added \"BIRL\". We're still trying to find out what he meant by that."));
            Rows.Add(new News_ptBRRow("News_007", "Domestic robots go on strike and Goober evaluates whether turning off the switch is ethical or not."));
            Rows.Add(new News_ptBRRow("News_008", "Deepsea fishermen claim to have found a new species of oyster, able to support 8.000.000 the pressure a human can."));
            Rows.Add(new News_ptBRRow("News_009", "Participate on the fundraising of the new reality show \"Sassy Survivalist\", where the sassiest celebrities have to fight for their lives alone in the wilds!"));
            Rows.Add(new News_ptBRRow("News_010", "BLITZ Co. is entering a new PROMOTION RAMPAGE! Seize this chance and buy your favorites WW2 products for half the price!"));
            Rows.Add(new News_ptBRRow("News_011", "Old russian lady found God on a 2L vodka bottle. \"This is a message from the heavens\", she says, looking at the Jesus faced stain on the inside of the bottle."));
            Rows.Add(new News_ptBRRow("News_012", "BFF participant, Lisa refuses to continue in the program until she has her car in the right pearl white."));
            Rows.Add(new News_ptBRRow("News_013", "Stay tuned for the next season of EBAMA, Arctic Hunters! 32 cold-adapted monstrosities will fight for the crown inside an arena at -68 Cº!"));
            Rows.Add(new News_ptBRRow("News_014", "Even wondered what FRUIT you are? Access http://quizcorner.example to find out that and much more!"));
            Rows.Add(new News_ptBRRow("News_015", "Do you need a Solutions for Technical Unfitness and Mechanical Prosthetics? STUMP!"));
            Rows.Add(new News_ptBRRow("News_016", "LGBTQIAPKGFHWRKSNGYÇUPDRWTF supporters are organizing a protest never seen before, next sunday, in a march to secure their civil rights."));
            Rows.Add(new News_ptBRRow("News_017", "\"Human race will be wiped out before next March\", claim specialists. Check this and much more on our website: http://www.dailyheadlines.example"));
            Rows.Add(new News_ptBRRow("News_018", "76 year old grandfather found out he is actually a Koala. \"I've been a Koala my whole life; I just hadn't realized that until now\", he claims, while eating bambu leaves."));
            Rows.Add(new News_ptBRRow("News_019", "Veteran british soldier is organizing a mock war with Germany. \"We haven't fought since 1945; soldiers want to have fun too\", he says."));
            Rows.Add(new News_ptBRRow("News_020", "The cases of illegal prostheses continue to appear. STUMP says not knowing how people are getting GUTS WEAPONS."));
            Rows.Add(new News_ptBRRow("News_021", "Billionaire Justin Pipelake is DEAD BROKE after divorce with his A.I. wife, LOA-XXI. \"She had great lawyers\" he says, although it was him who actually hired and paid them."));
            Rows.Add(new News_ptBRRow("News_022", "\"If you wanna be a villain number one, you have to chase a super hero on the run\", said Mr. Rotten on his last lecture about Villany."));
            Rows.Add(new News_ptBRRow("News_023", "Child had a mental breakdown after parents refused to buy her a lifesize gerboa. \"Parents shouldn't refuse anything to their kids\", says specialists, \"Specially our products\"."));
		}

        /// <summary>
        /// Returns the one table. It is created by the nested holder's static initializer, which
        /// the runtime runs exactly once, even when several threads read Instance.
        /// </summary>
        public static News_ptBR Instance
        {
            get
            {
                return NestedNews_ptBR.instance;
            }
        }

        /// <summary>
        /// Parses the name case-sensitively into rowIds and uses the value as a list index, so
        /// "News_003" parses to 2 and returns Rows[2]. An unknown name or null throws an
        /// ArgumentException subtype. A numeric string such as "30" parses but then overruns the
        /// list with ArgumentOutOfRangeException, also an ArgumentException. Each of these is
        /// logged and null is returned.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow Result = null;
            try
            {
                Result = Rows[(int)Enum.Parse(typeof(News_ptBR.rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return Result;
        }

        /// <summary>
        /// Indexes Rows directly by the enum value, so News_023 reads Rows[22]. The result is typed
        /// as the shared IGoogle2uRow interface.
        /// </summary>
        public IGoogle2uRow GetGenRow(News_ptBR.rowIds in_RowID)
        {
            IGoogle2uRow Result = null;
            try
            {
                Result = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return Result;
        }

        /// <summary>
        /// Uses the same direct index as the enum GetGenRow but returns the concrete News_ptBRRow
        /// type.
        /// </summary>
        public News_ptBRRow GetRow(News_ptBR.rowIds in_RowID)
        {
            News_ptBRRow Result = null;
            try
            {
                Result = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return Result;
        }

		/// <summary>
		/// Works like the string GetGenRow, with the same parse and the same logging of failures,
		/// but returns the concrete row type.
		/// </summary>
		public News_ptBRRow GetRow(string in_RowString)
		{
			News_ptBRRow Result = null;
			try
			{
				Result = Rows[(int)Enum.Parse(typeof(News_ptBR.rowIds),in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return Result;
		}

        /// <summary>
        /// Members take the implicit values 0 through 22, which serve as list indices, so their
        /// order must track the Add calls.
        /// </summary>
        public enum rowIds
        {
			News_001,
			News_002,
			News_003,
			News_004,
			News_005,
			News_006,
			News_007,
			News_008,
			News_009,
			News_010,
			News_011,
			News_012,
			News_013,
			News_014,
			News_015,
			News_016,
			News_017,
			News_018,
			News_019,
			News_020,
			News_021,
			News_022,
			News_023
        };

		/// <summary>
		/// Holds the singleton field, which the runtime initializes no later than the first read of
		/// Instance.
		/// </summary>
		private class NestedNews_ptBR
		{
			internal static readonly News_ptBR instance = new News_ptBR();
		}
	}
}
