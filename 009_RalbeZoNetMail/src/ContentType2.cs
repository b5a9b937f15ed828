/*
 * Parses a header value made of a media type and parameters, holds that state, writes it back out
 * as text, and separately maps file names to media type strings. The header constructor runs
 * HeaderParser over the text, builds the media type from its first three tokens, and keeps the
 * parser's parameter collection. MediaType, Parameters and IsMultipart then read that state, and
 * ToHeaderString writes it back as the media type followed, when parameters exist, by a decoded
 * string and the joined parameters. Every write to the media type goes through NormalizeMediaType,
 * so the stored value is lowercase and trimmed or null. GetMimeType is static and uses no instance
 * state: its first call fills a shared table from extension strings to case numbers, and each call
 * reduces the file name to its extension and returns the string for the matching case, or a
 * fallback.
 */
using System;
using System.Collections.Specialized;
using System.Collections;
using System.Text;
namespace RalbeZo.Net.Mail
{
	/// <summary>
	/// Instances are mutable and not synchronized; the static lookup table is the only state shared
	/// between instances.
	/// </summary>
	internal class ContentType2
	{
		/// <summary>
		/// Maps lowercase-compared extension keys to the integers 0 through 185 that select a case
		/// in GetMimeType. It stays null until the first GetMimeType call and is then reused by
		/// every later call in the process.
		/// </summary>
		private static Hashtable extensionIndex;
		/// <summary>
		/// Null until the header constructor stores the parser's collection, the setter assigns
		/// one, or the Parameters getter creates an empty one. ToHeaderString reads this field
		/// directly, so a null here means no parameters are written.
		/// </summary>
		private NameValueCollection parameters;
		/// <summary>
		/// Holds the media type in lowercase, trimmed form, or null when none was parsed or set.
		/// The MediaType getter turns null into an empty string.
		/// </summary>
		private string mediaType;
		/// <summary>
		/// Leaves both fields null, so MediaType reads as an empty string, IsMultipart is false,
		/// and Parameters creates an empty collection on its first read.
		/// </summary>
		public ContentType2()
		{
			parameters = null;
			mediaType = null;
		}
		/// <summary>
		/// Builds the state from raw header text. The media type is set only when the tokens fit
		/// the pattern checked below; otherwise it stays null. The parameters always come from the
		/// first parse of the header.
		/// </summary>
		public ContentType2(string header)
		{
			// The parser yields both the token list used for the media type and the parameter
			// collection kept at the end of this constructor.
			HeaderParser parser = new HeaderParser(header);
			HeaderToken tokens = parser.Tokens;
			// When the first token is a quoted string, its inner text is tokenized again, so a
			// value that arrives wrapped in quotes still yields its media type. Only the tokens
			// are replaced here, and the outer parser object is kept.
			if (tokens.Count > 0 && tokens[0].Type == MimeTokenType.QuotedString)
			{
				tokens = new HeaderParser(tokens[0].Value).Tokens;
			}
			// Needs at least three tokens in the order Mime, TextSpecial, Mime. The middle token's
			// own text is not copied. With tokens "Text", a special character and "Plain", the
			// result is "Text", then the decoded string, then "Plain", and normalization then
			// lowercases the whole value. Any other shape, including an empty header with zero
			// tokens, leaves the media type null.
			if (tokens.Count > 2 && tokens[0].Type == MimeTokenType.Mime && tokens[2].Type == MimeTokenType.Mime && tokens[1].Type == MimeTokenType.TextSpecial)
			{
				mediaType = tokens[0].Value + string.Intern(StringDecoder.Decode("", 341832474)) + tokens[2].Value;
			}
			else
			{
				// A null media type makes MediaType return an empty string and IsMultipart return
				// false.
				mediaType = null;
			}
			// Runs after both branches. On the null branch it has no effect.
			NormalizeMediaType();
			// Taken from the outer parser even when the tokens were re-parsed from a quoted
			// string, so parameters that appear only inside the quoted text come from the first
			// parse.
			parameters = parser.Parameters;
		}
		/// <summary>
		/// Keeps the stored media type comparable. Both the header constructor and the MediaType
		/// setter call it after every assignment, and null is passed through unchanged.
		/// </summary>
		private void NormalizeMediaType()
		{
			if (mediaType != null)
			{
				// ToLower uses the current culture and Trim removes leading and trailing
				// whitespace. For example, " ABC " becomes "abc".
				mediaType = mediaType.ToLower().Trim();
			}
		}
		/// <summary>
		/// False when there is no media type. Otherwise it checks whether the stored lowercase
		/// value begins with the decoded prefix. String.StartsWith(string) compares
		/// case-sensitively under the current culture, so the match depends on that prefix having
		/// the same case as the stored value.
		/// </summary>
		internal bool IsMultipart
		{
			get
			{
				return mediaType != null && mediaType.StartsWith(string.Intern(StringDecoder.Decode("", 1603709807)));
			}
		}
		/// <summary>
		/// Never returns null. It creates and keeps an empty collection on first read, so callers
		/// can add entries directly through it.
		/// </summary>
		public NameValueCollection Parameters
		{
			get
			{
				// Lazy creation means reading the property on an instance with no parameters
				// allocates a collection. ToHeaderString still writes no parameters while that
				// collection stays empty.
				if (parameters == null)
				{
					parameters = new NameValueCollection();
				}
				return parameters;
			}
			// Stores the given reference as is, so later changes the caller makes to that
			// collection show up in ToHeaderString. Assigning null resets the property to lazy
			// creation on the next read.
			set
			{
				parameters = value;
			}
		}
		/// <summary>
		/// Reads and writes the normalized media type.
		/// </summary>
		internal string MediaType
		{
			get
			{
				// Null is returned as an empty string, so callers and ToHeaderString never receive
				// null from this getter.
				if (mediaType != null)
				{
					return mediaType;
				}
				return "";
			}
			// Every assigned value is lowercased and trimmed. Null is stored as null and reads
			// back as an empty string.
			set
			{
				// Assigned before normalizing, so the raw value is briefly stored and then
				// replaced in the same call.
				mediaType = value;
				NormalizeMediaType();
			}
		}
		/// <summary>
		/// Writes the media type, and appends the decoded string and the joined parameters only
		/// when the parameter field is non-null and holds at least one entry. With media type "abc"
		/// and no parameters the result is "abc". With two parameters it is "abc", the decoded
		/// string, and whatever LineEndingHelper.JoinParameters returns for them.
		/// </summary>
		internal string ToHeaderString()
		{
			StringBuilder builder = new StringBuilder();
			// Uses the property, so a null media type contributes an empty string and the output
			// can begin directly with the decoded string when parameters exist.
			builder.Append(MediaType);
			// Reads the field rather than the Parameters property, so building the header text
			// never allocates an empty collection as a side effect.
			if (parameters != null && parameters.Count > 0)
			{
				builder.Append(string.Intern(StringDecoder.Decode("", 866149114)));
				builder.Append(LineEndingHelper.JoinParameters(parameters));
			}
			return builder.ToString();
		}
		/// <summary>
		/// Returns a media type string for a file name by looking up its lowercased extension. A
		/// null name gets its own decoded result, and an unknown extension gets the decoded
		/// fallback at the end of the method. The first call builds the shared table, even when the
		/// name is null.
		/// </summary>
		internal static string GetMimeType(string fileName)
		{
			// Lazy one-time build. The table is assigned to the static field only after all
			// entries are added, so a caller never sees a partly filled index. Concurrent first
			// calls can each build a table, and the last assignment replaces the earlier ones.
			if (extensionIndex == null)
			{
				// The Hashtable constructor takes 372 as the initial capacity and 0.5 as the load
				// factor, and 186 entries are added below. String keys use default string
				// equality, which is case-sensitive.
				Hashtable table = new Hashtable(372, 0.5f);
				// Hashtable.Add throws ArgumentException on a duplicate key, so each decoded key
				// must be distinct or the build fails on first use. The values run from 0 upward
				// in order and must match the switch cases below.
				table.Add(string.Intern(StringDecoder.Decode("", 1569796078)), 0);
				table.Add(string.Intern(StringDecoder.Decode("", 300945417)), 1);
				table.Add(string.Intern(StringDecoder.Decode("", 1220952229)), 2);
				table.Add(string.Intern(StringDecoder.Decode("", 321449110)), 3);
				table.Add(string.Intern(StringDecoder.Decode("", 34243700)), 4);
				table.Add(string.Intern(StringDecoder.Decode("", 1566464831)), 5);
				table.Add(string.Intern(StringDecoder.Decode("", 1097963053)), 6);
				table.Add(string.Intern(StringDecoder.Decode("", 1874418032)), 7);
				table.Add(string.Intern(StringDecoder.Decode("", 1322641763)), 8);
				table.Add(string.Intern(StringDecoder.Decode("", 851809461)), 9);
				table.Add(string.Intern(StringDecoder.Decode("", 820709520)), 10);
				table.Add(string.Intern(StringDecoder.Decode("", 877729950)), 11);
				table.Add(string.Intern(StringDecoder.Decode("", 1093503854)), 12);
				table.Add(string.Intern(StringDecoder.Decode("", 1346417629)), 13);
				table.Add(string.Intern(StringDecoder.Decode("", 1440999085)), 14);
				table.Add(string.Intern(StringDecoder.Decode("", 795526280)), 15);
				table.Add(string.Intern(StringDecoder.Decode("", 1142102113)), 16);
				table.Add(string.Intern(StringDecoder.Decode("", 1011059046)), 17);
				table.Add(string.Intern(StringDecoder.Decode("", 1869933092)), 18);
				table.Add(string.Intern(StringDecoder.Decode("", 179892874)), 19);
				table.Add(string.Intern(StringDecoder.Decode("", 265229735)), 20);
				table.Add(string.Intern(StringDecoder.Decode("", 242271318)), 21);
				table.Add(string.Intern(StringDecoder.Decode("", 1503650944)), 22);
				table.Add(string.Intern(StringDecoder.Decode("", 1382700697)), 23);
				table.Add(string.Intern(StringDecoder.Decode("", 1487694299)), 24);
				table.Add(string.Intern(StringDecoder.Decode("", 1973744210)), 25);
				table.Add(string.Intern(StringDecoder.Decode("", 2076302548)), 26);
				table.Add(string.Intern(StringDecoder.Decode("", 1835471826)), 27);
				table.Add(string.Intern(StringDecoder.Decode("", 1469143124)), 28);
				table.Add(string.Intern(StringDecoder.Decode("", 240553280)), 29);
				table.Add(string.Intern(StringDecoder.Decode("", 645770093)), 30);
				table.Add(string.Intern(StringDecoder.Decode("", 1908325177)), 31);
				table.Add(string.Intern(StringDecoder.Decode("", 824615646)), 32);
				table.Add(string.Intern(StringDecoder.Decode("", 740662079)), 33);
				table.Add(string.Intern(StringDecoder.Decode("", 304490449)), 34);
				table.Add(string.Intern(StringDecoder.Decode("", 1837753502)), 35);
				table.Add(string.Intern(StringDecoder.Decode("", 1630186078)), 36);
				table.Add(string.Intern(StringDecoder.Decode("", 2095334473)), 37);
				table.Add(string.Intern(StringDecoder.Decode("", 1319864534)), 38);
				table.Add(string.Intern(StringDecoder.Decode("", 1139713653)), 39);
				table.Add(string.Intern(StringDecoder.Decode("", 1428650980)), 40);
				table.Add(string.Intern(StringDecoder.Decode("", 1615622874)), 41);
				table.Add(string.Intern(StringDecoder.Decode("", 919153110)), 42);
				// The pattern continues unchanged: each added value is one more than the previous
				// one, and that number is the only link to the string returned for it.
				table.Add(string.Intern(StringDecoder.Decode("", 346515951)), 43);
				table.Add(string.Intern(StringDecoder.Decode("", 303943406)), 44);
				table.Add(string.Intern(StringDecoder.Decode("", 1560265919)), 45);
				table.Add(string.Intern(StringDecoder.Decode("", 251242050)), 46);
				table.Add(string.Intern(StringDecoder.Decode("", 69768105)), 47);
				table.Add(string.Intern(StringDecoder.Decode("", 942986433)), 48);
				table.Add(string.Intern(StringDecoder.Decode("", 844859877)), 49);
				table.Add(string.Intern(StringDecoder.Decode("", 505969008)), 50);
				table.Add(string.Intern(StringDecoder.Decode("", 1900461147)), 51);
				table.Add(string.Intern(StringDecoder.Decode("", 619383029)), 52);
				table.Add(string.Intern(StringDecoder.Decode("", 1423816933)), 53);
				table.Add(string.Intern(StringDecoder.Decode("", 600919379)), 54);
				table.Add(string.Intern(StringDecoder.Decode("", 1327524760)), 55);
				table.Add(string.Intern(StringDecoder.Decode("", 944778120)), 56);
				table.Add(string.Intern(StringDecoder.Decode("", 1985735179)), 57);
				table.Add(string.Intern(StringDecoder.Decode("", 981238458)), 58);
				table.Add(string.Intern(StringDecoder.Decode("", 207983137)), 59);
				table.Add(string.Intern(StringDecoder.Decode("", 1637645930)), 60);
				table.Add(string.Intern(StringDecoder.Decode("", 1409974874)), 61);
				table.Add(string.Intern(StringDecoder.Decode("", 405274908)), 62);
				table.Add(string.Intern(StringDecoder.Decode("", 1082088483)), 63);
				table.Add(string.Intern(StringDecoder.Decode("", 206039368)), 64);
				table.Add(string.Intern(StringDecoder.Decode("", 1059867990)), 65);
				table.Add(string.Intern(StringDecoder.Decode("", 53114304)), 66);
				table.Add(string.Intern(StringDecoder.Decode("", 352841775)), 67);
				table.Add(string.Intern(StringDecoder.Decode("", 1041927180)), 68);
				table.Add(string.Intern(StringDecoder.Decode("", 1750729230)), 69);
				table.Add(string.Intern(StringDecoder.Decode("", 1312823849)), 70);
				table.Add(string.Intern(StringDecoder.Decode("", 1194251287)), 71);
				table.Add(string.Intern(StringDecoder.Decode("", 1838678159)), 72);
				table.Add(string.Intern(StringDecoder.Decode("", 730219439)), 73);
				table.Add(string.Intern(StringDecoder.Decode("", 898725541)), 74);
				table.Add(string.Intern(StringDecoder.Decode("", 797090508)), 75);
				table.Add(string.Intern(StringDecoder.Decode("", 1470601855)), 76);
				table.Add(string.Intern(StringDecoder.Decode("", 1157134993)), 77);
				table.Add(string.Intern(StringDecoder.Decode("", 1078757291)), 78);
				table.Add(string.Intern(StringDecoder.Decode("", 2074912027)), 79);
				table.Add(string.Intern(StringDecoder.Decode("", 1722502160)), 80);
				table.Add(string.Intern(StringDecoder.Decode("", 2006534443)), 81);
				table.Add(string.Intern(StringDecoder.Decode("", 892485393)), 82);
				table.Add(string.Intern(StringDecoder.Decode("", 624283247)), 83);
				table.Add(string.Intern(StringDecoder.Decode("", 1882067919)), 84);
				table.Add(string.Intern(StringDecoder.Decode("", 892792593)), 85);
				table.Add(string.Intern(StringDecoder.Decode("", 1288942148)), 86);
				table.Add(string.Intern(StringDecoder.Decode("", 1548282360)), 87);
				table.Add(string.Intern(StringDecoder.Decode("", 139742700)), 88);
				table.Add(string.Intern(StringDecoder.Decode("", 1124449336)), 89);
				table.Add(string.Intern(StringDecoder.Decode("", 892975382)), 90);
				table.Add(string.Intern(StringDecoder.Decode("", 1791934546)), 91);
				table.Add(string.Intern(StringDecoder.Decode("", 1114096015)), 92);
				table.Add(string.Intern(StringDecoder.Decode("", 1111881397)), 93);
				table.Add(string.Intern(StringDecoder.Decode("", 1649551370)), 94);
				table.Add(string.Intern(StringDecoder.Decode("", 18676106)), 95);
				table.Add(string.Intern(StringDecoder.Decode("", 1210347966)), 96);
				table.Add(string.Intern(StringDecoder.Decode("", 1984548274)), 97);
				table.Add(string.Intern(StringDecoder.Decode("", 140476583)), 98);
				table.Add(string.Intern(StringDecoder.Decode("", 1391559063)), 99);
				table.Add(string.Intern(StringDecoder.Decode("", 1507151615)), 100);
				table.Add(string.Intern(StringDecoder.Decode("", 2045883922)), 101);
				table.Add(string.Intern(StringDecoder.Decode("", 1175324572)), 102);
				table.Add(string.Intern(StringDecoder.Decode("", 1339740850)), 103);
				table.Add(string.Intern(StringDecoder.Decode("", 1679519675)), 104);
				table.Add(string.Intern(StringDecoder.Decode("", 1459201368)), 105);
				table.Add(string.Intern(StringDecoder.Decode("", 61782988)), 106);
				table.Add(string.Intern(StringDecoder.Decode("", 2036647237)), 107);
				table.Add(string.Intern(StringDecoder.Decode("", 525091391)), 108);
				table.Add(string.Intern(StringDecoder.Decode("", 1951312518)), 109);
				table.Add(string.Intern(StringDecoder.Decode("", 2004406552)), 110);
				table.Add(string.Intern(StringDecoder.Decode("", 1935126774)), 111);
				table.Add(string.Intern(StringDecoder.Decode("", 906977888)), 112);
				table.Add(string.Intern(StringDecoder.Decode("", 1053810078)), 113);
				table.Add(string.Intern(StringDecoder.Decode("", 632964624)), 114);
				table.Add(string.Intern(StringDecoder.Decode("", 1778595134)), 115);
				table.Add(string.Intern(StringDecoder.Decode("", 517489481)), 116);
				table.Add(string.Intern(StringDecoder.Decode("", 1928475308)), 117);
				table.Add(string.Intern(StringDecoder.Decode("", 1347504211)), 118);
				table.Add(string.Intern(StringDecoder.Decode("", 1460730422)), 119);
				table.Add(string.Intern(StringDecoder.Decode("", 1918409489)), 120);
				table.Add(string.Intern(StringDecoder.Decode("", 652315591)), 121);
				table.Add(string.Intern(StringDecoder.Decode("", 213099075)), 122);
				table.Add(string.Intern(StringDecoder.Decode("", 2064961491)), 123);
				table.Add(string.Intern(StringDecoder.Decode("", 857753848)), 124);
				table.Add(string.Intern(StringDecoder.Decode("", 1668372950)), 125);
				table.Add(string.Intern(StringDecoder.Decode("", 80155272)), 126);
				table.Add(string.Intern(StringDecoder.Decode("", 726796762)), 127);
				table.Add(string.Intern(StringDecoder.Decode("", 1228151716)), 128);
				table.Add(string.Intern(StringDecoder.Decode("", 880049435)), 129);
				table.Add(string.Intern(StringDecoder.Decode("", 1734226189)), 130);
				table.Add(string.Intern(StringDecoder.Decode("", 1633537228)), 131);
				table.Add(string.Intern(StringDecoder.Decode("", 1016658410)), 132);
				table.Add(string.Intern(StringDecoder.Decode("", 1834681875)), 133);
				table.Add(string.Intern(StringDecoder.Decode("", 567760412)), 134);
				table.Add(string.Intern(StringDecoder.Decode("", 1824101885)), 135);
				table.Add(string.Intern(StringDecoder.Decode("", 831209871)), 136);
				table.Add(string.Intern(StringDecoder.Decode("", 1700228190)), 137);
				table.Add(string.Intern(StringDecoder.Decode("", 1092247219)), 138);
				table.Add(string.Intern(StringDecoder.Decode("", 422866551)), 139);
				table.Add(string.Intern(StringDecoder.Decode("", 831009605)), 140);
				table.Add(string.Intern(StringDecoder.Decode("", 1399778558)), 141);
				table.Add(string.Intern(StringDecoder.Decode("", 1023190968)), 142);
				table.Add(string.Intern(StringDecoder.Decode("", 335913829)), 143);
				table.Add(string.Intern(StringDecoder.Decode("", 1267526431)), 144);
				table.Add(string.Intern(StringDecoder.Decode("", 1105332255)), 145);
				table.Add(string.Intern(StringDecoder.Decode("", 884956658)), 146);
				table.Add(string.Intern(StringDecoder.Decode("", 60285937)), 147);
				table.Add(string.Intern(StringDecoder.Decode("", 478916773)), 148);
				table.Add(string.Intern(StringDecoder.Decode("", 2018439883)), 149);
				table.Add(string.Intern(StringDecoder.Decode("", 1648670272)), 150);
				table.Add(string.Intern(StringDecoder.Decode("", 1429356305)), 151);
				table.Add(string.Intern(StringDecoder.Decode("", 637044063)), 152);
				table.Add(string.Intern(StringDecoder.Decode("", 827229808)), 153);
				table.Add(string.Intern(StringDecoder.Decode("", 1620633221)), 154);
				table.Add(string.Intern(StringDecoder.Decode("", 854836024)), 155);
				table.Add(string.Intern(StringDecoder.Decode("", 1832784847)), 156);
				table.Add(string.Intern(StringDecoder.Decode("", 1257846728)), 157);
				table.Add(string.Intern(StringDecoder.Decode("", 481987002)), 158);
				table.Add(string.Intern(StringDecoder.Decode("", 11146725)), 159);
				table.Add(string.Intern(StringDecoder.Decode("", 1379046096)), 160);
				table.Add(string.Intern(StringDecoder.Decode("", 1482469873)), 161);
				table.Add(string.Intern(StringDecoder.Decode("", 808495521)), 162);
				table.Add(string.Intern(StringDecoder.Decode("", 1792525604)), 163);
				table.Add(string.Intern(StringDecoder.Decode("", 217086329)), 164);
				table.Add(string.Intern(StringDecoder.Decode("", 370869324)), 165);
				table.Add(string.Intern(StringDecoder.Decode("", 918468364)), 166);
				table.Add(string.Intern(StringDecoder.Decode("", 1219779660)), 167);
				table.Add(string.Intern(StringDecoder.Decode("", 486049666)), 168);
				table.Add(string.Intern(StringDecoder.Decode("", 956346386)), 169);
				table.Add(string.Intern(StringDecoder.Decode("", 947385263)), 170);
				table.Add(string.Intern(StringDecoder.Decode("", 964744938)), 171);
				table.Add(string.Intern(StringDecoder.Decode("", 836228089)), 172);
				table.Add(string.Intern(StringDecoder.Decode("", 924637660)), 173);
				table.Add(string.Intern(StringDecoder.Decode("", 629720817)), 174);
				table.Add(string.Intern(StringDecoder.Decode("", 518630931)), 175);
				table.Add(string.Intern(StringDecoder.Decode("", 1776608270)), 176);
				table.Add(string.Intern(StringDecoder.Decode("", 2024668893)), 177);
				table.Add(string.Intern(StringDecoder.Decode("", 797435060)), 178);
				table.Add(string.Intern(StringDecoder.Decode("", 1899905240)), 179);
				table.Add(string.Intern(StringDecoder.Decode("", 783416292)), 180);
				table.Add(string.Intern(StringDecoder.Decode("", 19869335)), 181);
				table.Add(string.Intern(StringDecoder.Decode("", 247879989)), 182);
				table.Add(string.Intern(StringDecoder.Decode("", 1357195480)), 183);
				table.Add(string.Intern(StringDecoder.Decode("", 1378862810)), 184);
				// This last entry carries 185, the highest case in the switch. Adding an extension
				// means adding a key here with a new number and a case with that same number.
				table.Add(string.Intern(StringDecoder.Decode("", 304869884)), 185);
				// The table is published only after it is complete, and it is never rebuilt or
				// changed afterward.
				extensionIndex = table;
			}
			// The null check comes after the table build, so a first call with null still fills
			// the shared table before returning.
			if (fileName == null)
			{
				// This null-name result comes from its own Decode call, separate from the
				// unknown-extension fallback at the end of the method.
				return string.Intern(StringDecoder.Decode("", 996493165));
			}
			int index;
			// Only a backslash counts as a directory separator here. "C:\docs\Report.PDF" becomes
			// "Report.PDF", while a forward-slash path such as "docs/file" stays whole at this
			// step.
			if ((index = fileName.LastIndexOf('\\')) > -1)
			{
				fileName = fileName.Substring(index + 1);
			}
			// Keeps the text after the last dot. "archive.tar.gz" becomes "gz", "file." becomes an
			// empty string, and a name with no dot, such as "README", is used whole as the
			// extension.
			if ((index = fileName.LastIndexOf('.')) > -1)
			{
				fileName = fileName.Substring(index + 1);
			}
			// Lowercasing with the current culture is needed because the table compares keys
			// case-sensitively. "PDF" is looked up as "pdf", so a key only matches if it is stored
			// in that same lowercase form.
			string extension = fileName.ToLower();
			object entry = extension;
			if (extension != null)
			{
				// The Hashtable indexer returns null for a missing key instead of throwing. An
				// unknown extension, including an empty one, falls through to the final fallback.
				if ((entry = extensionIndex[entry]) != null)
				{
					// Unboxes the stored value. Every value in the table was added as an int, so
					// the cast cannot fail for entries from this table.
					switch ((int)entry)
					{
					// Each case returns its own decoded string. The case number equals the value
					// stored with the matching key above, so the key-to-number pairing in the
					// table decides which string an extension gets.
					case 0:
						return string.Intern(StringDecoder.Decode("", 189428602));
					case 1:
						return string.Intern(StringDecoder.Decode("", 214048654));
					case 2:
						return string.Intern(StringDecoder.Decode("", 1860408035));
					case 3:
						return string.Intern(StringDecoder.Decode("", 2138800685));
					case 4:
						return string.Intern(StringDecoder.Decode("", 1720846790));
					case 5:
						return string.Intern(StringDecoder.Decode("", 1218241188));
					case 6:
						return string.Intern(StringDecoder.Decode("", 1081100494));
					case 7:
						return string.Intern(StringDecoder.Decode("", 1191304102));
					case 8:
						return string.Intern(StringDecoder.Decode("", 1496023379));
					case 9:
						return string.Intern(StringDecoder.Decode("", 591283037));
					case 10:
						return string.Intern(StringDecoder.Decode("", 1378149011));
					case 11:
						return string.Intern(StringDecoder.Decode("", 118827500));
					case 12:
						return string.Intern(StringDecoder.Decode("", 896657107));
					case 13:
						return string.Intern(StringDecoder.Decode("", 186863891));
					case 14:
						return string.Intern(StringDecoder.Decode("", 1812660645));
					case 15:
						return string.Intern(StringDecoder.Decode("", 1721719918));
					case 16:
						return string.Intern(StringDecoder.Decode("", 1670054034));
					case 17:
						return string.Intern(StringDecoder.Decode("", 1071054620));
					case 18:
						return string.Intern(StringDecoder.Decode("", 683925334));
					case 19:
						return string.Intern(StringDecoder.Decode("", 593128216));
					case 20:
						return string.Intern(StringDecoder.Decode("", 1859890050));
					case 21:
						return string.Intern(StringDecoder.Decode("", 197508991));
					case 22:
						return string.Intern(StringDecoder.Decode("", 1102002290));
					case 23:
						return string.Intern(StringDecoder.Decode("", 1225711401));
					case 24:
						return string.Intern(StringDecoder.Decode("", 1955599601));
					case 25:
						return string.Intern(StringDecoder.Decode("", 460411668));
					case 26:
						return string.Intern(StringDecoder.Decode("", 729565409));
					case 27:
						return string.Intern(StringDecoder.Decode("", 1375214080));
					case 28:
						return string.Intern(StringDecoder.Decode("", 1359176761));
					case 29:
						return string.Intern(StringDecoder.Decode("", 1234589884));
					case 30:
						return string.Intern(StringDecoder.Decode("", 1598783688));
					case 31:
						return string.Intern(StringDecoder.Decode("", 413662794));
					case 32:
						return string.Intern(StringDecoder.Decode("", 2059700092));
					case 33:
						return string.Intern(StringDecoder.Decode("", 1521859806));
					case 34:
						return string.Intern(StringDecoder.Decode("", 729039762));
					case 35:
						return string.Intern(StringDecoder.Decode("", 1005731006));
					case 36:
						return string.Intern(StringDecoder.Decode("", 773125278));
					case 37:
						return string.Intern(StringDecoder.Decode("", 965029348));
					case 38:
						return string.Intern(StringDecoder.Decode("", 1374022120));
					case 39:
						return string.Intern(StringDecoder.Decode("", 1893987397));
					case 40:
						return string.Intern(StringDecoder.Decode("", 1902611242));
					case 41:
						return string.Intern(StringDecoder.Decode("", 1880817205));
					case 42:
						return string.Intern(StringDecoder.Decode("", 1281181085));
					case 43:
						return string.Intern(StringDecoder.Decode("", 2074831541));
					case 44:
						return string.Intern(StringDecoder.Decode("", 398459259));
					case 45:
						return string.Intern(StringDecoder.Decode("", 1905841393));
					case 46:
						return string.Intern(StringDecoder.Decode("", 2048261600));
					case 47:
						return string.Intern(StringDecoder.Decode("", 1713041349));
					// Cases follow the table's numbering one for one. Changing a number on either
					// side without the other makes that extension return a different string.
					case 48:
						return string.Intern(StringDecoder.Decode("", 1118239294));
					case 49:
						return string.Intern(StringDecoder.Decode("", 445633064));
					case 50:
						return string.Intern(StringDecoder.Decode("", 725309602));
					case 51:
						return string.Intern(StringDecoder.Decode("", 286140860));
					case 52:
						return string.Intern(StringDecoder.Decode("", 694937476));
					case 53:
						return string.Intern(StringDecoder.Decode("", 1859225315));
					case 54:
						return string.Intern(StringDecoder.Decode("", 1284086762));
					case 55:
						return string.Intern(StringDecoder.Decode("", 2139403258));
					case 56:
						return string.Intern(StringDecoder.Decode("", 1259530011));
					case 57:
						return string.Intern(StringDecoder.Decode("", 634696634));
					case 58:
						return string.Intern(StringDecoder.Decode("", 183201084));
					case 59:
						return string.Intern(StringDecoder.Decode("", 1260435122));
					case 60:
						return string.Intern(StringDecoder.Decode("", 488675779));
					case 61:
						return string.Intern(StringDecoder.Decode("", 1853370061));
					case 62:
						return string.Intern(StringDecoder.Decode("", 1979610988));
					case 63:
						return string.Intern(StringDecoder.Decode("", 261433495));
					case 64:
						return string.Intern(StringDecoder.Decode("", 1139982996));
					case 65:
						return string.Intern(StringDecoder.Decode("", 964486217));
					case 66:
						return string.Intern(StringDecoder.Decode("", 206611055));
					case 67:
						return string.Intern(StringDecoder.Decode("", 1522280948));
					case 68:
						return string.Intern(StringDecoder.Decode("", 1605307776));
					case 69:
						return string.Intern(StringDecoder.Decode("", 806929639));
					case 70:
						return string.Intern(StringDecoder.Decode("", 948594640));
					case 71:
						return string.Intern(StringDecoder.Decode("", 705024686));
					case 72:
						return string.Intern(StringDecoder.Decode("", 1844516147));
					case 73:
						return string.Intern(StringDecoder.Decode("", 937421584));
					case 74:
						return string.Intern(StringDecoder.Decode("", 838000621));
					case 75:
						return string.Intern(StringDecoder.Decode("", 2126556492));
					case 76:
						return string.Intern(StringDecoder.Decode("", 1063811553));
					case 77:
						return string.Intern(StringDecoder.Decode("", 1174654396));
					case 78:
						return string.Intern(StringDecoder.Decode("", 827252142));
					case 79:
						return string.Intern(StringDecoder.Decode("", 49758208));
					case 80:
						return string.Intern(StringDecoder.Decode("", 559633715));
					case 81:
						return string.Intern(StringDecoder.Decode("", 1164007707));
					case 82:
						return string.Intern(StringDecoder.Decode("", 256974786));
					case 83:
						return string.Intern(StringDecoder.Decode("", 913543697));
					case 84:
						return string.Intern(StringDecoder.Decode("", 509280282));
					case 85:
						return string.Intern(StringDecoder.Decode("", 1312642828));
					case 86:
						return string.Intern(StringDecoder.Decode("", 1866208965));
					case 87:
						return string.Intern(StringDecoder.Decode("", 200474777));
					case 88:
						return string.Intern(StringDecoder.Decode("", 237773044));
					case 89:
						return string.Intern(StringDecoder.Decode("", 737120151));
					case 90:
						return string.Intern(StringDecoder.Decode("", 1893684642));
					case 91:
						return string.Intern(StringDecoder.Decode("", 138428644));
					case 92:
						return string.Intern(StringDecoder.Decode("", 781828264));
					case 93:
						return string.Intern(StringDecoder.Decode("", 113586998));
					case 94:
						return string.Intern(StringDecoder.Decode("", 1405311618));
					case 95:
						return string.Intern(StringDecoder.Decode("", 49241181));
					case 96:
						return string.Intern(StringDecoder.Decode("", 2048689864));
					case 97:
						return string.Intern(StringDecoder.Decode("", 1019747590));
					case 98:
						return string.Intern(StringDecoder.Decode("", 934848545));
					case 99:
						return string.Intern(StringDecoder.Decode("", 1581456689));
					case 100:
						return string.Intern(StringDecoder.Decode("", 1699230338));
					case 101:
						return string.Intern(StringDecoder.Decode("", 525980652));
					case 102:
						return string.Intern(StringDecoder.Decode("", 107733573));
					case 103:
						return string.Intern(StringDecoder.Decode("", 311309655));
					case 104:
						return string.Intern(StringDecoder.Decode("", 1644522071));
					case 105:
						return string.Intern(StringDecoder.Decode("", 20284915));
					case 106:
						return string.Intern(StringDecoder.Decode("", 589108360));
					case 107:
						return string.Intern(StringDecoder.Decode("", 1904999539));
					case 108:
						return string.Intern(StringDecoder.Decode("", 1021224694));
					case 109:
						return string.Intern(StringDecoder.Decode("", 1305013917));
					case 110:
						return string.Intern(StringDecoder.Decode("", 1075591705));
					case 111:
						return string.Intern(StringDecoder.Decode("", 84875615));
					case 112:
						return string.Intern(StringDecoder.Decode("", 1954928139));
					case 113:
						return string.Intern(StringDecoder.Decode("", 133442876));
					case 114:
						return string.Intern(StringDecoder.Decode("", 700801407));
					case 115:
						return string.Intern(StringDecoder.Decode("", 1472151719));
					case 116:
						return string.Intern(StringDecoder.Decode("", 1596395275));
					case 117:
						return string.Intern(StringDecoder.Decode("", 1066067291));
					case 118:
						return string.Intern(StringDecoder.Decode("", 1899636860));
					case 119:
						return string.Intern(StringDecoder.Decode("", 1974823815));
					case 120:
						return string.Intern(StringDecoder.Decode("", 1245760899));
					case 121:
						return string.Intern(StringDecoder.Decode("", 6136278));
					case 122:
						return string.Intern(StringDecoder.Decode("", 1284507903));
					case 123:
						return string.Intern(StringDecoder.Decode("", 868187625));
					case 124:
						return string.Intern(StringDecoder.Decode("", 1060728644));
					case 125:
						return string.Intern(StringDecoder.Decode("", 810165996));
					case 126:
						return string.Intern(StringDecoder.Decode("", 2070680069));
					case 127:
						return string.Intern(StringDecoder.Decode("", 1730929149));
					case 128:
						return string.Intern(StringDecoder.Decode("", 1679593613));
					case 129:
						return string.Intern(StringDecoder.Decode("", 788759440));
					case 130:
						return string.Intern(StringDecoder.Decode("", 77866628));
					case 131:
						return string.Intern(StringDecoder.Decode("", 44063963));
					case 132:
						return string.Intern(StringDecoder.Decode("", 239805851));
					case 133:
						return string.Intern(StringDecoder.Decode("", 1393279100));
					case 134:
						return string.Intern(StringDecoder.Decode("", 498011517));
					case 135:
						return string.Intern(StringDecoder.Decode("", 33653063));
					case 136:
						return string.Intern(StringDecoder.Decode("", 1056274134));
					case 137:
						return string.Intern(StringDecoder.Decode("", 2093148778));
					case 138:
						return string.Intern(StringDecoder.Decode("", 1416505273));
					case 139:
						return string.Intern(StringDecoder.Decode("", 488995366));
					case 140:
						return string.Intern(StringDecoder.Decode("", 723534468));
					case 141:
						return string.Intern(StringDecoder.Decode("", 2108693073));
					case 142:
						return string.Intern(StringDecoder.Decode("", 1326733730));
					case 143:
						return string.Intern(StringDecoder.Decode("", 1080242774));
					case 144:
						return string.Intern(StringDecoder.Decode("", 1809012093));
					case 145:
						return string.Intern(StringDecoder.Decode("", 1808809027));
					case 146:
						return string.Intern(StringDecoder.Decode("", 330984152));
					case 147:
						return string.Intern(StringDecoder.Decode("", 648385388));
					case 148:
						return string.Intern(StringDecoder.Decode("", 1560269238));
					case 149:
						return string.Intern(StringDecoder.Decode("", 2080643546));
					case 150:
						return string.Intern(StringDecoder.Decode("", 600329553));
					case 151:
						return string.Intern(StringDecoder.Decode("", 982622573));
					case 152:
						return string.Intern(StringDecoder.Decode("", 1267594377));
					case 153:
						return string.Intern(StringDecoder.Decode("", 1107508377));
					case 154:
						return string.Intern(StringDecoder.Decode("", 335695790));
					case 155:
						return string.Intern(StringDecoder.Decode("", 1693094060));
					case 156:
						return string.Intern(StringDecoder.Decode("", 1388956395));
					case 157:
						return string.Intern(StringDecoder.Decode("", 1387029595));
					case 158:
						return string.Intern(StringDecoder.Decode("", 1398064658));
					case 159:
						return string.Intern(StringDecoder.Decode("", 834356075));
					case 160:
						return string.Intern(StringDecoder.Decode("", 97088494));
					case 161:
						return string.Intern(StringDecoder.Decode("", 1005662858));
					case 162:
						return string.Intern(StringDecoder.Decode("", 225405926));
					case 163:
						return string.Intern(StringDecoder.Decode("", 232465254));
					case 164:
						return string.Intern(StringDecoder.Decode("", 1227147289));
					case 165:
						return string.Intern(StringDecoder.Decode("", 1031527742));
					case 166:
						return string.Intern(StringDecoder.Decode("", 1992553411));
					case 167:
						return string.Intern(StringDecoder.Decode("", 561649039));
					case 168:
						return string.Intern(StringDecoder.Decode("", 1782915006));
					case 169:
						return string.Intern(StringDecoder.Decode("", 667148344));
					case 170:
						return string.Intern(StringDecoder.Decode("", 415877585));
					case 171:
						return string.Intern(StringDecoder.Decode("", 1650730144));
					case 172:
						return string.Intern(StringDecoder.Decode("", 1797045665));
					case 173:
						return string.Intern(StringDecoder.Decode("", 1410641494));
					case 174:
						return string.Intern(StringDecoder.Decode("", 1251289347));
					case 175:
						return string.Intern(StringDecoder.Decode("", 1284551473));
					case 176:
						return string.Intern(StringDecoder.Decode("", 826886195));
					case 177:
						return string.Intern(StringDecoder.Decode("", 204265130));
					case 178:
						return string.Intern(StringDecoder.Decode("", 1206659179));
					case 179:
						return string.Intern(StringDecoder.Decode("", 1399403264));
					case 180:
						return string.Intern(StringDecoder.Decode("", 479181844));
					case 181:
						return string.Intern(StringDecoder.Decode("", 1422294681));
					case 182:
						return string.Intern(StringDecoder.Decode("", 170659911));
					case 183:
						return string.Intern(StringDecoder.Decode("", 1746433714));
					case 184:
						return string.Intern(StringDecoder.Decode("", 188429887));
					// The highest case, matching the last value added to the table. There is no
					// default case, so any other number reaching the switch falls through to the
					// fallback.
					case 185:
						return string.Intern(StringDecoder.Decode("", 1242727702));
					}
				}
			}
			// Fallback for any extension not found in the table, such as an empty extension from
			// "file." or an unlisted name. The switch never reaches it for values 0 through 185.
			return string.Intern(StringDecoder.Decode("", 923953233));
		}
	}
}
