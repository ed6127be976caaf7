/*
 * Holds a fixed, in-memory table of subtitle timing rows and looks rows up by enum id or by name.
 * A single shared G2U_Subtitles object is built the first time Instance is read, and its
 * constructor fills Rows with G2U_SubtitlesRow entries, each holding an id string and two time
 * strings. The rowIds enumeration, the rowNames array and the order of the Rows.Add calls run in
 * parallel, so an enum value cast to int is the list index of the row with the same name. GetRow
 * and GetGenRow turn a rowIds value or a name string into that index; when the lookup raises an
 * exception they catch, they log it through Unity's Debug.LogError and return null. Upper-case
 * rows with empty times mark where each named group begins.
 */
namespace Google2u
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Sealed, with only a private constructor, so code outside the class reaches the table through
    /// Instance alone. It meets IGoogle2uDB through the two GetGenRow overloads, which return rows
    /// typed as IGoogle2uRow. The two GetRow overloads do the same lookups but return the concrete
    /// G2U_SubtitlesRow, so callers need no cast.
    /// </summary>
    public sealed class G2U_Subtitles : IGoogle2uDB
    {
        /// <summary>
        /// Row ids as text, in the same order as rowIds and the Rows.Add calls: 328 entries, from
        /// MAROMBA at index 0 to Ana_Outro2_12 at index 327. rowNames[i], the name of rowIds value
        /// i and the id of Rows[i] all describe one row. The lookups below go through the enum and
        /// not this array, so a name added here alone cannot be found by GetRow; a new row needs
        /// the same position in all three lists.
        /// </summary>
        public string[] rowNames = { "MAROMBA", "Maromba_Intro_1", "Maromba_Intro_2", "Maromba_Intro_3", "Maromba_Intro_4", "Maromba_Intro_5", "Maromba_Intro_6", "Maromba_Intro_7", "Maromba_Intro_8", "Maromba_Intro_9", "Maromba_Intro_10", "Maromba_Intro_11", "Maromba_Intro_12", "Maromba_Outro1_1", "Maromba_Outro1_2", "Maromba_Outro1_3", "Maromba_Outro1_4", "Maromba_Outro1_5", "Maromba_Outro1_6", "Maromba_Outro1_7", "Maromba_Outro1_8", "Maromba_Outro1_9", "Maromba_Outro1_10", "Maromba_Outro1_11", "Maromba_Outro1_12", "Maromba_Outro1_13", "Maromba_Outro2_1", "Maromba_Outro2_2", "Maromba_Outro2_3", "Maromba_Outro2_4", "Maromba_Outro2_5", "Maromba_Outro2_6", "Maromba_Outro2_7", "Maromba_Outro2_8", "Maromba_Outro2_9", "Maromba_Outro2_10", "Maromba_Outro2_11", "MIRANDA", "Miranda_Intro_1", "Miranda_Intro_2", "Miranda_Intro_3", "Miranda_Intro_4", "Miranda_Intro_5", "Miranda_Intro_6", "Miranda_Intro_7", "Miranda_Intro_8", "Miranda_Intro_9", "Miranda_Intro_10", "Miranda_Intro_11", "Miranda_Intro_12", "Miranda_Outro1_1", "Miranda_Outro1_2", "Miranda_Outro1_3", "Miranda_Outro1_4", "Miranda_Outro1_5", "Miranda_Outro1_6", "Miranda_Outro1_7", "Miranda_Outro1_8", "Miranda_Outro1_9", "Miranda_Outro1_10", "Miranda_Outro1_11", "Miranda_Outro2_1", "Miranda_Outro2_2", "Miranda_Outro2_3", "Miranda_Outro2_4", "Miranda_Outro2_5", "Miranda_Outro2_6", "Miranda_Outro2_7", "Miranda_Outro2_8", "Miranda_Outro2_9", "Miranda_Outro2_10", "Miranda_Outro2_11", "SVET", "Svet_Intro_1", "Svet_Intro_2", "Svet_Intro_3", "Svet_Intro_4", "Svet_Intro_5", "Svet_Intro_6", "Svet_Intro_7", "Svet_Intro_8", "Svet_Intro_9", "Svet_Intro_10", "Svet_Intro_11", "Svet_Intro_12", "Svet_Outro1_1", "Svet_Outro1_2", "Svet_Outro1_3", "Svet_Outro1_4", "Svet_Outro1_5", "Svet_Outro1_6", "Svet_Outro1_7", "Svet_Outro1_8", "Svet_Outro1_9", "Svet_Outro1_10", "Svet_Outro1_11", "Svet_Outro2_1", "Svet_Outro2_2", "Svet_Outro2_3", "Svet_Outro2_4", "Svet_Outro2_5", "Svet_Outro2_6", "Svet_Outro2_7", "Svet_Outro2_8", "Svet_Outro2_9", "Svet_Outro2_10", "Svet_Outro2_11", "Svet_Outro2_12", "Svet_Outro2_13", "SAMUEL", "Samuel_Intro_1", "Samuel_Intro_2", "Samuel_Intro_3", "Samuel_Intro_4", "Samuel_Intro_5", "Samuel_Intro_6", "Samuel_Intro_7", "Samuel_Intro_8", "Samuel_Intro_9", "Samuel_Intro_10", "Samuel_Intro_11", "Samuel_Intro_12", "Samuel_Outro1_1", "Samuel_Outro1_2", "Samuel_Outro1_3", "Samuel_Outro1_4", "Samuel_Outro1_5", "Samuel_Outro1_6", "Samuel_Outro1_7", "Samuel_Outro1_8", "Samuel_Outro1_9", "Samuel_Outro1_10", "Samuel_Outro2_1", "Samuel_Outro2_2", "Samuel_Outro2_3", "Samuel_Outro2_4", "Samuel_Outro2_5", "Samuel_Outro2_6", "Samuel_Outro2_7", "Samuel_Outro2_8", "Samuel_Outro2_9", "Samuel_Outro2_10", "Samuel_Outro2_11", "RISA", "Risa_Intro_1", "Risa_Intro_2", "Risa_Intro_3", "Risa_Intro_4", "Risa_Intro_5", "Risa_Intro_6", "Risa_Intro_7", "Risa_Intro_8", "Risa_Intro_9", "Risa_Intro_10", "Risa_Intro_11", "Risa_Intro_12", "Risa_Outro1_1", "Risa_Outro1_2", "Risa_Outro1_3", "Risa_Outro1_4", "Risa_Outro1_5", "Risa_Outro1_6", "Risa_Outro1_7", "Risa_Outro1_8", "Risa_Outro1_9", "Risa_Outro1_10", "Risa_Outro1_11", "Risa_Outro1_12", "Risa_Outro2_1", "Risa_Outro2_2", "Risa_Outro2_3", "Risa_Outro2_4", "Risa_Outro2_5", "Risa_Outro2_6", "Risa_Outro2_7", "Risa_Outro2_8", "Risa_Outro2_9", "Risa_Outro2_10", "Risa_Outro2_11", "Risa_Outro2_12", "JUDGE", "DBJudge_Intro_1", "DBJudge_Intro_2", "DBJudge_Intro_3", "DBJudge_Intro_4", "DBJudge_Intro_5", "DBJudge_Intro_6", "DBJudge_Intro_7", "DBJudge_Intro_8", "DBJudge_Intro_9", "DBJudge_Intro_10", "DBJudge_Intro_11", "DBJudge_Intro_12", "DBJudge_Outro1_1", "DBJudge_Outro1_2", "DBJudge_Outro1_3", "DBJudge_Outro1_4", "DBJudge_Outro1_5", "DBJudge_Outro1_6", "DBJudge_Outro1_7", "DBJudge_Outro1_8", "DBJudge_Outro1_9", "DBJudge_Outro1_10", "DBJudge_Outro1_11", "DBJudge_Outro1_12", "DBJudge_Outro1_13", "DBJudge_Outro2_1", "DBJudge_Outro2_2", "DBJudge_Outro2_3", "DBJudge_Outro2_4", "DBJudge_Outro2_5", "DBJudge_Outro2_6", "DBJudge_Outro2_7", "DBJudge_Outro2_8", "DBJudge_Outro2_9", "DBJudge_Outro2_10", "DBJudge_Outro2_11", "DBJudge_Outro2_12", "DONG", "Shao_Intro_1", "Shao_Intro_2", "Shao_Intro_3", "Shao_Intro_4", "Shao_Intro_5", "Shao_Intro_6", "Shao_Intro_7", "Shao_Intro_8", "Shao_Intro_9", "Shao_Intro_10", "Shao_Intro_11", "Shao_Intro_12", "Shao_Outro1_1", "Shao_Outro1_2", "Shao_Outro1_3", "Shao_Outro1_4", "Shao_Outro1_5", "Shao_Outro1_6", "Shao_Outro1_7", "Shao_Outro1_8", "Shao_Outro1_9", "Shao_Outro1_10", "Shao_Outro1_11", "Shao_Outro2_1", "Shao_Outro2_2", "Shao_Outro2_3", "Shao_Outro2_4", "Shao_Outro2_5", "Shao_Outro2_6", "Shao_Outro2_7", "Shao_Outro2_8", "Shao_Outro2_9", "Shao_Outro2_10", "Shao_Outro2_11", "Shao_Outro2_12", "JACK", "Jack_Intro_1", "Jack_Intro_2", "Jack_Intro_3", "Jack_Intro_4", "Jack_Intro_5", "Jack_Intro_6", "Jack_Intro_7", "Jack_Intro_8", "Jack_Intro_9", "Jack_Intro_10", "Jack_Intro_11", "Jack_Intro_12", "Jack_Outro1_1", "Jack_Outro1_2", "Jack_Outro1_3", "Jack_Outro1_4", "Jack_Outro1_5", "Jack_Outro1_6", "Jack_Outro1_7", "Jack_Outro1_8", "Jack_Outro1_9", "Jack_Outro1_10", "Jack_Outro1_11", "Jack_Outro1_12", "Jack_Outro2_1", "Jack_Outro2_2", "Jack_Outro2_3", "Jack_Outro2_4", "Jack_Outro2_5", "Jack_Outro2_6", "Jack_Outro2_7", "Jack_Outro2_8", "Jack_Outro2_9", "Jack_Outro2_10", "Jack_Outro2_11", "Jack_Outro2_12", "ANITA", "Ana_Intro_1", "Ana_Intro_2", "Ana_Intro_3", "Ana_Intro_4", "Ana_Intro_5", "Ana_Intro_6", "Ana_Intro_7", "Ana_Intro_8", "Ana_Intro_9", "Ana_Intro_10", "Ana_Intro_11", "Ana_Intro_12", "Ana_Outro1_1", "Ana_Outro1_2", "Ana_Outro1_3", "Ana_Outro1_4", "Ana_Outro1_5", "Ana_Outro1_6", "Ana_Outro1_7", "Ana_Outro1_8", "Ana_Outro1_9", "Ana_Outro1_10", "Ana_Outro1_11", "Ana_Outro1_12", "Ana_Outro2_1", "Ana_Outro2_2", "Ana_Outro2_3", "Ana_Outro2_4", "Ana_Outro2_5", "Ana_Outro2_6", "Ana_Outro2_7", "Ana_Outro2_8", "Ana_Outro2_9", "Ana_Outro2_10", "Ana_Outro2_11", "Ana_Outro2_12", };

        /// <summary>
        /// The values are implicit, starting at 0 and rising by one, so each member's number is its
        /// position, and the lookups cast it straight to a Rows index: Maromba_Intro_1 is 1,
        /// MIRANDA is 37 and Ana_Outro2_12 is 327. Reordering, inserting or removing a member
        /// shifts every later value onto a different row unless the constructor changes in step.
        /// The member names are also the strings GetRow(string) accepts, and Enum.Parse matches
        /// them case-sensitively.
        /// </summary>
        public enum rowIds
        {
            /// <summary>
            /// Value 0 and the first group row. The Maromba group runs through value 36: 12 intro
            /// members (1 to 12), 13 Outro1 members (13 to 25) and 11 Outro2 members (26 to 36).
            /// </summary>
            MAROMBA,
            /// <summary>
            /// Every group here has intro members numbered 1 to 12, but the Outro1 and Outro2
            /// counts vary between 10 and 13. Values therefore cannot be computed from a group's
            /// start with a fixed stride; they have to be counted.
            /// </summary>
            Maromba_Intro_1,
            Maromba_Intro_2,
            Maromba_Intro_3,
            Maromba_Intro_4,
            Maromba_Intro_5,
            Maromba_Intro_6,
            Maromba_Intro_7,
            Maromba_Intro_8,
            Maromba_Intro_9,
            Maromba_Intro_10,
            Maromba_Intro_11,
            Maromba_Intro_12,
            /// <summary>
            /// Value 13, which is 1 group row plus 12 intro members after MAROMBA at 0.
            /// </summary>
            Maromba_Outro1_1,
            Maromba_Outro1_2,
            Maromba_Outro1_3,
            Maromba_Outro1_4,
            Maromba_Outro1_5,
            Maromba_Outro1_6,
            Maromba_Outro1_7,
            Maromba_Outro1_8,
            Maromba_Outro1_9,
            Maromba_Outro1_10,
            Maromba_Outro1_11,
            Maromba_Outro1_12,
            Maromba_Outro1_13,
            /// <summary>
            /// Value 26, which is 13 plus the 13 Outro1 members. Maromba is one of two groups here
            /// with 13 Outro1 members, which pushes its Outro2 block one value later than a
            /// 12-member block would.
            /// </summary>
            Maromba_Outro2_1,
            Maromba_Outro2_2,
            Maromba_Outro2_3,
            Maromba_Outro2_4,
            Maromba_Outro2_5,
            Maromba_Outro2_6,
            Maromba_Outro2_7,
            Maromba_Outro2_8,
            Maromba_Outro2_9,
            Maromba_Outro2_10,
            Maromba_Outro2_11,
            /// <summary>
            /// Value 37, reached by counting the 37 Maromba members before it (1 + 12 + 13 + 11).
            /// This group has 12 intro, 11 Outro1 and 11 Outro2 members and ends at 71.
            /// </summary>
            MIRANDA,
            Miranda_Intro_1,
            Miranda_Intro_2,
            Miranda_Intro_3,
            Miranda_Intro_4,
            Miranda_Intro_5,
            Miranda_Intro_6,
            Miranda_Intro_7,
            Miranda_Intro_8,
            Miranda_Intro_9,
            Miranda_Intro_10,
            Miranda_Intro_11,
            Miranda_Intro_12,
            Miranda_Outro1_1,
            Miranda_Outro1_2,
            Miranda_Outro1_3,
            Miranda_Outro1_4,
            Miranda_Outro1_5,
            Miranda_Outro1_6,
            Miranda_Outro1_7,
            Miranda_Outro1_8,
            Miranda_Outro1_9,
            Miranda_Outro1_10,
            Miranda_Outro1_11,
            Miranda_Outro2_1,
            Miranda_Outro2_2,
            Miranda_Outro2_3,
            Miranda_Outro2_4,
            Miranda_Outro2_5,
            Miranda_Outro2_6,
            Miranda_Outro2_7,
            Miranda_Outro2_8,
            Miranda_Outro2_9,
            Miranda_Outro2_10,
            Miranda_Outro2_11,
            /// <summary>
            /// Value 72, which is 37 plus the 35 Miranda members. The Svet group holds 12 intro, 11
            /// Outro1 and 13 Outro2 members, so Svet_Outro2_13 is 108.
            /// </summary>
            SVET,
            Svet_Intro_1,
            Svet_Intro_2,
            Svet_Intro_3,
            Svet_Intro_4,
            Svet_Intro_5,
            Svet_Intro_6,
            Svet_Intro_7,
            Svet_Intro_8,
            Svet_Intro_9,
            Svet_Intro_10,
            Svet_Intro_11,
            Svet_Intro_12,
            Svet_Outro1_1,
            Svet_Outro1_2,
            Svet_Outro1_3,
            Svet_Outro1_4,
            Svet_Outro1_5,
            Svet_Outro1_6,
            Svet_Outro1_7,
            Svet_Outro1_8,
            Svet_Outro1_9,
            Svet_Outro1_10,
            Svet_Outro1_11,
            Svet_Outro2_1,
            Svet_Outro2_2,
            Svet_Outro2_3,
            Svet_Outro2_4,
            Svet_Outro2_5,
            Svet_Outro2_6,
            Svet_Outro2_7,
            Svet_Outro2_8,
            Svet_Outro2_9,
            Svet_Outro2_10,
            Svet_Outro2_11,
            Svet_Outro2_12,
            Svet_Outro2_13,
            /// <summary>
            /// Value 109. Samuel is the smallest group here at 34 members: its Outro1 block has
            /// only 10 members (values 122 to 131) and its Outro2 block has 11, ending at 142.
            /// </summary>
            SAMUEL,
            Samuel_Intro_1,
            Samuel_Intro_2,
            Samuel_Intro_3,
            Samuel_Intro_4,
            Samuel_Intro_5,
            Samuel_Intro_6,
            Samuel_Intro_7,
            Samuel_Intro_8,
            Samuel_Intro_9,
            Samuel_Intro_10,
            Samuel_Intro_11,
            Samuel_Intro_12,
            Samuel_Outro1_1,
            Samuel_Outro1_2,
            Samuel_Outro1_3,
            Samuel_Outro1_4,
            Samuel_Outro1_5,
            Samuel_Outro1_6,
            Samuel_Outro1_7,
            Samuel_Outro1_8,
            Samuel_Outro1_9,
            Samuel_Outro1_10,
            Samuel_Outro2_1,
            Samuel_Outro2_2,
            Samuel_Outro2_3,
            Samuel_Outro2_4,
            Samuel_Outro2_5,
            Samuel_Outro2_6,
            Samuel_Outro2_7,
            Samuel_Outro2_8,
            Samuel_Outro2_9,
            Samuel_Outro2_10,
            Samuel_Outro2_11,
            /// <summary>
            /// Value 143. Twelve intro, 12 Outro1 and 12 Outro2 members follow, up to 179.
            /// </summary>
            RISA,
            Risa_Intro_1,
            Risa_Intro_2,
            Risa_Intro_3,
            Risa_Intro_4,
            Risa_Intro_5,
            Risa_Intro_6,
            Risa_Intro_7,
            Risa_Intro_8,
            Risa_Intro_9,
            Risa_Intro_10,
            Risa_Intro_11,
            Risa_Intro_12,
            Risa_Outro1_1,
            Risa_Outro1_2,
            Risa_Outro1_3,
            Risa_Outro1_4,
            Risa_Outro1_5,
            Risa_Outro1_6,
            Risa_Outro1_7,
            Risa_Outro1_8,
            Risa_Outro1_9,
            Risa_Outro1_10,
            Risa_Outro1_11,
            Risa_Outro1_12,
            Risa_Outro2_1,
            Risa_Outro2_2,
            Risa_Outro2_3,
            Risa_Outro2_4,
            Risa_Outro2_5,
            Risa_Outro2_6,
            Risa_Outro2_7,
            Risa_Outro2_8,
            Risa_Outro2_9,
            Risa_Outro2_10,
            Risa_Outro2_11,
            Risa_Outro2_12,
            /// <summary>
            /// Value 180. The group row is named JUDGE while its members use the DBJudge_ prefix,
            /// so nothing here links a member to its group by name, only by position. With 38
            /// members, including 13 Outro1, it is the largest group.
            /// </summary>
            JUDGE,
            DBJudge_Intro_1,
            DBJudge_Intro_2,
            DBJudge_Intro_3,
            DBJudge_Intro_4,
            DBJudge_Intro_5,
            DBJudge_Intro_6,
            DBJudge_Intro_7,
            DBJudge_Intro_8,
            DBJudge_Intro_9,
            DBJudge_Intro_10,
            DBJudge_Intro_11,
            DBJudge_Intro_12,
            DBJudge_Outro1_1,
            DBJudge_Outro1_2,
            DBJudge_Outro1_3,
            DBJudge_Outro1_4,
            DBJudge_Outro1_5,
            DBJudge_Outro1_6,
            DBJudge_Outro1_7,
            DBJudge_Outro1_8,
            DBJudge_Outro1_9,
            DBJudge_Outro1_10,
            DBJudge_Outro1_11,
            DBJudge_Outro1_12,
            DBJudge_Outro1_13,
            DBJudge_Outro2_1,
            DBJudge_Outro2_2,
            DBJudge_Outro2_3,
            DBJudge_Outro2_4,
            DBJudge_Outro2_5,
            DBJudge_Outro2_6,
            DBJudge_Outro2_7,
            DBJudge_Outro2_8,
            DBJudge_Outro2_9,
            DBJudge_Outro2_10,
            DBJudge_Outro2_11,
            DBJudge_Outro2_12,
            /// <summary>
            /// Value 218. The members that follow are named Shao_, not DONG_, so a name lookup
            /// needs the exact member name, such as Shao_Intro_1 (219).
            /// </summary>
            DONG,
            Shao_Intro_1,
            Shao_Intro_2,
            Shao_Intro_3,
            Shao_Intro_4,
            Shao_Intro_5,
            Shao_Intro_6,
            Shao_Intro_7,
            Shao_Intro_8,
            Shao_Intro_9,
            Shao_Intro_10,
            Shao_Intro_11,
            Shao_Intro_12,
            Shao_Outro1_1,
            Shao_Outro1_2,
            Shao_Outro1_3,
            Shao_Outro1_4,
            Shao_Outro1_5,
            Shao_Outro1_6,
            Shao_Outro1_7,
            Shao_Outro1_8,
            Shao_Outro1_9,
            Shao_Outro1_10,
            Shao_Outro1_11,
            Shao_Outro2_1,
            Shao_Outro2_2,
            Shao_Outro2_3,
            Shao_Outro2_4,
            Shao_Outro2_5,
            Shao_Outro2_6,
            Shao_Outro2_7,
            Shao_Outro2_8,
            Shao_Outro2_9,
            Shao_Outro2_10,
            Shao_Outro2_11,
            Shao_Outro2_12,
            /// <summary>
            /// Value 254, which is 218 plus the 36 members of the DONG group (1 + 12 + 11 + 12).
            /// </summary>
            JACK,
            Jack_Intro_1,
            Jack_Intro_2,
            Jack_Intro_3,
            Jack_Intro_4,
            Jack_Intro_5,
            Jack_Intro_6,
            Jack_Intro_7,
            Jack_Intro_8,
            Jack_Intro_9,
            Jack_Intro_10,
            Jack_Intro_11,
            Jack_Intro_12,
            Jack_Outro1_1,
            Jack_Outro1_2,
            Jack_Outro1_3,
            Jack_Outro1_4,
            Jack_Outro1_5,
            Jack_Outro1_6,
            Jack_Outro1_7,
            Jack_Outro1_8,
            Jack_Outro1_9,
            Jack_Outro1_10,
            Jack_Outro1_11,
            Jack_Outro1_12,
            Jack_Outro2_1,
            Jack_Outro2_2,
            Jack_Outro2_3,
            Jack_Outro2_4,
            Jack_Outro2_5,
            Jack_Outro2_6,
            Jack_Outro2_7,
            Jack_Outro2_8,
            Jack_Outro2_9,
            Jack_Outro2_10,
            Jack_Outro2_11,
            Jack_Outro2_12,
            /// <summary>
            /// Value 291 and the last group row. Its Ana_ members run to Ana_Outro2_12 = 327, the
            /// highest value and the last index that exists in Rows.
            /// </summary>
            ANITA,
            Ana_Intro_1,
            Ana_Intro_2,
            Ana_Intro_3,
            Ana_Intro_4,
            Ana_Intro_5,
            Ana_Intro_6,
            Ana_Intro_7,
            Ana_Intro_8,
            Ana_Intro_9,
            Ana_Intro_10,
            Ana_Intro_11,
            Ana_Intro_12,
            Ana_Outro1_1,
            Ana_Outro1_2,
            Ana_Outro1_3,
            Ana_Outro1_4,
            Ana_Outro1_5,
            Ana_Outro1_6,
            Ana_Outro1_7,
            Ana_Outro1_8,
            Ana_Outro1_9,
            Ana_Outro1_10,
            Ana_Outro1_11,
            Ana_Outro1_12,
            Ana_Outro2_1,
            Ana_Outro2_2,
            Ana_Outro2_3,
            Ana_Outro2_4,
            Ana_Outro2_5,
            Ana_Outro2_6,
            Ana_Outro2_7,
            Ana_Outro2_8,
            Ana_Outro2_9,
            Ana_Outro2_10,
            Ana_Outro2_11,
            Ana_Outro2_12,
        }

        /// <summary>
        /// Backing list of every row, indexed by (int)rowIds. It starts empty, and the constructor
        /// appends 328 rows in enum order. Because lookups go by position, the order of the Add
        /// calls is the only link between a row and its enum value: Rows[40] is Miranda_Intro_3
        /// only because it is the 41st row added.
        /// </summary>
        public List<G2U_SubtitlesRow> Rows = new List<G2U_SubtitlesRow>();

        /// <summary>
        /// Private, so only the nested holder class creates the object. It runs once, when
        /// NestedG2U_Subtitles is initialised, and fills Rows in a single pass with no parsing or
        /// checking of the time strings.
        /// </summary>
        private G2U_Subtitles()
        {
            // Group rows pass string.Empty for both time arguments. They carry no timing of their
            // own and act only as markers, at indices 0, 37, 72, 109, 143, 180, 218, 254 and 291.
            Rows.Add (new G2U_SubtitlesRow ("MAROMBA", string.Empty, string.Empty));
            // Each timed row gets an id equal to its enum member's name and two strings in a fixed
            // mm:ss.t layout, with the second later than the first. Here that is 00:00.4 then
            // 00:03.5, a 3.1-second span when read as minutes and seconds.
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_1", "00:00.4", "00:03.5"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_2", "00:03.5", "00:08.9"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_3", "00:09.1", "00:12.5"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_4", "00:12.7", "00:16.6"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_5", "00:16.7", "00:20.7"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_6", "00:20.8", "00:24.5"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_7", "00:24.6", "00:30.3"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_8", "00:30.7", "00:34.0"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_9", "00:34.1", "00:42.3"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_10", "00:42.5", "00:47.2"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_11", "00:47.4", "00:52.4"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Intro_12", "00:52.5", "00:56.7"));
            // Timing restarts near zero at each Intro, Outro1 and Outro2 boundary:
            // Maromba_Intro_12 ends at 00:56.7 and Maromba_Outro1_1 starts at 00:00.0. So the
            // times only order rows within one block, and sorting or comparing across blocks by
            // time would mix blocks together.
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_1", "00:00.0", "00:04.9"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_2", "00:05.0", "00:09.4"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_3", "00:09.5", "00:14.9"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_4", "00:15.1", "00:19.0"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_5", "00:19.1", "00:21.0"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_6", "00:21.2", "00:32.1"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_7", "00:32.2", "00:38.7"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_8", "00:38.8", "00:41.3"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_9", "00:41.4", "00:44.1"));
            // Outro1_9 ends at 00:44.1 and Outro1_10 starts at that same value, so adjacent rows
            // may touch. Elsewhere rows leave a gap, as between 00:46.3 and 00:47.1 before
            // Outro1_11.
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_10", "00:44.1", "00:46.3"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_11", "00:47.1", "00:51.9"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_12", "00:52.1", "00:56.2"));
            // Values past one minute carry into the minutes field, as in 01:04.5. Because the
            // widths are fixed, string order matches time order for the values in this table.
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro1_13", "00:56.3", "01:04.5"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_1", "00:01.3", "00:05.7"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_2", "00:06.1", "00:10.2"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_3", "00:10.3", "00:15.7"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_4", "00:16.8", "00:21.0"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_5", "00:21.1", "00:25.5"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_6", "00:25.8", "00:32.5"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_7", "00:33.6", "00:41.3"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_8", "00:41.4", "00:48.2"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_9", "00:49.9", "00:56.6"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_10", "00:56.7", "01:04.1"));
            Rows.Add (new G2U_SubtitlesRow ("Maromba_Outro2_11", "01:04.1", "01:09.0"));
            // Index 37, which must equal (int)rowIds.MIRANDA; exactly 37 Add calls come before
            // this one.
            Rows.Add (new G2U_SubtitlesRow ("MIRANDA", string.Empty, string.Empty));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_1", "00:00.9", "00:06.6"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_2", "00:06.6", "00:09.8"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_3", "00:10.0", "00:15.2"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_4", "00:15.2", "00:17.4"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_5", "00:17.6", "00:21.8"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_6", "00:21.8", "00:27.6"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_7", "00:27.8", "00:34.8"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_8", "00:35.3", "00:42.2"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_9", "00:42.3", "00:48.4"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_10", "00:48.7", "00:53.5"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_11", "00:53.7", "01:01.9"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Intro_12", "01:01.9", "01:09.2"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_1", "00:00.3", "00:06.5"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_2", "00:06.6", "00:13.8"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_3", "00:14.0", "00:22.4"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_4", "00:22.7", "00:30.5"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_5", "00:30.6", "00:38.2"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_6", "00:38.6", "00:45.1"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_7", "00:45.2", "00:50.2"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_8", "00:50.4", "00:54.0"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_9", "00:54.3", "01:01.6"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_10", "01:01.8", "01:09.6"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro1_11", "01:09.8", "01:21.4"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_1", "00:00.2", "00:06.5"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_2", "00:06.8", "00:13.8"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_3", "00:14.1", "00:22.3"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_4", "00:22.9", "00:30.0"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_5", "00:30.1", "00:38.7"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_6", "00:39.0", "00:46.4"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_7", "00:46.7", "00:52.0"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_8", "00:54.0", "00:59.5"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_9", "00:59.7", "01:03.6"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_10", "01:03.7", "01:06.7"));
            Rows.Add (new G2U_SubtitlesRow ("Miranda_Outro2_11", "01:07.1", "01:11.4"));
            // Index 72, matching rowIds.SVET after the 35 Miranda rows.
            Rows.Add (new G2U_SubtitlesRow ("SVET", string.Empty, string.Empty));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_1", "00:00.1", "00:02.6"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_2", "00:02.6", "00:06.4"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_3", "00:06.6", "00:10.1"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_4", "00:10.3", "00:13.8"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_5", "00:13.9", "00:17.8"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_6", "00:18.4", "00:24.6"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_7", "00:24.7", "00:29.0"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_8", "00:29.1", "00:33.5"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_9", "00:33.6", "00:38.8"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_10", "00:39.2", "00:42.7"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_11", "00:42.8", "00:50.6"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Intro_12", "00:50.7", "00:57.4"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_1", "00:00.3", "00:04.9"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_2", "00:05.2", "00:10.5"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_3", "00:10.5", "00:14.3"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_4", "00:14.6", "00:18.8"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_5", "00:18.9", "00:22.5"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_6", "00:22.7", "00:31.7"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_7", "00:31.9", "00:39.8"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_8", "00:40.3", "00:44.6"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_9", "00:44.7", "00:49.8"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_10", "00:50.0", "00:55.2"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro1_11", "00:55.3", "01:00.7"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_1", "00:00.3", "00:04.5"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_2", "00:05.3", "00:09.9"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_3", "00:10.3", "00:14.2"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_4", "00:14.3", "00:19.8"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_5", "00:19.9", "00:22.9"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_6", "00:23.2", "00:26.7"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_7", "00:27.0", "00:31.3"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_8", "00:31.6", "00:35.2"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_9", "00:35.4", "00:41.4"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_10", "00:41.6", "00:48.7"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_11", "00:48.9", "00:50.6"));
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_12", "00:51.2", "00:58.7"));
            // Svet_Outro2_13 lands at index 108, matching rowIds.Svet_Outro2_13, because Svet is
            // the one group with 13 Outro2 rows and the enum lists the same 13.
            Rows.Add (new G2U_SubtitlesRow ("Svet_Outro2_13", "00:59.2", "01:06.9"));
            // Index 109, matching rowIds.SAMUEL.
            Rows.Add (new G2U_SubtitlesRow ("SAMUEL", string.Empty, string.Empty));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_1", "00:00.3", "00:04.5"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_2", "00:04.9", "00:10.0"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_3", "00:10.6", "00:18.7"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_4", "00:19.2", "00:23.8"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_5", "00:24.1", "00:31.6"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_6", "00:32.0", "00:35.8"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_7", "00:35.9", "00:44.2"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_8", "00:44.7", "00:51.9"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_9", "00:52.4", "00:58.8"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_10", "00:59.0", "01:08.2"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_11", "01:08.6", "01:16.6"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Intro_12", "01:16.9", "01:25.1"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro1_1", "00:00.6", "00:08.0"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro1_2", "00:08.2", "00:12.3"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro1_3", "00:12.4", "00:16.9"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro1_4", "00:17.1", "00:18.3"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro1_5", "00:18.8", "00:24.7"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro1_6", "00:24.9", "00:32.7"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro1_7", "00:33.2", "00:40.3"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro1_8", "00:40.4", "00:45.1"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro1_9", "00:46.2", "00:52.8"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro1_10", "00:53.0", "00:57.7"));
            // Index 132: the Samuel group row at 109, plus 1, plus 12 intro rows, plus 10 Outro1
            // rows. With only 10 Outro1 rows, each later Samuel row sits one lower than the 11-row
            // pattern of Miranda and Svet would give.
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_1", "00:00.3", "00:04.8"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_2", "00:05.1", "00:09.7"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_3", "00:10.0", "00:11.4"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_4", "00:11.8", "00:13.9"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_5", "00:14.6", "00:23.9"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_6", "00:24.7", "00:29.4"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_7", "00:30.5", "00:38.8"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_8", "00:39.9", "00:49.8"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_9", "00:50.8", "00:55.5"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_10", "00:56.1", "01:04.3"));
            Rows.Add (new G2U_SubtitlesRow ("Samuel_Outro2_11", "01:04.9", "01:16.3"));
            // Index 143, matching rowIds.RISA.
            Rows.Add (new G2U_SubtitlesRow ("RISA", string.Empty, string.Empty));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_1", "00:01.0", "00:05.0"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_2", "00:05.1", "00:11.6"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_3", "00:12.4", "00:18.6"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_4", "00:18.9", "00:26.0"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_5", "00:27.0", "00:30.2"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_6", "00:30.3", "00:38.0"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_7", "00:38.1", "00:45.7"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_8", "00:47.0", "00:54.4"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_9", "00:55.2", "01:00.4"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_10", "01:01.2", "01:07.4"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_11", "01:07.4", "01:16.6"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Intro_12", "01:16.7", "01:25.0"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_1", "00:00.7", "00:07.2"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_2", "00:07.4", "00:10.3"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_3", "00:11.0", "00:17.5"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_4", "00:17.9", "00:27.2"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_5", "00:27.4", "00:32.6"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_6", "00:32.6", "00:36.0"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_7", "00:36.3", "00:44.9"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_8", "00:45.3", "00:50.0"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_9", "00:50.6", "00:54.6"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_10", "00:55.0", "01:00.3"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_11", "01:00.6", "01:05.1"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro1_12", "01:05.5", "01:13.8"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_1", "00:00.7", "00:07.3"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_2", "00:07.4", "00:10.1"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_3", "00:11.2", "00:17.9"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_4", "00:18.3", "00:25.6"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_5", "00:26.6", "00:33.2"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_6", "00:34.3", "00:39.9"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_7", "00:40.2", "00:47.4"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_8", "00:48.4", "00:56.1"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_9", "00:56.2", "01:03.6"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_10", "01:03.9", "01:12.2"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_11", "01:12.6", "01:20.8"));
            Rows.Add (new G2U_SubtitlesRow ("Risa_Outro2_12", "01:21.3", "01:25.1"));
            // Index 180, matching rowIds.JUDGE. The DBJudge_ rows after it belong to this group
            // only by their position.
            Rows.Add (new G2U_SubtitlesRow ("JUDGE", string.Empty, string.Empty));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_1", "00:00.6", "00:04.8"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_2", "00:05.1", "00:08.2"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_3", "00:08.4", "00:14.2"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_4", "00:14.4", "00:20.9"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_5", "00:21.0", "00:28.5"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_6", "00:28.7", "00:34.8"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_7", "00:34.8", "00:41.9"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_8", "00:42.1", "00:46.8"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_9", "00:46.8", "00:52.9"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_10", "00:53.0", "01:02.1"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_11", "01:02.2", "01:07.5"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Intro_12", "01:07.6", "01:10.7"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_1", "00:00.1", "00:07.8"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_2", "00:08.4", "00:17.2"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_3", "00:17.7", "00:23.5"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_4", "00:24.1", "00:30.5"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_5", "00:30.9", "00:34.9"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_6", "00:35.0", "00:39.3"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_7", "00:39.7", "00:41.1"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_8", "00:41.6", "00:49.6"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_9", "00:50.1", "00:59.0"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_10", "00:59.1", "01:01.5"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_11", "01:01.7", "01:05.6"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_12", "01:05.9", "01:14.5"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro1_13", "01:14.7", "01:16.1"));
            // DBJudge_Outro2_1 to _3 repeat the times of DBJudge_Outro1_1 to _3. Each is still its
            // own entry, and nothing in this class requires times to be unique.
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_1", "00:00.1", "00:07.8"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_2", "00:08.4", "00:17.2"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_3", "00:17.7", "00:23.5"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_4", "00:23.9", "00:27.7"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_5", "00:28.0", "00:35.1"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_6", "00:35.5", "00:38.4"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_7", "00:38.6", "00:45.7"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_8", "00:46.0", "00:51.5"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_9", "00:51.7", "00:57.1"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_10", "00:57.2", "01:03.4"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_11", "01:03.8", "01:07.0"));
            Rows.Add (new G2U_SubtitlesRow ("DBJudge_Outro2_12", "01:07.4", "01:10.7"));
            // Index 218, matching rowIds.DONG. The Shao_ rows that follow are looked up by their
            // own names.
            Rows.Add (new G2U_SubtitlesRow ("DONG", string.Empty, string.Empty));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_1", "00:00.7", "00:08.8"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_2", "00:08.9", "00:16.7"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_3", "00:17.0", "00:25.8"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_4", "00:26.0", "00:33.6"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_5", "00:33.7", "00:42.3"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_6", "00:42.7", "00:51.2"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_7", "00:51.3", "01:00.7"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_8", "01:01.1", "01:10.6"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_9", "01:10.7", "01:20.8"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_10", "01:21.0", "01:29.1"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_11", "01:29.3", "01:36.3"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Intro_12", "01:36.6", "01:44.6"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_1", "00:01.1", "00:08.6"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_2", "00:09.2", "00:17.4"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_3", "00:18.4", "00:21.3"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_4", "00:21.6", "00:27.1"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_5", "00:28.0", "00:33.6"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_6", "00:35.1", "00:37.8"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_7", "00:38.7", "00:43.7"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_8", "00:44.1", "00:47.1"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_9", "00:47.4", "00:51.9"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_10", "00:54.7", "00:58.0"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro1_11", "00:59.5", "01:08.1"));
            // Shao_Outro2_1 to _5 repeat the times of Shao_Outro1_1 to _5. From _6 on the two
            // blocks differ: both _6 rows start at 00:35.1 but end at different times.
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_1", "00:01.1", "00:08.6"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_2", "00:09.2", "00:17.4"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_3", "00:18.4", "00:21.3"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_4", "00:21.6", "00:27.1"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_5", "00:28.0", "00:33.6"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_6", "00:35.1", "00:45.4"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_7", "00:46.2", "00:52.1"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_8", "00:52.5", "00:57.6"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_9", "00:58.3", "01:07.3"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_10", "01:08.2", "01:15.6"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_11", "01:15.8", "01:23.6"));
            Rows.Add (new G2U_SubtitlesRow ("Shao_Outro2_12", "01:24.2", "01:33.3"));
            // Index 254, matching rowIds.JACK.
            Rows.Add (new G2U_SubtitlesRow ("JACK", string.Empty, string.Empty));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_1", "00:00.9", "00:04.9"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_2", "00:05.0", "00:13.0"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_3", "00:14.0", "00:17.7"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_4", "00:17.9", "00:23.0"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_5", "00:23.1", "00:26.0"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_6", "00:26.1", "00:29.2"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_7", "00:30.3", "00:34.2"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_8", "00:34.5", "00:43.3"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_9", "00:43.4", "00:49.0"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_10", "00:49.2", "00:52.2"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_11", "00:52.6", "00:58.2"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Intro_12", "00:58.5", "01:04.0"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_1", "00:00.4", "00:05.7"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_2", "00:06.4", "00:14.9"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_3", "00:15.0", "00:18.6"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_4", "00:19.9", "00:23.0"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_5", "00:23.2", "00:25.9"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_6", "00:26.3", "00:30.7"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_7", "00:32.1", "00:37.0"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_8", "00:37.3", "00:42.1"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_9", "00:42.4", "00:43.5"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_10", "00:43.7", "00:50.2"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_11", "00:51.6", "00:56.7"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro1_12", "00:56.8", "01:03.0"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_1", "00:01.1", "00:05.2"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_2", "00:05.4", "00:09.1"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_3", "00:09.3", "00:18.1"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_4", "00:19.6", "00:27.1"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_5", "00:27.2", "00:32.7"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_6", "00:33.1", "00:41.7"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_7", "00:43.1", "00:48.2"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_8", "00:48.6", "00:52.0"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_9", "00:53.8", "00:57.5"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_10", "00:57.7", "01:04.8"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_11", "01:05.2", "01:09.5"));
            Rows.Add (new G2U_SubtitlesRow ("Jack_Outro2_12", "01:09.7", "01:11.2"));
            // Index 291, matching rowIds.ANITA, the last group row.
            Rows.Add (new G2U_SubtitlesRow ("ANITA", string.Empty, string.Empty));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_1", "00:00.6", "00:03.8"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_2", "00:03.9", "00:12.8"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_3", "00:14.1", "00:21.6"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_4", "00:21.7", "00:28.0"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_5", "00:29.4", "00:37.1"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_6", "00:37.2", "00:45.3"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_7", "00:45.6", "00:53.9"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_8", "00:54.0", "01:02.1"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_9", "01:02.6", "01:10.4"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_10", "01:10.5", "01:17.7"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_11", "01:17.8", "01:24.6"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Intro_12", "01:24.7", "01:35.7"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_1", "00:01.4", "00:05.5"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_2", "00:05.6", "00:11.7"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_3", "00:12.1", "00:19.3"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_4", "00:19.7", "00:28.9"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_5", "00:30.5", "00:37.1"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_6", "00:37.8", "00:46.1"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_7", "00:46.3", "00:54.9"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_8", "00:55.4", "00:59.5"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_9", "00:59.6", "01:03.6"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_10", "01:03.7", "01:09.3"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_11", "01:10.5", "01:18.1"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro1_12", "01:18.2", "01:26.2"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_1", "00:00.2", "00:02.5"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_2", "00:02.6", "00:06.8"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_3", "00:07.0", "00:12.5"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_4", "00:13.6", "00:17.6"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_5", "00:17.7", "00:24.1"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_6", "00:24.4", "00:30.4"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_7", "00:30.7", "00:38.7"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_8", "00:39.7", "00:46.5"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_9", "00:46.7", "00:53.9"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_10", "00:53.9", "00:59.4"));
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_11", "01:00.5", "01:05.5"));
            // Last Add, at index 327. Rows.Count is 328 once the constructor ends, so no row
            // exists for an id whose int value is above 327.
            Rows.Add (new G2U_SubtitlesRow ("Ana_Outro2_12", "01:05.6", "01:12.4"));
        }

        /// <summary>
        /// Shared access point. It returns the same object on every call, created the first time
        /// this getter reads NestedG2U_Subtitles.instance.
        /// </summary>
        public static G2U_Subtitles Instance
        {
            get
            {
                return NestedG2U_Subtitles.instance;
            }
        }

        /// <summary>
        /// Holder type for lazy creation: the field initialiser below runs only when the runtime
        /// initialises this class. That happens when instance is first read, so the 328-row table
        /// is built only when Instance is first used.
        /// </summary>
        private class NestedG2U_Subtitles
        {
            /// <summary>
            /// An explicit static constructor, even an empty one, makes C# leave out the
            /// beforefieldinit flag. The runtime then runs the type initialiser at first access to
            /// instance rather than at any earlier point it chooses.
            /// </summary>
            static NestedG2U_Subtitles()
            {
            }

            /// <summary>
            /// Built once by the type initialiser. The runtime runs a type initialiser only once
            /// per application domain, so several first calls to Instance arriving together all see
            /// one object.
            /// </summary>
            internal static readonly G2U_Subtitles instance = new G2U_Subtitles();
        }

        // ***************** IGoogle2uDB implementation *****************

        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            // Name-based lookup for IGoogle2uDB. It parses the name into a rowIds value, casts it
            // to int, indexes Rows, and returns the row as IGoogle2uRow, or null after logging if
            // the parse or the index throws an ArgumentException. Example: "SVET" parses to 72 and
            // returns Rows[72], the SVET group row with empty times. "svet" does not match,
            // because the parse is case-sensitive, so an error is logged and null comes back.
            IGoogle2uRow returnObj = null;
            
            // The try covers both the parse and the List index, so a failure in either lands in
            // the one catch below.
            try
            {
                // Enum.Parse also accepts digit strings and comma lists. "5" gives Rows[5]
                // (Maromba_Intro_5), and "MAROMBA, MIRANDA" ORs 0 and 37 into 37. A digit string
                // outside 0 to 327, such as "400", parses but makes the List indexer throw
                // ArgumentOutOfRangeException. That derives from ArgumentException, so the catch
                // handles it, and likewise the ArgumentNullException thrown for a null name.
                returnObj = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch(System.ArgumentException)
            {
                // The same message is logged for every caught case, including a digit string whose
                // value has no row. Nothing is rethrown, so the caller's only signal is the null
                // result.
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");  
            }
            
            // Null on any caught failure; otherwise the same G2U_SubtitlesRow object stored in
            // Rows, not a copy.
            return returnObj;
        }

        /// <summary>
        /// Enum-based lookup for IGoogle2uDB. It casts the id straight to an int index with no
        /// parsing, so for a declared member it finds the matching row as long as the enum and the
        /// Add order stay aligned. For example, Maromba_Outro2_1 gives Rows[26].
        /// </summary>
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            IGoogle2uRow returnObj = null;
            
            try
            {
                // rowIds is an ordinary enum, so a caller can cast any int to it, and the cast
                // here passes that number through unchanged as the index.
                returnObj = Rows[(int)in_RowID];
            }
            catch(System.Collections.Generic.KeyNotFoundException k)
            {
                // Logs the id, printed as its member name or as a number for a value with no
                // member, along with the exception message, and leaves returnObj null.
                Debug.LogError(in_RowID + " not found: " + k.Message);  
            }
            
            // Returned as the interface type; callers who need the concrete row use GetRow
            // instead.
            return returnObj;
        }

        // ***************** End IGoogle2uDB implementation *****************

        public G2U_SubtitlesRow GetRow(rowIds in_RowID)
        {
            // Typed version of GetGenRow(rowIds): the same index arithmetic, but the result is
            // declared as G2U_SubtitlesRow, so callers need no cast from IGoogle2uRow.
            G2U_SubtitlesRow returnObj = null;
            try
            {
                // Example: rowIds.JUDGE is 180, and Rows[180] is the JUDGE group row, added with
                // two empty strings.
                returnObj = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException k)
            {
                // Same logging and null result as the enum overload of GetGenRow.
                Debug.LogError(in_RowID + " not found: " + k.Message);
            }
            return returnObj;
        }
        /// <summary>
        /// Typed version of GetGenRow(string): the same parse, cast and catch, differing only in
        /// the declared return type. It matches names case-sensitively in the same way and accepts
        /// digit strings and comma lists too.
        /// </summary>
        public G2U_SubtitlesRow GetRow(string in_RowString)
        {
            G2U_SubtitlesRow returnObj = null;
            try
            {
                // Example: "Shao_Intro_1" parses to 219 and returns Rows[219], added with 00:00.7
                // and 00:08.8. "DONG_Intro_1" is not a member, so Enum.Parse throws
                // ArgumentException.
                returnObj = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (System.ArgumentException)
            {
                // Unknown names, null, an empty string and out-of-range digit strings all end up
                // here, since each raises ArgumentException or one of its subclasses. The method
                // does not throw for any of them.
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            // Null means the name was rejected or had no row. A group row that is found is not
            // null, but it was built with empty times, so callers reading its times must allow for
            // that.
            return returnObj;
        }
    }
} // namespace Google2u
