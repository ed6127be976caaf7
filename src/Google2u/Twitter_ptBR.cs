/*
 * Holds a fixed, in-memory table of 452 short text rows and gives access to it through one lazily
 * created shared instance. The rows alternate between a message string and an @-prefixed handle
 * string. The private constructor fills the Rows list in exactly the order of the rowIds
 * enumeration, so each enum member's numeric value is also the position of its row. Lookups either
 * index Rows directly with a rowIds value, or first turn a name string into a rowIds value with
 * Enum.Parse. A failed name lookup is logged through Unity's Debug.LogError and yields null
 * instead of an exception, and the enum, rowNames and the Rows.Add sequence must keep the same
 * order.
 */
using System.Collections.Generic;
using System;
using Google2u;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// The constructor is private and the class is sealed, so the only instance is the one the
	/// nested holder class builds and Instance returns. The class is declared as an IGoogle2uDB.
	/// GetGenRow returns a Twitter_ptBRRow through the IGoogle2uRow type, so the row class must
	/// implement that interface for these assignments to compile. All state lives in instance
	/// fields: the Rows list and the rowNames array.
	/// </summary>
	public sealed class Twitter_ptBR : IGoogle2uDB
	{
		/// <summary>
		/// Holder for the singleton. It declares an explicit static constructor, so the runtime
		/// runs that constructor once, the first time the instance field is read. That read happens
		/// inside the Instance getter, so the table of 452 rows is built on the first Instance call
		/// and not when the outer type is first mentioned. Reading any member of the outer class
		/// other than Instance does not create the table.
		/// </summary>
		private class NestedTwitter_ptBR
		{
			/// <summary>
			/// The one shared table. readonly fixes the reference once the static constructor has
			/// assigned it, but the object stays mutable, including its public Rows list and
			/// rowNames array, so changes made by one caller are seen by every other caller.
			/// </summary>
			internal static readonly Twitter_ptBR instance;

			/// <summary>
			/// The runtime runs a type's static constructor at most once, and it blocks other
			/// threads that touch the type until that run finishes. Concurrent first calls to
			/// Instance therefore all receive the same fully built object, and no explicit lock is
			/// needed around construction.
			/// </summary>
			static NestedTwitter_ptBR()
			{
				// This calls the private constructor, which adds all 452 rows before the
				// assignment completes. Any code that obtains the reference therefore sees the
				// complete list, never a partly filled one.
				Twitter_ptBR.NestedTwitter_ptBR.instance = new Twitter_ptBR();
			}
		}

		/// <summary>
		/// Row identifiers, one per row, in 226 GC/AGC pairs for 452 members. No member has an
		/// explicit value, so the compiler numbers them from 0 upward in declaration order, and
		/// every lookup uses that number as a position in Rows. For row number n, GC_n has value 2
		/// × (n − 1) and AGC_n has value 2 × (n − 1) + 1; for example, GC_003 is 4 and AGC_003 is
		/// 5. Inserting, removing or reordering a member shifts every later value and must be
		/// matched by the same change in the constructor and in rowNames.
		/// </summary>
		public enum rowIds
		{
			/// <summary>
			/// Value 0, the first position in Rows. Its pair AGC_001 is value 1, and every GC
			/// member has an even value and every AGC member an odd one.
			/// </summary>
			GC_001,
			AGC_001,
			GC_002,
			AGC_002,
			GC_003,
			AGC_003,
			GC_004,
			AGC_004,
			GC_005,
			AGC_005,
			GC_006,
			AGC_006,
			GC_007,
			AGC_007,
			GC_008,
			AGC_008,
			GC_009,
			AGC_009,
			GC_010,
			AGC_010,
			GC_011,
			AGC_011,
			GC_012,
			AGC_012,
			GC_013,
			AGC_013,
			GC_014,
			AGC_014,
			GC_015,
			AGC_015,
			GC_016,
			AGC_016,
			GC_017,
			AGC_017,
			GC_018,
			AGC_018,
			GC_019,
			AGC_019,
			GC_020,
			AGC_020,
			GC_021,
			AGC_021,
			GC_022,
			AGC_022,
			GC_023,
			AGC_023,
			GC_024,
			AGC_024,
			GC_025,
			AGC_025,
			GC_026,
			AGC_026,
			GC_027,
			AGC_027,
			GC_028,
			AGC_028,
			GC_029,
			AGC_029,
			GC_030,
			AGC_030,
			GC_031,
			AGC_031,
			GC_032,
			AGC_032,
			GC_033,
			AGC_033,
			GC_034,
			AGC_034,
			GC_035,
			AGC_035,
			GC_036,
			AGC_036,
			GC_037,
			AGC_037,
			GC_038,
			AGC_038,
			GC_039,
			AGC_039,
			GC_040,
			AGC_040,
			GC_041,
			AGC_041,
			GC_042,
			AGC_042,
			GC_043,
			AGC_043,
			GC_044,
			AGC_044,
			GC_045,
			AGC_045,
			GC_046,
			AGC_046,
			GC_047,
			AGC_047,
			GC_048,
			AGC_048,
			GC_049,
			AGC_049,
			GC_050,
			AGC_050,
			GC_051,
			AGC_051,
			GC_052,
			AGC_052,
			GC_053,
			AGC_053,
			GC_054,
			AGC_054,
			GC_055,
			AGC_055,
			GC_056,
			AGC_056,
			GC_057,
			AGC_057,
			GC_058,
			AGC_058,
			GC_059,
			AGC_059,
			GC_060,
			AGC_060,
			GC_061,
			AGC_061,
			GC_062,
			AGC_062,
			GC_063,
			AGC_063,
			GC_064,
			AGC_064,
			GC_065,
			AGC_065,
			GC_066,
			AGC_066,
			GC_067,
			AGC_067,
			GC_068,
			AGC_068,
			GC_069,
			AGC_069,
			GC_070,
			AGC_070,
			GC_071,
			AGC_071,
			GC_072,
			AGC_072,
			GC_073,
			AGC_073,
			GC_074,
			AGC_074,
			GC_075,
			AGC_075,
			GC_076,
			AGC_076,
			GC_077,
			AGC_077,
			GC_078,
			AGC_078,
			GC_079,
			AGC_079,
			GC_080,
			AGC_080,
			GC_081,
			AGC_081,
			GC_082,
			AGC_082,
			GC_083,
			AGC_083,
			GC_084,
			AGC_084,
			GC_085,
			AGC_085,
			GC_086,
			AGC_086,
			GC_087,
			AGC_087,
			GC_088,
			AGC_088,
			GC_089,
			AGC_089,
			GC_090,
			AGC_090,
			GC_091,
			AGC_091,
			GC_092,
			AGC_092,
			GC_093,
			AGC_093,
			GC_094,
			AGC_094,
			GC_095,
			AGC_095,
			GC_096,
			AGC_096,
			GC_097,
			AGC_097,
			GC_098,
			AGC_098,
			GC_099,
			AGC_099,
			/// <summary>
			/// Value 198, from 2 × (100 − 1). Its pair AGC_100 is 199.
			/// </summary>
			GC_100,
			AGC_100,
			GC_101,
			AGC_101,
			GC_102,
			AGC_102,
			GC_103,
			AGC_103,
			GC_104,
			AGC_104,
			GC_105,
			AGC_105,
			GC_106,
			AGC_106,
			GC_107,
			AGC_107,
			GC_108,
			AGC_108,
			GC_109,
			AGC_109,
			GC_110,
			AGC_110,
			GC_111,
			AGC_111,
			GC_112,
			AGC_112,
			GC_113,
			AGC_113,
			GC_114,
			AGC_114,
			GC_115,
			AGC_115,
			GC_116,
			AGC_116,
			GC_117,
			AGC_117,
			GC_118,
			AGC_118,
			GC_119,
			AGC_119,
			GC_120,
			AGC_120,
			GC_121,
			AGC_121,
			GC_122,
			AGC_122,
			GC_123,
			AGC_123,
			GC_124,
			AGC_124,
			GC_125,
			AGC_125,
			GC_126,
			AGC_126,
			GC_127,
			AGC_127,
			GC_128,
			AGC_128,
			GC_129,
			AGC_129,
			GC_130,
			AGC_130,
			GC_131,
			AGC_131,
			GC_132,
			AGC_132,
			GC_133,
			AGC_133,
			GC_134,
			AGC_134,
			GC_135,
			AGC_135,
			GC_136,
			AGC_136,
			GC_137,
			AGC_137,
			GC_138,
			AGC_138,
			GC_139,
			AGC_139,
			GC_140,
			AGC_140,
			GC_141,
			AGC_141,
			GC_142,
			AGC_142,
			GC_143,
			AGC_143,
			GC_144,
			AGC_144,
			GC_145,
			AGC_145,
			GC_146,
			AGC_146,
			GC_147,
			AGC_147,
			GC_148,
			AGC_148,
			GC_149,
			AGC_149,
			/// <summary>
			/// Value 298, from 2 × (150 − 1), halfway through the pairs by count of members up to
			/// here.
			/// </summary>
			GC_150,
			AGC_150,
			GC_151,
			AGC_151,
			GC_152,
			AGC_152,
			GC_153,
			AGC_153,
			GC_154,
			AGC_154,
			GC_155,
			AGC_155,
			GC_156,
			AGC_156,
			GC_157,
			AGC_157,
			GC_158,
			AGC_158,
			GC_159,
			AGC_159,
			GC_160,
			AGC_160,
			GC_161,
			AGC_161,
			GC_162,
			AGC_162,
			GC_163,
			AGC_163,
			GC_164,
			AGC_164,
			GC_165,
			AGC_165,
			GC_166,
			AGC_166,
			GC_167,
			AGC_167,
			GC_168,
			AGC_168,
			GC_169,
			AGC_169,
			GC_170,
			AGC_170,
			GC_171,
			AGC_171,
			GC_172,
			AGC_172,
			GC_173,
			AGC_173,
			GC_174,
			AGC_174,
			GC_175,
			AGC_175,
			GC_176,
			AGC_176,
			GC_177,
			AGC_177,
			GC_178,
			AGC_178,
			GC_179,
			AGC_179,
			GC_180,
			AGC_180,
			GC_181,
			AGC_181,
			GC_182,
			AGC_182,
			GC_183,
			AGC_183,
			GC_184,
			AGC_184,
			GC_185,
			AGC_185,
			GC_186,
			AGC_186,
			GC_187,
			AGC_187,
			GC_188,
			AGC_188,
			GC_189,
			AGC_189,
			GC_190,
			AGC_190,
			GC_191,
			AGC_191,
			GC_192,
			AGC_192,
			GC_193,
			AGC_193,
			GC_194,
			AGC_194,
			GC_195,
			AGC_195,
			GC_196,
			AGC_196,
			GC_197,
			AGC_197,
			GC_198,
			AGC_198,
			GC_199,
			AGC_199,
			GC_200,
			AGC_200,
			GC_201,
			AGC_201,
			GC_202,
			AGC_202,
			GC_203,
			AGC_203,
			GC_204,
			AGC_204,
			GC_205,
			AGC_205,
			GC_206,
			AGC_206,
			GC_207,
			AGC_207,
			GC_208,
			AGC_208,
			GC_209,
			AGC_209,
			GC_210,
			AGC_210,
			GC_211,
			AGC_211,
			GC_212,
			AGC_212,
			GC_213,
			AGC_213,
			GC_214,
			AGC_214,
			GC_215,
			AGC_215,
			GC_216,
			AGC_216,
			GC_217,
			AGC_217,
			GC_218,
			AGC_218,
			GC_219,
			AGC_219,
			GC_220,
			AGC_220,
			GC_221,
			AGC_221,
			GC_222,
			AGC_222,
			GC_223,
			AGC_223,
			GC_224,
			AGC_224,
			GC_225,
			AGC_225,
			GC_226,
			/// <summary>
			/// The last member, value 451 = 2 × (226 − 1) + 1. The highest valid position in Rows
			/// is therefore 451, and the list must hold exactly 452 entries for the two to line up.
			/// </summary>
			AGC_226
		}

		/// <summary>
		/// The rowIds member names as strings, in the same order as the enum, so rowNames[i] is the
		/// name of the member whose value is i. For example, rowNames[0] is "GC_001" and
		/// rowNames[5] is "AGC_003". It has 452 entries, one per member. It is an instance field
		/// set by its initializer before the constructor body runs. Because it is public and not
		/// readonly, callers can replace the array or change its entries, and nothing here checks
		/// that it still matches the enum afterward.
		/// </summary>
		public string[] rowNames = new string[]
		{
			"GC_001",
			"AGC_001",
			"GC_002",
			"AGC_002",
			"GC_003",
			"AGC_003",
			"GC_004",
			"AGC_004",
			"GC_005",
			"AGC_005",
			"GC_006",
			"AGC_006",
			"GC_007",
			"AGC_007",
			"GC_008",
			"AGC_008",
			"GC_009",
			"AGC_009",
			"GC_010",
			"AGC_010",
			"GC_011",
			"AGC_011",
			"GC_012",
			"AGC_012",
			"GC_013",
			"AGC_013",
			"GC_014",
			"AGC_014",
			"GC_015",
			"AGC_015",
			"GC_016",
			"AGC_016",
			"GC_017",
			"AGC_017",
			"GC_018",
			"AGC_018",
			"GC_019",
			"AGC_019",
			"GC_020",
			"AGC_020",
			"GC_021",
			"AGC_021",
			"GC_022",
			"AGC_022",
			"GC_023",
			"AGC_023",
			"GC_024",
			"AGC_024",
			"GC_025",
			"AGC_025",
			"GC_026",
			"AGC_026",
			"GC_027",
			"AGC_027",
			"GC_028",
			"AGC_028",
			"GC_029",
			"AGC_029",
			"GC_030",
			"AGC_030",
			"GC_031",
			"AGC_031",
			"GC_032",
			"AGC_032",
			"GC_033",
			"AGC_033",
			"GC_034",
			"AGC_034",
			"GC_035",
			"AGC_035",
			"GC_036",
			"AGC_036",
			"GC_037",
			"AGC_037",
			"GC_038",
			"AGC_038",
			"GC_039",
			"AGC_039",
			"GC_040",
			"AGC_040",
			"GC_041",
			"AGC_041",
			"GC_042",
			"AGC_042",
			"GC_043",
			"AGC_043",
			"GC_044",
			"AGC_044",
			"GC_045",
			"AGC_045",
			"GC_046",
			"AGC_046",
			"GC_047",
			"AGC_047",
			"GC_048",
			"AGC_048",
			"GC_049",
			"AGC_049",
			"GC_050",
			"AGC_050",
			"GC_051",
			"AGC_051",
			"GC_052",
			"AGC_052",
			"GC_053",
			"AGC_053",
			"GC_054",
			"AGC_054",
			"GC_055",
			"AGC_055",
			"GC_056",
			"AGC_056",
			"GC_057",
			"AGC_057",
			"GC_058",
			"AGC_058",
			"GC_059",
			"AGC_059",
			"GC_060",
			"AGC_060",
			"GC_061",
			"AGC_061",
			"GC_062",
			"AGC_062",
			"GC_063",
			"AGC_063",
			"GC_064",
			"AGC_064",
			"GC_065",
			"AGC_065",
			"GC_066",
			"AGC_066",
			"GC_067",
			"AGC_067",
			"GC_068",
			"AGC_068",
			"GC_069",
			"AGC_069",
			"GC_070",
			"AGC_070",
			"GC_071",
			"AGC_071",
			"GC_072",
			"AGC_072",
			"GC_073",
			"AGC_073",
			"GC_074",
			"AGC_074",
			"GC_075",
			"AGC_075",
			"GC_076",
			"AGC_076",
			"GC_077",
			"AGC_077",
			"GC_078",
			"AGC_078",
			"GC_079",
			"AGC_079",
			"GC_080",
			"AGC_080",
			"GC_081",
			"AGC_081",
			"GC_082",
			"AGC_082",
			"GC_083",
			"AGC_083",
			"GC_084",
			"AGC_084",
			"GC_085",
			"AGC_085",
			"GC_086",
			"AGC_086",
			"GC_087",
			"AGC_087",
			"GC_088",
			"AGC_088",
			"GC_089",
			"AGC_089",
			"GC_090",
			"AGC_090",
			"GC_091",
			"AGC_091",
			"GC_092",
			"AGC_092",
			"GC_093",
			"AGC_093",
			"GC_094",
			"AGC_094",
			"GC_095",
			"AGC_095",
			"GC_096",
			"AGC_096",
			"GC_097",
			"AGC_097",
			"GC_098",
			"AGC_098",
			"GC_099",
			"AGC_099",
			"GC_100",
			"AGC_100",
			"GC_101",
			"AGC_101",
			"GC_102",
			"AGC_102",
			"GC_103",
			"AGC_103",
			"GC_104",
			"AGC_104",
			"GC_105",
			"AGC_105",
			"GC_106",
			"AGC_106",
			"GC_107",
			"AGC_107",
			"GC_108",
			"AGC_108",
			"GC_109",
			"AGC_109",
			"GC_110",
			"AGC_110",
			"GC_111",
			"AGC_111",
			"GC_112",
			"AGC_112",
			"GC_113",
			"AGC_113",
			"GC_114",
			"AGC_114",
			"GC_115",
			"AGC_115",
			"GC_116",
			"AGC_116",
			"GC_117",
			"AGC_117",
			"GC_118",
			"AGC_118",
			"GC_119",
			"AGC_119",
			"GC_120",
			"AGC_120",
			"GC_121",
			"AGC_121",
			"GC_122",
			"AGC_122",
			"GC_123",
			"AGC_123",
			"GC_124",
			"AGC_124",
			"GC_125",
			"AGC_125",
			"GC_126",
			"AGC_126",
			"GC_127",
			"AGC_127",
			"GC_128",
			"AGC_128",
			"GC_129",
			"AGC_129",
			"GC_130",
			"AGC_130",
			"GC_131",
			"AGC_131",
			"GC_132",
			"AGC_132",
			"GC_133",
			"AGC_133",
			"GC_134",
			"AGC_134",
			"GC_135",
			"AGC_135",
			"GC_136",
			"AGC_136",
			"GC_137",
			"AGC_137",
			"GC_138",
			"AGC_138",
			"GC_139",
			"AGC_139",
			"GC_140",
			"AGC_140",
			"GC_141",
			"AGC_141",
			"GC_142",
			"AGC_142",
			"GC_143",
			"AGC_143",
			"GC_144",
			"AGC_144",
			"GC_145",
			"AGC_145",
			"GC_146",
			"AGC_146",
			"GC_147",
			"AGC_147",
			"GC_148",
			"AGC_148",
			"GC_149",
			"AGC_149",
			"GC_150",
			"AGC_150",
			"GC_151",
			"AGC_151",
			"GC_152",
			"AGC_152",
			"GC_153",
			"AGC_153",
			"GC_154",
			"AGC_154",
			"GC_155",
			"AGC_155",
			"GC_156",
			"AGC_156",
			"GC_157",
			"AGC_157",
			"GC_158",
			"AGC_158",
			"GC_159",
			"AGC_159",
			"GC_160",
			"AGC_160",
			"GC_161",
			"AGC_161",
			"GC_162",
			"AGC_162",
			"GC_163",
			"AGC_163",
			"GC_164",
			"AGC_164",
			"GC_165",
			"AGC_165",
			"GC_166",
			"AGC_166",
			"GC_167",
			"AGC_167",
			"GC_168",
			"AGC_168",
			"GC_169",
			"AGC_169",
			"GC_170",
			"AGC_170",
			"GC_171",
			"AGC_171",
			"GC_172",
			"AGC_172",
			"GC_173",
			"AGC_173",
			"GC_174",
			"AGC_174",
			"GC_175",
			"AGC_175",
			"GC_176",
			"AGC_176",
			"GC_177",
			"AGC_177",
			"GC_178",
			"AGC_178",
			"GC_179",
			"AGC_179",
			"GC_180",
			"AGC_180",
			"GC_181",
			"AGC_181",
			"GC_182",
			"AGC_182",
			"GC_183",
			"AGC_183",
			"GC_184",
			"AGC_184",
			"GC_185",
			"AGC_185",
			"GC_186",
			"AGC_186",
			"GC_187",
			"AGC_187",
			"GC_188",
			"AGC_188",
			"GC_189",
			"AGC_189",
			"GC_190",
			"AGC_190",
			"GC_191",
			"AGC_191",
			"GC_192",
			"AGC_192",
			"GC_193",
			"AGC_193",
			"GC_194",
			"AGC_194",
			"GC_195",
			"AGC_195",
			"GC_196",
			"AGC_196",
			"GC_197",
			"AGC_197",
			"GC_198",
			"AGC_198",
			"GC_199",
			"AGC_199",
			"GC_200",
			"AGC_200",
			"GC_201",
			"AGC_201",
			"GC_202",
			"AGC_202",
			"GC_203",
			"AGC_203",
			"GC_204",
			"AGC_204",
			"GC_205",
			"AGC_205",
			"GC_206",
			"AGC_206",
			"GC_207",
			"AGC_207",
			"GC_208",
			"AGC_208",
			"GC_209",
			"AGC_209",
			"GC_210",
			"AGC_210",
			"GC_211",
			"AGC_211",
			"GC_212",
			"AGC_212",
			"GC_213",
			"AGC_213",
			"GC_214",
			"AGC_214",
			"GC_215",
			"AGC_215",
			"GC_216",
			"AGC_216",
			"GC_217",
			"AGC_217",
			"GC_218",
			"AGC_218",
			"GC_219",
			"AGC_219",
			"GC_220",
			"AGC_220",
			"GC_221",
			"AGC_221",
			"GC_222",
			"AGC_222",
			"GC_223",
			"AGC_223",
			"GC_224",
			"AGC_224",
			"GC_225",
			"AGC_225",
			"GC_226",
			"AGC_226"
		};

		/// <summary>
		/// The table itself. Its order carries meaning: every lookup in this class turns an
		/// identifier into an int and uses it as a list position. The list must therefore stay at
		/// 452 entries in enum order. The field is public and the list is mutable, so any Add,
		/// Insert, Remove, Clear or Sort by outside code would make later lookups return a
		/// different row or fail. The initializer runs before the constructor body, so the list
		/// already exists when the Rows.Add calls start.
		/// </summary>
		public List<Twitter_ptBRRow> Rows = new List<Twitter_ptBRRow>();

		/// <summary>
		/// The single way to reach the table from outside, since the constructor is private. Every
		/// call returns the same object.
		/// </summary>
		public static Twitter_ptBR Instance
		{
			// No caching happens in this getter; the caching is the static field of the nested
			// class.
			get
			{
				// The first read triggers the nested class's static constructor and builds all
				// rows. Later reads only return the stored reference, so repeated calls cost
				// nothing beyond a field load.
				return Twitter_ptBR.NestedTwitter_ptBR.instance;
			}
		}

		/// <summary>
		/// Looks a row up by its identifier text and returns it through the interface type. The
		/// text must match a rowIds member name exactly, including case, because Enum.Parse is
		/// called without the ignoreCase argument. For example, "gc_001" fails and is logged, while
		/// "GC_001" returns the first row.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			// Starts as null, so the catch path ends by returning null rather than passing an
			// exception to the caller.
			IGoogle2uRow result = null;
			// Both the parse and the list indexing sit inside the try. An exception from either
			// step that derives from ArgumentException therefore ends up in the same handler.
			try
			{
				// Enum.Parse turns the name into its rowIds value, the cast makes it an int, and
				// the list indexer uses that int as a position. For example, "AGC_002" parses to 3
				// and returns Rows[3], the second handle row. Enum.Parse also accepts a numeric
				// string: "4" yields position 4, the GC_003 row. A comma-separated list such as
				// "GC_001, AGC_001" is combined with bitwise OR (0 | 1 = 1), giving the AGC_001
				// row.
				result = this.Rows[(int)Enum.Parse(typeof(Twitter_ptBR.rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				// Reached for any ArgumentException from the try block. That covers a string that
				// names no member (including empty or whitespace-only text) and a null string,
				// because ArgumentNullException derives from ArgumentException. It also covers a
				// numeric string outside 0 to 451 such as "500": the parse succeeds, but the list
				// indexer then throws ArgumentOutOfRangeException, which is also an
				// ArgumentException. In every case the input is logged to the Unity console and
				// null is returned; null concatenates as empty text, so logging it does not throw.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Either the row found or null. Callers must test for null before using the result,
			// because a bad name does not throw.
			return result;
		}

		/// <summary>
		/// Looks a row up by enum value and skips the string parse, so the only work is one list
		/// index. The value is used directly as a position, which holds only for 0 through 451.
		/// Those are exactly the declared members, and a value cast from an arbitrary int is not
		/// checked before indexing.
		/// </summary>
		public IGoogle2uRow GetGenRow(Twitter_ptBR.rowIds in_RowID)
		{
			// Null stays the result if the catch below runs. The return type is the interface, so
			// callers that need the concrete row type should use GetRow instead.
			IGoogle2uRow result = null;
			try
			{
				// Direct position lookup. GC_001 (value 0) returns Rows[0], AGC_010 (value 19)
				// returns Rows[19], and AGC_226 (value 451) returns Rows[451], the last row.
				result = this.Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				// string.Concat over an object array formats in_RowID with the enum's ToString.
				// The message therefore begins with the member name, such as "GC_010", followed by
				// the exception text.
				Debug.LogError(string.Concat(new object[]
				{
					in_RowID,
					" not found: ",
					ex.Message
				}));
			}
			// Holds the row at the enum's position, or null if the catch above ran.
			return result;
		}

		/// <summary>
		/// Same position lookup as the enum overload of GetGenRow, but it returns the concrete
		/// Twitter_ptBRRow. Callers can then use that type's members without a cast. The same
		/// precondition holds: the value must be one of the 452 declared members.
		/// </summary>
		public Twitter_ptBRRow GetRow(Twitter_ptBR.rowIds in_RowID)
		{
			// Declared with the concrete type so the indexed row can be assigned without
			// conversion; the list element type is already Twitter_ptBRRow.
			Twitter_ptBRRow result = null;
			try
			{
				// For example, GetRow(rowIds.GC_002) reads Rows[2], the row added by the third
				// Rows.Add call in the constructor.
				result = this.Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				// The log text has the same format as in GetGenRow: member name, a separator, then
				// the exception message.
				Debug.LogError(string.Concat(new object[]
				{
					in_RowID,
					" not found: ",
					ex.Message
				}));
			}
			// The returned reference is the shared row object held in Rows, so any changes a
			// caller makes through it are visible to later lookups of the same identifier.
			return result;
		}

		/// <summary>
		/// String counterpart of GetRow(rowIds): it parses the name, then indexes Rows, and returns
		/// the concrete row type. Name matching is case-sensitive, and the inputs that fail in
		/// GetGenRow(string) fail here in the same way and return null.
		/// </summary>
		public Twitter_ptBRRow GetRow(string in_RowString)
		{
			// Null is returned if parsing or indexing raises an ArgumentException.
			Twitter_ptBRRow result = null;
			try
			{
				// For example, "GC_226" parses to 450 and returns Rows[450], and "AGC_226" parses
				// to 451 and returns the final row. Surrounding whitespace such as " GC_001 " is
				// trimmed by Enum.Parse, so it still finds position 0.
				result = this.Rows[(int)Enum.Parse(typeof(Twitter_ptBR.rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				// Logs the rejected input and falls through to return null. This handler also
				// catches null input and numeric strings that land outside the list, since both
				// raise ArgumentException subclasses.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// The caller gets the row or null; no exception escapes for bad names.
			return result;
		}

		/// <summary>
		/// Builds the table in one pass. Each Rows.Add appends a Twitter_ptBRRow made from the
		/// row's identifier text and one content string. The k-th call therefore lands at position
		/// k − 1 and must name the enum member whose value is k − 1. GC rows carry a message,
		/// mostly in Portuguese with some English lines and hashtags, and the AGC row after each
		/// one carries an @-prefixed handle string. All 452 calls run once, when the singleton is
		/// first created, and every string comes from literals compiled into this class.
		/// </summary>
		private Twitter_ptBR()
		{
			// Position 0 (GC_001). The identifier text passed here repeats the enum member name,
			// but the lookups above go by position, not by this text. A typo here would therefore
			// not change which row a lookup returns.
			this.Rows.Add(new Twitter_ptBRRow("GC_001", "Eu aaaaaaaaamo o Jackkk!!! Volte logo querido! <3 <3 <3 #moinho"));
			// Position 1, the handle row that pairs with the message at position 0. Each later
			// pair follows the same message-then-handle order.
			this.Rows.Add(new Twitter_ptBRRow("AGC_001", "@DianeSlumber"));
			// Position 2, from 2 × (2 − 1) for GC_002.
			this.Rows.Add(new Twitter_ptBRRow("GC_002", "Esse show é louco! Exceto pelo cabelo do D.B. Judge. Ele é um lixo. #semestilo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_002", "@JaquesJanine"));
			this.Rows.Add(new Twitter_ptBRRow("GC_003", "Vá se foder Jack você e seus hippies escrotos do greenpeace #fodase #hippiesescrotos"));
			// Position 5. The same handle string appears again at AGC_025, position 49. Duplicate
			// content is allowed because nothing here indexes rows by their text.
			this.Rows.Add(new Twitter_ptBRRow("AGC_003", "@ECartman"));
			this.Rows.Add(new Twitter_ptBRRow("GC_004", "Jack, I just met you, this is crazy, but here's my number, so call me maybe #encontro"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_004", "@CROficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_005", "Porque vocês não modelaram o Jack em high poly? #unity3D #semgrana"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_005", "@Mike_Sony"));
			this.Rows.Add(new Twitter_ptBRRow("GC_006", "Jack, venha ser meu! Te aaaaaamo bonitão <3 #amorgay #gay #amor"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_006", "@MFeliciano"));
			this.Rows.Add(new Twitter_ptBRRow("GC_007", "Green Peace é uma farsa criada pela CIA, tenha cuidado #espioes"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_007", "@ESnowden"));
			this.Rows.Add(new Twitter_ptBRRow("GC_008", "Pare o aquecimento global! Por favoooooor! #EuTeDisse #salveomundo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_008", "@AlGore"));
			this.Rows.Add(new Twitter_ptBRRow("GC_009", "Como ele se masturba sem braços? Com uma torta? #problemasdeamputados"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_009", "@JimLvnstin"));
			this.Rows.Add(new Twitter_ptBRRow("GC_010", "Você não aguenta minha Bola de Fogo #artesmarciais #hadouken"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_010", "@RyuSF"));
			this.Rows.Add(new Twitter_ptBRRow("GC_011", "Eu sou a mulher mais forte do mundo! Me enfrente! #artesmarciais #feminismo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_011", "@AVerdadeiraChun"));
			this.Rows.Add(new Twitter_ptBRRow("GC_012", "Se nos encontrarmos eu quebro seus braços! #artesmarciais #motherrussia"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_012", "@ZangaRussia"));
			this.Rows.Add(new Twitter_ptBRRow("GC_013", "Vá pra casa ser um homem de família! #MelhorQueVoce"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_013", "@CoronelGui"));
			this.Rows.Add(new Twitter_ptBRRow("GC_014", "Get over Here!! #Tweetality"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_014", "@NinjaAmarelo"));
			// Position 28. The literal keeps its trailing space, so the stored text does too.
			this.Rows.Add(new Twitter_ptBRRow("GC_015", "Finish Him!!! "));
			this.Rows.Add(new Twitter_ptBRRow("AGC_015", "@VozBacana"));
			this.Rows.Add(new Twitter_ptBRRow("GC_016", "It's a me! #EmOutroCastelo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_016", "@Mario"));
			this.Rows.Add(new Twitter_ptBRRow("GC_017", "Melhor que nada..."));
			this.Rows.Add(new Twitter_ptBRRow("AGC_017", "@Mighty9"));
			this.Rows.Add(new Twitter_ptBRRow("GC_018", "Tantos lutadores me deixem com tesão"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_018", "@SashaG"));
			this.Rows.Add(new Twitter_ptBRRow("GC_019", "Não vamos colocar meta. Vamos deixar a meta aberta, mas quando a atingirmos a meta..."));
			this.Rows.Add(new Twitter_ptBRRow("AGC_019", "@PresidenteHue"));
			// Position 38 (GC_020). Mixed-case repeated letters are stored as written; no text is
			// normalized on the way into the list.
			this.Rows.Add(new Twitter_ptBRRow("GC_020", "HUEHuEHUehueHUEH BR RB RBBR HuehuHEU"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_020", "@Brasil"));
			this.Rows.Add(new Twitter_ptBRRow("GC_021", "Is this real life, or is it just fantasy? #Mama"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_021", "@FreddyM"));
			this.Rows.Add(new Twitter_ptBRRow("GC_022", "Welcome to The Jungle, baby! You're gonna die - no GUTS!!!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_022", "@A_Rose"));
			this.Rows.Add(new Twitter_ptBRRow("GC_023", "Esses lutadores são mais lentos que meu avô #tediosoPRACARALHO"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_023", "@UBolt3rd"));
			this.Rows.Add(new Twitter_ptBRRow("GC_024", "Meu avô batia mais forte que esses lutadores bestas #PQP"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_024", "@T_Crews_Jr"));
			this.Rows.Add(new Twitter_ptBRRow("GC_025", "You will respect my authoritaaaah"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_025", "@ECartman"));
			// Position 50, from 2 × 25 for GC_026.
			this.Rows.Add(new Twitter_ptBRRow("GC_026", "Jack, beba álcool! A causa e solução de todos os problemas #DOH"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_026", "@HomerJS"));
			this.Rows.Add(new Twitter_ptBRRow("GC_027", "Ninguém manda em mim, MANÉS!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_027", "@Joseph"));
			this.Rows.Add(new Twitter_ptBRRow("GC_028", "MEDÍOCRE!!!!!!!!!!!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_028", "@MelhorMediocre"));
			this.Rows.Add(new Twitter_ptBRRow("GC_029", "Eu gosto de tartarugas"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_029", "@cr4zyb0y"));
			this.Rows.Add(new Twitter_ptBRRow("GC_030", "Você deveria sentir vergonha desse show! Tudo aqui é ERRADO #vergonha"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_030", "@Scroooooge"));
			this.Rows.Add(new Twitter_ptBRRow("GC_031", "Check yourself before you shrek yourself"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_031", "@ShrekIsLove"));
			this.Rows.Add(new Twitter_ptBRRow("GC_032", "Eu sou o número um! #Lazy"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_032", "@RobbieRotten"));
			this.Rows.Add(new Twitter_ptBRRow("GC_033", "Jesus, esse show é um CÂNCER! #sage"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_033", "@_anon"));
			this.Rows.Add(new Twitter_ptBRRow("GC_034", "Ei, porque você não enfia esse membro amputado na sua BUNDA?"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_034", "@SkankHunt42"));
			this.Rows.Add(new Twitter_ptBRRow("GC_035", "Nós vamos construir o futuro! #energia"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_035", "@EMusk"));
			this.Rows.Add(new Twitter_ptBRRow("GC_036", "Achas que tens o que é preciso para esmagares a minha rata?"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_036", "@MeuMaridoEstaMorto"));
			this.Rows.Add(new Twitter_ptBRRow("GC_037", "Somebody once told me, the world is gonna roll me #ShrekEAmor"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_037", "@JonSudano"));
			this.Rows.Add(new Twitter_ptBRRow("GC_038", "Que o Deus Crews tenha piedade desse PERDEDOR OBESO #IgrejaMuscleMuscle"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_038", "@MarombaFTW"));
			this.Rows.Add(new Twitter_ptBRRow("GC_039", "Ran Ran Ru!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_039", "@Donarudo"));
			this.Rows.Add(new Twitter_ptBRRow("GC_040", "Hey, what's going on? #grayskull"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_040", "@HeMan_76"));
			this.Rows.Add(new Twitter_ptBRRow("GC_041", "Essa luta foi armada! Injusto!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_041", "@EUA_2017"));
			this.Rows.Add(new Twitter_ptBRRow("GC_042", "Never gonna give you up, never gonna let you down!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_042", "@Rick_Lover"));
			this.Rows.Add(new Twitter_ptBRRow("GC_043", "obrigado mr. skeltal"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_043", "@STriplo"));
			this.Rows.Add(new Twitter_ptBRRow("GC_044", "Novos robôs domésticos à venda nessa SEXTA!! #VENDAS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_044", "@GooberOficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_045", "Modelo canadenese do 0B-V10-UZ será lançado em Julho! #EMBREVE"));
			// Position 89 (AGC_045). The handle string is the same as the one at position 87
			// (AGC_044); the two rows stay separate entries with their own identifiers.
			this.Rows.Add(new Twitter_ptBRRow("AGC_045", "@GooberOficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_046", "Porque buscar o amor quando você pode COMPRÁ-LO? #DinheiroCompraAmor"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_046", "@DL_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_047", "Inscrições abertas para o BFF! Tragam suas crianças! #MiniCeleb"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_047", "@BFF_Oficial"));
			// Position 94. The \" escapes put double quotation marks inside the C# literal, so the
			// stored text contains quotes around the title.
			this.Rows.Add(new Twitter_ptBRRow("GC_048", "Chequem a reprise de \"Baby Royale\" no nosso canal!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_048", "@BFF_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_049", "Nova temporada de \"High School Showdown\" começa amanhã! #HSS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_049", "@BFF_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_050", "Nos conte sua opinião sobre o último Summer Camp, 12ª temporada!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_050", "@BFF_Oficial"));
			// Position 100 (GC_051), exactly a hundred calls after the first.
			this.Rows.Add(new Twitter_ptBRRow("GC_051", "STUMP: Patrocinador oficial do GUTS desde 2047!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_051", "@STUMP_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_052", "Quer uma mãozinha? Chame a STUMP! Melhores próteses no mercado! #MUDANCA"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_052", "@STUMP_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_053", "Prostéticos são o novo sexy! #Atraente"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_053", "@STUMP_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_054", "STUMP: Próteses de armas assinadas e certificadas disponíveis por tempo limitado!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_054", "@STUMP_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_055", "Não perca ANIMAIS MODIFICADOS lutando até a morte no EBAMA!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_055", "@EBAMA_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_056", "Você gostou de \"Feral Felines\"? Nos diga se você quer uma segunda temporada!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_056", "@EBAMA_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_057", "Arctic Hunters - ninguém está frio demais para sangrar! No ar em Abril!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_057", "@EBAMA_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_058", "Vote na sua temporada favorita do EBAMA no nosso canal!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_058", "@EBAMA_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_059", "Com saudades dos mecha-animais lutando até a morte? Não diga mais nada! #GRRRR"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_059", "@EBAMA_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_060", "Incremente seu status com o Likerr! #AnonimoNuncaMais"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_060", "@Likerr_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_061", "Tunak Tunak Tun Dadada"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_061", "@Dahler_Mendi"));
			this.Rows.Add(new Twitter_ptBRRow("GC_062", "Deus Vult!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_062", "@Cruzada_1"));
			this.Rows.Add(new Twitter_ptBRRow("GC_063", "Cheque os melhores JOGOS no nosso canal! #jogos #melhoresprecos #barato"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_063", "@adsprovider197"));
			this.Rows.Add(new Twitter_ptBRRow("GC_064", "Vocês são lentos demais!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_064", "@Hedgehog"));
			this.Rows.Add(new Twitter_ptBRRow("GC_065", "Nossa é a fúria"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_065", "@StannisTheMannis"));
			this.Rows.Add(new Twitter_ptBRRow("GC_066", "Fica tranquileba!"));
			// Position 131 (AGC_066). The ampersand is an ordinary character in a C# string and is
			// stored as written.
			this.Rows.Add(new Twitter_ptBRRow("AGC_066", "@R&M2016"));
			this.Rows.Add(new Twitter_ptBRRow("GC_067", "Você não acha esse show extremo demais? #ChegaDeGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_067", "@Satan21"));
			this.Rows.Add(new Twitter_ptBRRow("GC_068", "Já chegamos?"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_068", "@Burro911"));
			this.Rows.Add(new Twitter_ptBRRow("GC_069", "Você já está morto"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_069", "@PunhoDoNorte_John"));
			this.Rows.Add(new Twitter_ptBRRow("GC_070", "Quero ver o D.B. de volta a ação! #JudgeSexy #VaiGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_070", "@T-Lover_L33T"));
			this.Rows.Add(new Twitter_ptBRRow("GC_071", "Queremos mais volência, D.B.! Vamos lá! #MaisSangue #Violencia"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_071", "@GUTS_Fan28"));
			this.Rows.Add(new Twitter_ptBRRow("GC_072", "Essa partida é uma merda! #MaisSangue #GUTSLIXO"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_072", "@Hater887"));
			this.Rows.Add(new Twitter_ptBRRow("GC_073", "Alguém aqui curte S&M?"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_073", "@DominaXXI"));
			this.Rows.Add(new Twitter_ptBRRow("GC_074", "Sem dor, sem ganho #IgrejaMuscleMuscle #Maromba"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_074", "@Z-Dynamitize"));
			this.Rows.Add(new Twitter_ptBRRow("GC_075", "Svet era melhor como dublê de motos #SvetKanyvel #GUTSLIXO"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_075", "@2G00D4U"));
			this.Rows.Add(new Twitter_ptBRRow("GC_076", "Maromba vai purificar esse show repulsivo! #IgrejaMuscleMuscle #Maromba"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_076", "@Fitnesss_Rules"));
			this.Rows.Add(new Twitter_ptBRRow("GC_077", "Preferia ver o filme do Pelé"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_077", "@Chespirito_99"));
			this.Rows.Add(new Twitter_ptBRRow("GC_078", "Contate o Likerr: trolagem em conta para caber no seu bolso! #Likerr #Trolls"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_078", "@Likerr_Oficial"));
			this.Rows.Add(new Twitter_ptBRRow("GC_079", "Você ou vive como o Maromba, ou morre puxando ferro #IgrejaMuscleMuscle #Maromba"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_079", "@MusculoM19"));
			this.Rows.Add(new Twitter_ptBRRow("GC_080", "Quero ver os MoleRats em ação! #SvetKanyvel #Punk #MoleRats"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_080", "@M013R4tZ"));
			this.Rows.Add(new Twitter_ptBRRow("GC_081", "Punk não está morto! Vai Svet! #SvetKanyvel #Punk #MoleRats"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_081", "@Kanyvel_Bad"));
			this.Rows.Add(new Twitter_ptBRRow("GC_082", "Quando o próximo modelo do 0B chega? Esse é um lixo!11 #0BLixo #Goober"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_082", "@Mou44_"));
			this.Rows.Add(new Twitter_ptBRRow("GC_083", "Dance pra gente, D.B.! Nos mostre seu movimento sexy! #JudgeSexy"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_083", "@Dorothy_DB"));
			this.Rows.Add(new Twitter_ptBRRow("GC_084", "Me mostrem o que vocês tem"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_084", "@GiantHead"));
			this.Rows.Add(new Twitter_ptBRRow("GC_085", "Se lembra de quando esse show era bom? Eu lembro... #VelhosTempos #GUTSLIXO"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_085", "@PepperidgeFarm"));
			this.Rows.Add(new Twitter_ptBRRow("GC_086", "Vamos lá pessoal, vocês podem fazer melhor! #GoGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_086", "@Mark-o-99"));
			this.Rows.Add(new Twitter_ptBRRow("GC_087", "Isso não é uma luta. É um massacre! #ChegaDeGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_087", "@Metal_B00M"));
			this.Rows.Add(new Twitter_ptBRRow("GC_088", "Reze por mim, Maromba! #IgrejaMuscleMuscle"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_088", "@Greg2Stronk"));
			this.Rows.Add(new Twitter_ptBRRow("GC_089", "Quem curte Basketbody universitário? #Basketbody #EsportesSagrentos"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_089", "@Pr0f355i0na1"));
			this.Rows.Add(new Twitter_ptBRRow("GC_090", "Testemunhe!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_090", "@WarBaby99"));
			this.Rows.Add(new Twitter_ptBRRow("GC_091", "Meu irmão fez o colegial com a senhorita Curry! #SenhoritaCurry"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_091", "@NickFergs"));
			this.Rows.Add(new Twitter_ptBRRow("GC_092", "Ei Svet, seu braço desaparecido é mais famoso que você!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_092", "@BuddyJokR7"));
			this.Rows.Add(new Twitter_ptBRRow("GC_093", "Quando vamos colocar nossos políticos para lutar nesse show?"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_093", "@PunhoVermelho"));
			this.Rows.Add(new Twitter_ptBRRow("GC_094", "Alguém tinha que trazer o Bagger288 para o GUTS!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_094", "@Ermans"));
			this.Rows.Add(new Twitter_ptBRRow("GC_095", "Quando vão atualizar essas Armadilhas ultrapassadas? #MaisSangue #violencia"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_095", "@DanielSasori"));
			this.Rows.Add(new Twitter_ptBRRow("GC_096", "Temos que cortar todos!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_096", "@AshDash"));
			this.Rows.Add(new Twitter_ptBRRow("GC_097", "São todos uns mentirosos! #MuralhaMexicana"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_097", "@DonTrampolin"));
			this.Rows.Add(new Twitter_ptBRRow("GC_098", "Eu não sou um brinquedo, VOCÊ É UM BRINQUEDO"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_098", "@BuzzyLite"));
			this.Rows.Add(new Twitter_ptBRRow("GC_099", "Essa é a vida real? #Drogas"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_099", "@OdeioMeuDentista"));
			this.Rows.Add(new Twitter_ptBRRow("GC_100", "Bicha, a senhora é destruidora mesmo, hein?"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_100", "@MonsterShock"));
			// Position 200 (GC_101).
			this.Rows.Add(new Twitter_ptBRRow("GC_101", "Quem é safado tem que morre"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_101", "@Jeremiah"));
			this.Rows.Add(new Twitter_ptBRRow("GC_102", "Miranda, você pode me comer de sobremesa! #gostoso"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_102", "@AmanteBBW"));
			this.Rows.Add(new Twitter_ptBRRow("GC_103", "Risa-chan, eu te amo, por favor me mate :3"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_103", "@KawaiiPandaKun"));
			this.Rows.Add(new Twitter_ptBRRow("GC_104", "Vocês plebeus não merecem alguém como a Miranda #GoMiranda"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_104", "@FatPrincess"));
			this.Rows.Add(new Twitter_ptBRRow("GC_105", "Foda-se essa gorda porca da Miranda, o Maromba vai destruí-la #IgrejaMuscleMuscle"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_105", "@Fitnesss_Rules"));
			this.Rows.Add(new Twitter_ptBRRow("GC_106", "Por favor morra :)"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_106", "@Shadow554"));
			this.Rows.Add(new Twitter_ptBRRow("GC_107", "Gente, os músculos do Maromba são artificiais. Ele é FALSO! #VaiMiranda"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_107", "@FrenchKiss"));
			this.Rows.Add(new Twitter_ptBRRow("GC_108", "Ta Doido Cara"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_108", "@CamRoom"));
			this.Rows.Add(new Twitter_ptBRRow("GC_109", "Imaginação é mais importante que conhecimento #TalvezNao"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_109", "@A.E"));
			this.Rows.Add(new Twitter_ptBRRow("GC_110", "Meu primo foi morto pela Risa-chan! Que inveja! #ParenteFamoso"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_110", "@MiracleShoujo"));
			this.Rows.Add(new Twitter_ptBRRow("GC_111", "Meu sonho é ser como a Miranda! Ela é linda! #VaiMiranda"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_111", "@ChubGurl90"));
			this.Rows.Add(new Twitter_ptBRRow("GC_112", "Vocês são DOENTES se gostam dessa vadia obesa da Miranda #IgrejaMuscleMuscle"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_112", "@MarombaFTW"));
			this.Rows.Add(new Twitter_ptBRRow("GC_113", "D.B. é mil vezes melhor que esse Jack aí #velhomasbom"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_113", "@GeorgeMP"));
			this.Rows.Add(new Twitter_ptBRRow("GC_114", "Eu me casaria com a Miranda a qualquer momento #VaiMiranda"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_114", "@Kane85"));
			this.Rows.Add(new Twitter_ptBRRow("GC_115", "Essa merda que a Svet toca não é música #SvetLixo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_115", "@PhridaO9"));
			// Position 230 (GC_116). Escaped quotes again mark a title inside the message text.
			this.Rows.Add(new Twitter_ptBRRow("GC_116", "Eu assistia \"Bom Dia D.B.\" todos os dias! #bonstempos"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_116", "@MorrisJJ"));
			// Position 232 (GC_117). The escaped quotes come first in the literal, so the stored
			// text begins with a quotation mark.
			this.Rows.Add(new Twitter_ptBRRow("GC_117", "\"50 Tons de Vermelho\" é o MELHOR canal. Pronto falei."));
			this.Rows.Add(new Twitter_ptBRRow("AGC_117", "@SuicideGoals"));
			this.Rows.Add(new Twitter_ptBRRow("GC_118", "Alguém pare essa psicopata! #ChegaDeRisa #ViolenciaNaoEArte"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_118", "@GrandSuzan"));
			this.Rows.Add(new Twitter_ptBRRow("GC_119", "Svet é muito mais legal que os outros #VaiSvet"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_119", "@TriggerAnna"));
			this.Rows.Add(new Twitter_ptBRRow("GC_120", "Dong, meu corpo é seu :) #DongNoMeuBoing"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_120", "@DongLoverr"));
			this.Rows.Add(new Twitter_ptBRRow("GC_121", "Chega!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_121", "@TheDarkKnight"));
			this.Rows.Add(new Twitter_ptBRRow("GC_122", "Não é assassinato se há consenso #VaiRisa"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_122", "@FofaSadica"));
			this.Rows.Add(new Twitter_ptBRRow("GC_123", "Hmm, oi gostosão! #VaiDong #DongNoMeuBoing"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_123", "@Geraldine"));
			this.Rows.Add(new Twitter_ptBRRow("GC_124", "Morte é a estrada para a perfeição #VaiRisa"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_124", "@ArteSangue91"));
			this.Rows.Add(new Twitter_ptBRRow("GC_125", "Alguém pode esmagar esse robô estúpido?"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_125", "@BritHorse"));
			this.Rows.Add(new Twitter_ptBRRow("GC_126", "O Lawrence manja dos paranauê"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_126", "@BreakJaw"));
			this.Rows.Add(new Twitter_ptBRRow("GC_127", "8 exercícios NATURAIS para Aumentar o Pênis Tente AGORA MESMO"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_127", "@OGaranhaoD"));
			this.Rows.Add(new Twitter_ptBRRow("GC_128", "Melhor ser Gorda do que ser a Svet #VaiMiranda #SvetLixo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_128", "@PearlJewel"));
			this.Rows.Add(new Twitter_ptBRRow("GC_129", "Eu só quero ver o DONG fodendo todo mundo #VaiDong"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_129", "@ZhaoBing"));
			this.Rows.Add(new Twitter_ptBRRow("GC_130", "Toda vez que o Dong olha para a câmera eu tenho um orgasmo #DongNoMeuBoing"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_130", "@JuicyLady6"));
			this.Rows.Add(new Twitter_ptBRRow("GC_131", "Eu sou hetero, mas eu deixaria o Dong me comer #VaiDong"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_131", "@Justin438"));
			this.Rows.Add(new Twitter_ptBRRow("GC_132", "Preferia estar morto do que ser a Svet #SvetLixo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_132", "@Hollocruiser"));
			this.Rows.Add(new Twitter_ptBRRow("GC_133", "GUTS é pra crianças, homens de verdade curtem máquinas agrícolas #EstiloFazenda"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_133", "@Cornhorn72"));
			this.Rows.Add(new Twitter_ptBRRow("GC_134", "Satsugai neles, Risa-chan! #satsugai #moe"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_134", "@Krauser3rd"));
			this.Rows.Add(new Twitter_ptBRRow("GC_135", "Essa luta é tediosa pra caralho. To fora #lixo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_135", "@UharaLtt867"));
			this.Rows.Add(new Twitter_ptBRRow("GC_136", "Faz o urro"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_136", "@ShrekFan29"));
			this.Rows.Add(new Twitter_ptBRRow("GC_137", "Salve o meio ambiente! Torça para o Jack #VaiJack"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_137", "@GuerraVegana"));
			this.Rows.Add(new Twitter_ptBRRow("GC_138", "Eu quero afundar nesse umbigo sexy #VaiMiranda"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_138", "@AmanteBBW"));
			this.Rows.Add(new Twitter_ptBRRow("GC_139", "Maromba vai estuprar o Dong com a Pistola da Penitência #IgrejaMuscleMuscle"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_139", "@JoaoFortao"));
			this.Rows.Add(new Twitter_ptBRRow("GC_140", "Prepare-se para ser espancado. Com AMOR! #VaiDong"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_140", "@MerryJerry"));
			this.Rows.Add(new Twitter_ptBRRow("GC_141", "Você é um PRION!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_141", "@ancap_anon"));
			this.Rows.Add(new Twitter_ptBRRow("GC_142", "Eu costumava lutar no GUTS, mas então eu levei um vibrador no joelho #VaiDong"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_142", "@OtFuracao"));
			this.Rows.Add(new Twitter_ptBRRow("GC_143", "Dong é um SEXISTA que objetifica homens #DireitosIguais #SemMaisDong"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_143", "@MRightsActivist"));
			this.Rows.Add(new Twitter_ptBRRow("GC_144", "Arranca o dong dele, Risa-chan <: #SangueGenital #VaiRisa #SemMaisDong"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_144", "@MoeKyun83"));
			this.Rows.Add(new Twitter_ptBRRow("GC_145", "21 Maneiras Legítimas de Fazer Dinheiro Online - Cheque Agora!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_145", "@JunkDelivery14"));
			this.Rows.Add(new Twitter_ptBRRow("GC_146", "Se o D.B. tivesse lutando, ele destuiria esses escrotos #VaiDB #VaiGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_146", "@YenGV"));
			this.Rows.Add(new Twitter_ptBRRow("GC_147", "Esse show é câncer #SemMaisGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_147", "@LutaPelosHumanos"));
			this.Rows.Add(new Twitter_ptBRRow("GC_148", "Dong é tão minúsculo, Miranda vai esmagá-lo #VaiMiranda"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_148", "@LMFinest"));
			this.Rows.Add(new Twitter_ptBRRow("GC_149", "A boa forma é o caminho para a salvação #IgrejaMuscleMuscle"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_149", "@PushUpsie"));
			this.Rows.Add(new Twitter_ptBRRow("GC_150", "Top 10 Coisas Inacreditáveis Engolidas por Serpentes - Cheque Agora!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_150", "@JunkDelivery23"));
			// Position 300 (GC_151).
			this.Rows.Add(new Twitter_ptBRRow("GC_151", "Manda nudes, Jack *-* S2 #VaiJack #LenhadorSexy"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_151", "@JosieMosy"));
			this.Rows.Add(new Twitter_ptBRRow("GC_152", "ata"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_152", "@MonicaDigital"));
			this.Rows.Add(new Twitter_ptBRRow("GC_153", "Isso é muito Black Mirror"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_153", "@BackToThePast"));
			this.Rows.Add(new Twitter_ptBRRow("GC_154", "Vamos fazer a violência ser grande de novo! #VaiGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_154", "@OrangeGuy"));
			this.Rows.Add(new Twitter_ptBRRow("GC_155", "Você já esteve num 100some? O Dong já #respeito #objetivodevida #VaiDong"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_155", "@FurB4Pur"));
			this.Rows.Add(new Twitter_ptBRRow("GC_156", "D.B. pra presidente 2068 #VaiDB #VaiGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_156", "@SezzleIDK"));
			this.Rows.Add(new Twitter_ptBRRow("GC_157", "Gente, vocês sabiam que o Dong e o D.B. eram colegas de classe? #amizade"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_157", "@Jackson8th"));
			this.Rows.Add(new Twitter_ptBRRow("GC_158", "We're no strangers to GUTS #VaiGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_158", "@RickDeath"));
			this.Rows.Add(new Twitter_ptBRRow("GC_159", "Snape mata o dumbledore #LivroSeis #HP"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_159", "@LateSpoilers"));
			this.Rows.Add(new Twitter_ptBRRow("GC_160", "Ned Stark morre #LivroUm #GOT"));
			// Position 319 (AGC_160). The string is the same as the one at position 317 (AGC_159),
			// another duplicate kept as its own row.
			this.Rows.Add(new Twitter_ptBRRow("AGC_160", "@LateSpoilers"));
			this.Rows.Add(new Twitter_ptBRRow("GC_161", "Svet ganha isso fácil fácil #VaiSvet #MoleRats"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_161", "@FannySolo"));
			this.Rows.Add(new Twitter_ptBRRow("GC_162", "Onde eu botei minhas chaves agora...? #FindMyKeys"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_162", "@ForgGuy"));
			this.Rows.Add(new Twitter_ptBRRow("GC_163", "Eu sou aquele que DESMEMBRA #MeLeveAoGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_163", "@ChemWaltz"));
			this.Rows.Add(new Twitter_ptBRRow("GC_164", "Master of GUTS is pulling his strings! #VaiDB"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_164", "@Metallik"));
			this.Rows.Add(new Twitter_ptBRRow("GC_165", "Mostre pra eles, sargento! #VaiSam"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_165", "@AmericanPride"));
			this.Rows.Add(new Twitter_ptBRRow("GC_166", "Meu avô serviu com o Samuel #orgulho #VaiSam"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_166", "@KevinKobra"));
			this.Rows.Add(new Twitter_ptBRRow("GC_167", "Vocês vão todos cair para o Fantasma do Cairo! #VaiSam"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_167", "@TsunamiBranco"));
			this.Rows.Add(new Twitter_ptBRRow("GC_168", "Samuel vs. Maromba! Quem ganha? #GUTSVS #FacamAsApostas"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_168", "@VSTV"));
			this.Rows.Add(new Twitter_ptBRRow("GC_169", "Ele é tão fodão que ele luta com uma perna quebrada #VaiSam"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_169", "@RichardCork"));
			this.Rows.Add(new Twitter_ptBRRow("GC_170", "Alguém tira esse velho maluco do show #SemMaisSam"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_170", "@LunaVictoria"));
			this.Rows.Add(new Twitter_ptBRRow("GC_171", "Que merda é esse cara? Inspetor Bugiganga? #SemMaisSam"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_171", "@Josiah3"));
			this.Rows.Add(new Twitter_ptBRRow("GC_172", "Um milhão de homens em guerra, a ira soviética é liberada! #Guerra"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_172", "@SputnikIsALie"));
			this.Rows.Add(new Twitter_ptBRRow("GC_173", "Risa-chaaaan, mate esse velhote pra miiiiiim! #VaiRisa #SemMaisSam"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_173", "@Sasunaru"));
			this.Rows.Add(new Twitter_ptBRRow("GC_174", "Dong é legal e tudo o mais, mas o Samuel vai destruí-lo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_174", "@Stalingrad"));
			this.Rows.Add(new Twitter_ptBRRow("GC_175", "Esses palhaços não tem chance contra um soldado de verdade #VaiSam"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_175", "@TioWillie"));
			this.Rows.Add(new Twitter_ptBRRow("GC_176", "Precisamos do GUTS ON MOTORCYCLES!!! #VaiGUTS #TCG"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_176", "@YamiTristan"));
			this.Rows.Add(new Twitter_ptBRRow("GC_177", "Zoe pra caralho, estude pra caralho e sangre pra caralho! #GUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_177", "@CollegeMonster"));
			this.Rows.Add(new Twitter_ptBRRow("GC_178", "Faca de 1000 graus cortando armas do GUTS. CHEQUE AGORA"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_178", "@JunkDelivery23"));
			this.Rows.Add(new Twitter_ptBRRow("GC_179", "Eu gosto de cantar, dançar, interpretar... #diversao"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_179", "@TrapKid"));
			this.Rows.Add(new Twitter_ptBRRow("GC_180", "Assine a petição para colocar os pillar men no GUTS! #VaiGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_180", "@NhamuWaifu"));
			this.Rows.Add(new Twitter_ptBRRow("GC_181", "Minhas crianças amam o show. Obrigado D.B.! #GUTSParaCrianças"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_181", "@PaiBacana"));
			this.Rows.Add(new Twitter_ptBRRow("GC_182", "Por favor cheque meu canal. Eu tenho FILMAGENS INCRÍVEIS do GUTS! #exclusivo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_182", "@BrixieBoxo"));
			this.Rows.Add(new Twitter_ptBRRow("GC_183", "Essa nem é minha forma final! #transformacao #alien"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_183", "@DragonPerson"));
			this.Rows.Add(new Twitter_ptBRRow("GC_184", "Cabeça fria, pô #VelhosCampeoes #HallDaFama"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_184", "@BigRichie"));
			this.Rows.Add(new Twitter_ptBRRow("GC_185", "It's a piece of cake to bake a pretty cake #LazyCulinaria"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_185", "@MethSteph"));
			this.Rows.Add(new Twitter_ptBRRow("GC_186", "Nada dura mas nada se perde #singularity"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_186", "@CryoDude"));
			this.Rows.Add(new Twitter_ptBRRow("GC_187", "Você acabou de perder o jogo #ojogo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_187", "@AutoReminder"));
			this.Rows.Add(new Twitter_ptBRRow("GC_188", "Eu preciso de uma batalha fashion entre o D.B. e a Miranda! #EstrelasDoGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_188", "@Brabs28"));
			this.Rows.Add(new Twitter_ptBRRow("GC_189", "Alguém ainda tem aquele vídeo do Maromba pelado? #MusculosSexy"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_189", "@Sissy803"));
			this.Rows.Add(new Twitter_ptBRRow("GC_190", "Eu shippo o Dong e o Jack. Eles não são lindos juntos? #amorgay"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_190", "@YaoiFangirl98"));
			this.Rows.Add(new Twitter_ptBRRow("GC_191", "Tudo ficou uma merda quando o D.B. parou de lutar #TragaOJudgeDeVolta"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_191", "@JonJohnson"));
			this.Rows.Add(new Twitter_ptBRRow("GC_192", "Corte essa gordura toda, Jack! #VaiJack #SemMaisMiranda"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_192", "@SlimSwim"));
			this.Rows.Add(new Twitter_ptBRRow("GC_193", "Você ou morre marombado ou vive o suficiente para ver a si mesmo ficando gordo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_193", "@WiseMice"));
			this.Rows.Add(new Twitter_ptBRRow("GC_194", "Entra no CARRO! #VaiSam"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_194", "@ArnoldCrush"));
			this.Rows.Add(new Twitter_ptBRRow("GC_195", "Se sangra, pode ser ARTE! #VaiRisa"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_195", "@CanvasJun"));
			this.Rows.Add(new Twitter_ptBRRow("GC_196", "BIIRRRRLLLLLL!!!!! #VaiMaromba"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_196", "@HellySmelly"));
			this.Rows.Add(new Twitter_ptBRRow("GC_197", "O sangue não vai mesmo me incomodar #PrincesaSangrenta #VaiRisa"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_197", "@FlamEscarlate"));
			this.Rows.Add(new Twitter_ptBRRow("GC_198", "Imposo é roubo, o Estado é uma gangue e sonegação é legítima defesa"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_198", "@Anonymous"));
			this.Rows.Add(new Twitter_ptBRRow("GC_199", "As coisas estavam melhores quando morávamos em cavernas"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_199", "@Anonymous"));
			this.Rows.Add(new Twitter_ptBRRow("GC_200", "Isso é LOUCURA, isso é GUTS #VaiGUTS #violencia"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_200", "@Greeking"));
			// Position 400 (GC_201).
			this.Rows.Add(new Twitter_ptBRRow("GC_201", "Louvado seja o Sol! #AquecimentoGlobalEBom"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_201", "@AstoraHeir"));
			this.Rows.Add(new Twitter_ptBRRow("GC_202", "A escalação dessa temporada está FODA #VaiGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_202", "@JellyFu91"));
			this.Rows.Add(new Twitter_ptBRRow("GC_203", "Anita é um ser humano tão normal #VaiAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_203", "@ViceTroy"));
			this.Rows.Add(new Twitter_ptBRRow("GC_204", "A gente conta pra ela? #Qwerta #VaiAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_204", "@L33p2"));
			this.Rows.Add(new Twitter_ptBRRow("GC_205", "Qwerta é o número um! #VaiAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_205", "@Highfuk33"));
			this.Rows.Add(new Twitter_ptBRRow("GC_206", "Eu me pergunto onde aquele vilão robótico está agora #Qwerta"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_206", "@Scout23"));
			this.Rows.Add(new Twitter_ptBRRow("GC_207", "Da onde ela consegue esse sangue? #Qwerta"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_207", "@SazzleBang"));
			this.Rows.Add(new Twitter_ptBRRow("GC_208", "Anita é tãaaaaaaao não suspeita... #VaiAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_208", "@MackBeth"));
			this.Rows.Add(new Twitter_ptBRRow("GC_209", "Extermine-os, QWERTA! Vida longa aos robôs! #VaiAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_209", "@J1100L"));
			this.Rows.Add(new Twitter_ptBRRow("GC_210", "DESLIGUEM A QWERTA!! Depois de 10 anos não é mais engraçado #SemMaisAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_210", "@T800"));
			this.Rows.Add(new Twitter_ptBRRow("GC_211", "Se o Jack pode cortar madeira, ele pode cortar a Qwerta #VaiJack #SemMaisAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_211", "@AllanJosh"));
			this.Rows.Add(new Twitter_ptBRRow("GC_212", "As pré-eliminares GUTS dessa temporada estavam hilárias #VaiGUTS"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_212", "@Pradahla"));
			this.Rows.Add(new Twitter_ptBRRow("GC_213", "Mate todos. Com o poder da ciência! #cienciacaralho"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_213", "@RickGay"));
			this.Rows.Add(new Twitter_ptBRRow("GC_214", "Pensei que robôs fossem proibidos aqui #SemMaisAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_214", "@MarieMajo"));
			this.Rows.Add(new Twitter_ptBRRow("GC_215", "Anita tem um ótimo senso de moda. Eu gosto dela #VaiAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_215", "@EterreLire"));
			this.Rows.Add(new Twitter_ptBRRow("GC_216", "D.B. é um cuzão #VaiDong #SemMaisDB"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_216", "@UryaFlames"));
			this.Rows.Add(new Twitter_ptBRRow("GC_217", "Vote para sua favorita garota GUTS! Svet, Miranda, Risa ou Anita! ESCOLHA AGORA!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_217", "@JunkDelivery94"));
			this.Rows.Add(new Twitter_ptBRRow("GC_218", "Vote para o garanhão mais sexy do GUTS! Jack, Maromba, Sam, Dong ou D.B.!"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_218", "@JunkDelivery44"));
			// Position 436 (GC_219). The literal ends in an ellipsis and is stored as written.
			this.Rows.Add(new Twitter_ptBRRow("GC_219", "Olá. Meu nome é Samara. Ou seria, se eu estivesse viva. Se você não copi..."));
			this.Rows.Add(new Twitter_ptBRRow("AGC_219", "@ChainsWiz13"));
			this.Rows.Add(new Twitter_ptBRRow("GC_220", "Samuel sabe exatamente o que fazer com essa sucata #VaiSam #SemMaisAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_220", "@TomahawkB"));
			this.Rows.Add(new Twitter_ptBRRow("GC_221", "Vai lá, colega-humana-nada-suspeita, mate esses idiotas! #VaiAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_221", "@DraftJunk"));
			this.Rows.Add(new Twitter_ptBRRow("GC_222", "Sim, Greg, é com você mesmo"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_222", "@WeekEve"));
			this.Rows.Add(new Twitter_ptBRRow("GC_223", "Dong não consegue foder metal puro #VaiAnita #SemMaisDong"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_223", "@DongHater"));
			this.Rows.Add(new Twitter_ptBRRow("GC_224", "Dong PODE foder até metal #VaiDong #SemMaisAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_224", "@DongFan"));
			this.Rows.Add(new Twitter_ptBRRow("GC_225", "Anita vai esmagar todos com sua falta de individualidade #VaiAnita"));
			this.Rows.Add(new Twitter_ptBRRow("AGC_225", "@SasaMir"));
			// Position 450 (GC_226), the last message row.
			this.Rows.Add(new Twitter_ptBRRow("GC_226", "Risa-chan, você é muito mais fofa que esse robô estúpido #VaiRisa #SemMaisAnita"));
			// Position 451, the final row. After this call Rows.Count is 452, equal to the number
			// of rowIds members, which is the bound every lookup above depends on.
			this.Rows.Add(new Twitter_ptBRRow("AGC_226", "@WolfieChan76"));
		}
	}
}
