/*
 * Keeps a fixed in-memory table of short message texts, mostly Russian with some English, builds
 * it once as a shared instance, and looks rows up by key. The constructor adds rows to Rows in
 * exactly the order of the rowIds enum, so a rowIds value cast to int is the list index of its
 * row, and every lookup method depends on that. The string lookups first parse the key text into a
 * rowIds value and then index Rows. A key that fails is logged through Unity's Debug.LogError and
 * the lookup returns null instead of throwing. Rows come in adjacent pairs: a GC_ row holding a
 * message text, then an AGC_ row holding a handle that begins with @.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace Google2u {
 /// <summary>
 /// Sealed, and its only constructor is private, so code outside can neither subclass it nor build
 /// a second copy. The one instance is created by the nested holder class and reached through
 /// Instance.
 /// </summary>
 public sealed class Twitter_ruRU: IGoogle2uDB {
  /// <summary>
  /// Keys for all rows, 448 in total: GC_001 to GC_224 and AGC_001 to AGC_224, interleaved. Their
  /// implicit values run from 0 to 447 in declaration order and also serve as indexes into Rows, so
  /// GC_n has value 2*(n-1) and AGC_n has 2*n-1. For example, GC_003 is 4 and AGC_003 is 5.
  /// Reordering, inserting or deleting a member without the same change to the Rows.Add sequence
  /// makes every later key return the wrong row.
  /// </summary>
  public enum rowIds {
   /// <summary>
   /// First member, value 0, matching the first Rows.Add call. No member has an explicit value, so
   /// each value comes only from its position.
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
   /// <summary>
   /// Last member, AGC_224, with value 447. It must match the last row added, so Rows needs all 448
   /// entries for every key to resolve.
   /// </summary>
   AGC_224,
  }
  /// <summary>
  /// Holder for the shared instance. The field below is created the first time this nested class is
  /// touched, and that happens only inside the Instance getter. The runtime runs a type initializer
  /// at most once, so only one Twitter_ruRU is ever built this way, with no locking in this code.
  /// </summary>
  private class NestedTwitter_ruRU {
   /// <summary>
   /// Calls the private constructor, which a nested class is allowed to do, and so builds all 448
   /// rows in one go.
   /// </summary>
   internal static readonly Twitter_ruRU instance = new Twitter_ruRU();
   /// <summary>
   /// This static constructor is empty, but having one at all keeps the type from being marked
   /// beforefieldinit. That makes the runtime initialize the field above on first access, not at an
   /// earlier time of its choosing. Without it, the table could be built before anyone asks for
   /// Instance.
   /// </summary>
   static NestedTwitter_ruRU() {
   }
  }
  /// <summary>
  /// Row keys as strings, in the same order as rowIds and Rows, so rowNames[i] is the key of
  /// Rows[i]; for example, rowNames[4] is "GC_003". It is a public, writable instance field. The
  /// lookups below never read it; they parse the enum instead, so changing an entry here alters no
  /// lookup result. When rows are added, keep it in step with the enum and the constructor.
  /// </summary>
  public string[] rowNames = {"GC_001","AGC_001","GC_002","AGC_002","GC_003","AGC_003","GC_004","AGC_004","GC_005","AGC_005","GC_006","AGC_006","GC_007","AGC_007","GC_008","AGC_008","GC_009","AGC_009","GC_010","AGC_010","GC_011","AGC_011","GC_012","AGC_012","GC_013","AGC_013","GC_014","AGC_014","GC_015","AGC_015","GC_016","AGC_016","GC_017","AGC_017","GC_018","AGC_018","GC_019","AGC_019","GC_020","AGC_020","GC_021","AGC_021","GC_022","AGC_022","GC_023","AGC_023","GC_024","AGC_024","GC_025","AGC_025","GC_026","AGC_026","GC_027","AGC_027","GC_028","AGC_028","GC_029","AGC_029","GC_030","AGC_030","GC_031","AGC_031","GC_032","AGC_032","GC_033","AGC_033","GC_034","AGC_034","GC_035","AGC_035","GC_036","AGC_036","GC_037","AGC_037","GC_038","AGC_038","GC_039","AGC_039","GC_040","AGC_040","GC_041","AGC_041","GC_042","AGC_042","GC_043","AGC_043","GC_044","AGC_044","GC_045","AGC_045","GC_046","AGC_046","GC_047","AGC_047","GC_048","AGC_048","GC_049","AGC_049","GC_050","AGC_050","GC_051","AGC_051","GC_052","AGC_052","GC_053","AGC_053","GC_054","AGC_054","GC_055","AGC_055","GC_056","AGC_056","GC_057","AGC_057","GC_058","AGC_058","GC_059","AGC_059","GC_060","AGC_060","GC_061","AGC_061","GC_062","AGC_062","GC_063","AGC_063","GC_064","AGC_064","GC_065","AGC_065","GC_066","AGC_066","GC_067","AGC_067","GC_068","AGC_068","GC_069","AGC_069","GC_070","AGC_070","GC_071","AGC_071","GC_072","AGC_072","GC_073","AGC_073","GC_074","AGC_074","GC_075","AGC_075","GC_076","AGC_076","GC_077","AGC_077","GC_078","AGC_078","GC_079","AGC_079","GC_080","AGC_080","GC_081","AGC_081","GC_082","AGC_082","GC_083","AGC_083","GC_084","AGC_084","GC_085","AGC_085","GC_086","AGC_086","GC_087","AGC_087","GC_088","AGC_088","GC_089","AGC_089","GC_090","AGC_090","GC_091","AGC_091","GC_092","AGC_092","GC_093","AGC_093","GC_094","AGC_094","GC_095","AGC_095","GC_096","AGC_096","GC_097","AGC_097","GC_098","AGC_098","GC_099","AGC_099","GC_100","AGC_100","GC_101","AGC_101","GC_102","AGC_102","GC_103","AGC_103","GC_104","AGC_104","GC_105","AGC_105","GC_106","AGC_106","GC_107","AGC_107","GC_108","AGC_108","GC_109","AGC_109","GC_110","AGC_110","GC_111","AGC_111","GC_112","AGC_112","GC_113","AGC_113","GC_114","AGC_114","GC_115","AGC_115","GC_116","AGC_116","GC_117","AGC_117","GC_118","AGC_118","GC_119","AGC_119","GC_120","AGC_120","GC_121","AGC_121","GC_122","AGC_122","GC_123","AGC_123","GC_124","AGC_124","GC_125","AGC_125","GC_126","AGC_126","GC_127","AGC_127","GC_128","AGC_128","GC_129","AGC_129","GC_130","AGC_130","GC_131","AGC_131","GC_132","AGC_132","GC_133","AGC_133","GC_134","AGC_134","GC_135","AGC_135","GC_136","AGC_136","GC_137","AGC_137","GC_138","AGC_138","GC_139","AGC_139","GC_140","AGC_140","GC_141","AGC_141","GC_142","AGC_142","GC_143","AGC_143","GC_144","AGC_144","GC_145","AGC_145","GC_146","AGC_146","GC_147","AGC_147","GC_148","AGC_148","GC_149","AGC_149","GC_150","AGC_150","GC_151","AGC_151","GC_152","AGC_152","GC_153","AGC_153","GC_154","AGC_154","GC_155","AGC_155","GC_156","AGC_156","GC_157","AGC_157","GC_158","AGC_158","GC_159","AGC_159","GC_160","AGC_160","GC_161","AGC_161","GC_162","AGC_162","GC_163","AGC_163","GC_164","AGC_164","GC_165","AGC_165","GC_166","AGC_166","GC_167","AGC_167","GC_168","AGC_168","GC_169","AGC_169","GC_170","AGC_170","GC_171","AGC_171","GC_172","AGC_172","GC_173","AGC_173","GC_174","AGC_174","GC_175","AGC_175","GC_176","AGC_176","GC_177","AGC_177","GC_178","AGC_178","GC_179","AGC_179","GC_180","AGC_180","GC_181","AGC_181","GC_182","AGC_182","GC_183","AGC_183","GC_184","AGC_184","GC_185","AGC_185","GC_186","AGC_186","GC_187","AGC_187","GC_188","AGC_188","GC_189","AGC_189","GC_190","AGC_190","GC_191","AGC_191","GC_192","AGC_192","GC_193","AGC_193","GC_194","AGC_194","GC_195","AGC_195","GC_196","AGC_196","GC_197","AGC_197","GC_198","AGC_198","GC_199","AGC_199","GC_200","AGC_200","GC_201","AGC_201","GC_202","AGC_202","GC_203","AGC_203","GC_204","AGC_204","GC_205","AGC_205","GC_206","AGC_206","GC_207","AGC_207","GC_208","AGC_208","GC_209","AGC_209","GC_210","AGC_210","GC_211","AGC_211","GC_212","AGC_212","GC_213","AGC_213","GC_214","AGC_214","GC_215","AGC_215","GC_216","AGC_216","GC_217","AGC_217","GC_218","AGC_218","GC_219","AGC_219","GC_220","AGC_220","GC_221","AGC_221","GC_222","AGC_222","GC_223","AGC_223","GC_224","AGC_224"
  };
  /// <summary>
  /// The table itself, filled once by the constructor. Only position identifies a row: lookups
  /// index this list by the int value of a rowIds member, so the list order is the contract. The
  /// list is public and shared through Instance, so any entry a caller adds, removes or moves
  /// changes what every later lookup returns.
  /// </summary>
  public List<Twitter_ruRURow> Rows = new List<Twitter_ruRURow>();
  /// <summary>
  /// Builds the table with one Rows.Add call per row, in key order. Each row is created from its
  /// key string and its text. Lookups never compare that key string; only the row's position in the
  /// list matters. A typo in a key literal would therefore go unnoticed, while a missing or extra
  /// Add line would shift every later key by one.
  /// </summary>
  private Twitter_ruRU() {
   // Index 0, the row for rowIds.GC_001. Each GC_ row holds a message text, and the AGC_ row right
   // after it holds a handle. Message n and its handle therefore sit at indexes 2*(n-1) and 2*n-1.
   Rows.Add(new Twitter_ruRURow("GC_001", "Обожаааюю Джеееекааа!!! Возвращайся, дружище! <3 <3 <3 #лесопилка"));
   // Index 1, the row for rowIds.AGC_001. Handle texts may repeat; the same text appears under
   // AGC_003 and AGC_025, for instance. Nothing here requires texts to be unique, because rows are
   // found by position, not by content.
   Rows.Add(new Twitter_ruRURow("AGC_001", "@DianeSlumber"));
   Rows.Add(new Twitter_ruRURow("GC_002", "Это шоу просто огонь! Если не считать прически Ди-Би. Она ужасна #антистиль"));
   Rows.Add(new Twitter_ruRURow("AGC_002", "@JaquesJanine"));
   Rows.Add(new Twitter_ruRURow("GC_003", "Пошел ты, Джек! И остальные тупые зеленые хиппари туда же! #пошелты #нахрен #педики"));
   Rows.Add(new Twitter_ruRURow("AGC_003", "@ECartman"));
   // Texts are stored exactly as written; this class applies no translation, escaping or trimming.
   // This row and a few others hold English text among the Russian ones, and the lookups treat
   // them no differently.
   Rows.Add(new Twitter_ruRURow("GC_004", "Jack, I just met you, this is crazy, but here's my number, so call me maybe #date"));
   Rows.Add(new Twitter_ruRURow("AGC_004", "@CROfficial"));
   // Hashtags, @ mentions and emoticons inside a text are plain characters to this class. Nothing
   // here splits, counts or interprets them.
   Rows.Add(new Twitter_ruRURow("GC_005", "А на высокополигональную модель Джека денег не хватило? #unity3D #нищеброды"));
   Rows.Add(new Twitter_ruRURow("AGC_005", "@Mike_Sony"));
   Rows.Add(new Twitter_ruRURow("GC_006", "Джек, будь со мной! Обожааааю тебя красавчик <3 #гейрадар #гей #любовь"));
   Rows.Add(new Twitter_ruRURow("AGC_006", "@MFeliciano"));
   Rows.Add(new Twitter_ruRURow("GC_007", "Гринпис — это изобретение ЦРУ. Будьте начеку #шпионыповсюду"));
   Rows.Add(new Twitter_ruRURow("AGC_007", "@ESnowden"));
   Rows.Add(new Twitter_ruRURow("GC_008", "Остановим глобальное потепление! Пожалуйста! #яжеговорил #спасеммир"));
   Rows.Add(new Twitter_ruRURow("AGC_008", "@AlGore"));
   Rows.Add(new Twitter_ruRURow("GC_009", "Как дрочить, если у тебя нет рук? Тортом? #проблемыампутантов"));
   Rows.Add(new Twitter_ruRURow("AGC_009", "@JimLvnstin"));
   Rows.Add(new Twitter_ruRURow("GC_010", "Мой фаербол тебя бы размазал #боевыеискусства #хадукен"));
   Rows.Add(new Twitter_ruRURow("AGC_010", "@RyuSF"));
   Rows.Add(new Twitter_ruRURow("GC_011", "Я самая сильная женщина в мире! Борись со мной! #боевыеискусства #феминизм"));
   Rows.Add(new Twitter_ruRURow("AGC_011", "@TheRealChun"));
   Rows.Add(new Twitter_ruRURow("GC_012", "Если мы встретимся, я тебе руки переломаю! #боевыеискусства #россиямать"));
   Rows.Add(new Twitter_ruRURow("AGC_012", "@ZangaRussia"));
   Rows.Add(new Twitter_ruRURow("GC_013", "Возвращайся домой, к семье! #лучшийты"));
   Rows.Add(new Twitter_ruRURow("AGC_013", "@ColonelGui"));
   Rows.Add(new Twitter_ruRURow("GC_014", "Get over Here!! #Tweetality"));
   Rows.Add(new Twitter_ruRURow("AGC_014", "@YellowNinja"));
   Rows.Add(new Twitter_ruRURow("GC_015", "Finish Him!!!"));
   Rows.Add(new Twitter_ruRURow("AGC_015", "@CoolVoice"));
   Rows.Add(new Twitter_ruRURow("GC_016", "It's a me! #AnotherCastle"));
   Rows.Add(new Twitter_ruRURow("AGC_016", "@Mario"));
   Rows.Add(new Twitter_ruRURow("GC_017", "Лучше чем ничего..."));
   Rows.Add(new Twitter_ruRURow("AGC_017", "@Mighty9"));
   Rows.Add(new Twitter_ruRURow("GC_018", "У меня от этих драчек встает"));
   Rows.Add(new Twitter_ruRURow("AGC_018", "@SashaG"));
   Rows.Add(new Twitter_ruRURow("GC_019", "Цели нет, но когда мы ее добьемся, то удвоим ее!"));
   Rows.Add(new Twitter_ruRURow("AGC_019", "@PresidentHue"));
   Rows.Add(new Twitter_ruRURow("GC_020", "ХЬЮХьюХЬЮхЬЮХЬЮ БР РБ РББР ХьюхьюХЬЮ"));
   Rows.Add(new Twitter_ruRURow("AGC_020", "@Brazil"));
   Rows.Add(new Twitter_ruRURow("GC_021", "Is this real life, or is it just fantasy? #Mama"));
   Rows.Add(new Twitter_ruRURow("AGC_021", "@FreddyM"));
   Rows.Add(new Twitter_ruRURow("GC_022", "Welcome to The Jungle, baby! You're gonna die - at GUTS!!!"));
   Rows.Add(new Twitter_ruRURow("AGC_022", "@A_Rose"));
   Rows.Add(new Twitter_ruRURow("GC_023", "Даже мой дедушка быстрее, чем эти сонные мухи #скукотища"));
   Rows.Add(new Twitter_ruRURow("AGC_023", "@UBolt3rd"));
   Rows.Add(new Twitter_ruRURow("GC_024", "Да мой дедушка дерется круче #ВТФ"));
   Rows.Add(new Twitter_ruRURow("AGC_024", "@T_Crews_Jr"));
   Rows.Add(new Twitter_ruRURow("GC_025", "You will respect my authoritaaaah"));
   Rows.Add(new Twitter_ruRURow("AGC_025", "@ECartman"));
   Rows.Add(new Twitter_ruRURow("GC_026", "Джек, тебе надо выпить! Это причина и решение всех наших проблем #ДОУ"));
   Rows.Add(new Twitter_ruRURow("AGC_026", "@HomerJS"));
   Rows.Add(new Twitter_ruRURow("GC_027", "Я тут круче всех, СОСУНКИ!"));
   Rows.Add(new Twitter_ruRURow("AGC_027", "@Joseph"));
   Rows.Add(new Twitter_ruRURow("GC_028", "СКУЧНО!"));
   Rows.Add(new Twitter_ruRURow("AGC_028", "@TheBestMediocre"));
   Rows.Add(new Twitter_ruRURow("GC_029", "Люблю черепашек"));
   Rows.Add(new Twitter_ruRURow("AGC_029", "@cr4zyb0y"));
   Rows.Add(new Twitter_ruRURow("GC_030", "Вам должно быть стыдно за это шоу! Так НЕЛЬЗЯ! #позор"));
   Rows.Add(new Twitter_ruRURow("AGC_030", "@Scroooooge"));
   Rows.Add(new Twitter_ruRURow("GC_031", "Check yourself before you shrek yourself"));
   Rows.Add(new Twitter_ruRURow("AGC_031", "@ShrekIsLove"));
   Rows.Add(new Twitter_ruRURow("GC_032", "Мы лучшие! #лень"));
   Rows.Add(new Twitter_ruRURow("AGC_032", "@RobbieRotten"));
   Rows.Add(new Twitter_ruRURow("GC_033", "Боже, это шоу — просто РАК #мудрость"));
   Rows.Add(new Twitter_ruRURow("AGC_033", "@_anon"));
   Rows.Add(new Twitter_ruRURow("GC_034", "Запихни оторванную ногу себе в ЗАДНИЦУ!"));
   Rows.Add(new Twitter_ruRURow("AGC_034", "@SkankHunt42"));
   Rows.Add(new Twitter_ruRURow("GC_035", "Мы вместе построим будущее! #энергия"));
   Rows.Add(new Twitter_ruRURow("AGC_035", "@EMusk"));
   Rows.Add(new Twitter_ruRURow("GC_036", "Somebody once told me, the world is gonna roll me #ShrekIsLove"));
   Rows.Add(new Twitter_ruRURow("AGC_036", "@JonSudano"));
   Rows.Add(new Twitter_ruRURow("GC_037", "Да смилостивится господь Крюс над этим ЖИРДЯЕМ! #церковьсвятогомускула"));
   Rows.Add(new Twitter_ruRURow("AGC_037", "@MarombaFTW"));
   Rows.Add(new Twitter_ruRURow("GC_038", "Ran Ran Ru!"));
   Rows.Add(new Twitter_ruRURow("AGC_038", "@Donarudo"));
   Rows.Add(new Twitter_ruRURow("GC_039", "Что происходит? #замоксерогочерепа"));
   Rows.Add(new Twitter_ruRURow("AGC_039", "@HeMan_76"));
   Rows.Add(new Twitter_ruRURow("GC_040", "Все подстроено. Так нечестно!"));
   Rows.Add(new Twitter_ruRURow("AGC_040", "@USA_2017"));
   Rows.Add(new Twitter_ruRURow("GC_041", "Never gonna give you up, never gonna let you down!"));
   Rows.Add(new Twitter_ruRURow("AGC_041", "@Rick_Lover"));
   Rows.Add(new Twitter_ruRURow("GC_042", "Спасибо мистер скелетик"));
   Rows.Add(new Twitter_ruRURow("AGC_042", "@TripleS"));
   Rows.Add(new Twitter_ruRURow("GC_043", "Распродажа домашних роботов в эту ПЯТНИЦУ!! #скидки"));
   Rows.Add(new Twitter_ruRURow("AGC_043", "@GooberOfficial"));
   Rows.Add(new Twitter_ruRURow("GC_044", "Канадская модель 0B-V10-UZ выходит уже в июле! #СКОРО"));
   Rows.Add(new Twitter_ruRURow("AGC_044", "@GooberOfficial"));
   Rows.Add(new Twitter_ruRURow("GC_045", "Зачем искать любовь, если ее можно купить? #любовьзаденьги"));
   Rows.Add(new Twitter_ruRURow("AGC_045", "@DL_Official"));
   Rows.Add(new Twitter_ruRURow("GC_046", "Запись в BFF уже открыта! Приводите детей! #минизнаменитость"));
   Rows.Add(new Twitter_ruRURow("AGC_046", "@BFF_Official"));
   Rows.Add(new Twitter_ruRURow("GC_047", "Не пропустите повтор «Деток с короной» на нашем канале!"));
   Rows.Add(new Twitter_ruRURow("AGC_047", "@BFF_Official"));
   Rows.Add(new Twitter_ruRURow("GC_048", "Завтра начинается новый сезон «Школьных разборок»! #ШР"));
   Rows.Add(new Twitter_ruRURow("AGC_048", "@BFF_Official"));
   Rows.Add(new Twitter_ruRURow("GC_049", "Расскажите, что думаете о 12-м сезоне «Летнего лагеря»!"));
   Rows.Add(new Twitter_ruRURow("AGC_049", "@BFF_Official"));
   Rows.Add(new Twitter_ruRURow("GC_050", "STUMP: Официальный спонсор GUTS с 2047 г.!"));
   Rows.Add(new Twitter_ruRURow("AGC_050", "@STUMP_Official"));
   Rows.Add(new Twitter_ruRURow("GC_051", "Нужна рука помощи? Звоните в STUMP! Лучшие протезы на рынке! #МЕНЯЙСЯ"));
   Rows.Add(new Twitter_ruRURow("AGC_051", "@STUMP_Official"));
   Rows.Add(new Twitter_ruRURow("GC_052", "Протез — это сексуально! #привлекательно"));
   Rows.Add(new Twitter_ruRURow("AGC_052", "@STUMP_Official"));
   Rows.Add(new Twitter_ruRURow("GC_053", "STUMP: Только сейчас: сертифицированные протезы со встроенным оружием!"));
   Rows.Add(new Twitter_ruRURow("AGC_053", "@STUMP_Official"));
   Rows.Add(new Twitter_ruRURow("GC_054", "Не пропустите! Смертельные бои между УЛУЧШЕННЫМИ ЖИВОТНЫМИ! Это EBAMA!"));
   Rows.Add(new Twitter_ruRURow("AGC_054", "@EBAMA_Official"));
   Rows.Add(new Twitter_ruRURow("GC_055", "Вам понравились наши «Дикие кошки»? Пишите, если хотите второй сезон!"));
   Rows.Add(new Twitter_ruRURow("AGC_055", "@EBAMA_Official"));
   Rows.Add(new Twitter_ruRURow("GC_056", "Охотники Арктики — кровь не замерзает! Выходит уже в апреле!"));
   Rows.Add(new Twitter_ruRURow("AGC_056", "@EBAMA_Official"));
   Rows.Add(new Twitter_ruRURow("GC_057", "Голосуйте за любимый сезон EBAMA на нашем канале!"));
   Rows.Add(new Twitter_ruRURow("AGC_057", "@EBAMA_Official"));
   Rows.Add(new Twitter_ruRURow("GC_058", "Скучаете по гладиаторским боям меха-животных? Ни слова больше! #ГРРР"));
   Rows.Add(new Twitter_ruRURow("AGC_058", "@EBAMA_Official"));
   Rows.Add(new Twitter_ruRURow("GC_059", "Повысьте свой статус с Likerr! #никакойанонимности"));
   Rows.Add(new Twitter_ruRURow("AGC_059", "@Likerr_Oficial"));
   Rows.Add(new Twitter_ruRURow("GC_060", "Tunak Tunak Tun Dadada"));
   Rows.Add(new Twitter_ruRURow("AGC_060", "@Dahler_Mendi"));
   Rows.Add(new Twitter_ruRURow("GC_061", "Deus Vult!"));
   Rows.Add(new Twitter_ruRURow("AGC_061", "@1st_Crusade"));
   Rows.Add(new Twitter_ruRURow("GC_062", "Не пропустите: лучшие ИГРЫ на нашем канале! #игры #скидки #дешево"));
   Rows.Add(new Twitter_ruRURow("AGC_062", "@adsprovider197"));
   Rows.Add(new Twitter_ruRURow("GC_063", "Торопись!"));
   Rows.Add(new Twitter_ruRURow("AGC_063", "@Hedgehog"));
   Rows.Add(new Twitter_ruRURow("GC_064", "Нам ярость!"));
   Rows.Add(new Twitter_ruRURow("AGC_064", "@StannisTheMannis"));
   Rows.Add(new Twitter_ruRURow("GC_065", "Пор швифтануться! #сычуаньскийсоус"));
   Rows.Add(new Twitter_ruRURow("AGC_065", "@R&M2016"));
   Rows.Add(new Twitter_ruRURow("GC_066", "Вам не кажется, что это уже немного слишком? #долойGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_066", "@Satan21"));
   Rows.Add(new Twitter_ruRURow("GC_067", "Это еще не все?"));
   Rows.Add(new Twitter_ruRURow("AGC_067", "@Donkey911"));
   Rows.Add(new Twitter_ruRURow("GC_068", "Тебе конец."));
   Rows.Add(new Twitter_ruRURow("AGC_068", "@NorthStar_John"));
   Rows.Add(new Twitter_ruRURow("GC_069", "Вот бы Ди-Би снова вышел на арену! #сексиджадж #впередGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_069", "@T-Lover_L33T"));
   Rows.Add(new Twitter_ruRURow("GC_070", "Мы хотим еще больше насилия! Давай, Ди-Би! #большекрови #насилие"));
   Rows.Add(new Twitter_ruRURow("AGC_070", "@GUTS_Fan28"));
   Rows.Add(new Twitter_ruRURow("GC_071", "Этот матч — фигня! #больше крови #GUTSФИГНЯ"));
   Rows.Add(new Twitter_ruRURow("AGC_071", "@Hater887"));
   Rows.Add(new Twitter_ruRURow("GC_072", "Кто-нибудь еще любит БДСМ?"));
   Rows.Add(new Twitter_ruRURow("AGC_072", "@DominaXXI"));
   Rows.Add(new Twitter_ruRURow("GC_073", "Без боли нет роста #церковьсвятогомускула #Маромба"));
   Rows.Add(new Twitter_ruRURow("AGC_073", "@Z-Dynamitize"));
   Rows.Add(new Twitter_ruRURow("GC_074", "На байке Свет смотрится куда лучше #СветКанивел #GUTSФИГНЯ"));
   Rows.Add(new Twitter_ruRURow("AGC_074", "@2G00D4U"));
   Rows.Add(new Twitter_ruRURow("GC_075", "Маромба очистит это грязное шоу! #церковьсвятогомускула #Маромба"));
   Rows.Add(new Twitter_ruRURow("AGC_075", "@Fitnesss_Rules"));
   Rows.Add(new Twitter_ruRURow("GC_076", "Лучше бы фильм про Пеле показали"));
   Rows.Add(new Twitter_ruRURow("AGC_076", "@Chespirito_99"));
   Rows.Add(new Twitter_ruRURow("GC_077", "Свяжитесь с Likerr: недорогой карманный троллинг специально для вас! #Likerr # троллинг"));
   Rows.Add(new Twitter_ruRURow("AGC_077", "@Likerr_Oficial"));
   Rows.Add(new Twitter_ruRURow("GC_078", "Живи как Маромба или умри качаясь #церковьсвятогомускула #Маромба"));
   Rows.Add(new Twitter_ruRURow("AGC_078", "@MuscleM19"));
   Rows.Add(new Twitter_ruRURow("GC_079", "Вот бы посмотреть на Землекопов в деле! #СветКанивел #панк #землекопы"));
   Rows.Add(new Twitter_ruRURow("AGC_079", "@M013R4tZ"));
   Rows.Add(new Twitter_ruRURow("GC_080", "Панки ХОЙ! Вперед, Свет! #СветКанивел #панк #землекопы"));
   Rows.Add(new Twitter_ruRURow("AGC_080", "@Kanyvel_Bad"));
   Rows.Add(new Twitter_ruRURow("GC_081", "Когда уже будет новая модель роботов 0B? Эта уже задолбала!1!11 #0Bчухня #Goober"));
   Rows.Add(new Twitter_ruRURow("AGC_081", "@Mou44_"));
   Rows.Add(new Twitter_ruRURow("GC_082", "Потанцуй для нас, Ди-Би! Мы знаем, что ты секси! #сексиджадж"));
   Rows.Add(new Twitter_ruRURow("AGC_082", "@Dorothy_DB"));
   Rows.Add(new Twitter_ruRURow("GC_083", "Покажи, как ты умеешь"));
   Rows.Add(new Twitter_ruRURow("AGC_083", "@GiantHead"));
   Rows.Add(new Twitter_ruRURow("GC_084", "Помните, раньше это шоу было крутым? Я помню... #старыевремена #GUTSФИГНЯ"));
   Rows.Add(new Twitter_ruRURow("AGC_084", "@PepperidgeFarm"));
   Rows.Add(new Twitter_ruRURow("GC_085", "Ребята, вы можете лучше! #язаGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_085", "@Mark-o-99"));
   Rows.Add(new Twitter_ruRURow("GC_086", "Это уже не бой. Это бойня! #долойGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_086", "@Metal_B00M"));
   Rows.Add(new Twitter_ruRURow("GC_087", "Помолись за меня, Маромба! #церковьсвятогомускула"));
   Rows.Add(new Twitter_ruRURow("AGC_087", "@Greg2Stronk"));
   Rows.Add(new Twitter_ruRURow("GC_088", "Кто любит студенточек? #Баскетбоди #кровавыйспорт"));
   Rows.Add(new Twitter_ruRURow("AGC_088", "@Pr0f355i0na1"));
   Rows.Add(new Twitter_ruRURow("GC_089", "Любуйтесь!"));
   Rows.Add(new Twitter_ruRURow("AGC_089", "@WarBaby99"));
   Rows.Add(new Twitter_ruRURow("GC_090", "Твоя отсутствующая рука знаменитее тебя самой, Свет!"));
   Rows.Add(new Twitter_ruRURow("AGC_090", "@BuddyJokR7"));
   Rows.Add(new Twitter_ruRURow("GC_091", "Когда в этом шоу появятся политики?"));
   Rows.Add(new Twitter_ruRURow("AGC_091", "@RedFist"));
   Rows.Add(new Twitter_ruRURow("GC_092", "Надо поставить на арену Bagger 288!"));
   Rows.Add(new Twitter_ruRURow("AGC_092", "@Ermans"));
   Rows.Add(new Twitter_ruRURow("GC_093", "Когда вы замените эти тупые факторы риска? #большекрови #насилие"));
   Rows.Add(new Twitter_ruRURow("AGC_093", "@DanielSasori"));
   Rows.Add(new Twitter_ruRURow("GC_094", "Буду резать, буду бить!"));
   Rows.Add(new Twitter_ruRURow("AGC_094", "@AshDash"));
   Rows.Add(new Twitter_ruRURow("GC_095", "Хватай их за письку! #стена"));
   Rows.Add(new Twitter_ruRURow("AGC_095", "@DonTrampolin"));
   Rows.Add(new Twitter_ruRURow("GC_096", "Я не игрушка! ЭТО ТЫ ИГРУШКА!"));
   Rows.Add(new Twitter_ruRURow("AGC_096", "@BuzzyLite"));
   Rows.Add(new Twitter_ruRURow("GC_097", "Это реальная жизнь? #наркота"));
   Rows.Add(new Twitter_ruRURow("AGC_097", "@IHateMyDentist"));
   Rows.Add(new Twitter_ruRURow("GC_098", "Какие же вы все просто невероятно тупые #прячьтедетей"));
   Rows.Add(new Twitter_ruRURow("AGC_098", "@ToineDods"));
   Rows.Add(new Twitter_ruRURow("GC_099", "What Does the Fox Say? #Aoooooo"));
   Rows.Add(new Twitter_ruRURow("AGC_099", "@Fox_Not"));
   Rows.Add(new Twitter_ruRURow("GC_100", "Миранда, я стану твоим десертом! #нямням"));
   Rows.Add(new Twitter_ruRURow("AGC_100", "@BBWLover"));
   Rows.Add(new Twitter_ruRURow("GC_101", "Риса-тян, я люблю тебя. Убей меня :3"));
   Rows.Add(new Twitter_ruRURow("AGC_101", "@KawaiiPandaKun"));
   Rows.Add(new Twitter_ruRURow("GC_102", "Простолюдины не заслуживают внимания Миранды #впередМиранда"));
   Rows.Add(new Twitter_ruRURow("AGC_102", "@FatPrincess"));
   Rows.Add(new Twitter_ruRURow("GC_103", "Позор этой жирной свинье. Маромба уничтожит Миранду #церковьсвятогомускула"));
   Rows.Add(new Twitter_ruRURow("AGC_103", "@Fitnesss_Rules"));
   Rows.Add(new Twitter_ruRURow("GC_104", "Пожалуйста, умри :)"));
   Rows.Add(new Twitter_ruRURow("AGC_104", "@Shadow554"));
   Rows.Add(new Twitter_ruRURow("GC_105", "Чуваки, мышцы Маромбы — это фейк. ПОДДЕЛКА! #впередМиранда"));
   Rows.Add(new Twitter_ruRURow("AGC_105", "@FrenchKiss"));
   Rows.Add(new Twitter_ruRURow("GC_106", "Да ты охренел бро"));
   Rows.Add(new Twitter_ruRURow("AGC_106", "@CamRoom"));
   Rows.Add(new Twitter_ruRURow("GC_107", "Воображение важнее знаний #аможетинет"));
   Rows.Add(new Twitter_ruRURow("AGC_107", "@A.E"));
   Rows.Add(new Twitter_ruRURow("GC_108", "Мой двоюродный брат погиб от руки Рисы-тян! Как я завидую! #знаменитыйродственник"));
   Rows.Add(new Twitter_ruRURow("AGC_108", "@MiracleShoujo"));
   Rows.Add(new Twitter_ruRURow("GC_109", "Я мечтаю стать как Миранда! Она великолепна! #впередМиранда"));
   Rows.Add(new Twitter_ruRURow("AGC_109", "@ChubGurl90"));
   Rows.Add(new Twitter_ruRURow("GC_110", "Вы просто БОЛЬНЫЕ, если вам нравится эта жирная уродина #церковьсвятогомускула"));
   Rows.Add(new Twitter_ruRURow("AGC_110", "@MarombaFTW"));
   Rows.Add(new Twitter_ruRURow("GC_111", "Ди-Би в тысячу раз лучше этого вашего Джека #какхорошеевино"));
   Rows.Add(new Twitter_ruRURow("AGC_111", "@GeorgeMP"));
   Rows.Add(new Twitter_ruRURow("GC_112", "Миранда, выходи за меня #впередМиранда"));
   Rows.Add(new Twitter_ruRURow("AGC_112", "@Kane85"));
   Rows.Add(new Twitter_ruRURow("GC_113", "Светин металл — это вообще не музыка #Светдура"));
   Rows.Add(new Twitter_ruRURow("AGC_113", "@PhridaO9"));
   Rows.Add(new Twitter_ruRURow("GC_114", "В детстве я каждое утро смотрела «Доброе утро с Ди-Би»! #хорошеевремя"));
   Rows.Add(new Twitter_ruRURow("AGC_114", "@MorrisJJ"));
   Rows.Add(new Twitter_ruRURow("GC_115", "«50 оттенков красного» — это самое лучший канал на свете. И точка."));
   Rows.Add(new Twitter_ruRURow("AGC_115", "@SuicideGoals"));
   Rows.Add(new Twitter_ruRURow("GC_116", "Остановите эту психопатку! #долойРису #насилиенеискусство"));
   Rows.Add(new Twitter_ruRURow("AGC_116", "@GrandSuzan"));
   Rows.Add(new Twitter_ruRURow("GC_117", "Свет круче всех! #впередСвет"));
   Rows.Add(new Twitter_ruRURow("AGC_117", "@TriggerAnna"));
   Rows.Add(new Twitter_ruRURow("GC_118", "Дун, я твоя :) #дунвомне"));
   Rows.Add(new Twitter_ruRURow("AGC_118", "@DongLoverr"));
   Rows.Add(new Twitter_ruRURow("GC_119", "Хватит!"));
   Rows.Add(new Twitter_ruRURow("AGC_119", "@TheDarkKnight"));
   Rows.Add(new Twitter_ruRURow("GC_120", "Если жертва согласна, это уже не убийство #впередРиса"));
   Rows.Add(new Twitter_ruRURow("AGC_120", "@SadisticCutie"));
   Rows.Add(new Twitter_ruRURow("GC_121", "Привет, красавчик! #впередДун #дунвомне"));
   Rows.Add(new Twitter_ruRURow("AGC_121", "@Geraldine"));
   Rows.Add(new Twitter_ruRURow("GC_122", "Смерть — это дорога к блаженству #впередРиса"));
   Rows.Add(new Twitter_ruRURow("AGC_122", "@BloodArt91"));
   Rows.Add(new Twitter_ruRURow("GC_123", "Может кто-нибудь разобраться с этим тупым роботом?"));
   Rows.Add(new Twitter_ruRURow("AGC_123", "@BritHorse"));
   Rows.Add(new Twitter_ruRURow("GC_124", "Лоуренс умеет двигать телом"));
   Rows.Add(new Twitter_ruRURow("AGC_124", "@BreakJaw"));
   Rows.Add(new Twitter_ruRURow("GC_125", "8 НАТУРАЛЬНЫХ средств для увеличения члена. Попробуй прямо СЕЙЧАС!"));
   Rows.Add(new Twitter_ruRURow("AGC_125", "@TheStallionD"));
   Rows.Add(new Twitter_ruRURow("GC_126", "Свет хуже всех #впередМиранда #Светдура"));
   Rows.Add(new Twitter_ruRURow("AGC_126", "@PearlJewel"));
   Rows.Add(new Twitter_ruRURow("GC_127", "Хочу посмотреть, как Дун всех нагибает #впередДун"));
   Rows.Add(new Twitter_ruRURow("AGC_127", "@ZhaoBing"));
   Rows.Add(new Twitter_ruRURow("GC_128", "Каждый раз, когда Дун смотрит в камеру, у меня оргазм #дунвомне"));
   Rows.Add(new Twitter_ruRURow("AGC_128", "@JuicyLady6"));
   Rows.Add(new Twitter_ruRURow("GC_129", "Я гетеро, но Дуну я бы дал #впередДун"));
   Rows.Add(new Twitter_ruRURow("AGC_129", "@Justin438"));
   Rows.Add(new Twitter_ruRURow("GC_130", "Лучше умереть, чем превратиться в Свет #Светдура"));
   Rows.Add(new Twitter_ruRURow("AGC_130", "@Hollocruiser"));
   Rows.Add(new Twitter_ruRURow("GC_131", "GUTS — это для сопливых детишек. Настоящие мужчины любят тракторы #ферма"));
   Rows.Add(new Twitter_ruRURow("AGC_131", "@Cornhorn72"));
   Rows.Add(new Twitter_ruRURow("GC_132", "Покажи им сацугай, Риса-тян! #satsugai #moe"));
   Rows.Add(new Twitter_ruRURow("AGC_132", "@Krauser3rd"));
   Rows.Add(new Twitter_ruRURow("GC_133", "Этот бой — тоска зеленая. Надоело. #скучно"));
   Rows.Add(new Twitter_ruRURow("AGC_133", "@UharaLtt867"));
   Rows.Add(new Twitter_ruRURow("GC_134", "Ого. Такая насилие. Какое крове."));
   Rows.Add(new Twitter_ruRURow("AGC_134", "@DogeTheMob"));
   Rows.Add(new Twitter_ruRURow("GC_135", "Спасем природу! Болейте за Джека! #впередДжек"));
   Rows.Add(new Twitter_ruRURow("AGC_135", "@VeganWarlord"));
   Rows.Add(new Twitter_ruRURow("GC_136", "Я мечтаю утонуть в твоем жирненьком пупочке #впередМиранда"));
   Rows.Add(new Twitter_ruRURow("AGC_136", "@BBWLover"));
   Rows.Add(new Twitter_ruRURow("GC_137", "Маромба оттрахает Дуна анаболической пушкой #церковьсвятогомускула"));
   Rows.Add(new Twitter_ruRURow("AGC_137", "@StrongJohn"));
   Rows.Add(new Twitter_ruRURow("GC_138", "Готовьтесь к порке. Он выпорет вас с ЛЮБОВЬЮ! #впередДун"));
   Rows.Add(new Twitter_ruRURow("AGC_138", "@MerryJerry"));
   Rows.Add(new Twitter_ruRURow("GC_139", "Ты чертов ПРИОН!"));
   Rows.Add(new Twitter_ruRURow("AGC_139", "@ancap_anon"));
   Rows.Add(new Twitter_ruRURow("GC_140", "Раньше я сам дрался в GUTS, но потом получил дилдо по колену #впередДун"));
   Rows.Add(new Twitter_ruRURow("AGC_140", "@OtHurricane"));
   Rows.Add(new Twitter_ruRURow("GC_141", "Дун — СЕКСИСТ. Он объективирует мужчин #равныеправа #долойДуна"));
   Rows.Add(new Twitter_ruRURow("AGC_141", "@MRightsActivist"));
   Rows.Add(new Twitter_ruRURow("GC_142", "Отрежь ему мини-дун, Риса-тян <: #кровьизгениталий #впередРиса #долойДуна"));
   Rows.Add(new Twitter_ruRURow("AGC_142", "@MoeKyun83"));
   Rows.Add(new Twitter_ruRURow("GC_143", "21 законный способ заработать в сети — не упустите свой шанс!"));
   Rows.Add(new Twitter_ruRURow("AGC_143", "@JunkDelivery14"));
   Rows.Add(new Twitter_ruRURow("GC_144", "Если бы Ди-Би вышел на арену, он бы тут всех отделал #впередGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_144", "@YenGV"));
   Rows.Add(new Twitter_ruRURow("GC_145", "Это шоу — просто рак #долойGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_145", "@FightForHumans"));
   Rows.Add(new Twitter_ruRURow("GC_146", "Дун такой хиляк! Миранда ему задаст #впередМиранда"));
   Rows.Add(new Twitter_ruRURow("AGC_146", "@LMFinest"));
   Rows.Add(new Twitter_ruRURow("GC_147", "Фитнес — это дорога к спасению #церковьсвятогомускула"));
   Rows.Add(new Twitter_ruRURow("AGC_147", "@PushUpsie"));
   Rows.Add(new Twitter_ruRURow("GC_148", "10 невероятных вещей, которые сумели проглотить змеи — не пропустите!"));
   Rows.Add(new Twitter_ruRURow("AGC_148", "@JunkDelivery23"));
   Rows.Add(new Twitter_ruRURow("GC_149", "Джек, пришли голые фотки *-* #впередДжек #сексилесоруб"));
   Rows.Add(new Twitter_ruRURow("AGC_149", "@JosieMosy"));
   Rows.Add(new Twitter_ruRURow("GC_150", "Ход затвори #RIP"));
   Rows.Add(new Twitter_ruRURow("AGC_150", "@BigGuy"));
   Rows.Add(new Twitter_ruRURow("GC_151", "Хайль Гидра"));
   Rows.Add(new Twitter_ruRURow("AGC_151", "@CapTreason"));
   Rows.Add(new Twitter_ruRURow("GC_152", "Вернем насилию былое величие #впередGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_152", "@OrangeGuy"));
   Rows.Add(new Twitter_ruRURow("GC_153", "Вам случалось участвовать в оргиях на 100 человек? А Дуну случалось #респект #цельвжизни #впередДун"));
   Rows.Add(new Twitter_ruRURow("AGC_153", "@FurB4Pur"));
   Rows.Add(new Twitter_ruRURow("GC_154", "Ди-Би в президенты 2068 #впередДи-Би #впередGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_154", "@SezzleIDK"));
   Rows.Add(new Twitter_ruRURow("GC_155", "Все в курсе, что Дун и Ди-Би учились в одном классе? #дружба"));
   Rows.Add(new Twitter_ruRURow("AGC_155", "@Jackson8th"));
   Rows.Add(new Twitter_ruRURow("GC_156", "Все любят GUTS #впередGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_156", "@RickDeath"));
   Rows.Add(new Twitter_ruRURow("GC_157", "Снейп убьет Дамблдора #шестаякнига #ГП"));
   Rows.Add(new Twitter_ruRURow("AGC_157", "@LateSpoilers"));
   Rows.Add(new Twitter_ruRURow("GC_158", "Нед Старк умрет #перваякнига #ИП"));
   Rows.Add(new Twitter_ruRURow("AGC_158", "@LateSpoilers"));
   Rows.Add(new Twitter_ruRURow("GC_159", "Свет однозначно выиграет #впередСвет #землекопы"));
   Rows.Add(new Twitter_ruRURow("AGC_159", "@FannySolo"));
   Rows.Add(new Twitter_ruRURow("GC_160", "Не понимаю, куда делись мои ключи? #поищемключи"));
   Rows.Add(new Twitter_ruRURow("AGC_160", "@ForgGuy"));
   Rows.Add(new Twitter_ruRURow("GC_161", "Я мастер РАСЧЛЕНЕНИЯ #возьмитеменявGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_161", "@ChemWaltz"));
   Rows.Add(new Twitter_ruRURow("GC_162", "Повелитель GUTS знает, за какие ниточки надо потянуть! #впередДи-Би"));
   Rows.Add(new Twitter_ruRURow("AGC_162", "@Metallik"));
   Rows.Add(new Twitter_ruRURow("GC_163", "Задай им, сержант! #впередСэм"));
   Rows.Add(new Twitter_ruRURow("AGC_163", "@AmericanPride"));
   Rows.Add(new Twitter_ruRURow("GC_164", "Мой дедушка служил вместе с Сэмуэлом #гордость #впередСэм"));
   Rows.Add(new Twitter_ruRURow("AGC_164", "@KevinKobra"));
   Rows.Add(new Twitter_ruRURow("GC_165", "Вы ничто против Призрака Каира! #впередСэм"));
   Rows.Add(new Twitter_ruRURow("AGC_165", "@WhiteTsunami"));
   Rows.Add(new Twitter_ruRURow("GC_166", "Сэмуэл против Маромбы! Кто же победит? #GUTS #делайте ставки"));
   Rows.Add(new Twitter_ruRURow("AGC_166", "@VSTV"));
   Rows.Add(new Twitter_ruRURow("GC_167", "Он такой крутой, что может драться сломанной ногой #впередСэм"));
   Rows.Add(new Twitter_ruRURow("AGC_167", "@RichardCork"));
   Rows.Add(new Twitter_ruRURow("GC_168", "Кто-нибудь, уберите отсюда этого старикашку #долойСэма"));
   Rows.Add(new Twitter_ruRURow("AGC_168", "@LunaVictoria"));
   Rows.Add(new Twitter_ruRURow("GC_169", "Это кто вообще? Инспектор Гаджет? #долойСэма"));
   Rows.Add(new Twitter_ruRURow("AGC_169", "@Josiah3"));
   Rows.Add(new Twitter_ruRURow("GC_170", "Пусть мир узнает гнев страны советов! На войну пойдут миллионы! #война"));
   Rows.Add(new Twitter_ruRURow("AGC_170", "@SputnikIsALie"));
   Rows.Add(new Twitter_ruRURow("GC_171", "Риса-тя-я-ян, убей этого старичка! Ради меня! #впередРиса #долойСэма"));
   Rows.Add(new Twitter_ruRURow("AGC_171", "@Sasunaru"));
   Rows.Add(new Twitter_ruRURow("GC_172", "Дун крутой парень, но Сэмуэл его размажет"));
   Rows.Add(new Twitter_ruRURow("AGC_172", "@Stalingrad"));
   Rows.Add(new Twitter_ruRURow("GC_173", "Эти клоуны ничто против настоящего солдата #впередСэм"));
   Rows.Add(new Twitter_ruRURow("AGC_173", "@UncleWillie"));
   Rows.Add(new Twitter_ruRURow("GC_174", "Хотим GUTS на МОТОЦИКЛАХ! #впередGUTS #байки"));
   Rows.Add(new Twitter_ruRURow("AGC_174", "@YamiTristan"));
   Rows.Add(new Twitter_ruRURow("GC_175", "Играй, живи, умри! #GUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_175", "@CollegeMonster"));
   Rows.Add(new Twitter_ruRURow("GC_176", "Раскаленный нож разрезает оружие участников GUTS. НЕ ПРОПУСТИТЕ!"));
   Rows.Add(new Twitter_ruRURow("AGC_176", "@JunkDelivery23"));
   Rows.Add(new Twitter_ruRURow("GC_177", "Люблю петь, плясать, притворяться... #клево"));
   Rows.Add(new Twitter_ruRURow("AGC_177", "@TrapKid"));
   Rows.Add(new Twitter_ruRURow("GC_178", "Подпишите петицию за то, чтобы в GUTS появились люди из колонн! #впередGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_178", "@NhamuWaifu"));
   Rows.Add(new Twitter_ruRURow("GC_179", "Мои дети обожают ваше шоу. Спасибо, Ди-Би! #GUTSдлядетей"));
   Rows.Add(new Twitter_ruRURow("AGC_179", "@NiceParent"));
   Rows.Add(new Twitter_ruRURow("GC_180", "Заглядывайте на мой канал. ЭКСКЛЮЗИВНЫЕ кадры из GUTS! #эксклюзив"));
   Rows.Add(new Twitter_ruRURow("AGC_180", "@BrixieBoxo"));
   Rows.Add(new Twitter_ruRURow("GC_181", "Это еще не последняя моя форма! #трансформация #чужой"));
   Rows.Add(new Twitter_ruRURow("AGC_181", "@DragonPerson"));
   Rows.Add(new Twitter_ruRURow("GC_182", "Соберись! #старыечемпионы #залславы"));
   Rows.Add(new Twitter_ruRURow("AGC_182", "@BigRichie"));
   Rows.Add(new Twitter_ruRURow("GC_183", "Испечь тортик — это легче легкого! #готовкадляленивых!"));
   Rows.Add(new Twitter_ruRURow("AGC_183", "@MethSteph"));
   Rows.Add(new Twitter_ruRURow("GC_184", "Ничто не вечно, но ничто не исчезает #сингулярность"));
   Rows.Add(new Twitter_ruRURow("AGC_184", "@CryoDude"));
   Rows.Add(new Twitter_ruRURow("GC_185", "Вы только что проиграли #игра"));
   Rows.Add(new Twitter_ruRURow("AGC_185", "@AutoReminder"));
   Rows.Add(new Twitter_ruRURow("GC_186", "Хочу фэшн-батл между Ди-Би и Мирандой! #звездыGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_186", "@Brabs28"));
   Rows.Add(new Twitter_ruRURow("GC_187", "У кого-нибудь есть видео с голым Маромбой? #сексимышцы"));
   Rows.Add(new Twitter_ruRURow("AGC_187", "@Sissy803"));
   Rows.Add(new Twitter_ruRURow("GC_188", "Хочу, чтобы Дун и Джек поженились. Они прекрасная пара! #гейскаялюбовь"));
   Rows.Add(new Twitter_ruRURow("AGC_188", "@YaoiFangirl98"));
   Rows.Add(new Twitter_ruRURow("GC_189", "Когда Ди-Би ушел с арены, все сразу стухло #вернитеджаджа"));
   Rows.Add(new Twitter_ruRURow("AGC_189", "@JonJohnson"));
   Rows.Add(new Twitter_ruRURow("GC_190", "Отруби эти жирные складки, Джек! #впередДжек #долойМиранду"));
   Rows.Add(new Twitter_ruRURow("AGC_190", "@SlimSwim"));
   Rows.Add(new Twitter_ruRURow("GC_191", "Ты или умрешь стройным или доживешь до ожирения"));
   Rows.Add(new Twitter_ruRURow("AGC_191", "@WiseMice"));
   Rows.Add(new Twitter_ruRURow("GC_192", "Залезай в ВЕРТОЛЕТ! #впередСэм"));
   Rows.Add(new Twitter_ruRURow("AGC_192", "@ArnoldCrush"));
   Rows.Add(new Twitter_ruRURow("GC_193", "Все, у кого есть кровь, могут стать шедевром! #впередРиса"));
   Rows.Add(new Twitter_ruRURow("AGC_193", "@CanvasJun"));
   Rows.Add(new Twitter_ruRURow("GC_194", "БЕЗ БОЛИ НЕТ РОСТА! #впередМаромба"));
   Rows.Add(new Twitter_ruRURow("AGC_194", "@HellySmelly"));
   Rows.Add(new Twitter_ruRURow("GC_195", "Кровь всегда была мне по душе #кроваваяпринцесса #впередРиса"));
   Rows.Add(new Twitter_ruRURow("AGC_195", "@ScarletFlam"));
   Rows.Add(new Twitter_ruRURow("GC_196", "Налоги — это кража, государство — преступная банда, укрывательство от налогов — самозащита"));
   Rows.Add(new Twitter_ruRURow("AGC_196", "@Anonymous"));
   Rows.Add(new Twitter_ruRURow("GC_197", "Когда мы жили в пещерах, было лучше"));
   Rows.Add(new Twitter_ruRURow("AGC_197", "@Anonymous"));
   Rows.Add(new Twitter_ruRURow("GC_198", "Это БЕЗУМИЕ! Это GUTS! #впередGUTS #насилие"));
   Rows.Add(new Twitter_ruRURow("AGC_198", "@Greeking"));
   Rows.Add(new Twitter_ruRURow("GC_199", "Слава Солнцу! #глобальноепотеплениеэтохорошо"));
   Rows.Add(new Twitter_ruRURow("AGC_199", "@AstoraHeir"));
   Rows.Add(new Twitter_ruRURow("GC_200", "Этот сезон — просто ЧУМА #впередGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_200", "@JellyFu91"));
   Rows.Add(new Twitter_ruRURow("GC_201", "Анита — такой типичный человек #впередАнита"));
   Rows.Add(new Twitter_ruRURow("AGC_201", "@ViceTroy"));
   Rows.Add(new Twitter_ruRURow("GC_202", "Может, уже расскажем ей? #Кверта #впередАнита"));
   Rows.Add(new Twitter_ruRURow("AGC_202", "@L33p2"));
   Rows.Add(new Twitter_ruRURow("GC_203", "Кверта лучшая! #впередАнита"));
   Rows.Add(new Twitter_ruRURow("AGC_203", "@Highfuk33"));
   Rows.Add(new Twitter_ruRURow("GC_204", "Интересно, где сейчас этот злой робот... #Кверта"));
   Rows.Add(new Twitter_ruRURow("AGC_204", "@Scout23"));
   Rows.Add(new Twitter_ruRURow("GC_205", "Откуда в ней берется кровь? #Кверта"));
   Rows.Add(new Twitter_ruRURow("AGC_205", "@SazzleBang"));
   Rows.Add(new Twitter_ruRURow("GC_206", "Анита вообщеееее не подозрительная #впередАнита"));
   Rows.Add(new Twitter_ruRURow("AGC_206", "@MackBeth"));
   Rows.Add(new Twitter_ruRURow("GC_207", "Уничтожь их, КВЕРТА! Да здравствуют роботы!#впередАнита"));
   Rows.Add(new Twitter_ruRURow("AGC_207", "@J1100L"));
   Rows.Add(new Twitter_ruRURow("GC_208", "КВЕРТА ТЫ ЗАКОЛЕБАЛА!! Сколько можно, уже 10 лет смеемся #долойАниту"));
   Rows.Add(new Twitter_ruRURow("AGC_208", "@T800"));
   Rows.Add(new Twitter_ruRURow("GC_209", "Если уж Джек может разрубить бревно, то и с Анитой справится #впередДжек #долойАниту"));
   Rows.Add(new Twitter_ruRURow("AGC_209", "@AllanJosh"));
   Rows.Add(new Twitter_ruRURow("GC_210", "В этом сезоне испытания были просто ОГОНЬ #впередGUTS"));
   Rows.Add(new Twitter_ruRURow("AGC_210", "@Pradahla"));
   // C# strings are UTF-16, so Cyrillic letters and the superscript digits in this text are held
   // unchanged. Nothing in this class normalizes them.
   Rows.Add(new Twitter_ruRURow("GC_211", "Убей их всех. У тебя 1²³ секунда. #всемнауки"));
   Rows.Add(new Twitter_ruRURow("AGC_211", "@RickGay"));
   Rows.Add(new Twitter_ruRURow("GC_212", "Я думал, роботам участвовать нельзя #долойАниту"));
   Rows.Add(new Twitter_ruRURow("AGC_212", "@MarieMajo"));
   Rows.Add(new Twitter_ruRURow("GC_213", "У Аниты отличное чувство стиля. Мне она нравится #впередАнита"));
   Rows.Add(new Twitter_ruRURow("AGC_213", "@EterreLire"));
   Rows.Add(new Twitter_ruRURow("GC_214", "Ди-Би просто козел #впередДун #долойДи-Би"));
   Rows.Add(new Twitter_ruRURow("AGC_214", "@UryaFlames"));
   Rows.Add(new Twitter_ruRURow("GC_215", "Голосуем за любимую участницу GUTS! Свет, Миранда, Риса или Анита? ВЫБИРАЙТЕ!"));
   Rows.Add(new Twitter_ruRURow("AGC_215", "@JunkDelivery94"));
   Rows.Add(new Twitter_ruRURow("GC_216", "Голосуем за самого сексуального участника GUTS! Джек, Маромба, Сэм, Дун или Ди-Би?"));
   Rows.Add(new Twitter_ruRURow("AGC_216", "@JunkDelivery44"));
   Rows.Add(new Twitter_ruRURow("GC_217", "Привет. Меня зовут Самара. Точнее, звали. Пока я не умерла. Если ты не скопир..."));
   Rows.Add(new Twitter_ruRURow("AGC_217", "@ChainsWiz13"));
   Rows.Add(new Twitter_ruRURow("GC_218", "Сэмуэл знает, что делать с металлоломом #впередСэм #долойАниту"));
   Rows.Add(new Twitter_ruRURow("AGC_218", "@TomahawkB"));
   Rows.Add(new Twitter_ruRURow("GC_219", "Давай, наша не-подозрительная подруга, убей их всех! #впередАнита"));
   Rows.Add(new Twitter_ruRURow("AGC_219", "@DraftJunk"));
   Rows.Add(new Twitter_ruRURow("GC_220", "Да, Грег, я с тобой разговариваю"));
   Rows.Add(new Twitter_ruRURow("AGC_220", "@WeekEve"));
   Rows.Add(new Twitter_ruRURow("GC_221", "Дун не сможет трахнуть металл #впередАнита #долойДуна"));
   Rows.Add(new Twitter_ruRURow("AGC_221", "@DongHater"));
   Rows.Add(new Twitter_ruRURow("GC_222", "Дун МОЖЕТ трахнуть металл! #впередДун #долойАниту"));
   Rows.Add(new Twitter_ruRURow("AGC_222", "@DongFan"));
   Rows.Add(new Twitter_ruRURow("GC_223", "Отсутствие индивидуальности — сила. Анита победит #впередАнита"));
   Rows.Add(new Twitter_ruRURow("AGC_223", "@SasaMir"));
   Rows.Add(new Twitter_ruRURow("GC_224", "Риса-тян, ты такая милашка по сравнению с этим тупым роботом #впередРиса #долойАниту"));
   // Last row, index 447, the row for rowIds.AGC_224. After this call Rows.Count is 448, equal to
   // the number of enum members and to the length of rowNames.
   Rows.Add(new Twitter_ruRURow("AGC_224", "@WolfieChan76"));
  }
  /// <summary>
  /// The single access point to the shared table. The first read triggers creation of the instance
  /// through the nested holder; every later read returns the same object. The rows are therefore
  /// built once per application domain and shared by all callers.
  /// </summary>
  public static Twitter_ruRU Instance {
   // Reads the holder's static field. This first touch of the nested class is what runs its type
   // initializer and so the constructor.
   get { return NestedTwitter_ruRU.instance; }
  }
  /// <summary>
  /// Looks up a row by its key text and returns it typed as IGoogle2uRow. Enum.Parse with
  /// ignoreCase false turns the text into a rowIds value, which is cast to int and used as the Rows
  /// index; for example, "AGC_002" parses to 3 and returns Rows[3]. Matching is case-sensitive, so
  /// "gc_001" fails. On failure the method logs an error and returns null instead of throwing, so
  /// callers must check for null.
  /// </summary>
  public IGoogle2uRow GetGenRow(string in_RowString) {
   // Stays null unless the indexing line completes. It is the value returned on every failure path
   // caught below.
   IGoogle2uRow ret = null;
   try {
    // Enum.Parse also accepts a number written as text: "5" becomes rowIds value 5 and returns
    // Rows[5], the AGC_003 row. A number past the end, such as "500", parses to an undeclared enum
    // value. The list indexer then throws ArgumentOutOfRangeException, which derives from
    // ArgumentException and is caught below. Negative numbers such as "-1" end the same way.
    ret = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString,false)];
   }
   catch(ArgumentException ) {
    // Reached for unknown names, out-of-range numbers and null input, because
    // ArgumentNullException and ArgumentOutOfRangeException both derive from ArgumentException.
    // With null input, string concatenation treats null as empty, so the log line begins with " is
    // not a member". Execution then falls through to return null.
    Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
   }
   // Returns the row on success or null after a logged failure; no exception of the caught kind
   // reaches the caller.
   return ret;
  }
  /// <summary>
  /// Same parsing, indexing and failure handling as GetGenRow(string), but returns the concrete
  /// Twitter_ruRURow type, so callers can use its members without a cast. The two bodies are copies
  /// of each other. A change to the parsing or logging in one needs the same change in the other
  /// for them to behave alike.
  /// </summary>
  public Twitter_ruRURow GetRow(string in_RowString) {
   // Null is the result when a key fails. While Rows is left as the constructor built it, a key
   // that resolves always gives a non-null row, since every Add passes a newly created row.
   Twitter_ruRURow ret = null;
   try {
    // Same index rule as the untyped version: "GC_224" parses to 446 and returns the
    // second-to-last row, and "AGC_224" gives 447, the last one.
    ret = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString,false)];
   }
   catch(ArgumentException ) {
    // Same message as the untyped lookup, so log output alone does not show which of the two
    // string overloads failed.
    Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
   }
   return ret;
  }
  /// <summary>
  /// Overload that takes the enum directly, so no parsing or case rules apply: the member's int
  /// value is the index. For example, rowIds.GC_002 gives Rows[2]. Returns the row typed as
  /// IGoogle2uRow. For any declared member the read succeeds as long as Rows still holds all 448
  /// rows in constructor order.
  /// </summary>
  public IGoogle2uRow GetGenRow(rowIds in_RowID) {
   IGoogle2uRow ret = null;
   try {
    // Direct positional read. The row it returns is the intended one only while the constructor's
    // Add order matches the enum's declaration order.
    ret = Rows[(int)in_RowID];
   }
   catch(KeyNotFoundException e) {
    Debug.LogError(in_RowID + " not found: " + e.Message);
   }
   // Returns the row read from Rows, or null if the read did not complete.
   return ret;
  }
  /// <summary>
  /// Typed counterpart of GetGenRow(rowIds), with the same index lookup but returning
  /// Twitter_ruRURow. For example, rowIds.AGC_224 reads Rows[447], the last entry, and
  /// rowIds.GC_001 reads Rows[0].
  /// </summary>
  public Twitter_ruRURow GetRow(rowIds in_RowID) {
   // Typed as the concrete row class, so the value goes back to the caller without any conversion.
   Twitter_ruRURow ret = null;
   try {
    // Same index arithmetic as the other three lookups. If the mapping from key to position ever
    // changes, all four methods must change together.
    ret = Rows[(int)in_RowID];
   }
   catch(KeyNotFoundException e) {
    Debug.LogError(in_RowID + " not found: " + e.Message);
   }
   // Returns the row found at the enum's position, or null if the read did not complete.
   return ret;
  }
 }
}
