using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Caltanex.Dictionary
{
	/// <summary>
	/// A word list for Spelling: the words of DictionaryFile in DictionaryFolder and of UserFile,
	/// one a line (anything after a '/' on a line is ignored).
	/// </summary>
	public class WordDictionary : IDisposable
	{
		private Hashtable pWords = null;

		public string DictionaryFolder = string.Empty;
		public string DictionaryFile = "en-US.dic";
		public string UserFile = string.Empty;

		/// <summary>
		/// True when the dictionary file exists, so words can be checked.
		/// </summary>
		public bool Available
		{
			get { return File.Exists(Path.Combine(DictionaryFolder, DictionaryFile)); }
		}

		public bool Contains(string Word)
		{
			if (pWords == null)
			{
				pWords = new Hashtable(StringComparer.OrdinalIgnoreCase);
				Load(Path.Combine(DictionaryFolder, DictionaryFile));
				if (UserFile != string.Empty) Load(UserFile);
			}
			return pWords.Contains(Word);
		}

		private void Load(string FileName)
		{
			if (!File.Exists(FileName))
				return;
			foreach (string line in File.ReadAllLines(FileName))
			{
				string word = line.Split('/')[0].Trim();
				if (word != string.Empty) pWords[word] = null;
			}
		}

		public void Dispose()
		{
			pWords = null;
		}
	}
}

namespace Caltanex
{
	/// <summary>
	/// Checks text against a WordDictionary and shows the user the words it doesn't know.
	/// </summary>
	public class Spelling : IDisposable
	{
		public bool IgnoreHtml = false;
		public bool IgnoreWordsWithDigits = false;
		public Caltanex.Dictionary.WordDictionary Dictionary = new Caltanex.Dictionary.WordDictionary();

		/// <summary>
		/// The unknown words of the text (none when there is no dictionary file); when there are
		/// some, they are shown in a message. Returns true when every word is known.
		/// </summary>
		public bool SpellCheck(string Text)
		{
			if (Text == null || !Dictionary.Available)
				return true;
			if (IgnoreHtml)
				Text = Regex.Replace(Text, "<[^>]*>", " ");
			StringBuilder unknown = new StringBuilder();
			foreach (Match m in Regex.Matches(Text, @"[\w']+"))
			{
				string word = m.Value.Trim('\'');
				if (word == string.Empty || (IgnoreWordsWithDigits && Regex.IsMatch(word, @"\d")) || Dictionary.Contains(word))
					continue;
				if (unknown.ToString().IndexOf(word + "\r\n") < 0)
					unknown.Append(word + "\r\n");
			}
			if (unknown.Length == 0)
				return true;
			MessageBox.Show("These words are not in the dictionary:\r\n\r\n" + unknown.ToString(), "Check Spelling", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}

		public void Dispose()
		{
		}
	}
}
