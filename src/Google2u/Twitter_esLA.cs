/*
 * Holds a fixed table of 448 text rows in one lazily created instance and returns them by row name
 * or by enum value. The private constructor fills Rows in a strict order. The rowIds enum gives
 * each name the integer equal to its position in that list, so every lookup is a cast to int
 * followed by a list index. String lookups run Enum.Parse first; a name that is not a member is
 * logged through Unity's Debug.LogError and the getter returns null instead of throwing. The
 * nested holder class builds the instance on the first read of Instance, after which every caller
 * shares the same object and the same Rows list.
 */
using System;
using System.Collections.Generic;
using Google2u;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Sealed, and its only constructor is private, so the single object comes from the nested
	/// holder through Instance. Every row lives in Rows, and its index is its rowIds value. The
	/// constructor's Add order, the rowIds values and rowNames must describe the same sequence. If
	/// one of them is edited without the others, names resolve to the wrong rows.
	/// </summary>
	public sealed class Twitter_esLA : IGoogle2uDB
	{
		// Array of all Row names
		public string[] rowNames = new string[]{ "GC_001", "AGC_001", "GC_002", "AGC_002", "GC_003", "AGC_003", "GC_004", "AGC_004", "GC_005", "AGC_005", "GC_006", "AGC_006", "GC_007", "AGC_007", "GC_008", "AGC_008", "GC_009", "AGC_009", "GC_010", "AGC_010", "GC_011", "AGC_011", "GC_012", "AGC_012", "GC_013", "AGC_013", "GC_014", "AGC_014", "GC_015", "AGC_015", "GC_016", "AGC_016", "GC_017", "AGC_017", "GC_018", "AGC_018", "GC_019", "AGC_019", "GC_020", "AGC_020", "GC_021", "AGC_021", "GC_022", "AGC_022", "GC_023", "AGC_023", "GC_024", "AGC_024", "GC_025", "AGC_025", "GC_026", "AGC_026", "GC_027", "AGC_027", "GC_028", "AGC_028", "GC_029", "AGC_029", "GC_030", "AGC_030", "GC_031", "AGC_031", "GC_032", "AGC_032", "GC_033", "AGC_033", "GC_034", "AGC_034", "GC_035", "AGC_035", "GC_036", "AGC_036", "GC_037", "AGC_037", "GC_038", "AGC_038", "GC_039", "AGC_039", "GC_040", "AGC_040", "GC_041", "AGC_041", "GC_042", "AGC_042", "GC_043", "AGC_043", "GC_044", "AGC_044", "GC_045", "AGC_045", "GC_046", "AGC_046", "GC_047", "AGC_047", "GC_048", "AGC_048", "GC_049", "AGC_049", "GC_050", "AGC_050", "GC_051", "AGC_051", "GC_052", "AGC_052", "GC_053", "AGC_053", "GC_054", "AGC_054", "GC_055", "AGC_055", "GC_056", "AGC_056", "GC_057", "AGC_057", "GC_058", "AGC_058", "GC_059", "AGC_059", "GC_060", "AGC_060", "GC_061", "AGC_061", "GC_062", "AGC_062", "GC_063", "AGC_063", "GC_064", "AGC_064", "GC_065", "AGC_065", "GC_066", "AGC_066", "GC_067", "AGC_067", "GC_068", "AGC_068", "GC_069", "AGC_069", "GC_070", "AGC_070", "GC_071", "AGC_071", "GC_072", "AGC_072", "GC_073", "AGC_073", "GC_074", "AGC_074", "GC_075", "AGC_075", "GC_076", "AGC_076", "GC_077", "AGC_077", "GC_078", "AGC_078", "GC_079", "AGC_079", "GC_080", "AGC_080", "GC_081", "AGC_081", "GC_082", "AGC_082", "GC_083", "AGC_083", "GC_084", "AGC_084", "GC_085", "AGC_085", "GC_086", "AGC_086", "GC_087", "AGC_087", "GC_088", "AGC_088", "GC_089", "AGC_089", "GC_090", "AGC_090", "GC_091", "AGC_091", "GC_092", "AGC_092", "GC_093", "AGC_093", "GC_094", "AGC_094", "GC_095", "AGC_095", "GC_096", "AGC_096", "GC_097", "AGC_097", "GC_098", "AGC_098", "GC_099", "AGC_099", "GC_100", "AGC_100", "GC_101", "AGC_101", "GC_102", "AGC_102", "GC_103", "AGC_103", "GC_104", "AGC_104", "GC_105", "AGC_105", "GC_106", "AGC_106", "GC_107", "AGC_107", "GC_108", "AGC_108", "GC_109", "AGC_109", "GC_110", "AGC_110", "GC_111", "AGC_111", "GC_112", "AGC_112", "GC_113", "AGC_113", "GC_114", "AGC_114", "GC_115", "AGC_115", "GC_116", "AGC_116", "GC_117", "AGC_117", "GC_118", "AGC_118", "GC_119", "AGC_119", "GC_120", "AGC_120", "GC_121", "AGC_121", "GC_122", "AGC_122", "GC_123", "AGC_123", "GC_124", "AGC_124", "GC_125", "AGC_125", "GC_126", "AGC_126", "GC_127", "AGC_127", "GC_128", "AGC_128", "GC_129", "AGC_129", "GC_130", "AGC_130", "GC_131", "AGC_131", "GC_132", "AGC_132", "GC_133", "AGC_133", "GC_134", "AGC_134", "GC_135", "AGC_135", "GC_136", "AGC_136", "GC_137", "AGC_137", "GC_138", "AGC_138", "GC_139", "AGC_139", "GC_140", "AGC_140", "GC_141", "AGC_141", "GC_142", "AGC_142", "GC_143", "AGC_143", "GC_144", "AGC_144", "GC_145", "AGC_145", "GC_146", "AGC_146", "GC_147", "AGC_147", "GC_148", "AGC_148", "GC_149", "AGC_149", "GC_150", "AGC_150", "GC_151", "AGC_151", "GC_152", "AGC_152", "GC_153", "AGC_153", "GC_154", "AGC_154", "GC_155", "AGC_155", "GC_156", "AGC_156", "GC_157", "AGC_157", "GC_158", "AGC_158", "GC_159", "AGC_159", "GC_160", "AGC_160", "GC_161", "AGC_161", "GC_162", "AGC_162", "GC_163", "AGC_163", "GC_164", "AGC_164", "GC_165", "AGC_165", "GC_166", "AGC_166", "GC_167", "AGC_167", "GC_168", "AGC_168", "GC_169", "AGC_169", "GC_170", "AGC_170", "GC_171", "AGC_171", "GC_172", "AGC_172", "GC_173", "AGC_173", "GC_174", "AGC_174", "GC_175", "AGC_175", "GC_176", "AGC_176", "GC_177", "AGC_177", "GC_178", "AGC_178", "GC_179", "AGC_179", "GC_180", "AGC_180", "GC_181", "AGC_181", "GC_182", "AGC_182", "GC_183", "AGC_183", "GC_184", "AGC_184", "GC_185", "AGC_185", "GC_186", "AGC_186", "GC_187", "AGC_187", "GC_188", "AGC_188", "GC_189", "AGC_189", "GC_190", "AGC_190", "GC_191", "AGC_191", "GC_192", "AGC_192", "GC_193", "AGC_193", "GC_194", "AGC_194", "GC_195", "AGC_195", "GC_196", "AGC_196", "GC_197", "AGC_197", "GC_198", "AGC_198", "GC_199", "AGC_199", "GC_200", "AGC_200", "GC_201", "AGC_201", "GC_202", "AGC_202", "GC_203", "AGC_203", "GC_204", "AGC_204", "GC_205", "AGC_205", "GC_206", "AGC_206", "GC_207", "AGC_207", "GC_208", "AGC_208", "GC_209", "AGC_209", "GC_210", "AGC_210", "GC_211", "AGC_211", "GC_212", "AGC_212", "GC_213", "AGC_213", "GC_214", "AGC_214", "GC_215", "AGC_215", "GC_216", "AGC_216", "GC_217", "AGC_217", "GC_218", "AGC_218", "GC_219", "AGC_219", "GC_220", "AGC_220", "GC_221", "AGC_221", "GC_222", "AGC_222", "GC_223", "AGC_223", "GC_224", "AGC_224" };
		/// <summary>
		/// Filled once by the constructor and never cleared in this class. Each getter indexes it
		/// directly with an enum value cast to int, so a row's position is its key. The list is
		/// public and mutable. Any Insert, Remove or reorder done later through Instance shifts
		/// positions away from the rowIds values for every caller, because all callers share one
		/// list.
		/// </summary>
		public List<Twitter_esLARow> Rows = new List<Twitter_esLARow>();
		/// <summary>
		/// Private, so only code inside this type can run it; the nested holder calls it exactly
		/// once when its static field is initialised. The body adds 224 pairs of rows, 448 in all.
		/// Each pair is a GC_n row followed by an AGC_n row, which puts GC_n at index 2(n−1) and
		/// AGC_n at index 2(n−1)+1.
		/// </summary>
		private Twitter_esLA() 
		{ 
			// The Rows field initializer has already run before this body starts, so the list
			// exists and is empty here. This first Add therefore lands at index 0, which matches
			// rowIds.GC_001 = 0. In every pair, the GC row carries the message text and the AGC
			// row that follows carries a string beginning with "@".
			Rows.Add(new Twitter_esLARow("GC_001", "Amoooooooo a Jackkk!!! ¡Regresa cariño! <3 <3 <3 #aserradero"));
			// Lands at index 1, matching rowIds.AGC_001 = 1. The first argument of each Add must
			// spell the enum member that holds the same position. Nothing in the shown code checks
			// this, so a mismatch only shows up when a lookup returns a row whose name differs
			// from the one requested.
			Rows.Add(new Twitter_esLARow("AGC_001", "@DianeSlumber"));
			Rows.Add(new Twitter_esLARow("GC_002", "¡Este show es increíble! Excepto por el pelo de D.B. Judge. Apesta. #sinestilo"));
			Rows.Add(new Twitter_esLARow("AGC_002", "@JaquesJanine"));
			// Accented letters, "¿", "¡" and similar characters appear directly inside these
			// literals. The compiled strings match the text only if the source file is read in the
			// encoding it was saved with, so the file's encoding has to be preserved when editing.
			Rows.Add(new Twitter_esLARow("GC_003", "Ándate a la mierda Jack y también esos hippies maricas de Greenpeace #joder #mierda #maricas"));
			Rows.Add(new Twitter_esLARow("AGC_003", "@ECartman"));
			Rows.Add(new Twitter_esLARow("GC_004", "Jack, I just met you, this is crazy, but here's my number, so call me maybe #date"));
			Rows.Add(new Twitter_esLARow("AGC_004", "@CROfficial"));
			Rows.Add(new Twitter_esLARow("GC_005", "¿Por qué no modelaron a Jack en high poly? #unity3D #sinpresupuesto"));
			Rows.Add(new Twitter_esLARow("AGC_005", "@Mike_Sony"));
			Rows.Add(new Twitter_esLARow("GC_006", "¡Jack, sé mi hombre! Te amoooooooo guapo <3 #amorgay #gay #amor"));
			Rows.Add(new Twitter_esLARow("AGC_006", "@MFeliciano"));
			Rows.Add(new Twitter_esLARow("GC_007", "Green Peace es una Estafa creada por la CIA, tengan cuidado #espiasportodoslados"));
			Rows.Add(new Twitter_esLARow("AGC_007", "@ESnowden"));
			Rows.Add(new Twitter_esLARow("GC_008", "¡Paren el Calentamiento Golbal! Por favoooooor #Telodije #salvaelmundo"));
			Rows.Add(new Twitter_esLARow("AGC_008", "@AlGore"));
			Rows.Add(new Twitter_esLARow("GC_009", "¿Cómo se puede masturbar cuando no le quedan brazos? ¿Con un pastel? #problemasdeamputados"));
			Rows.Add(new Twitter_esLARow("AGC_009", "@JimLvnstin"));
			// GC_010 gives n = 10, so this row sits at 2 × 9 = 18 and its AGC partner sits at 19;
			// the enum entries GC_010 = 18 and AGC_010 = 19 agree.
			Rows.Add(new Twitter_esLARow("GC_010", "No aguantarías mi Bola de Fuego #artesmarciales #hadouken"));
			Rows.Add(new Twitter_esLARow("AGC_010", "@RyuSF"));
			Rows.Add(new Twitter_esLARow("GC_011", "¡Soy la mujer más fuerte del mundo! ¡Enfréntate a mí! #artesmarciales #feminismo"));
			Rows.Add(new Twitter_esLARow("AGC_011", "@LaVerdaderaChun"));
			Rows.Add(new Twitter_esLARow("GC_012", "¡Si nos encontramos te partiré los brazos! #artesmarciales #madrerusia"));
			Rows.Add(new Twitter_esLARow("AGC_012", "@ZangaRussia"));
			Rows.Add(new Twitter_esLARow("GC_013", "¡Anda a tu casa y sé un hombre de familia! #MejorTu"));
			Rows.Add(new Twitter_esLARow("AGC_013", "@CoronelGui"));
			Rows.Add(new Twitter_esLARow("GC_014", "Get over Here!! #Tweetality"));
			Rows.Add(new Twitter_esLARow("AGC_014", "@NinjaAmarillo"));
			// A row with no hashtag or punctuation is still an ordinary pair member. Only the Add
			// order decides its index: GC_015 → 28.
			Rows.Add(new Twitter_esLARow("GC_015", "Finish Him!!!"));
			Rows.Add(new Twitter_esLARow("AGC_015", "@VozCool"));
			Rows.Add(new Twitter_esLARow("GC_016", "It's a me! #AnotherCastle"));
			Rows.Add(new Twitter_esLARow("AGC_016", "@Mario"));
			Rows.Add(new Twitter_esLARow("GC_017", "Es mejor que nada..."));
			Rows.Add(new Twitter_esLARow("AGC_017", "@Poderoso9"));
			Rows.Add(new Twitter_esLARow("GC_018", "Todas estas peleas me excitan"));
			Rows.Add(new Twitter_esLARow("AGC_018", "@SashaG"));
			Rows.Add(new Twitter_esLARow("GC_019", "No hay gol, pero una vez que lleguemos a la meta, doblaremos el gol!"));
			Rows.Add(new Twitter_esLARow("AGC_019", "@PresidenteHue"));
			// GC_020 lands at index 2 × 19 = 38, and the next Add, AGC_020, lands at 39.
			Rows.Add(new Twitter_esLARow("GC_020", "HUEHuEHUehueHUEH BR RB RBBR HuehuHEU"));
			Rows.Add(new Twitter_esLARow("AGC_020", "@Brasil"));
			Rows.Add(new Twitter_esLARow("GC_021", "Is this real life, or is it just fantasy? #Mama"));
			Rows.Add(new Twitter_esLARow("AGC_021", "@FreddyM"));
			Rows.Add(new Twitter_esLARow("GC_022", "Welcome to The Jungle, baby! You're gonna die - at GUTS!!!"));
			Rows.Add(new Twitter_esLARow("AGC_022", "@A_Rose"));
			Rows.Add(new Twitter_esLARow("GC_023", "Estos luchadores son más lentos que mi abuelo #peleaaburrida"));
			Rows.Add(new Twitter_esLARow("AGC_023", "@UBolt3rd"));
			Rows.Add(new Twitter_esLARow("GC_024", "Mi abuelo golpeaba más fuerte que esos estúpidos luchadores #WTF"));
			Rows.Add(new Twitter_esLARow("AGC_024", "@T_Crews_Jr"));
			Rows.Add(new Twitter_esLARow("GC_025", "You will respect my authoritaaaah"));
			// This value is identical to the one added for AGC_003 at index 5. Repeated second
			// arguments are allowed, because every lookup goes by position and never by the text.
			Rows.Add(new Twitter_esLARow("AGC_025", "@ECartman"));
			Rows.Add(new Twitter_esLARow("GC_026", "¡Jack, bebe algo de alcohol! La causa y la solución de todos nuestros problemas #DOH"));
			Rows.Add(new Twitter_esLARow("AGC_026", "@HomerJS"));
			Rows.Add(new Twitter_esLARow("GC_027", "Nadie me manda, ¡PERDEDORES!"));
			Rows.Add(new Twitter_esLARow("AGC_027", "@Joseph"));
			Rows.Add(new Twitter_esLARow("GC_028", "¡¡¡¡¡¡¡MEDIOCRE!!!!!!!!!!!"));
			Rows.Add(new Twitter_esLARow("AGC_028", "@ElMejorMediocre"));
			Rows.Add(new Twitter_esLARow("GC_029", "Me gustan las tortugas"));
			Rows.Add(new Twitter_esLARow("AGC_029", "@cr4zyb0y"));
			Rows.Add(new Twitter_esLARow("GC_030", "¡Deberían avergonzarse de este espectáculo!¡Está MAL! #verguenza"));
			Rows.Add(new Twitter_esLARow("AGC_030", "@Scroooooge"));
			Rows.Add(new Twitter_esLARow("GC_031", "Check yourself before you shrek yourself"));
			Rows.Add(new Twitter_esLARow("AGC_031", "@ShrekIsLove"));
			Rows.Add(new Twitter_esLARow("GC_032", "¡Somos el número uno! #Lazy"));
			Rows.Add(new Twitter_esLARow("AGC_032", "@RobbieRotten"));
			Rows.Add(new Twitter_esLARow("GC_033", "Dios mío, este programa es un CÁNCER #sabio"));
			Rows.Add(new Twitter_esLARow("AGC_033", "@_anon"));
			Rows.Add(new Twitter_esLARow("GC_034", "Oye, ¿por qué no te metes esa extremidad amputada por el CULO?"));
			Rows.Add(new Twitter_esLARow("AGC_034", "@SkankHunt42"));
			Rows.Add(new Twitter_esLARow("GC_035", "¡Construiremos el futuro! #energia"));
			Rows.Add(new Twitter_esLARow("AGC_035", "@EMusk"));
			// The text has no space before its "#". The literal is stored exactly as written, and
			// nothing in this class splits or trims it.
			Rows.Add(new Twitter_esLARow("GC_036", "Somebody once told me, the world is gonna roll me#ShrekIsLove"));
			Rows.Add(new Twitter_esLARow("AGC_036", "@JonSudano"));
			Rows.Add(new Twitter_esLARow("GC_037", "¡Que las Legiones de Dios se apiaden de este GORDO PERDEDOR! #IglesiaMuscleMuscle"));
			Rows.Add(new Twitter_esLARow("AGC_037", "@MarombaFTW"));
			Rows.Add(new Twitter_esLARow("GC_038", "Ran Ran Ru!"));
			Rows.Add(new Twitter_esLARow("AGC_038", "@Donarudo"));
			Rows.Add(new Twitter_esLARow("GC_039", "Hey, ¿qué está pasando? #grayskull"));
			Rows.Add(new Twitter_esLARow("AGC_039", "@HeMan_76"));
			Rows.Add(new Twitter_esLARow("GC_040", "Esta pelea está arreglada. ¡Muy injusto!"));
			Rows.Add(new Twitter_esLARow("AGC_040", "@USA_2017"));
			Rows.Add(new Twitter_esLARow("GC_041", "Never gonna give you up, never gonna let you down!"));
			Rows.Add(new Twitter_esLARow("AGC_041", "@Rick_Lover"));
			Rows.Add(new Twitter_esLARow("GC_042", "Gracias mr. skeltal"));
			Rows.Add(new Twitter_esLARow("AGC_042", "@TripleS"));
			Rows.Add(new Twitter_esLARow("GC_043", "¡¡Nuevos robots domésticos a la venta este VIERNES!! #OFERTAS"));
			Rows.Add(new Twitter_esLARow("AGC_043", "@GooberOficial"));
			Rows.Add(new Twitter_esLARow("GC_044", "Modelo Canadiense del 0B-V10-UZ ¡será lanzado en julio! #PROXIMAMENTE"));
			Rows.Add(new Twitter_esLARow("AGC_044", "@GooberOficial"));
			Rows.Add(new Twitter_esLARow("GC_045", "¿Por qué buscar el amor cuando puedes COMPRARLO? #DineroCompraAmor"));
			Rows.Add(new Twitter_esLARow("AGC_045", "@DL_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_046", "Las inscripciones de BFF están abiertas AHORA! ¡Traigan a sus hijos! #MiniCeleb"));
			Rows.Add(new Twitter_esLARow("AGC_046", "@BFF_Oficial"));
			// The \" sequences are C# escapes that put literal double-quote characters into the
			// string. Dropping the backslashes would end the literal early and break compilation.
			Rows.Add(new Twitter_esLARow("GC_047", "¡Echa un vistazo a la repetición de \"Baby Royale\" en nuestro canal!"));
			Rows.Add(new Twitter_esLARow("AGC_047", "@BFF_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_048", "¡La nueva temporada de \"High School Showdown\" comienza mañana! #HSS"));
			Rows.Add(new Twitter_esLARow("AGC_048", "@BFF_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_049", "Cuéntanos tu opinión sobre el último Summer Camp ¡Temporada 12!"));
			Rows.Add(new Twitter_esLARow("AGC_049", "@BFF_Oficial"));
			// GC_050 is at index 98 and AGC_050 is at 99, which matches the enum values 98 and 99
			// near the middle of the first half of the table.
			Rows.Add(new Twitter_esLARow("GC_050", "STUMP: ¡Patrocinador oficial de GUTS desde 2047!"));
			Rows.Add(new Twitter_esLARow("AGC_050", "@STUMP_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_051", "¿Necesitas una mano? Llama a STUMP. ¡La mejor prótesis del mercado! #CAMBIO"));
			Rows.Add(new Twitter_esLARow("AGC_051", "@STUMP_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_052", "Prótesis ¡lo nuevo sexy! #Atractivo"));
			Rows.Add(new Twitter_esLARow("AGC_052", "@STUMP_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_053", "STUMP: Prótesis de armas inscritas y certificadas ¡disponibles por tiempo limitado!"));
			Rows.Add(new Twitter_esLARow("AGC_053", "@STUMP_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_054", "¡No te pierdas a los ANIMALES MODIFICADOS luchando a muerte en EBAMA!"));
			Rows.Add(new Twitter_esLARow("AGC_054", "@EBAMA_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_055", "¿Te gustó \"Feral Felines\"? ¡Cuéntanos si quieres una segunda temporada!"));
			Rows.Add(new Twitter_esLARow("AGC_055", "@EBAMA_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_056", "Arctic Hunters - ¡nadie tiene demasiado frío para sangrar! ¡Se transmitirá en abril!"));
			Rows.Add(new Twitter_esLARow("AGC_056", "@EBAMA_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_057", "¡Vota por tu temporada favorita de EBAMA en nuestro canal!"));
			Rows.Add(new Twitter_esLARow("AGC_057", "@EBAMA_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_058", "¿Extrañas a los meca-animales en luchas a muerte? ¡No digas más! #GRRRR"));
			Rows.Add(new Twitter_esLARow("AGC_058", "@EBAMA_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_059", "¡Aumenta tu estatus con Likerr! #NuncaMasAnonimo"));
			Rows.Add(new Twitter_esLARow("AGC_059", "@Likerr_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_060", "Tunak Tunak Tun Dadada"));
			Rows.Add(new Twitter_esLARow("AGC_060", "@Dahler_Mendi"));
			Rows.Add(new Twitter_esLARow("GC_061", "Deus Vult!"));
			Rows.Add(new Twitter_esLARow("AGC_061", "@Cruzada_1"));
			Rows.Add(new Twitter_esLARow("GC_062", "¡Mira los mejores JUEGOS en nuestro canal! #juegos #mejoresprecios #barato"));
			Rows.Add(new Twitter_esLARow("AGC_062", "@adsprovider197"));
			Rows.Add(new Twitter_esLARow("GC_063", "¡Tienes que ir rápido!"));
			Rows.Add(new Twitter_esLARow("AGC_063", "@Hedgehog"));
			Rows.Add(new Twitter_esLARow("GC_064", "¡La nuestra es la furia!"));
			Rows.Add(new Twitter_esLARow("AGC_064", "@StannisTheMannis"));
			Rows.Add(new Twitter_esLARow("GC_065", "¡Vamos, es hora de ser fantástico!"));
			// An "&" inside a normal C# string literal needs no escaping. The stored value
			// contains the character exactly as typed.
			Rows.Add(new Twitter_esLARow("AGC_065", "@R&M2016"));
			Rows.Add(new Twitter_esLARow("GC_066", "¿No creen que este programa es demasiado extremo? #DetenganGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_066", "@Satan21"));
			Rows.Add(new Twitter_esLARow("GC_067", "¿Ya llegamos?"));
			Rows.Add(new Twitter_esLARow("AGC_067", "@Burro911"));
			Rows.Add(new Twitter_esLARow("GC_068", "Ya estás muerto."));
			Rows.Add(new Twitter_esLARow("AGC_068", "@EstrellaDelNorte_Juan"));
			// The pair count so far is 68; GC_069 is at index 136.
			Rows.Add(new Twitter_esLARow("GC_069", "¡Quiero ver a D. B. de vuelta a la acción! #JudgeSexy #VamosGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_069", "@T-Lover_L33T"));
			Rows.Add(new Twitter_esLARow("GC_070", "¡D.B. queremos más violencia! ¡Vamos! #MasSangre #Violencia"));
			Rows.Add(new Twitter_esLARow("AGC_070", "@GUTS_Fan28"));
			Rows.Add(new Twitter_esLARow("GC_071", "¡Este partido apesta! #MasSangre #GUTSAPESTA"));
			Rows.Add(new Twitter_esLARow("AGC_071", "@Hater887"));
			Rows.Add(new Twitter_esLARow("GC_072", "¿Hay alguien aquí interesado en S&M?"));
			Rows.Add(new Twitter_esLARow("AGC_072", "@DominaXXI"));
			Rows.Add(new Twitter_esLARow("GC_073", "Sin dolor, no hay ganancias #IglesiaMuscleMuscle #Maromba"));
			Rows.Add(new Twitter_esLARow("AGC_073", "@Z-Dynamitize"));
			Rows.Add(new Twitter_esLARow("GC_074", "Svet era mejor haciendo acrobacias en la moto #SvetKanyvel #GUTSAPESTA"));
			Rows.Add(new Twitter_esLARow("AGC_074", "@2G00D4U"));
			Rows.Add(new Twitter_esLARow("GC_075", "¡Maromba purificará este sucio espectáculo! #IglesiaMuscleMuscle #Maromba"));
			Rows.Add(new Twitter_esLARow("AGC_075", "@Fitnesss_Rules"));
			Rows.Add(new Twitter_esLARow("GC_076", "Preferiría ver la película de Pelé"));
			Rows.Add(new Twitter_esLARow("AGC_076", "@Chespirito_99"));
			Rows.Add(new Twitter_esLARow("GC_077", "Contactar a Likerr: ¡Troleo económico al alcance de tu bolsillo! #Likerr #Trolls"));
			Rows.Add(new Twitter_esLARow("AGC_077", "@Likerr_Oficial"));
			Rows.Add(new Twitter_esLARow("GC_078", "O vives como Maromba, o mueres levantando pesas #IglesiaMuscleMuscle #Maromba"));
			Rows.Add(new Twitter_esLARow("AGC_078", "@MusculoM19"));
			Rows.Add(new Twitter_esLARow("GC_079", "¡Quiero ver a los MoleRats en acción! #SvetKanyvel #Punk #MoleRats"));
			Rows.Add(new Twitter_esLARow("AGC_079", "@M013R4tZ"));
			Rows.Add(new Twitter_esLARow("GC_080", "¡El punk no ha muerto! ¡Vamos Svet! #SvetKanyvel #Punk #MoleRats"));
			Rows.Add(new Twitter_esLARow("AGC_080", "@Kanyvel_Bad"));
			Rows.Add(new Twitter_esLARow("GC_081", "¿Cuándo llegará el próximo modelo 0B? ¡Este apesta! 111 #0BApesta #Goober"));
			Rows.Add(new Twitter_esLARow("AGC_081", "@Mou44_"));
			Rows.Add(new Twitter_esLARow("GC_082", "¡Baila para nosotros, D. B.! Muéstranos esos movimientos sexy #JudgeSexy"));
			Rows.Add(new Twitter_esLARow("AGC_082", "@Dorothy_DB"));
			Rows.Add(new Twitter_esLARow("GC_083", "Muéstrame lo que tienes"));
			Rows.Add(new Twitter_esLARow("AGC_083", "@CabezaGigante"));
			Rows.Add(new Twitter_esLARow("GC_084", "¿Recuerdan cuando este programa era bueno? Yo sí... #BuenosViejosTiempos #GUTSAPESTA"));
			Rows.Add(new Twitter_esLARow("AGC_084", "@PepperidgeFarm"));
			Rows.Add(new Twitter_esLARow("GC_085", "Vamos chicos, ¡pueden hacerlo mejor! #VamosGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_085", "@Mark-o-99"));
			Rows.Add(new Twitter_esLARow("GC_086", "Esto no es una pelea. ¡Es una masacre! #DetenganGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_086", "@Metal_B00M"));
			Rows.Add(new Twitter_esLARow("GC_087", "¡Reza una oración por mí, Maromba! #IglesiaMuscleMuscle"));
			Rows.Add(new Twitter_esLARow("AGC_087", "@Greg2Stronk"));
			Rows.Add(new Twitter_esLARow("GC_088", "¿A quién le gusta el Basketbody universitario? #Basketbody #DeporteSangriento"));
			Rows.Add(new Twitter_esLARow("AGC_088", "@Pr0f355i0na1"));
			Rows.Add(new Twitter_esLARow("GC_089", "¡Mírenme!"));
			Rows.Add(new Twitter_esLARow("AGC_089", "@WarBaby99"));
			Rows.Add(new Twitter_esLARow("GC_090", "Oye Svet, tu brazo faltante es mucho más famoso que tú"));
			Rows.Add(new Twitter_esLARow("AGC_090", "@BuddyJokR7"));
			Rows.Add(new Twitter_esLARow("GC_091", "¿Cuándo habrá políticos luchando en este programa?"));
			Rows.Add(new Twitter_esLARow("AGC_091", "@PuñoRojo"));
			Rows.Add(new Twitter_esLARow("GC_092", "Deberían traer al Bagger288 a GUTS!"));
			Rows.Add(new Twitter_esLARow("AGC_092", "@Ermans"));
			Rows.Add(new Twitter_esLARow("GC_093", "¿Cuándo van a actualizar esos patéticos peligros? #MasSangre #violencia"));
			Rows.Add(new Twitter_esLARow("AGC_093", "@DanielSasori"));
			Rows.Add(new Twitter_esLARow("GC_094", "¡Tengo que cortarlos a todos!"));
			Rows.Add(new Twitter_esLARow("AGC_094", "@AshDash"));
			Rows.Add(new Twitter_esLARow("GC_095", "¡Son todos unos mentirosos cobardes! #MurallaMexicana"));
			Rows.Add(new Twitter_esLARow("AGC_095", "@DonTrampolin"));
			Rows.Add(new Twitter_esLARow("GC_096", "¡No soy un juguete, TÚ ERES UN JUGUETE!"));
			Rows.Add(new Twitter_esLARow("AGC_096", "@BuzzyLite"));
			Rows.Add(new Twitter_esLARow("GC_097", "¿Esto es la vida real? #Drogado"));
			Rows.Add(new Twitter_esLARow("AGC_097", "@OdioMiDentista"));
			Rows.Add(new Twitter_esLARow("GC_098", "Eres tan tonto, realmente tonto, verdaderamente tonto #EscondeTusHijos"));
			Rows.Add(new Twitter_esLARow("AGC_098", "@ToineDods"));
			Rows.Add(new Twitter_esLARow("GC_099", "¿Qué dice FOX? #Aoooooo"));
			Rows.Add(new Twitter_esLARow("AGC_099", "@Fox_No"));
			// GC_100 is the 199th Add, index 198, and AGC_100 follows at 199. From here on the
			// three-digit suffix keeps the same 2(n−1) rule.
			Rows.Add(new Twitter_esLARow("GC_100", "¡Miranda, me puedes comer de postre! #delicioso"));
			Rows.Add(new Twitter_esLARow("AGC_100", "@AmanteBBW"));
			Rows.Add(new Twitter_esLARow("GC_101", "Risa-chan, te amo, por favor mátame :3"));
			Rows.Add(new Twitter_esLARow("AGC_101", "@KawaiiPandaKun"));
			Rows.Add(new Twitter_esLARow("GC_102", "Ustedes, plebeyos, no se merecen a alguien como Miranda #VamosMiranda"));
			Rows.Add(new Twitter_esLARow("AGC_102", "@PrincesaGorda"));
			Rows.Add(new Twitter_esLARow("GC_103", "Que se vaya a la mierda esa gorda puerca de Miranda, Maromba la destruirá #IglesiaMuscleMuscle"));
			Rows.Add(new Twitter_esLARow("AGC_103", "@Fitnesss_Rules"));
			Rows.Add(new Twitter_esLARow("GC_104", "Por favor muere :)"));
			Rows.Add(new Twitter_esLARow("AGC_104", "@Shadow554"));
			Rows.Add(new Twitter_esLARow("GC_105", "Oigan, los músculos de Maromba son artificiales. ¡Él es FALSO! #VamosMiranda"));
			Rows.Add(new Twitter_esLARow("AGC_105", "@FrenchKiss"));
			Rows.Add(new Twitter_esLARow("GC_106", "Estás loco"));
			Rows.Add(new Twitter_esLARow("AGC_106", "@CamRoom"));
			Rows.Add(new Twitter_esLARow("GC_107", "La imaginación es más importante que el conocimiento #TalVezNo"));
			Rows.Add(new Twitter_esLARow("AGC_107", "@A.E"));
			Rows.Add(new Twitter_esLARow("GC_108", "¡Mi primo fue asesinado por Risa-chan! ¡Qué envidia! #ParienteFamoso"));
			Rows.Add(new Twitter_esLARow("AGC_108", "@MiracleShoujo"));
			Rows.Add(new Twitter_esLARow("GC_109", "¡Mi sueño es ser como Miranda! ¡Es guapísima! #VamosMiranda"));
			Rows.Add(new Twitter_esLARow("AGC_109", "@ChicaGordita90"));
			Rows.Add(new Twitter_esLARow("GC_110", "Ustedes están ENFERMOS si les gusta esa perra gorda de Miranda #IglesiaMuscleMuscle"));
			Rows.Add(new Twitter_esLARow("AGC_110", "@MarombaFTW"));
			Rows.Add(new Twitter_esLARow("GC_111", "D. B. es mil veces mejor que ese tipo Jack #viejoperobueno"));
			Rows.Add(new Twitter_esLARow("AGC_111", "@GeorgeMP"));
			Rows.Add(new Twitter_esLARow("GC_112", "Me casaría con Miranda en cualquier momento #VamosMiranda"));
			Rows.Add(new Twitter_esLARow("AGC_112", "@Kane85"));
			Rows.Add(new Twitter_esLARow("GC_113", "Esa mierda que toca Svet no es música #SvetApesta"));
			Rows.Add(new Twitter_esLARow("AGC_113", "@PhridaO9"));
			Rows.Add(new Twitter_esLARow("GC_114", "Solía ver \"Buenos días D. B.\" ¡Todos los días! #buenostiempos"));
			Rows.Add(new Twitter_esLARow("AGC_114", "@MorrisJJ"));
			// The text begins with an escaped quote, so the stored string starts with a literal
			// double-quote character.
			Rows.Add(new Twitter_esLARow("GC_115", "\"50 Tonos Rojos\" es el mejor canal que jamas se ha visto. Punto."));
			Rows.Add(new Twitter_esLARow("AGC_115", "@ObjetivosSuicidas"));
			Rows.Add(new Twitter_esLARow("GC_116", "¡Que alguien detenga a esa psicópata! #DetenganARisa #ViolenciaNoEsArte"));
			Rows.Add(new Twitter_esLARow("AGC_116", "@GrandSuzan"));
			Rows.Add(new Twitter_esLARow("GC_117", "¡Svet es mucho más cool que los demás! #VamosSvet"));
			Rows.Add(new Twitter_esLARow("AGC_117", "@AnnaGatillo"));
			Rows.Add(new Twitter_esLARow("GC_118", "Dong, mi cuerpo es tuyo :) #DongEnMiVientre"));
			Rows.Add(new Twitter_esLARow("AGC_118", "@DongLoverr"));
			Rows.Add(new Twitter_esLARow("GC_119", "¡No más!"));
			Rows.Add(new Twitter_esLARow("AGC_119", "@ElCaballeroOscuro"));
			Rows.Add(new Twitter_esLARow("GC_120", "No es asesinato si es autorizado #VamosRisa"));
			Rows.Add(new Twitter_esLARow("AGC_120", "@GuapaSadica"));
			Rows.Add(new Twitter_esLARow("GC_121", "¡Mmmm, hola sexy! #VamosDong #DongEnMiVientre"));
			Rows.Add(new Twitter_esLARow("AGC_121", "@Geraldine"));
			Rows.Add(new Twitter_esLARow("GC_122", "La muerte es el camino hacia la perfección #VamosRisa"));
			Rows.Add(new Twitter_esLARow("AGC_122", "@ArteSangriento91"));
			Rows.Add(new Twitter_esLARow("GC_123", "¿Alguien puede aplastar a este maldito robot?"));
			Rows.Add(new Twitter_esLARow("AGC_123", "@BritHorse"));
			Rows.Add(new Twitter_esLARow("GC_124", "Lawrence sabe moverse, hermano"));
			Rows.Add(new Twitter_esLARow("AGC_124", "@BreakJaw"));
			Rows.Add(new Twitter_esLARow("GC_125", "8 EJERCICIOS NATURALES de alargamiento de pene para probar ¡AHORA MISMO!"));
			Rows.Add(new Twitter_esLARow("AGC_125", "@ElSementalD"));
			Rows.Add(new Twitter_esLARow("GC_126", "Mejor ser gorda que ser Svet #VamosMiranda #SvetApesta"));
			Rows.Add(new Twitter_esLARow("AGC_126", "@PearlJewel"));
			Rows.Add(new Twitter_esLARow("GC_127", "Sólo quiero ver a DONG follando con todos #VamosDong"));
			Rows.Add(new Twitter_esLARow("AGC_127", "@ZhaoBing"));
			Rows.Add(new Twitter_esLARow("GC_128", "Cada vez que Dong mira a la cámara tengo un orgasmo #DongEnMiVientre"));
			Rows.Add(new Twitter_esLARow("AGC_128", "@JuicyLady6"));
			Rows.Add(new Twitter_esLARow("GC_129", "Soy hetero, pero dejaría que Dong me follara #VamosDong"));
			Rows.Add(new Twitter_esLARow("AGC_129", "@Justin438"));
			Rows.Add(new Twitter_esLARow("GC_130", "Prefiero estar muerto que ser Svet #SvetApesta"));
			Rows.Add(new Twitter_esLARow("AGC_130", "@Hollocruiser"));
			Rows.Add(new Twitter_esLARow("GC_131", "GUTS es para niños, a los hombres de verdad les gustan las máquinas agrícolas #EstiloGranero"));
			Rows.Add(new Twitter_esLARow("AGC_131", "@Cornhorn72"));
			Rows.Add(new Twitter_esLARow("GC_132", "¡Satsugai a todos, Risa-chan! #satsugai #moe"));
			Rows.Add(new Twitter_esLARow("AGC_132", "@Krauser3rd"));
			Rows.Add(new Twitter_esLARow("GC_133", "Esta pelea es jodidamente aburrida. Me salgo. #Penoso"));
			Rows.Add(new Twitter_esLARow("AGC_133", "@UharaLtt867"));
			Rows.Add(new Twitter_esLARow("GC_134", "Wow. Tanta violencia. Mucha sangre."));
			Rows.Add(new Twitter_esLARow("AGC_134", "@LaMafiaDoge"));
			Rows.Add(new Twitter_esLARow("GC_135", "¡Salvemos el medio ambiente! ¡Apoya a Jack! #VamosJack"));
			Rows.Add(new Twitter_esLARow("AGC_135", "@GuerreroVegano"));
			Rows.Add(new Twitter_esLARow("GC_136", "Quiero hundirme en ese ombligo gordo y sexy #VamosMiranda"));
			Rows.Add(new Twitter_esLARow("AGC_136", "@AmanteBBW"));
			Rows.Add(new Twitter_esLARow("GC_137", "Maromba violará a Dong con la Pistola de Penitencia #IglesiaMuscleMuscle"));
			Rows.Add(new Twitter_esLARow("AGC_137", "@JuanFuerte"));
			Rows.Add(new Twitter_esLARow("GC_138", "Prepárense para ser azotados. ¡Con AMOR! #VamosDong"));
			Rows.Add(new Twitter_esLARow("AGC_138", "@MerryJerry"));
			Rows.Add(new Twitter_esLARow("GC_139", "¡Eres un PRION!"));
			Rows.Add(new Twitter_esLARow("AGC_139", "@ancap_anon"));
			Rows.Add(new Twitter_esLARow("GC_140", "Solía ser un luchador de GUTS, pero luego llevé un consolador en la rodilla #VamosDong"));
			Rows.Add(new Twitter_esLARow("AGC_140", "@OtHuracan"));
			Rows.Add(new Twitter_esLARow("GC_141", "Dong es un bastardo SEXISTA que objetifica a los hombres #DerechosIgualitarios #DetenganADong"));
			Rows.Add(new Twitter_esLARow("AGC_141", "@ActivistaDerechosH"));
			Rows.Add(new Twitter_esLARow("GC_142", "Arráncale su dong, Risa-chan <: #SangreGenital #VamosRisa #DetenganADong"));
			Rows.Add(new Twitter_esLARow("AGC_142", "@MoeKyun83"));
			Rows.Add(new Twitter_esLARow("GC_143", "21 maneras legítimas de ganar dinero en línea - ¡Compruébalo!"));
			Rows.Add(new Twitter_esLARow("AGC_143", "@JunkDelivery14"));
			Rows.Add(new Twitter_esLARow("GC_144", "Si D. B. estuviera luchando, destrozaría a esos cabrones #VamosDB #VamosGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_144", "@YenGV"));
			Rows.Add(new Twitter_esLARow("GC_145", "Este show es un cáncer #DetenganGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_145", "@LuchaPorLosHumanos"));
			Rows.Add(new Twitter_esLARow("GC_146", "Dong es tan pequeño que Miranda lo aplastará #VamosMiranda"));
			Rows.Add(new Twitter_esLARow("AGC_146", "@LMFinest"));
			Rows.Add(new Twitter_esLARow("GC_147", "El buen estado físico es el camino hacia la salvación #IglesiaMuscleMuscle"));
			Rows.Add(new Twitter_esLARow("AGC_147", "@PushUpsie"));
			Rows.Add(new Twitter_esLARow("GC_148", "Top 10 de Cosas increíbles tragadas por serpientes - ¡Compruébalo!"));
			Rows.Add(new Twitter_esLARow("AGC_148", "@JunkDelivery23"));
			Rows.Add(new Twitter_esLARow("GC_149", "Mandafotos desnudo, Jack *-* S2 #VamosJack #LeñadorSexy"));
			Rows.Add(new Twitter_esLARow("AGC_149", "@JosieMosy"));
			// GC_150 → 2 × 149 = 298, and AGC_150 → 299.
			Rows.Add(new Twitter_esLARow("GC_150", "Déjalo cerrado #RIP"));
			Rows.Add(new Twitter_esLARow("AGC_150", "@TipoGrande"));
			Rows.Add(new Twitter_esLARow("GC_151", "Hail Hydra"));
			Rows.Add(new Twitter_esLARow("AGC_151", "@CapTraicion"));
			Rows.Add(new Twitter_esLARow("GC_152", "Que la Violencia vuelva a ser grande #VamosGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_152", "@OrangeGuy"));
			Rows.Add(new Twitter_esLARow("GC_153", "¿Alguna vez has estado en 100ytanto? Dong sí #respeto #objetivodevida #VamosDong"));
			Rows.Add(new Twitter_esLARow("AGC_153", "@FurB4Pur"));
			Rows.Add(new Twitter_esLARow("GC_154", "D.B. para presidente 2068 #VamosDB #VamosGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_154", "@SezzleIDK"));
			Rows.Add(new Twitter_esLARow("GC_155", "Oigan, ¿sabían que Dong y D.B. fueron compañeros de curso? #amistad"));
			Rows.Add(new Twitter_esLARow("AGC_155", "@Jackson8th"));
			Rows.Add(new Twitter_esLARow("GC_156", "No somos desconocidos para GUTS #VamosGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_156", "@RickDeath"));
			Rows.Add(new Twitter_esLARow("GC_157", "Snape mata a dumbledore #LibroSeis #HP"));
			Rows.Add(new Twitter_esLARow("AGC_157", "@LateSpoilers"));
			Rows.Add(new Twitter_esLARow("GC_158", "Ned Stark muere #LibroUno #GOT"));
			Rows.Add(new Twitter_esLARow("AGC_158", "@LateSpoilers"));
			Rows.Add(new Twitter_esLARow("GC_159", "Svet va a ganar esto, muy fácilmente #VamosSvet #MoleRats"));
			Rows.Add(new Twitter_esLARow("AGC_159", "@FannySolo"));
			Rows.Add(new Twitter_esLARow("GC_160", "¿Dónde puse mis llaves esta vez? #EncuentraMisLlaves"));
			Rows.Add(new Twitter_esLARow("AGC_160", "@ForgGuy"));
			Rows.Add(new Twitter_esLARow("GC_161", "Yo soy el que DESMIEMBRA #LlévameAGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_161", "@ChemWaltz"));
			Rows.Add(new Twitter_esLARow("GC_162", "¡El Maestro de GUTS está moviendo sus hilos! #VamosDB"));
			Rows.Add(new Twitter_esLARow("AGC_162", "@Metallik"));
			Rows.Add(new Twitter_esLARow("GC_163", "¡Muéstrales, sargento! #VamosSam"));
			Rows.Add(new Twitter_esLARow("AGC_163", "@OrgulloAmericano"));
			Rows.Add(new Twitter_esLARow("GC_164", "Mi abuelo sirvió en el ejército con Samuel #orgullo #VamosSam"));
			Rows.Add(new Twitter_esLARow("AGC_164", "@KevinKobra"));
			Rows.Add(new Twitter_esLARow("GC_165", "¡Todos caerán ante el Fantasma del Cairo! #VamosSam"));
			Rows.Add(new Twitter_esLARow("AGC_165", "@TsunamiBlanco"));
			Rows.Add(new Twitter_esLARow("GC_166", "¡Samuel vs. Maromba! ¿Quién gana? #GUTSVS #HaganSusApuestas"));
			Rows.Add(new Twitter_esLARow("AGC_166", "@VSTV"));
			Rows.Add(new Twitter_esLARow("GC_167", "Él es tan rudo que lucha con una pierna rota #VamosSam"));
			Rows.Add(new Twitter_esLARow("AGC_167", "@RichardCork"));
			Rows.Add(new Twitter_esLARow("GC_168", "Que alguien saque a ese viejo del programa #DetenganASam"));
			Rows.Add(new Twitter_esLARow("AGC_168", "@LunaVictoria"));
			Rows.Add(new Twitter_esLARow("GC_169", "¿Qué carajo es este tipo? ¿El inspector Gadget? #DetenganASam"));
			Rows.Add(new Twitter_esLARow("AGC_169", "@Josiah3"));
			Rows.Add(new Twitter_esLARow("GC_170", "¡Un millón de hombres en guerra, la ira soviética se desata! #Guerra"));
			Rows.Add(new Twitter_esLARow("AGC_170", "@SputnikEsUnaMentira"));
			Rows.Add(new Twitter_esLARow("GC_171", "Risa-chaaaan, mata a ese viejo por mí #VamosRisa #DetenganASam"));
			Rows.Add(new Twitter_esLARow("AGC_171", "@Sasunaru"));
			Rows.Add(new Twitter_esLARow("GC_172", "Dong es genial y todo eso, pero Samuel lo destruirá"));
			Rows.Add(new Twitter_esLARow("AGC_172", "@Stalingrad"));
			Rows.Add(new Twitter_esLARow("GC_173", "Estos payasos no pueden competir contra un soldado de verdad #VamosSam"));
			Rows.Add(new Twitter_esLARow("AGC_173", "@TioWillie"));
			Rows.Add(new Twitter_esLARow("GC_174", "¡Necesitamos GUTS en MOTOCICLETAS!! #VamosGUTS #TCG"));
			Rows.Add(new Twitter_esLARow("AGC_174", "@YamiTristan"));
			Rows.Add(new Twitter_esLARow("GC_175", "¡Juega duro, estudia duro y sé duro de matar! #GUTS"));
			Rows.Add(new Twitter_esLARow("AGC_175", "@MonstruoUniversitario"));
			// Numbers inside the text are part of the string only. They have no link to row
			// indices or enum values.
			Rows.Add(new Twitter_esLARow("GC_176", "Cuchillo de 1000 grados que corta a través de las armas de GUTS. ¡CONSULTE AHORA!"));
			Rows.Add(new Twitter_esLARow("AGC_176", "@JunkDelivery23"));
			Rows.Add(new Twitter_esLARow("GC_177", "Me gusta cantar, bailar, actuar... #diversion"));
			Rows.Add(new Twitter_esLARow("AGC_177", "@ChicoTrap"));
			Rows.Add(new Twitter_esLARow("GC_178", "¡Firma la petición para que los Hombres del Pilar ingresen a GUTS! #VamosGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_178", "@NhamuWaifu"));
			Rows.Add(new Twitter_esLARow("GC_179", "A mis hijos les encanta el programa. ¡Gracias D.B! #GUTSParaNiños"));
			Rows.Add(new Twitter_esLARow("AGC_179", "@BuenPadre"));
			Rows.Add(new Twitter_esLARow("GC_180", "Por favor vean mi canal. ¡Tengo imágenes INCREÍBLES de GUTS! #exclusivo"));
			Rows.Add(new Twitter_esLARow("AGC_180", "@BrixieBoxo"));
			Rows.Add(new Twitter_esLARow("GC_181", "Esta ni siquiera es mi forma final #transformacion #alien"));
			Rows.Add(new Twitter_esLARow("AGC_181", "@PersonaDragon"));
			Rows.Add(new Twitter_esLARow("GC_182", "Ordena tu vida #ViejosCampeones #SalonDeLaFama"));
			Rows.Add(new Twitter_esLARow("AGC_182", "@BigRichie"));
			Rows.Add(new Twitter_esLARow("GC_183", "Es pan comido hornear un bonito pan #LazyCulinary"));
			Rows.Add(new Twitter_esLARow("AGC_183", "@MethSteph"));
			Rows.Add(new Twitter_esLARow("GC_184", "Nada dura pero nada se pierde #singularidad"));
			Rows.Add(new Twitter_esLARow("AGC_184", "@CryoDude"));
			Rows.Add(new Twitter_esLARow("GC_185", "Acabas de perder el juego #teljuego"));
			Rows.Add(new Twitter_esLARow("AGC_185", "@AutoReminder"));
			Rows.Add(new Twitter_esLARow("GC_186", "¡Necesito una batalla de modas entre D. B. y Miranda! #EstrellasGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_186", "@Brabs28"));
			Rows.Add(new Twitter_esLARow("GC_187", "¿Alguien tiene ese video de Maromba desnudo? #MusculosSexy"));
			Rows.Add(new Twitter_esLARow("AGC_187", "@Sissy803"));
			Rows.Add(new Twitter_esLARow("GC_188", "Igual puede ser Dong y Jack. ¿No se ven adorables juntos? #amorgay"));
			Rows.Add(new Twitter_esLARow("AGC_188", "@YaoiFangirl98"));
			Rows.Add(new Twitter_esLARow("GC_189", "Las cosas se pusieron patéticas cuando D. B. paró de pelear #TraiganAJudgeDeVuelta"));
			Rows.Add(new Twitter_esLARow("AGC_189", "@JonJohnson"));
			Rows.Add(new Twitter_esLARow("GC_190", "¡Córtale esa grasa, Jack! #VamosJack #DetenganAMiranda"));
			Rows.Add(new Twitter_esLARow("AGC_190", "@SlimSwim"));
			Rows.Add(new Twitter_esLARow("GC_191", "O mueres en forma o vives lo suficiente para engordar"));
			Rows.Add(new Twitter_esLARow("AGC_191", "@RatonesSabios"));
			Rows.Add(new Twitter_esLARow("GC_192", "¡Sube al helicóptero! #VamosSam"));
			Rows.Add(new Twitter_esLARow("AGC_192", "@ArnoldCrush"));
			Rows.Add(new Twitter_esLARow("GC_193", "Si sangra ¡puede ser ARTE! #VamosRisa"));
			Rows.Add(new Twitter_esLARow("AGC_193", "@LienzoJun"));
			Rows.Add(new Twitter_esLARow("GC_194", "¡SIN DOLOR, NO HAY GANANCIAS! #VamosMaromba"));
			Rows.Add(new Twitter_esLARow("AGC_194", "@HellySmelly"));
			Rows.Add(new Twitter_esLARow("GC_195", "Nunca me molestó la sangre, de todos modos #PrincesaSangrienta #VamosRisa"));
			Rows.Add(new Twitter_esLARow("AGC_195", "@FlamEscarlata"));
			Rows.Add(new Twitter_esLARow("GC_196", "La tributación es robo, el estado es una pandilla y la evación es defensa propia"));
			Rows.Add(new Twitter_esLARow("AGC_196", "@Anonymous"));
			Rows.Add(new Twitter_esLARow("GC_197", "Las cosas eran mejores cuando todos vivíamos en cuevas"));
			Rows.Add(new Twitter_esLARow("AGC_197", "@Anonymous"));
			Rows.Add(new Twitter_esLARow("GC_198", "Esto es LOCURA, esto es GUTS #VamosGUTS #violencia"));
			Rows.Add(new Twitter_esLARow("AGC_198", "@Greeking"));
			Rows.Add(new Twitter_esLARow("GC_199", "¡Alabado sea el Sol! #CalentamientoGlobalEsBueno"));
			Rows.Add(new Twitter_esLARow("AGC_199", "@AstoraHeir"));
			// GC_200 is at index 398 and AGC_200 is at 399, which matches the enum entries GC_200
			// = 398 and AGC_200 = 399.
			Rows.Add(new Twitter_esLARow("GC_200", "La alineación de esta temporada es INCREÍBLE #VamosGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_200", "@JellyFu91"));
			Rows.Add(new Twitter_esLARow("GC_201", "Anita es un ser humano tan normal #VamosAnita"));
			Rows.Add(new Twitter_esLARow("AGC_201", "@ViceTroy"));
			Rows.Add(new Twitter_esLARow("GC_202", "¿Se lo decimos ya? #Qwerta #VamosAnita"));
			Rows.Add(new Twitter_esLARow("AGC_202", "@L33p2"));
			Rows.Add(new Twitter_esLARow("GC_203", "¡Qwerta es la número uno! #VamosAnita"));
			Rows.Add(new Twitter_esLARow("AGC_203", "@Highfuk33"));
			Rows.Add(new Twitter_esLARow("GC_204", "Me pregunto dónde estará ahora esa robot villana... #Qwerta"));
			Rows.Add(new Twitter_esLARow("AGC_204", "@Scout23"));
			Rows.Add(new Twitter_esLARow("GC_205", "¿De dónde saca su sangre? #Qwerta"));
			Rows.Add(new Twitter_esLARow("AGC_205", "@SazzleBang"));
			Rows.Add(new Twitter_esLARow("GC_206", "Anita es taaaaaan no sospechosa... #VamosAnita"));
			Rows.Add(new Twitter_esLARow("AGC_206", "@MackBeth"));
			Rows.Add(new Twitter_esLARow("GC_207", "¡Extermínalos, QWERTA! ¡Larga vida a los robots!#VamosAnita"));
			Rows.Add(new Twitter_esLARow("AGC_207", "@J1100L"));
			Rows.Add(new Twitter_esLARow("GC_208", "¡Desactiven a QWERTA! Después de 10 años ya no tiene gracia #DetenganAAnita"));
			Rows.Add(new Twitter_esLARow("AGC_208", "@T800"));
			Rows.Add(new Twitter_esLARow("GC_209", "Si Jack puede cortar madera, puede cortar a Qwerta #VamosJack #DetenganAAnita"));
			Rows.Add(new Twitter_esLARow("AGC_209", "@AllanJosh"));
			Rows.Add(new Twitter_esLARow("GC_210", "Las Pruebas de Ensayo de GUTS de esta temporada fueron hilarantes #VamosGUTS"));
			Rows.Add(new Twitter_esLARow("AGC_210", "@Pradahla"));
			Rows.Add(new Twitter_esLARow("GC_211", "Maten a todos con el poder de la ciencia #perracientifica"));
			Rows.Add(new Twitter_esLARow("AGC_211", "@RickGay"));
			Rows.Add(new Twitter_esLARow("GC_212", "Creí que los robots estaban prohibidos #DetenganAAnita"));
			Rows.Add(new Twitter_esLARow("AGC_212", "@MarieMajo"));
			Rows.Add(new Twitter_esLARow("GC_213", "Anita tiene un gran sentido de la moda. Me gusta #VamosAnita"));
			Rows.Add(new Twitter_esLARow("AGC_213", "@EterreLire"));
			Rows.Add(new Twitter_esLARow("GC_214", "D. B. es tan imbécil #VamosDong #DetenganADB"));
			Rows.Add(new Twitter_esLARow("AGC_214", "@UryaFlames"));
			Rows.Add(new Twitter_esLARow("GC_215", "¡Vota por tu chica GUTS favorita! ¡Svet, Miranda, Risa o Anita! ¡ELIGE AHORA!"));
			Rows.Add(new Twitter_esLARow("AGC_215", "@JunkDelivery94"));
			Rows.Add(new Twitter_esLARow("GC_216", "¡Vota por el semental más sexy de GUTS! ¡Jack, Maromba, Sam, Dong o D.B.!"));
			Rows.Add(new Twitter_esLARow("AGC_216", "@JunkDelivery44"));
			// The trailing "..." is part of the literal. The stored text ends with three periods
			// and is not shortened by any code here.
			Rows.Add(new Twitter_esLARow("GC_217", "Hola. Me llamo Samara. Al menos lo era, antes de que yo muriera. Si no cope..."));
			Rows.Add(new Twitter_esLARow("AGC_217", "@ChainsWiz13"));
			Rows.Add(new Twitter_esLARow("GC_218", "Samuel sabe exactamente qué hacer con la chatarra metálica #VamosSam #DetenganAAnita"));
			Rows.Add(new Twitter_esLARow("AGC_218", "@TomahawkB"));
			Rows.Add(new Twitter_esLARow("GC_219", "¡Vamos amiga-humana-nada-sospechosa,mata a todos esos bastardos! #VamosAnita"));
			Rows.Add(new Twitter_esLARow("AGC_219", "@DraftJunk"));
			Rows.Add(new Twitter_esLARow("GC_220", "Sí, Greg, te estoy hablando a ti"));
			Rows.Add(new Twitter_esLARow("AGC_220", "@WeekEve"));
			Rows.Add(new Twitter_esLARow("GC_221", "Dong no puede follar metal puro #VamosAnita #DetenganADong"));
			Rows.Add(new Twitter_esLARow("AGC_221", "@DongHater"));
			Rows.Add(new Twitter_esLARow("GC_222", "¡Dong PUEDE follar hasta metal! #VamosDong #DetenganAAnita"));
			Rows.Add(new Twitter_esLARow("AGC_222", "@DongFan"));
			Rows.Add(new Twitter_esLARow("GC_223", "Anita aplastará a todos con su falta de individualidad #VamosAnita"));
			Rows.Add(new Twitter_esLARow("AGC_223", "@SasaMir"));
			// The last GC row: 2 × 223 = 446, matching rowIds.GC_224 = 446.
			Rows.Add(new Twitter_esLARow("GC_224", "Risa-chan, eres mucho más linda que esa estúpida robot #VamosRisa #DetenganAAnita"));
			// The final Add puts AGC_224 at index 447, so Rows.Count is 448 when the constructor
			// returns. That count equals the length of rowNames and one more than the largest
			// rowIds value.
			Rows.Add(new Twitter_esLARow("AGC_224", "@WolfieChan76"));

		}
		
		/// <summary>
		/// Instance accessor
		/// </summary>
		public static Twitter_esLA Instance
		{
			// Reading this property touches NestedTwitter_esLA for the first time, which makes the
			// runtime run its type initializer and construct the table. Every later read returns
			// that same object. The runtime runs a type initializer only once even when several
			// threads race on the first read.
			get { return NestedTwitter_esLA.instance; }
		}
		
		/// <summary>
		/// IGoogle2uRow accessor for use in extended scripts. Simple public methods to By Enum and String.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			// Stays null if the parse step throws one of the caught exceptions, so callers must
			// check the result before using it.
			IGoogle2uRow toReturn = null;
			try
			{
				// Enum.Parse matches names case-sensitively, so "AGC_002" gives rowIds.AGC_002 = 3
				// and then Rows[3], but "agc_002" fails. A numeric string also parses: "7" gives
				// rowIds 7 and Rows[7], the AGC_004 row. A null string raises
				// ArgumentNullException, which derives from ArgumentException and is caught. A
				// numeric string beyond 447 parses without complaint, and then the list indexer
				// raises ArgumentOutOfRangeException, also an ArgumentException, so it ends in the
				// same log line.
				toReturn = Rows[ ( int )System.Enum.Parse( typeof( rowIds ), in_RowString ) ];
			}
			catch( ArgumentException  )
			{
				// Unity's Debug.LogError reports the string that was passed in and does not stop
				// execution, so the method continues and returns null.
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}
			// The row is handed back through the interface type. Callers that need the concrete
			// row type can use GetRow instead, which avoids a cast.
			return toReturn;
		}
		/// <summary>
		/// The enum overload skips string parsing; the member's integer value is used directly as
		/// the list position.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			// Starts as null and is replaced by the row found at the enum's position.
			IGoogle2uRow toReturn = null;
			try
			{
				// rowIds.GC_003 is 4, so this reads Rows[4], the fifth row the constructor added.
				toReturn = Rows[ ( int )in_RowID ];
			}
			catch( KeyNotFoundException e )
			{
				Debug.LogError( in_RowID + " not found: " + e.Message );
			}
			// On the normal path this is the shared row object held in Rows, not a copy of it.
			return toReturn;
		}
		

		/// <summary>
		/// Typed Row reference accessor, takes a member of the rowIds enumeration, returns a typed Row.
		/// </summary>
		public Twitter_esLARow GetRow(rowIds in_RowID)
		{
			// Works the same way as GetGenRow(rowIds), but returns the concrete row type, so
			// callers get the row's own members without casting from the interface.
			Twitter_esLARow toReturn = null;
			try
			{
				// For example, rowIds.AGC_224 is 447, so this reads the last element of the
				// 448-row list.
				toReturn = Rows[ ( int )in_RowID ];
			}
			catch( KeyNotFoundException e )
			{
				Debug.LogError( in_RowID + " not found: " + e.Message );
			}
			// Returns the same row object that the interface overload would return for the same
			// enum value.
			return toReturn;
		}
		
		/// <summary>
		/// The typed counterpart of GetGenRow(string). It resolves the string the same way, with
		/// case-sensitive names, numeric strings accepted, and null caught as an ArgumentException.
		/// </summary>
		public Twitter_esLARow GetRow(string in_RowString)
		{
			// Null is the result for any input that ends in the caught exception.
			Twitter_esLARow toReturn = null;
			try
			{
				// "GC_001" parses to 0 and returns the first row added. "AGC_001" parses to 1 and
				// returns the second row.
				toReturn = Rows[ ( int )System.Enum.Parse( typeof( rowIds ), in_RowString ) ];
			}
			catch( ArgumentException  )
			{
				// The same message is logged whether the name was unknown, null, or a numeric
				// string beyond the list.
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}
			// The caller receives either the row or null, never an exception from this catch path.
			return toReturn;
		}
		/// <summary>
		/// Gives each row name an explicit integer equal to its position in Rows. Because the
		/// values are written out, reordering the members here changes nothing. What matters is
		/// that each value matches the position at which the constructor adds that name. A new row
		/// needs a new member with the next value, an Add at that same position and an entry in
		/// rowNames.
		/// </summary>
		public enum rowIds
		{
			/// <summary>
			/// Value 0 pairs with the first Add and with rowNames[0].
			/// </summary>
			GC_001 = 0,
			/// <summary>
			/// Value 1 pairs with the second Add. Values alternate GC, AGC, so every GC member is
			/// even and every AGC member is odd.
			/// </summary>
			AGC_001 = 1,
			GC_002 = 2,
			AGC_002 = 3,
			GC_003 = 4,
			AGC_003 = 5,
			GC_004 = 6,
			AGC_004 = 7,
			GC_005 = 8,
			AGC_005 = 9,
			GC_006 = 10,
			AGC_006 = 11,
			GC_007 = 12,
			AGC_007 = 13,
			GC_008 = 14,
			AGC_008 = 15,
			GC_009 = 16,
			AGC_009 = 17,
			GC_010 = 18,
			AGC_010 = 19,
			GC_011 = 20,
			AGC_011 = 21,
			GC_012 = 22,
			AGC_012 = 23,
			GC_013 = 24,
			AGC_013 = 25,
			GC_014 = 26,
			AGC_014 = 27,
			GC_015 = 28,
			AGC_015 = 29,
			GC_016 = 30,
			AGC_016 = 31,
			GC_017 = 32,
			AGC_017 = 33,
			GC_018 = 34,
			AGC_018 = 35,
			GC_019 = 36,
			AGC_019 = 37,
			GC_020 = 38,
			AGC_020 = 39,
			GC_021 = 40,
			AGC_021 = 41,
			GC_022 = 42,
			AGC_022 = 43,
			GC_023 = 44,
			AGC_023 = 45,
			GC_024 = 46,
			AGC_024 = 47,
			GC_025 = 48,
			AGC_025 = 49,
			GC_026 = 50,
			AGC_026 = 51,
			GC_027 = 52,
			AGC_027 = 53,
			GC_028 = 54,
			AGC_028 = 55,
			GC_029 = 56,
			AGC_029 = 57,
			GC_030 = 58,
			AGC_030 = 59,
			GC_031 = 60,
			AGC_031 = 61,
			GC_032 = 62,
			AGC_032 = 63,
			GC_033 = 64,
			AGC_033 = 65,
			GC_034 = 66,
			AGC_034 = 67,
			GC_035 = 68,
			AGC_035 = 69,
			GC_036 = 70,
			AGC_036 = 71,
			GC_037 = 72,
			AGC_037 = 73,
			GC_038 = 74,
			AGC_038 = 75,
			GC_039 = 76,
			AGC_039 = 77,
			GC_040 = 78,
			AGC_040 = 79,
			GC_041 = 80,
			AGC_041 = 81,
			GC_042 = 82,
			AGC_042 = 83,
			GC_043 = 84,
			AGC_043 = 85,
			GC_044 = 86,
			AGC_044 = 87,
			GC_045 = 88,
			AGC_045 = 89,
			GC_046 = 90,
			AGC_046 = 91,
			GC_047 = 92,
			AGC_047 = 93,
			GC_048 = 94,
			AGC_048 = 95,
			GC_049 = 96,
			AGC_049 = 97,
			GC_050 = 98,
			AGC_050 = 99,
			GC_051 = 100,
			AGC_051 = 101,
			GC_052 = 102,
			AGC_052 = 103,
			GC_053 = 104,
			AGC_053 = 105,
			GC_054 = 106,
			AGC_054 = 107,
			GC_055 = 108,
			AGC_055 = 109,
			GC_056 = 110,
			AGC_056 = 111,
			GC_057 = 112,
			AGC_057 = 113,
			GC_058 = 114,
			AGC_058 = 115,
			GC_059 = 116,
			AGC_059 = 117,
			/// <summary>
			/// GC_060 = 118 = 2 × 59, which follows the same rule as the row indices in the
			/// constructor.
			/// </summary>
			GC_060 = 118,
			AGC_060 = 119,
			GC_061 = 120,
			AGC_061 = 121,
			GC_062 = 122,
			AGC_062 = 123,
			GC_063 = 124,
			AGC_063 = 125,
			GC_064 = 126,
			AGC_064 = 127,
			GC_065 = 128,
			AGC_065 = 129,
			GC_066 = 130,
			AGC_066 = 131,
			GC_067 = 132,
			AGC_067 = 133,
			GC_068 = 134,
			AGC_068 = 135,
			GC_069 = 136,
			AGC_069 = 137,
			GC_070 = 138,
			AGC_070 = 139,
			GC_071 = 140,
			AGC_071 = 141,
			GC_072 = 142,
			AGC_072 = 143,
			GC_073 = 144,
			AGC_073 = 145,
			GC_074 = 146,
			AGC_074 = 147,
			GC_075 = 148,
			AGC_075 = 149,
			GC_076 = 150,
			AGC_076 = 151,
			GC_077 = 152,
			AGC_077 = 153,
			GC_078 = 154,
			AGC_078 = 155,
			GC_079 = 156,
			AGC_079 = 157,
			GC_080 = 158,
			AGC_080 = 159,
			GC_081 = 160,
			AGC_081 = 161,
			GC_082 = 162,
			AGC_082 = 163,
			GC_083 = 164,
			AGC_083 = 165,
			GC_084 = 166,
			AGC_084 = 167,
			GC_085 = 168,
			AGC_085 = 169,
			GC_086 = 170,
			AGC_086 = 171,
			GC_087 = 172,
			AGC_087 = 173,
			GC_088 = 174,
			AGC_088 = 175,
			GC_089 = 176,
			AGC_089 = 177,
			GC_090 = 178,
			AGC_090 = 179,
			GC_091 = 180,
			AGC_091 = 181,
			GC_092 = 182,
			AGC_092 = 183,
			GC_093 = 184,
			AGC_093 = 185,
			GC_094 = 186,
			AGC_094 = 187,
			GC_095 = 188,
			AGC_095 = 189,
			GC_096 = 190,
			AGC_096 = 191,
			GC_097 = 192,
			AGC_097 = 193,
			GC_098 = 194,
			AGC_098 = 195,
			GC_099 = 196,
			AGC_099 = 197,
			/// <summary>
			/// GC_100 = 198; the suffix number n and the value v are related by v = 2(n−1) for GC
			/// members and v = 2(n−1)+1 for AGC members.
			/// </summary>
			GC_100 = 198,
			AGC_100 = 199,
			GC_101 = 200,
			AGC_101 = 201,
			GC_102 = 202,
			AGC_102 = 203,
			GC_103 = 204,
			AGC_103 = 205,
			GC_104 = 206,
			AGC_104 = 207,
			GC_105 = 208,
			AGC_105 = 209,
			GC_106 = 210,
			AGC_106 = 211,
			GC_107 = 212,
			AGC_107 = 213,
			GC_108 = 214,
			AGC_108 = 215,
			GC_109 = 216,
			AGC_109 = 217,
			GC_110 = 218,
			AGC_110 = 219,
			GC_111 = 220,
			AGC_111 = 221,
			GC_112 = 222,
			AGC_112 = 223,
			GC_113 = 224,
			AGC_113 = 225,
			GC_114 = 226,
			AGC_114 = 227,
			GC_115 = 228,
			AGC_115 = 229,
			GC_116 = 230,
			AGC_116 = 231,
			GC_117 = 232,
			AGC_117 = 233,
			GC_118 = 234,
			AGC_118 = 235,
			GC_119 = 236,
			AGC_119 = 237,
			GC_120 = 238,
			AGC_120 = 239,
			GC_121 = 240,
			AGC_121 = 241,
			GC_122 = 242,
			AGC_122 = 243,
			GC_123 = 244,
			AGC_123 = 245,
			GC_124 = 246,
			AGC_124 = 247,
			GC_125 = 248,
			AGC_125 = 249,
			GC_126 = 250,
			AGC_126 = 251,
			GC_127 = 252,
			AGC_127 = 253,
			GC_128 = 254,
			AGC_128 = 255,
			GC_129 = 256,
			AGC_129 = 257,
			GC_130 = 258,
			AGC_130 = 259,
			GC_131 = 260,
			AGC_131 = 261,
			GC_132 = 262,
			AGC_132 = 263,
			GC_133 = 264,
			AGC_133 = 265,
			GC_134 = 266,
			AGC_134 = 267,
			GC_135 = 268,
			AGC_135 = 269,
			GC_136 = 270,
			AGC_136 = 271,
			GC_137 = 272,
			AGC_137 = 273,
			GC_138 = 274,
			AGC_138 = 275,
			GC_139 = 276,
			AGC_139 = 277,
			GC_140 = 278,
			AGC_140 = 279,
			GC_141 = 280,
			AGC_141 = 281,
			GC_142 = 282,
			AGC_142 = 283,
			GC_143 = 284,
			AGC_143 = 285,
			GC_144 = 286,
			AGC_144 = 287,
			GC_145 = 288,
			AGC_145 = 289,
			GC_146 = 290,
			AGC_146 = 291,
			GC_147 = 292,
			AGC_147 = 293,
			GC_148 = 294,
			AGC_148 = 295,
			GC_149 = 296,
			AGC_149 = 297,
			/// <summary>
			/// GC_150 = 298 and AGC_150 = 299, the same positions the constructor gives those rows.
			/// </summary>
			GC_150 = 298,
			AGC_150 = 299,
			GC_151 = 300,
			AGC_151 = 301,
			GC_152 = 302,
			AGC_152 = 303,
			GC_153 = 304,
			AGC_153 = 305,
			GC_154 = 306,
			AGC_154 = 307,
			GC_155 = 308,
			AGC_155 = 309,
			GC_156 = 310,
			AGC_156 = 311,
			GC_157 = 312,
			AGC_157 = 313,
			GC_158 = 314,
			AGC_158 = 315,
			GC_159 = 316,
			AGC_159 = 317,
			GC_160 = 318,
			AGC_160 = 319,
			GC_161 = 320,
			AGC_161 = 321,
			GC_162 = 322,
			AGC_162 = 323,
			GC_163 = 324,
			AGC_163 = 325,
			GC_164 = 326,
			AGC_164 = 327,
			GC_165 = 328,
			AGC_165 = 329,
			GC_166 = 330,
			AGC_166 = 331,
			GC_167 = 332,
			AGC_167 = 333,
			GC_168 = 334,
			AGC_168 = 335,
			GC_169 = 336,
			AGC_169 = 337,
			GC_170 = 338,
			AGC_170 = 339,
			GC_171 = 340,
			AGC_171 = 341,
			GC_172 = 342,
			AGC_172 = 343,
			GC_173 = 344,
			AGC_173 = 345,
			GC_174 = 346,
			AGC_174 = 347,
			GC_175 = 348,
			AGC_175 = 349,
			GC_176 = 350,
			AGC_176 = 351,
			GC_177 = 352,
			AGC_177 = 353,
			GC_178 = 354,
			AGC_178 = 355,
			GC_179 = 356,
			AGC_179 = 357,
			GC_180 = 358,
			AGC_180 = 359,
			GC_181 = 360,
			AGC_181 = 361,
			GC_182 = 362,
			AGC_182 = 363,
			GC_183 = 364,
			AGC_183 = 365,
			GC_184 = 366,
			AGC_184 = 367,
			GC_185 = 368,
			AGC_185 = 369,
			GC_186 = 370,
			AGC_186 = 371,
			GC_187 = 372,
			AGC_187 = 373,
			GC_188 = 374,
			AGC_188 = 375,
			GC_189 = 376,
			AGC_189 = 377,
			GC_190 = 378,
			AGC_190 = 379,
			GC_191 = 380,
			AGC_191 = 381,
			GC_192 = 382,
			AGC_192 = 383,
			GC_193 = 384,
			AGC_193 = 385,
			GC_194 = 386,
			AGC_194 = 387,
			GC_195 = 388,
			AGC_195 = 389,
			GC_196 = 390,
			AGC_196 = 391,
			GC_197 = 392,
			AGC_197 = 393,
			GC_198 = 394,
			AGC_198 = 395,
			GC_199 = 396,
			AGC_199 = 397,
			/// <summary>
			/// GC_200 = 398, matching the 399th Add in the constructor.
			/// </summary>
			GC_200 = 398,
			AGC_200 = 399,
			GC_201 = 400,
			AGC_201 = 401,
			GC_202 = 402,
			AGC_202 = 403,
			GC_203 = 404,
			AGC_203 = 405,
			GC_204 = 406,
			AGC_204 = 407,
			GC_205 = 408,
			AGC_205 = 409,
			GC_206 = 410,
			AGC_206 = 411,
			GC_207 = 412,
			AGC_207 = 413,
			GC_208 = 414,
			AGC_208 = 415,
			GC_209 = 416,
			AGC_209 = 417,
			GC_210 = 418,
			AGC_210 = 419,
			GC_211 = 420,
			AGC_211 = 421,
			GC_212 = 422,
			AGC_212 = 423,
			GC_213 = 424,
			AGC_213 = 425,
			GC_214 = 426,
			AGC_214 = 427,
			GC_215 = 428,
			AGC_215 = 429,
			GC_216 = 430,
			AGC_216 = 431,
			GC_217 = 432,
			AGC_217 = 433,
			GC_218 = 434,
			AGC_218 = 435,
			GC_219 = 436,
			AGC_219 = 437,
			GC_220 = 438,
			AGC_220 = 439,
			GC_221 = 440,
			AGC_221 = 441,
			GC_222 = 442,
			AGC_222 = 443,
			GC_223 = 444,
			AGC_223 = 445,
			GC_224 = 446,
			/// <summary>
			/// The largest value, 447, is the last valid index of the 448-element Rows list.
			/// </summary>
			AGC_224 = 447,
		}
		/// <summary>
		/// Holds the single instance so that it is created only when Instance is first read. This
		/// class is nested inside the table type, so it can call the table's private constructor.
		/// </summary>
		private class NestedTwitter_esLA
		{
			/// <summary>
			/// Declaring a static constructor, even an empty one, keeps the runtime from marking
			/// the type beforefieldinit. Its field initializer therefore runs at the first access
			/// to the class and not at some earlier moment the runtime picks.
			/// </summary>
			static NestedTwitter_esLA() { }
			
			/// <summary>
			/// Assigned once during type initialization and readonly afterwards, so the reference
			/// cannot be replaced. The object's public Rows list and rowNames array can still be
			/// changed through it.
			/// </summary>
			internal static readonly Twitter_esLA instance = new Twitter_esLA();
		}
	}
}
