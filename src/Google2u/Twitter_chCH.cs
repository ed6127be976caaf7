/*
 * Builds one fixed table of 448 text rows and hands out a single shared copy of it. The rows are
 * keyed by paired ids GC_001…GC_224 and AGC_001…AGC_224. The private constructor fills the Rows
 * list in the same order as the rowIds enumeration, so each id's enum value is also its list
 * position, and that shared order is the only link between an id and its row. Callers reach the
 * table through Instance, which a nested holder class creates on first use, then ask GetRow or
 * GetGenRow by enum value or by name string. Name lookups go through Enum.Parse before indexing,
 * and a failed name lookup is logged to the Unity console and returns null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	  using System;

      /// <summary>
      /// Sealed and given only a private constructor, so outside code cannot create a second table
      /// and must go through Instance; the Serializable attribute lets serializers that honour it
      /// include the public fields rowNames and Rows.
      /// </summary>
      [System.Serializable, System.Reflection.Obfuscation(Exclude=true)]
      public sealed class Twitter_chCH : IGoogle2uDB
      {			
	      // row names array 
		  public string[]	rowNames = {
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
			  "AGC_224" };

		/// <summary>
		/// Backing store for every lookup below: a row's position in this list is the integer value
		/// of its rowIds member. The list is public and mutable, so inserting or removing an entry
		/// shifts each later row one place and makes enum lookups return a neighbour's row, while
		/// appending leaves existing ids where they were. It is filled once, by the constructor,
		/// and holds 448 rows after that.
		/// </summary>
		public List <Twitter_chCHRow > Rows = new List<Twitter_chCHRow>();
		/// <summary>
		/// Runs once, from the nested holder's static field initializer, and builds all 448 rows.
		/// The Add calls must stay in enum order and must not skip an id, because GetRow and
		/// GetGenRow turn an id into a position with a plain int cast and never compare the id
		/// string stored in a row with the one requested.
		/// </summary>
		private Twitter_chCH()
		{
			// Position 0, matching rowIds.GC_001 = 0. Each GC row carries a message line; the AGC
			// row added right after it carries a short string starting with @, and the pair shares
			// the same number.
			Rows.Add (new Twitter_chCHRow("GC_001" , "我真是太爱 Jack 了！！！ 回来呀，亲爱的！ <3 <3 <3 #lumbermill" ));
			// Position 1. Traced: GetRow(rowIds.AGC_001) casts the enum to 1 and returns this
			// object; GetRow("AGC_001") parses the name to the same value and returns the same
			// object.
			Rows.Add (new Twitter_chCHRow("AGC_001" , "@DianeSlumber" ));
			// Position 2, the start of the second pair; each pair takes two slots, so the pair
			// numbered n always begins at 2(n−1).
			Rows.Add (new Twitter_chCHRow("GC_002" , "这场秀真棒！ 除了 DB Judge 的头型。 头型真逊 #nostyle" ));
			Rows.Add (new Twitter_chCHRow("AGC_002" , "@JaquesJanine" ));
			Rows.Add (new Twitter_chCHRow("GC_003" , "草泥马，Jack，还有你那帮该死的绿色和平嬉皮同性恋 #fuck #shit #faggots" ));
			Rows.Add (new Twitter_chCHRow("AGC_003" , "@ECartman" ));
			// Some GC values, like this one, are English rather than Chinese; nothing here checks
			// language or encoding, a lookup returns whatever string was added.
			Rows.Add (new Twitter_chCHRow("GC_004" , "Jack, I just met you, this is crazy, but here's my number, so call me maybe #date" ));
			Rows.Add (new Twitter_chCHRow("AGC_004" , "@CROfficial" ));
			Rows.Add (new Twitter_chCHRow("GC_005" , "你们这些伙计怎么没有给 Jack 进行高多边形建模？ #unity3D #lowbudget" ));
			Rows.Add (new Twitter_chCHRow("AGC_005" , "@Mike_Sony" ));
			Rows.Add (new Twitter_chCHRow("GC_006" , "Jack，来当我的男人吧！ 真是太爱你了，帅哥 <3 #gaylove #gay #love" ));
			Rows.Add (new Twitter_chCHRow("AGC_006" , "@MFeliciano" ));
			Rows.Add (new Twitter_chCHRow("GC_007" , "绿色和平组织是中情局搞的骗局，要小心 #spieseverywhere" ));
			Rows.Add (new Twitter_chCHRow("AGC_007" , "@ESnowden" ));
			Rows.Add (new Twitter_chCHRow("GC_008" , "阻止全球变暖！ 拜托！ #IToldYouSo #savetheworld" ));
			Rows.Add (new Twitter_chCHRow("AGC_008" , "@AlGore" ));
			Rows.Add (new Twitter_chCHRow("GC_009" , "他要是没胳膊了，怎么打飞机？ 天知道！ #amputeeproblems" ));
			Rows.Add (new Twitter_chCHRow("AGC_009" , "@JimLvnstin" ));
			Rows.Add (new Twitter_chCHRow("GC_010" , "你可接不住我发出的波动火球 #martialarts #hadouken" ));
			Rows.Add (new Twitter_chCHRow("AGC_010" , "@RyuSF" ));
			Rows.Add (new Twitter_chCHRow("GC_011" , "我是世界上最强的女人！ 来跟我打！ #martialarts #feminism" ));
			Rows.Add (new Twitter_chCHRow("AGC_011" , "@TheRealChun" ));
			Rows.Add (new Twitter_chCHRow("GC_012" , "如果我们两个打，我会弄断你的胳膊！ #martialarts #motherrussia" ));
			Rows.Add (new Twitter_chCHRow("AGC_012" , "@ZangaRussia" ));
			Rows.Add (new Twitter_chCHRow("GC_013" , "回家当个家庭妇男吧！ #BetterYou" ));
			Rows.Add (new Twitter_chCHRow("AGC_013" , "@ColonelGui" ));
			Rows.Add (new Twitter_chCHRow("GC_014" , "Get over Here!! #Tweetality" ));
			Rows.Add (new Twitter_chCHRow("AGC_014" , "@YellowNinja" ));
			Rows.Add (new Twitter_chCHRow("GC_015" , "Finish Him!!!" ));
			Rows.Add (new Twitter_chCHRow("AGC_015" , "@CoolVoice" ));
			Rows.Add (new Twitter_chCHRow("GC_016" , "It's a me! #AnotherCastle" ));
			Rows.Add (new Twitter_chCHRow("AGC_016" , "@Mario" ));
			Rows.Add (new Twitter_chCHRow("GC_017" , "总比没有好..." ));
			Rows.Add (new Twitter_chCHRow("AGC_017" , "@Mighty9" ));
			Rows.Add (new Twitter_chCHRow("GC_018" , "这场战斗让我欲火中烧" ));
			Rows.Add (new Twitter_chCHRow("AGC_018" , "@SashaG" ));
			Rows.Add (new Twitter_chCHRow("GC_019" , "现在没有目标，但是一旦我们有了目标，我们就能一箭双雕！" ));
			Rows.Add (new Twitter_chCHRow("AGC_019" , "@PresidentHue" ));
			Rows.Add (new Twitter_chCHRow("GC_020" , "HUEHuEHUehueHUEH BR RB RBBR HuehuHEU" ));
			Rows.Add (new Twitter_chCHRow("AGC_020" , "@Brazil" ));
			Rows.Add (new Twitter_chCHRow("GC_021" , "Is this real life, or is it just fantasy? #Mama" ));
			Rows.Add (new Twitter_chCHRow("AGC_021" , "@FreddyM" ));
			Rows.Add (new Twitter_chCHRow("GC_022" , "Welcome to The Jungle, baby! You're gonna die - at GUTS!!!" ));
			Rows.Add (new Twitter_chCHRow("AGC_022" , "@A_Rose" ));
			Rows.Add (new Twitter_chCHRow("GC_023" , "这些斗士比我爷爷打得还慢 #boringAF" ));
			Rows.Add (new Twitter_chCHRow("AGC_023" , "@UBolt3rd" ));
			Rows.Add (new Twitter_chCHRow("GC_024" , "我爷爷打得都比这些蠢斗士还要狠 #WTF" ));
			Rows.Add (new Twitter_chCHRow("AGC_024" , "@T_Crews_Jr" ));
			Rows.Add (new Twitter_chCHRow("GC_025" , "You will respect my authoritaaaah" ));
			// Its second value repeats the one stored for AGC_003; duplicate values are allowed
			// because rows are found by position, never by value.
			Rows.Add (new Twitter_chCHRow("AGC_025" , "@ECartman" ));
			Rows.Add (new Twitter_chCHRow("GC_026" , "Jack，喝点酒吧！ 酒是我们所有问题的根源和解脱 #DOH" ));
			Rows.Add (new Twitter_chCHRow("AGC_026" , "@HomerJS" ));
			Rows.Add (new Twitter_chCHRow("GC_027" , "没人能够对我发号施令，笨蛋！" ));
			Rows.Add (new Twitter_chCHRow("AGC_027" , "@Joseph" ));
			Rows.Add (new Twitter_chCHRow("GC_028" , "太普通了！！！" ));
			Rows.Add (new Twitter_chCHRow("AGC_028" , "@TheBestMediocre" ));
			Rows.Add (new Twitter_chCHRow("GC_029" , "我喜欢乌龟" ));
			Rows.Add (new Twitter_chCHRow("AGC_029" , "@cr4zyb0y" ));
			Rows.Add (new Twitter_chCHRow("GC_030" , "对这个秀你应该觉得羞耻！ 根本就不对劲！ #shame" ));
			Rows.Add (new Twitter_chCHRow("AGC_030" , "@Scroooooge" ));
			Rows.Add (new Twitter_chCHRow("GC_031" , "Check yourself before you shrek yourself" ));
			Rows.Add (new Twitter_chCHRow("AGC_031" , "@ShrekIsLove" ));
			Rows.Add (new Twitter_chCHRow("GC_032" , "我们才是第一！ #Lazy" ));
			Rows.Add (new Twitter_chCHRow("AGC_032" , "@RobbieRotten" ));
			Rows.Add (new Twitter_chCHRow("GC_033" , "天啊，这个秀真是不可救药 #sage" ));
			Rows.Add (new Twitter_chCHRow("AGC_033" , "@_anon" ));
			Rows.Add (new Twitter_chCHRow("GC_034" , "嘿，你干吗不把那个断肢塞到你的屁股里？" ));
			Rows.Add (new Twitter_chCHRow("AGC_034" , "@SkankHunt42" ));
			Rows.Add (new Twitter_chCHRow("GC_035" , "我们会共创未来！ #energy" ));
			Rows.Add (new Twitter_chCHRow("AGC_035" , "@EMusk" ));
			Rows.Add (new Twitter_chCHRow("GC_036" , "Somebody once told me, the world is gonna roll me#ShrekIsLove" ));
			Rows.Add (new Twitter_chCHRow("AGC_036" , "@JonSudano" ));
			Rows.Add (new Twitter_chCHRow("GC_037" , "愿神灵们怜悯这个肥胖的失败者！ #MuscleMuscleChurch" ));
			Rows.Add (new Twitter_chCHRow("AGC_037" , "@MarombaFTW" ));
			Rows.Add (new Twitter_chCHRow("GC_038" , "Ran Ran Ru！" ));
			Rows.Add (new Twitter_chCHRow("AGC_038" , "@Donarudo" ));
			Rows.Add (new Twitter_chCHRow("GC_039" , "嘿，怎么了？ #grayskull" ));
			Rows.Add (new Twitter_chCHRow("AGC_039" , "@HeMan_76" ));
			Rows.Add (new Twitter_chCHRow("GC_040" , "这场战斗被操纵了。 非常不公平！" ));
			Rows.Add (new Twitter_chCHRow("AGC_040" , "@USA_2017" ));
			Rows.Add (new Twitter_chCHRow("GC_041" , "Never gonna give you up, never gonna let you down!" ));
			Rows.Add (new Twitter_chCHRow("AGC_041" , "@Rick_Lover" ));
			Rows.Add (new Twitter_chCHRow("GC_042" , "谢谢你，skeltal 先生" ));
			Rows.Add (new Twitter_chCHRow("AGC_042" , "@TripleS" ));
			Rows.Add (new Twitter_chCHRow("GC_043" , "本周五新型家用机器人发售！ #SALES" ));
			Rows.Add (new Twitter_chCHRow("AGC_043" , "@GooberOfficial" ));
			Rows.Add (new Twitter_chCHRow("GC_044" , "加拿大型号 0B-V10-UZ 将于七月发布！ #UPCOMING" ));
			// Same second value as AGC_043 above; several AGC rows in this table share a value,
			// and each still resolves only through its own id.
			Rows.Add (new Twitter_chCHRow("AGC_044" , "@GooberOfficial" ));
			Rows.Add (new Twitter_chCHRow("GC_045" , "既然能买到，何必苦苦追寻爱情？ #MoneyBuyLove" ));
			Rows.Add (new Twitter_chCHRow("AGC_045" , "@DL_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_046" , "BFF 现在公开招募了！ 把你的孩子带来吧！ #MiniCeleb" ));
			Rows.Add (new Twitter_chCHRow("AGC_046" , "@BFF_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_047" , "在我们的频道中，观看重奏“皇家宝贝”！" ));
			Rows.Add (new Twitter_chCHRow("AGC_047" , "@BFF_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_048" , "新一季的“决战高校”明天开播！ #HSS" ));
			Rows.Add (new Twitter_chCHRow("AGC_048" , "@BFF_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_049" , "告诉我们你对于第 12 季最新一届夏令营的看法吧！" ));
			Rows.Add (new Twitter_chCHRow("AGC_049" , "@BFF_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_050" , "STUMP：GUTS 2047 年至今的官方赞助商！" ));
			Rows.Add (new Twitter_chCHRow("AGC_050" , "@STUMP_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_051" , "需要一只手吗？ 给 STUMP 打电话吧！ 市场上最棒的假肢！ #CHANGE" ));
			Rows.Add (new Twitter_chCHRow("AGC_051" , "@STUMP_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_052" , "假肢是最新的性感潮流！ #Atractive" ));
			Rows.Add (new Twitter_chCHRow("AGC_052" , "@STUMP_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_053" , "STUMP：武器级假肢限时发售中，每个假肢均附有证书和亲笔签名！" ));
			Rows.Add (new Twitter_chCHRow("AGC_053" , "@STUMP_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_054" , "可不要错过 EBAMA 的魔改动物生死斗哦！" ));
			Rows.Add (new Twitter_chCHRow("AGC_054" , "@EBAMA_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_055" , "你喜爱“狂野喵星人”吗？ 想要看第二季就告诉我们吧！" ));
			Rows.Add (new Twitter_chCHRow("AGC_055" , "@EBAMA_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_056" , "北极猎人 - 热血未冷任挥洒！ 四月开播！" ));
			Rows.Add (new Twitter_chCHRow("AGC_056" , "@EBAMA_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_057" , "在我们的频道中，为你最心爱的 EBAMA 节目投票吧！" ));
			Rows.Add (new Twitter_chCHRow("AGC_057" , "@EBAMA_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_058" , "怀念生死斗中的机甲野兽吗？ 不多说了！ #GRRRR" ));
			Rows.Add (new Twitter_chCHRow("AGC_058" , "@EBAMA_Official" ));
			Rows.Add (new Twitter_chCHRow("GC_059" , "和 Likerr 一起，提升你的状态！ #AnonymousNeverMore" ));
			Rows.Add (new Twitter_chCHRow("AGC_059" , "@Likerr_Oficial" ));
			Rows.Add (new Twitter_chCHRow("GC_060" , "德莱尼的印度热舞" ));
			Rows.Add (new Twitter_chCHRow("AGC_060" , "@Dahler_Mendi" ));
			Rows.Add (new Twitter_chCHRow("GC_061" , "上帝的旨意！" ));
			Rows.Add (new Twitter_chCHRow("AGC_061" , "@1st_Crusade" ));
			Rows.Add (new Twitter_chCHRow("GC_062" , "关注一下我们频道里的最佳游戏吧！ #games #bestdeals #cheap" ));
			Rows.Add (new Twitter_chCHRow("AGC_062" , "@adsprovider197" ));
			Rows.Add (new Twitter_chCHRow("GC_063" , "你得快点哦！" ));
			Rows.Add (new Twitter_chCHRow("AGC_063" , "@Hedgehog" ));
			Rows.Add (new Twitter_chCHRow("GC_064" , "我们的游戏极度狂暴！" ));
			Rows.Add (new Twitter_chCHRow("AGC_064" , "@StannisTheMannis" ));
			Rows.Add (new Twitter_chCHRow("GC_065" , "来吧，到了一起嗨的时候了！ #szechuan" ));
			Rows.Add (new Twitter_chCHRow("AGC_065" , "@R&M2016" ));
			Rows.Add (new Twitter_chCHRow("GC_066" , "你不觉得这个秀有点太过分了吗？ #StopGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_066" , "@Satan21" ));
			Rows.Add (new Twitter_chCHRow("GC_067" , "我们到了吗？" ));
			Rows.Add (new Twitter_chCHRow("AGC_067" , "@Donkey911" ));
			Rows.Add (new Twitter_chCHRow("GC_068" , "你已经死了。" ));
			Rows.Add (new Twitter_chCHRow("AGC_068" , "@NorthStar_John" ));
			Rows.Add (new Twitter_chCHRow("GC_069" , "我想看到 D.B. 重新出击！ #SexyJudge #GoGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_069" , "@T-Lover_L33T" ));
			Rows.Add (new Twitter_chCHRow("GC_070" , "我们想要更多的暴力，D.B. ！ 快点来吧！ #MoreBlood #Violence" ));
			Rows.Add (new Twitter_chCHRow("AGC_070" , "@GUTS_Fan28" ));
			Rows.Add (new Twitter_chCHRow("GC_071" , "这个比赛真差劲！ #MoreBlood #GUTSSUCK" ));
			Rows.Add (new Twitter_chCHRow("AGC_071" , "@Hater887" ));
			Rows.Add (new Twitter_chCHRow("GC_072" , "有人喜欢玩虐待吗？" ));
			Rows.Add (new Twitter_chCHRow("AGC_072" , "@DominaXXI" ));
			Rows.Add (new Twitter_chCHRow("GC_073" , "一份辛苦，一份收获 #MuscleMuscleChurch #Maromba" ));
			Rows.Add (new Twitter_chCHRow("AGC_073" , "@Z-Dynamitize" ));
			Rows.Add (new Twitter_chCHRow("GC_074" , "Svet 还是玩特技机车要好点 #SvetKanyvel #GUTSSUCK" ));
			Rows.Add (new Twitter_chCHRow("AGC_074" , "@2G00D4U" ));
			Rows.Add (new Twitter_chCHRow("GC_075" , "Maromba 会净化这场肮脏的秀！ #MuscleMuscleChurch #Maromba" ));
			Rows.Add (new Twitter_chCHRow("AGC_075" , "@Fitnesss_Rules" ));
			Rows.Add (new Twitter_chCHRow("GC_076" , "我宁愿看 Pelé 的电影" ));
			Rows.Add (new Twitter_chCHRow("AGC_076" , "@Chespirito_99" ));
			Rows.Add (new Twitter_chCHRow("GC_077" , "联系 Likerr：价格实惠的捉弄道具，便于携带！ #Likerr #Trolls" ));
			// Repeats the value of AGC_059; looking up either id returns a separate row object
			// built from its own Add call.
			Rows.Add (new Twitter_chCHRow("AGC_077" , "@Likerr_Oficial" ));
			Rows.Add (new Twitter_chCHRow("GC_078" , "你要么像 Maromba 那样生活，要么就举重举到累死 #MuscleMuscleChurch #Maromba" ));
			Rows.Add (new Twitter_chCHRow("AGC_078" , "@MuscleM19" ));
			Rows.Add (new Twitter_chCHRow("GC_079" , "我想看鼹鼠帮的表演！ #SvetKanyvel #Punk #MoleRats" ));
			Rows.Add (new Twitter_chCHRow("AGC_079" , "@M013R4tZ" ));
			Rows.Add (new Twitter_chCHRow("GC_080" , "Punk 不死！ Svet 加油！ #SvetKanyvel #Punk #MoleRats" ));
			Rows.Add (new Twitter_chCHRow("AGC_080" , "@Kanyvel_Bad" ));
			Rows.Add (new Twitter_chCHRow("GC_081" , "下一个 0B 型号什么时候到货？ 这个真差劲！111 #0BSucks #Goober" ));
			Rows.Add (new Twitter_chCHRow("AGC_081" , "@Mou44_" ));
			Rows.Add (new Twitter_chCHRow("GC_082" , "D.B.，给我们跳个舞吧！ 给我们看看那些性感动作！ #SexyJudge" ));
			Rows.Add (new Twitter_chCHRow("AGC_082" , "@Dorothy_DB" ));
			Rows.Add (new Twitter_chCHRow("GC_083" , "给我看看你都有什么能耐" ));
			Rows.Add (new Twitter_chCHRow("AGC_083" , "@GiantHead" ));
			Rows.Add (new Twitter_chCHRow("GC_084" , "还记得这个秀有精彩的时候吗？ 我记得... #GoodOldDays #GUTSSUCK" ));
			Rows.Add (new Twitter_chCHRow("AGC_084" , "@PepperidgeFarm" ));
			Rows.Add (new Twitter_chCHRow("GC_085" , "加把劲，伙计，你能做得更好！ #GoGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_085" , "@Mark-o-99" ));
			Rows.Add (new Twitter_chCHRow("GC_086" , "这不是一场战斗。 这是一场屠杀！ #StopGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_086" , "@Metal_B00M" ));
			Rows.Add (new Twitter_chCHRow("GC_087" , "为我祈祷吧，Maromba！ #MuscleMuscleChurch" ));
			Rows.Add (new Twitter_chCHRow("AGC_087" , "@Greg2Stronk" ));
			Rows.Add (new Twitter_chCHRow("GC_088" , "谁喜欢大学肉篮球赛？ #Basketbody #BloodySports" ));
			Rows.Add (new Twitter_chCHRow("AGC_088" , "@Pr0f355i0na1" ));
			Rows.Add (new Twitter_chCHRow("GC_089" , "看我的！" ));
			Rows.Add (new Twitter_chCHRow("AGC_089" , "@WarBaby99" ));
			Rows.Add (new Twitter_chCHRow("GC_090" , "嘿，Svet，你掉了的胳膊比你可出名多了！" ));
			Rows.Add (new Twitter_chCHRow("AGC_090" , "@BuddyJokR7" ));
			Rows.Add (new Twitter_chCHRow("GC_091" , "这个秀里我们什么时候能有政治家来参战？" ));
			Rows.Add (new Twitter_chCHRow("AGC_091" , "@RedFist" ));
			Rows.Add (new Twitter_chCHRow("GC_092" , "你应该让 Bagger288 来参加这个秀！" ));
			Rows.Add (new Twitter_chCHRow("AGC_092" , "@Ermans" ));
			Rows.Add (new Twitter_chCHRow("GC_093" , "你们什么时候才能给这些蹩脚的危害物升级？ #MoreBlood #violence" ));
			Rows.Add (new Twitter_chCHRow("AGC_093" , "@DanielSasori" ));
			Rows.Add (new Twitter_chCHRow("GC_094" , "要把它们都砍掉！" ));
			Rows.Add (new Twitter_chCHRow("AGC_094" , "@AshDash" ));
			Rows.Add (new Twitter_chCHRow("GC_095" , "上去抓她们的小妹妹！ #Wall" ));
			Rows.Add (new Twitter_chCHRow("AGC_095" , "@DonTrampolin" ));
			Rows.Add (new Twitter_chCHRow("GC_096" , "我不是玩具，你才是玩具！" ));
			Rows.Add (new Twitter_chCHRow("AGC_096" , "@BuzzyLite" ));
			Rows.Add (new Twitter_chCHRow("GC_097" , "这就是现实生活吗？ #OnDrugs" ));
			Rows.Add (new Twitter_chCHRow("AGC_097" , "@IHateMyDentist" ));
			Rows.Add (new Twitter_chCHRow("GC_098" , "你真蠢，真的真的很蠢 #HideYourKids" ));
			Rows.Add (new Twitter_chCHRow("AGC_098" , "@ToineDods" ));
			Rows.Add (new Twitter_chCHRow("GC_099" , "Fox 怎么说？ #Aoooooo" ));
			Rows.Add (new Twitter_chCHRow("AGC_099" , "@Fox_Not" ));
			Rows.Add (new Twitter_chCHRow("GC_100" , "Miranda，你可以把我当成甜点！ #yummy" ));
			Rows.Add (new Twitter_chCHRow("AGC_100" , "@BBWLover" ));
			Rows.Add (new Twitter_chCHRow("GC_101" , "Risa-chan，我爱你，杀了我吧 :3" ));
			Rows.Add (new Twitter_chCHRow("AGC_101" , "@KawaiiPandaKun" ));
			Rows.Add (new Twitter_chCHRow("GC_102" , "你们这些平民配不上像 Miranda 这样的人 #GoMiranda" ));
			Rows.Add (new Twitter_chCHRow("AGC_102" , "@FatPrincess" ));
			Rows.Add (new Twitter_chCHRow("GC_103" , "干死 Miranda 这头肥猪，Maromba 会毁灭她 #MuscleMuscleChurch" ));
			Rows.Add (new Twitter_chCHRow("AGC_103" , "@Fitnesss_Rules" ));
			Rows.Add (new Twitter_chCHRow("GC_104" , "快去死吧 :)" ));
			Rows.Add (new Twitter_chCHRow("AGC_104" , "@Shadow554" ));
			Rows.Add (new Twitter_chCHRow("GC_105" , "伙计们，Maromba 的肌肉是人造的。 他是假冒伪劣的！ #GoMiranda" ));
			Rows.Add (new Twitter_chCHRow("AGC_105" , "@FrenchKiss" ));
			Rows.Add (new Twitter_chCHRow("GC_106" , "你这个疯子" ));
			Rows.Add (new Twitter_chCHRow("AGC_106" , "@CamRoom" ));
			Rows.Add (new Twitter_chCHRow("GC_107" , "想象比知识更重要 #MaybeNot" ));
			Rows.Add (new Twitter_chCHRow("AGC_107" , "@A.E" ));
			Rows.Add (new Twitter_chCHRow("GC_108" , "我的表哥被 Risa-chan 杀了！ 真嫉妒！ #FamousRelative" ));
			Rows.Add (new Twitter_chCHRow("AGC_108" , "@MiracleShoujo" ));
			Rows.Add (new Twitter_chCHRow("GC_109" , "我的梦想是变得像 Miranda 那样！ 她是那么的华丽！ #GoMiranda" ));
			Rows.Add (new Twitter_chCHRow("AGC_109" , "@ChubGurl90" ));
			Rows.Add (new Twitter_chCHRow("GC_110" , "你们这帮人如果喜欢那个胖贱人 Miranda，那真是有病 #MuscleMuscleChurch" ));
			Rows.Add (new Twitter_chCHRow("AGC_110" , "@MarombaFTW" ));
			Rows.Add (new Twitter_chCHRow("GC_111" , "D.B. 比这个叫 Jack 的家伙强一千倍 #oldbutgold" ));
			Rows.Add (new Twitter_chCHRow("AGC_111" , "@GeorgeMP" ));
			Rows.Add (new Twitter_chCHRow("GC_112" , "我任何时候都愿意和 Miranda 结婚 #GoMiranda" ));
			Rows.Add (new Twitter_chCHRow("AGC_112" , "@Kane85" ));
			// Position 224, the first row of the table's second half: GC_113 gives 2 × (113 − 1) =
			// 224, so the 448 rows split into positions 0–223 before this line and 224–447 from
			// here on.
			Rows.Add (new Twitter_chCHRow("GC_113" , "这个狗屁 Svet 弹的根本不是音乐 #SvetSucks" ));
			Rows.Add (new Twitter_chCHRow("AGC_113" , "@PhridaO9" ));
			Rows.Add (new Twitter_chCHRow("GC_114" , "我以前常看 “早安 D.B.” 每天都看！ #goodtimes" ));
			Rows.Add (new Twitter_chCHRow("AGC_114" , "@MorrisJJ" ));
			Rows.Add (new Twitter_chCHRow("GC_115" , "“五十度红”是有史以来最棒的频道。 绝对是。" ));
			Rows.Add (new Twitter_chCHRow("AGC_115" , "@SuicideGoals" ));
			Rows.Add (new Twitter_chCHRow("GC_116" , "谁来阻止这个神经病！ #StopRisa #ViolenceIsNotArt" ));
			Rows.Add (new Twitter_chCHRow("AGC_116" , "@GrandSuzan" ));
			Rows.Add (new Twitter_chCHRow("GC_117" , "Svet 比其他人酷多了！ #GoSvet" ));
			Rows.Add (new Twitter_chCHRow("AGC_117" , "@TriggerAnna" ));
			Rows.Add (new Twitter_chCHRow("GC_118" , "Dong，我的身体是你的了 :) #DongInMyWomb" ));
			Rows.Add (new Twitter_chCHRow("AGC_118" , "@DongLoverr" ));
			Rows.Add (new Twitter_chCHRow("GC_119" , "再也不是了！" ));
			Rows.Add (new Twitter_chCHRow("AGC_119" , "@TheDarkKnight" ));
			Rows.Add (new Twitter_chCHRow("GC_120" , "如果对方同意的话，那就不是谋杀 #GoRisa" ));
			Rows.Add (new Twitter_chCHRow("AGC_120" , "@SadisticCutie" ));
			Rows.Add (new Twitter_chCHRow("GC_121" , "我的天啊，你好，性感宝贝！ #GoDong #DongInMyWomb" ));
			Rows.Add (new Twitter_chCHRow("AGC_121" , "@Geraldine" ));
			Rows.Add (new Twitter_chCHRow("GC_122" , "死亡是敬畏之路 #GoRisa" ));
			Rows.Add (new Twitter_chCHRow("AGC_122" , "@BloodArt91" ));
			Rows.Add (new Twitter_chCHRow("GC_123" , "谁来打垮这个该死的机器人？" ));
			Rows.Add (new Twitter_chCHRow("AGC_123" , "@BritHorse" ));
			Rows.Add (new Twitter_chCHRow("GC_124" , "兄弟，Lawrence 动作真棒" ));
			Rows.Add (new Twitter_chCHRow("AGC_124" , "@BreakJaw" ));
			Rows.Add (new Twitter_chCHRow("GC_125" , "8 种自然阴茎增大训练方法，现在就尝试！" ));
			Rows.Add (new Twitter_chCHRow("AGC_125" , "@TheStallionD" ));
			Rows.Add (new Twitter_chCHRow("GC_126" , "变胖也要比变成 Svet 那样强多了 #GoMiranda #SvetSucks" ));
			Rows.Add (new Twitter_chCHRow("AGC_126" , "@PearlJewel" ));
			Rows.Add (new Twitter_chCHRow("GC_127" , "我只是想看 Dong 干翻所有人 #GoDong" ));
			Rows.Add (new Twitter_chCHRow("AGC_127" , "@ZhaoBing" ));
			Rows.Add (new Twitter_chCHRow("GC_128" , "每次 Dong 看镜头的时候我都会高潮 #DongInMyWomb" ));
			Rows.Add (new Twitter_chCHRow("AGC_128" , "@JuicyLady6" ));
			Rows.Add (new Twitter_chCHRow("GC_129" , "我是异性恋，但是我愿意让 Dong 来上我 #GoDong" ));
			Rows.Add (new Twitter_chCHRow("AGC_129" , "@Justin438" ));
			Rows.Add (new Twitter_chCHRow("GC_130" , "变成 Svet 这样还不如去死 #SvetSucks" ));
			Rows.Add (new Twitter_chCHRow("AGC_130" , "@Hollocruiser" ));
			Rows.Add (new Twitter_chCHRow("GC_131" , "GUTS 是给小孩子看的，真正的男人喜欢农业机械 #BarnStyle" ));
			Rows.Add (new Twitter_chCHRow("AGC_131" , "@Cornhorn72" ));
			Rows.Add (new Twitter_chCHRow("GC_132" , "杀掉他们，Risa-chan！ #satsugai #moe" ));
			Rows.Add (new Twitter_chCHRow("AGC_132" , "@Krauser3rd" ));
			Rows.Add (new Twitter_chCHRow("GC_133" , "这场战斗真他妈的没劲。 我不看了。 #Lame" ));
			Rows.Add (new Twitter_chCHRow("AGC_133" , "@UharaLtt867" ));
			Rows.Add (new Twitter_chCHRow("GC_134" , "喔，这么暴力。 这么多血。" ));
			Rows.Add (new Twitter_chCHRow("AGC_134" , "@DogeTheMob" ));
			Rows.Add (new Twitter_chCHRow("GC_135" , "保护环境！ 支持 Jack！ #GoJack" ));
			Rows.Add (new Twitter_chCHRow("AGC_135" , "@VeganWarlord" ));
			Rows.Add (new Twitter_chCHRow("GC_136" , "我真想陷到那性感的肥肚脐里去 #GoMiranda" ));
			Rows.Add (new Twitter_chCHRow("AGC_136" , "@BBWLover" ));
			Rows.Add (new Twitter_chCHRow("GC_137" , "Maromba 会用忏悔枪蹂躏 Dong #MuscleMuscleChurch" ));
			Rows.Add (new Twitter_chCHRow("AGC_137" , "@StrongJohn" ));
			Rows.Add (new Twitter_chCHRow("GC_138" , "准备屁股挨打吧。 充满爱意地打你！ #GoDong" ));
			Rows.Add (new Twitter_chCHRow("AGC_138" , "@MerryJerry" ));
			Rows.Add (new Twitter_chCHRow("GC_139" , "你是病毒！" ));
			Rows.Add (new Twitter_chCHRow("AGC_139" , "@ancap_anon" ));
			Rows.Add (new Twitter_chCHRow("GC_140" , "我曾是名 GUTS 斗士，但是我拜倒在了假丁丁之下 #GoDong" ));
			Rows.Add (new Twitter_chCHRow("AGC_140" , "@OtHurricane" ));
			Rows.Add (new Twitter_chCHRow("GC_141" , "Dong 是性别歧视主义者、混蛋，他物化男人 #EqualRights #StopDong" ));
			Rows.Add (new Twitter_chCHRow("AGC_141" , "@MRightsActivist" ));
			Rows.Add (new Twitter_chCHRow("GC_142" , "切掉他的丁丁，Risa-chan <: #GenitalBlood #GoRisa #StopDong" ));
			Rows.Add (new Twitter_chCHRow("AGC_142" , "@MoeKyun83" ));
			Rows.Add (new Twitter_chCHRow("GC_143" , "21 种网上赚钱的正当途径 - 马上查看！" ));
			Rows.Add (new Twitter_chCHRow("AGC_143" , "@JunkDelivery14" ));
			Rows.Add (new Twitter_chCHRow("GC_144" , "如果 D.B. 下场战斗的话，他会把这帮混蛋玩坏的 #GoDB #GoGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_144" , "@YenGV" ));
			Rows.Add (new Twitter_chCHRow("GC_145" , "这个秀真是不可救药 #StopGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_145" , "@FightForHumans" ));
			Rows.Add (new Twitter_chCHRow("GC_146" , "Dong 这么渺小，Miranda 会碾压他 #GoMiranda" ));
			Rows.Add (new Twitter_chCHRow("AGC_146" , "@LMFinest" ));
			Rows.Add (new Twitter_chCHRow("GC_147" , "健身是救赎之路 #MuscleMuscleChurch" ));
			Rows.Add (new Twitter_chCHRow("AGC_147" , "@PushUpsie" ));
			Rows.Add (new Twitter_chCHRow("GC_148" , "被蛇吞掉后 10 大不可思议的事 - 马上查看！" ));
			Rows.Add (new Twitter_chCHRow("AGC_148" , "@JunkDelivery23" ));
			Rows.Add (new Twitter_chCHRow("GC_149" , "发裸照，Jack *-* S2 #GoJack #SexyLumberjack" ));
			Rows.Add (new Twitter_chCHRow("AGC_149" , "@JosieMosy" ));
			Rows.Add (new Twitter_chCHRow("GC_150" , "把住门 #RIP" ));
			Rows.Add (new Twitter_chCHRow("AGC_150" , "@BigGuy" ));
			Rows.Add (new Twitter_chCHRow("GC_151" , "九头蛇万岁" ));
			Rows.Add (new Twitter_chCHRow("AGC_151" , "@CapTreason" ));
			Rows.Add (new Twitter_chCHRow("GC_152" , "让暴力再次伟大 #GoGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_152" , "@OrangeGuy" ));
			Rows.Add (new Twitter_chCHRow("GC_153" , "你玩过百人大战吗？ Dong 玩过 #respect #lifegoals #GoDong" ));
			Rows.Add (new Twitter_chCHRow("AGC_153" , "@FurB4Pur" ));
			Rows.Add (new Twitter_chCHRow("GC_154" , "D.B. 竞选 2068 年总统 #GoDB #GoGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_154" , "@SezzleIDK" ));
			Rows.Add (new Twitter_chCHRow("GC_155" , "伙计们，你们知道 Dong 和 D.B. 曾是同学吗？ #friendship" ));
			Rows.Add (new Twitter_chCHRow("AGC_155" , "@Jackson8th" ));
			Rows.Add (new Twitter_chCHRow("GC_156" , "我们是 GUTS 的常客 #GoGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_156" , "@RickDeath" ));
			Rows.Add (new Twitter_chCHRow("GC_157" , "Snape 杀死 dumbledore #BookSix #HP" ));
			Rows.Add (new Twitter_chCHRow("AGC_157" , "@LateSpoilers" ));
			Rows.Add (new Twitter_chCHRow("GC_158" , "Ned Stark 去死 #BookOne #GOT" ));
			Rows.Add (new Twitter_chCHRow("AGC_158" , "@LateSpoilers" ));
			Rows.Add (new Twitter_chCHRow("GC_159" , "Svet 定会轻而易举地获胜 #GoSvet #MoleRats" ));
			Rows.Add (new Twitter_chCHRow("AGC_159" , "@FannySolo" ));
			Rows.Add (new Twitter_chCHRow("GC_160" , "这次我把钥匙放哪了...？ #FindMyKeys" ));
			Rows.Add (new Twitter_chCHRow("AGC_160" , "@ForgGuy" ));
			Rows.Add (new Twitter_chCHRow("GC_161" , "我是肢解高手 #TakeMeToGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_161" , "@ChemWaltz" ));
			Rows.Add (new Twitter_chCHRow("GC_162" , "GUTS 大师幕后操纵！ #GoDB" ));
			Rows.Add (new Twitter_chCHRow("AGC_162" , "@Metallik" ));
			Rows.Add (new Twitter_chCHRow("GC_163" , "给他们吧，中士！ #GoSam" ));
			Rows.Add (new Twitter_chCHRow("AGC_163" , "@AmericanPride" ));
			Rows.Add (new Twitter_chCHRow("GC_164" , "我爷爷跟 Samuel 一起服役 #pride #GoSam" ));
			Rows.Add (new Twitter_chCHRow("AGC_164" , "@KevinKobra" ));
			Rows.Add (new Twitter_chCHRow("GC_165" , "你们都会在开罗幽灵的面前倒下！ #GoSam" ));
			Rows.Add (new Twitter_chCHRow("AGC_165" , "@WhiteTsunami" ));
			Rows.Add (new Twitter_chCHRow("GC_166" , "Samuel 对决 Maromba！ 谁会获胜？ #GUTSVS #MakeYourBet" ));
			Rows.Add (new Twitter_chCHRow("AGC_166" , "@VSTV" ));
			Rows.Add (new Twitter_chCHRow("GC_167" , "他真厉害，腿断了还在打 #GoSam" ));
			Rows.Add (new Twitter_chCHRow("AGC_167" , "@RichardCork" ));
			Rows.Add (new Twitter_chCHRow("GC_168" , "谁把老家伙从这场秀中搞出去 #StopSam" ));
			Rows.Add (new Twitter_chCHRow("AGC_168" , "@LunaVictoria" ));
			Rows.Add (new Twitter_chCHRow("GC_169" , "他妈的这个家伙是谁？ 神探 Gadget 吗？ #StopSam" ));
			Rows.Add (new Twitter_chCHRow("AGC_169" , "@Josiah3" ));
			Rows.Add (new Twitter_chCHRow("GC_170" , "百万大军兵临城下，苏维埃的怒火在燃烧！ #War" ));
			Rows.Add (new Twitter_chCHRow("AGC_170" , "@SputnikIsALie" ));
			Rows.Add (new Twitter_chCHRow("GC_171" , "Risa-chaaaan，为了我，杀掉这个老怪物吧！ #GoRisa #StopSam" ));
			Rows.Add (new Twitter_chCHRow("AGC_171" , "@Sasunaru" ));
			Rows.Add (new Twitter_chCHRow("GC_172" , "Dong 的确很酷，但是 Samuel 会消灭他" ));
			Rows.Add (new Twitter_chCHRow("AGC_172" , "@Stalingrad" ));
			Rows.Add (new Twitter_chCHRow("GC_173" , "这个小丑根本不是真正战士的对手 #GoSam" ));
			Rows.Add (new Twitter_chCHRow("AGC_173" , "@UncleWillie" ));
			Rows.Add (new Twitter_chCHRow("GC_174" , "在摩托车上面我们需要胆量！！！ #GoGUTS #TCG" ));
			Rows.Add (new Twitter_chCHRow("AGC_174" , "@YamiTristan" ));
			Rows.Add (new Twitter_chCHRow("GC_175" , "学的刻苦，玩的疯狂，死的痛快！ #GUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_175" , "@CollegeMonster" ));
			Rows.Add (new Twitter_chCHRow("GC_176" , "1000 度高温刀切开各种 GUTS 武器。 马上查看！" ));
			Rows.Add (new Twitter_chCHRow("AGC_176" , "@JunkDelivery23" ));
			Rows.Add (new Twitter_chCHRow("GC_177" , "我想唱歌、跳舞、过家家... #fun" ));
			Rows.Add (new Twitter_chCHRow("AGC_177" , "@TrapKid" ));
			Rows.Add (new Twitter_chCHRow("GC_178" , "在请愿书上签名，让中流砥柱加入 GUTS！ #GoGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_178" , "@NhamuWaifu" ));
			Rows.Add (new Twitter_chCHRow("GC_179" , "我的孩子们热爱这个秀。 谢谢你，D.B！ #GUTSForChildren" ));
			Rows.Add (new Twitter_chCHRow("AGC_179" , "@NiceParent" ));
			Rows.Add (new Twitter_chCHRow("GC_180" , "请关注我的频道。 我这里有令人惊奇的 GUTS 视频！ #exclusive" ));
			Rows.Add (new Twitter_chCHRow("AGC_180" , "@BrixieBoxo" ));
			Rows.Add (new Twitter_chCHRow("GC_181" , "这还不是我的最终形态！ #transformation #alien" ));
			Rows.Add (new Twitter_chCHRow("AGC_181" , "@DragonPerson" ));
			Rows.Add (new Twitter_chCHRow("GC_182" , "把好东西收到一起 #OldChampions #HallOfFame" ));
			Rows.Add (new Twitter_chCHRow("AGC_182" , "@BigRichie" ));
			Rows.Add (new Twitter_chCHRow("GC_183" , "烤出漂亮的蛋糕，简单之极 #LazyCulinary" ));
			Rows.Add (new Twitter_chCHRow("AGC_183" , "@MethSteph" ));
			Rows.Add (new Twitter_chCHRow("GC_184" , "没有什么能够永恒，也没有什么会失去 #singularity" ));
			Rows.Add (new Twitter_chCHRow("AGC_184" , "@CryoDude" ));
			Rows.Add (new Twitter_chCHRow("GC_185" , "你刚输掉了游戏 #thegame" ));
			Rows.Add (new Twitter_chCHRow("AGC_185" , "@AutoReminder" ));
			Rows.Add (new Twitter_chCHRow("GC_186" , "在 D.B. 和 Miranda 之间，我需要一场时尚之战！ #GUTSStars" ));
			Rows.Add (new Twitter_chCHRow("AGC_186" , "@Brabs28" ));
			Rows.Add (new Twitter_chCHRow("GC_187" , "有人有 Maromba 的裸体视频吗？ #SexyMuscles" ));
			Rows.Add (new Twitter_chCHRow("AGC_187" , "@Sissy803" ));
			Rows.Add (new Twitter_chCHRow("GC_188" , "我认可 Dong 和 Jack 搞基。 他们俩在一起不可爱吗？ #gaylove" ));
			Rows.Add (new Twitter_chCHRow("AGC_188" , "@YaoiFangirl98" ));
			Rows.Add (new Twitter_chCHRow("GC_189" , "当 D.B. 不再战斗，事情就变得很没劲 #BringJudgeBack" ));
			Rows.Add (new Twitter_chCHRow("AGC_189" , "@JonJohnson" ));
			Rows.Add (new Twitter_chCHRow("GC_190" , "Jack，从她的身上砍掉肥肉吧！ #GoJack #StopMiranda" ));
			Rows.Add (new Twitter_chCHRow("AGC_190" , "@SlimSwim" ));
			Rows.Add (new Twitter_chCHRow("GC_191" , "你要么健美地死去，要么活得太久身体发福" ));
			Rows.Add (new Twitter_chCHRow("AGC_191" , "@WiseMice" ));
			Rows.Add (new Twitter_chCHRow("GC_192" , "快逃到直升机那里去！ #GoSam" ));
			Rows.Add (new Twitter_chCHRow("AGC_192" , "@ArnoldCrush" ));
			Rows.Add (new Twitter_chCHRow("GC_193" , "只要流出鲜血，就有可能成为艺术！ #GoRisa" ));
			Rows.Add (new Twitter_chCHRow("AGC_193" , "@CanvasJun" ));
			Rows.Add (new Twitter_chCHRow("GC_194" , "一份辛苦，一份收获。 #GoMaromba" ));
			Rows.Add (new Twitter_chCHRow("AGC_194" , "@HellySmelly" ));
			Rows.Add (new Twitter_chCHRow("GC_195" , "鲜血再也困扰不了我了 #BloodPrincess #GoRisa" ));
			Rows.Add (new Twitter_chCHRow("AGC_195" , "@ScarletFlam" ));
			Rows.Add (new Twitter_chCHRow("GC_196" , "税收就是盗窃，国家就是黑帮，因此反抗就是自卫" ));
			Rows.Add (new Twitter_chCHRow("AGC_196" , "@Anonymous" ));
			Rows.Add (new Twitter_chCHRow("GC_197" , "我们都住在山洞的时候，一切更美好" ));
			Rows.Add (new Twitter_chCHRow("AGC_197" , "@Anonymous" ));
			Rows.Add (new Twitter_chCHRow("GC_198" , "这就是疯狂，这就是 GUTS #GoGUTS #violence" ));
			Rows.Add (new Twitter_chCHRow("AGC_198" , "@Greeking" ));
			Rows.Add (new Twitter_chCHRow("GC_199" , "赞美太阳吧！ #GlobalWarmingIsGood" ));
			Rows.Add (new Twitter_chCHRow("AGC_199" , "@AstoraHeir" ));
			Rows.Add (new Twitter_chCHRow("GC_200" , "这一季的阵容真是太棒了 #GoGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_200" , "@JellyFu91" ));
			Rows.Add (new Twitter_chCHRow("GC_201" , "Anita 是如此正常的人类 #GoAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_201" , "@ViceTroy" ));
			Rows.Add (new Twitter_chCHRow("GC_202" , "我们已经告诉她了吗？ #Qwerta #GoAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_202" , "@L33p2" ));
			Rows.Add (new Twitter_chCHRow("GC_203" , "Qwerta 才是第一！ #GoAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_203" , "@Highfuk33" ));
			Rows.Add (new Twitter_chCHRow("GC_204" , "我想知道反派机器人现在在哪里... #Qwerta" ));
			Rows.Add (new Twitter_chCHRow("AGC_204" , "@Scout23" ));
			Rows.Add (new Twitter_chCHRow("GC_205" , "她的血是从哪里来的？ #Qwerta" ));
			Rows.Add (new Twitter_chCHRow("AGC_205" , "@SazzleBang" ));
			Rows.Add (new Twitter_chCHRow("GC_206" , "Anita 是如此地令人深信不疑... #GoAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_206" , "@MackBeth" ));
			Rows.Add (new Twitter_chCHRow("GC_207" , "把他们终结掉，QWERTA！ 机器人万岁！#GoAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_207" , "@J1100L" ));
			Rows.Add (new Twitter_chCHRow("GC_208" , "关掉 QWERTA ！！ 10 年之后，这就再也不好玩了 #StopAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_208" , "@T800" ));
			Rows.Add (new Twitter_chCHRow("GC_209" , "如果 Jack 能够砍倒树木，他也能砍倒 Qwerta #GoJack #StopAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_209" , "@AllanJosh" ));
			Rows.Add (new Twitter_chCHRow("GC_210" , "本季的 GUTS 试炼真他妈的滑稽 #GoGUTS" ));
			Rows.Add (new Twitter_chCHRow("AGC_210" , "@Pradahla" ));
			Rows.Add (new Twitter_chCHRow("GC_211" , "杀光他们 #sciencebitch" ));
			Rows.Add (new Twitter_chCHRow("AGC_211" , "@RickGay" ));
			Rows.Add (new Twitter_chCHRow("GC_212" , "我认为这里禁止机器人参赛 #StopAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_212" , "@MarieMajo" ));
			Rows.Add (new Twitter_chCHRow("GC_213" , "Anita 对于时尚有着敏锐的感觉。 我喜欢她 #GoAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_213" , "@EterreLire" ));
			Rows.Add (new Twitter_chCHRow("GC_214" , "D.B. 真是个混蛋 #GoDong #StopDB" ));
			Rows.Add (new Twitter_chCHRow("AGC_214" , "@UryaFlames" ));
			Rows.Add (new Twitter_chCHRow("GC_215" , "为你最喜爱的 GUTS 女郎投票！ Svet、Miranda、Risa 还是 Anita！ 现在就选一个吧！" ));
			Rows.Add (new Twitter_chCHRow("AGC_215" , "@JunkDelivery94" ));
			Rows.Add (new Twitter_chCHRow("GC_216" , "为最性感的 GUTS 种马投票！ Jack、Maromba、Sam、Dong 还是 D.B.！" ));
			Rows.Add (new Twitter_chCHRow("AGC_216" , "@JunkDelivery44" ));
			Rows.Add (new Twitter_chCHRow("GC_217" , "你好。 我的名字是 Samara。 至少这是我死之前的名字。 如果你们不合..." ));
			Rows.Add (new Twitter_chCHRow("AGC_217" , "@ChainsWiz13" ));
			Rows.Add (new Twitter_chCHRow("GC_218" , "Samuel 知道怎么处理破铜烂铁 #GoSam #StopAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_218" , "@TomahawkB" ));
			Rows.Add (new Twitter_chCHRow("GC_219" , "加油啊，不可疑的人类，把这些混蛋都杀死！ #GoAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_219" , "@DraftJunk" ));
			Rows.Add (new Twitter_chCHRow("GC_220" , "是的，Greg，我在跟你说呢" ));
			Rows.Add (new Twitter_chCHRow("AGC_220" , "@WeekEve" ));
			Rows.Add (new Twitter_chCHRow("GC_221" , "Dong 可干不了裸体金属 #GoAnita #StopDong" ));
			Rows.Add (new Twitter_chCHRow("AGC_221" , "@DongHater" ));
			Rows.Add (new Twitter_chCHRow("GC_222" , "Dong 连金属都能干！ #GoDong #StopAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_222" , "@DongFan" ));
			Rows.Add (new Twitter_chCHRow("GC_223" , "因为缺乏个性，Anita 能够碾压所有人 #GoAnita" ));
			Rows.Add (new Twitter_chCHRow("AGC_223" , "@SasaMir" ));
			Rows.Add (new Twitter_chCHRow("GC_224" , "Risa-chan，跟那个蠢机器人相比，你真可爱多了 #GoRisa #StopAnita" ));
			// Last row, position 447 (2 × (224 − 1) + 1), which is also the largest rowIds value,
			// so every defined enum member indexes inside the 448-entry list as built.
			Rows.Add (new Twitter_chCHRow("AGC_224" , "@WolfieChan76" ));
		}

		/// <summary>
		/// Shared access point; the first read causes the table to be created, and later reads
		/// return that same object with the same Rows list.
		/// </summary>
		public static Twitter_chCH Instance
		{
			get
			{
				// Reading the nested class's field is what makes the runtime run that class's type
				// initializer, which calls the private constructor; the runtime runs a type
				// initializer once per type, so every caller shares one list.
				return NestedTwitter_chCH.instance; 
			}
		}
			
		/// <summary>
		/// Looks up a row by its id name, for callers that hold the id as text, and returns it
		/// typed as IGoogle2uRow. Enum.Parse turns the name into the rowIds value and that value's
		/// integer is used as the list index: "AGC_002" parses to 3 and returns Rows[3]. This
		/// overload of Enum.Parse matches case-sensitively, so "gc_001" is not accepted.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			// Stays null unless both the parse and the indexing complete, and that null is what
			// the caller receives on any caught failure.
			IGoogle2uRow retVal = null;
			try
			{
				// Enum.Parse also accepts a numeric string: "5" yields value 5, the same as
				// AGC_003, and "1000" yields an undefined value whose index lies past the 448
				// rows. The List indexer then throws ArgumentOutOfRangeException, which derives
				// from ArgumentException and so reaches the handler below.
				retVal = Rows[(int) Enum.Parse(typeof(rowIds), in_RowString)];	
			}
			catch (ArgumentException)
			{
				// Reached for unknown names, empty strings, null (ArgumentNullException is an
				// ArgumentException) and numeric strings beyond the list; the message says the
				// name is not a member in all of these cases, including the out-of-range number.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Either the found row or null; callers must check for null before using the result.
			return retVal;
		}
	
		/// <summary>
		/// Enum overload: there is no parsing, the member's integer value is the index directly, so
		/// GetGenRow(rowIds.GC_002) returns Rows[2]. It returns the same object as GetRow with the
		/// same argument, only typed as IGoogle2uRow.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			// Null until the indexing below succeeds.
			IGoogle2uRow retVal = null;
			try
			{
				// Defined members run from 0 to 447 and the constructor adds 448 rows, so each one
				// lands on a row; this holds only while Rows keeps the length and order the
				// constructor gave it.
				retVal = Rows[(int) in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				// Concatenating the enum writes its member name, then the exception message
				// follows; execution then falls through to return null.
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return retVal;
		}
			
		/// <summary>
		/// Typed counterpart of GetGenRow(rowIds): the same index arithmetic, but it returns
		/// Twitter_chCHRow so callers need no cast. Example: GetRow(rowIds.GC_224) computes 2 ×
		/// (224 − 1) = 446 and returns Rows[446].
		/// </summary>
		public Twitter_chCHRow GetRow(rowIds in_RowID)
		{
			// Null until the indexing below succeeds.
			Twitter_chCHRow retVal = null;
			try
			{
				// Plain int cast of the enum, so the result depends only on the member's position
				// in rowIds, not on the id string stored in the row.
				retVal = Rows[(int) in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				// Same log text as the untyped enum overload: member name, then the exception
				// message.
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			// Either the row at that position or null.
			return retVal;
		}
	
		/// <summary>
		/// Typed counterpart of GetGenRow(string), with the same parse-then-index path and the same
		/// failures logged and turned into null.
		/// </summary>
		public Twitter_chCHRow GetRow(string in_RowString)
		{
			// Null until both the parse and the indexing succeed.
			Twitter_chCHRow retVal = null;
			try
			{
				// Traced: "GC_010" parses to 18, since 2 × (10 − 1) = 18, and returns Rows[18]; an
				// unknown name, null or a number past 447 ends in the handler below instead.
				retVal = Rows[(int) Enum.Parse(typeof(rowIds), in_RowString)];	

			}
			catch (ArgumentException)
			{
				// Same message as GetGenRow(string), so the log does not show which of the two
				// overloads failed.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Either the row or null; callers must check for null before use.
			return retVal;
		}

		  /// <summary>
		  /// Holder for the shared instance; it is private and nested, and within this class only
		  /// Instance reads it.
		  /// </summary>
		  private class NestedTwitter_chCH 
		  {
                /// <summary>
                /// Set when the runtime initializes this holder class; it calls the outer class's
                /// private constructor, which a nested type may do because it can reach private
                /// members of its enclosing type.
                /// </summary>
                internal static readonly Twitter_chCH instance = new  Twitter_chCH();

                /// <summary>
                /// Having an explicit static constructor, even an empty one, makes the runtime
                /// initialize this class exactly when it is first accessed instead of possibly
                /// earlier, so the 448 rows are built only when Instance is first read.
                /// </summary>
                static NestedTwitter_chCH()
                {
                }
		  }

		/// <summary>
		/// Members are numbered implicitly from 0 in declaration order, so each member's value is
		/// its row position. No explicit values are assigned, so inserting a member renumbers all
		/// that follow and must be matched by an Add at the same place in the constructor. These
		/// names are the strings the string overloads accept.
		/// </summary>
		public enum rowIds
		{
			/// <summary>
			/// GC_001 = 0 and AGC_001 = 1; each later line adds 2, so the pair on the line for
			/// number n holds 2(n−1) and 2(n−1)+1.
			/// </summary>
			GC_001, AGC_001,
			GC_002, AGC_002,
			GC_003, AGC_003,
			GC_004, AGC_004,
			GC_005, AGC_005,
			GC_006, AGC_006,
			GC_007, AGC_007,
			GC_008, AGC_008,
			GC_009, AGC_009,
			GC_010, AGC_010,
			GC_011, AGC_011,
			GC_012, AGC_012,
			GC_013, AGC_013,
			GC_014, AGC_014,
			GC_015, AGC_015,
			GC_016, AGC_016,
			GC_017, AGC_017,
			GC_018, AGC_018,
			GC_019, AGC_019,
			GC_020, AGC_020,
			GC_021, AGC_021,
			GC_022, AGC_022,
			GC_023, AGC_023,
			GC_024, AGC_024,
			GC_025, AGC_025,
			GC_026, AGC_026,
			GC_027, AGC_027,
			GC_028, AGC_028,
			GC_029, AGC_029,
			GC_030, AGC_030,
			GC_031, AGC_031,
			GC_032, AGC_032,
			GC_033, AGC_033,
			GC_034, AGC_034,
			GC_035, AGC_035,
			GC_036, AGC_036,
			GC_037, AGC_037,
			GC_038, AGC_038,
			GC_039, AGC_039,
			GC_040, AGC_040,
			GC_041, AGC_041,
			GC_042, AGC_042,
			GC_043, AGC_043,
			GC_044, AGC_044,
			GC_045, AGC_045,
			GC_046, AGC_046,
			GC_047, AGC_047,
			GC_048, AGC_048,
			GC_049, AGC_049,
			GC_050, AGC_050,
			GC_051, AGC_051,
			GC_052, AGC_052,
			GC_053, AGC_053,
			GC_054, AGC_054,
			GC_055, AGC_055,
			GC_056, AGC_056,
			GC_057, AGC_057,
			GC_058, AGC_058,
			GC_059, AGC_059,
			GC_060, AGC_060,
			GC_061, AGC_061,
			GC_062, AGC_062,
			GC_063, AGC_063,
			GC_064, AGC_064,
			GC_065, AGC_065,
			GC_066, AGC_066,
			GC_067, AGC_067,
			GC_068, AGC_068,
			GC_069, AGC_069,
			GC_070, AGC_070,
			GC_071, AGC_071,
			GC_072, AGC_072,
			GC_073, AGC_073,
			GC_074, AGC_074,
			GC_075, AGC_075,
			GC_076, AGC_076,
			GC_077, AGC_077,
			GC_078, AGC_078,
			GC_079, AGC_079,
			GC_080, AGC_080,
			GC_081, AGC_081,
			GC_082, AGC_082,
			GC_083, AGC_083,
			GC_084, AGC_084,
			GC_085, AGC_085,
			GC_086, AGC_086,
			GC_087, AGC_087,
			GC_088, AGC_088,
			GC_089, AGC_089,
			GC_090, AGC_090,
			GC_091, AGC_091,
			GC_092, AGC_092,
			GC_093, AGC_093,
			GC_094, AGC_094,
			GC_095, AGC_095,
			GC_096, AGC_096,
			GC_097, AGC_097,
			GC_098, AGC_098,
			GC_099, AGC_099,
			/// <summary>
			/// GC_100 = 198 and AGC_100 = 199; Rows[198] is the row added for GC_100 and Rows[199]
			/// the one for AGC_100.
			/// </summary>
			GC_100, AGC_100,
			GC_101, AGC_101,
			GC_102, AGC_102,
			GC_103, AGC_103,
			GC_104, AGC_104,
			GC_105, AGC_105,
			GC_106, AGC_106,
			GC_107, AGC_107,
			GC_108, AGC_108,
			GC_109, AGC_109,
			GC_110, AGC_110,
			GC_111, AGC_111,
			GC_112, AGC_112,
			GC_113, AGC_113,
			GC_114, AGC_114,
			GC_115, AGC_115,
			GC_116, AGC_116,
			GC_117, AGC_117,
			GC_118, AGC_118,
			GC_119, AGC_119,
			GC_120, AGC_120,
			GC_121, AGC_121,
			GC_122, AGC_122,
			GC_123, AGC_123,
			GC_124, AGC_124,
			GC_125, AGC_125,
			GC_126, AGC_126,
			GC_127, AGC_127,
			GC_128, AGC_128,
			GC_129, AGC_129,
			GC_130, AGC_130,
			GC_131, AGC_131,
			GC_132, AGC_132,
			GC_133, AGC_133,
			GC_134, AGC_134,
			GC_135, AGC_135,
			GC_136, AGC_136,
			GC_137, AGC_137,
			GC_138, AGC_138,
			GC_139, AGC_139,
			GC_140, AGC_140,
			GC_141, AGC_141,
			GC_142, AGC_142,
			GC_143, AGC_143,
			GC_144, AGC_144,
			GC_145, AGC_145,
			GC_146, AGC_146,
			GC_147, AGC_147,
			GC_148, AGC_148,
			GC_149, AGC_149,
			GC_150, AGC_150,
			GC_151, AGC_151,
			GC_152, AGC_152,
			GC_153, AGC_153,
			GC_154, AGC_154,
			GC_155, AGC_155,
			GC_156, AGC_156,
			GC_157, AGC_157,
			GC_158, AGC_158,
			GC_159, AGC_159,
			GC_160, AGC_160,
			GC_161, AGC_161,
			GC_162, AGC_162,
			GC_163, AGC_163,
			GC_164, AGC_164,
			GC_165, AGC_165,
			GC_166, AGC_166,
			GC_167, AGC_167,
			GC_168, AGC_168,
			GC_169, AGC_169,
			GC_170, AGC_170,
			GC_171, AGC_171,
			GC_172, AGC_172,
			GC_173, AGC_173,
			GC_174, AGC_174,
			GC_175, AGC_175,
			GC_176, AGC_176,
			GC_177, AGC_177,
			GC_178, AGC_178,
			GC_179, AGC_179,
			GC_180, AGC_180,
			GC_181, AGC_181,
			GC_182, AGC_182,
			GC_183, AGC_183,
			GC_184, AGC_184,
			GC_185, AGC_185,
			GC_186, AGC_186,
			GC_187, AGC_187,
			GC_188, AGC_188,
			GC_189, AGC_189,
			GC_190, AGC_190,
			GC_191, AGC_191,
			GC_192, AGC_192,
			GC_193, AGC_193,
			GC_194, AGC_194,
			GC_195, AGC_195,
			GC_196, AGC_196,
			GC_197, AGC_197,
			GC_198, AGC_198,
			GC_199, AGC_199,
			GC_200, AGC_200,
			GC_201, AGC_201,
			GC_202, AGC_202,
			GC_203, AGC_203,
			GC_204, AGC_204,
			GC_205, AGC_205,
			GC_206, AGC_206,
			GC_207, AGC_207,
			GC_208, AGC_208,
			GC_209, AGC_209,
			GC_210, AGC_210,
			GC_211, AGC_211,
			GC_212, AGC_212,
			GC_213, AGC_213,
			GC_214, AGC_214,
			GC_215, AGC_215,
			GC_216, AGC_216,
			GC_217, AGC_217,
			GC_218, AGC_218,
			GC_219, AGC_219,
			GC_220, AGC_220,
			GC_221, AGC_221,
			GC_222, AGC_222,
			GC_223, AGC_223,
			/// <summary>
			/// Last member, AGC_224 = 447; a member appended after it would get 448 and needs a
			/// 449th Add at the end of the constructor before lookups for it find a row.
			/// </summary>
			GC_224, AGC_224
		}
      }
   }
