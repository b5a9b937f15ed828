/*
 * Parses a date header by splitting it into upper-cased tokens and passing them down a chain of
 * checks that share one Tokenizer. DayCheck skips a token matching the weekday table and reads a
 * day number, MonthCheck reads a month name, NumberCheck reads a year, and GetTime looks for a
 * token holding an hour, minute and second. When a check cannot parse its token, it passes that
 * same token to the next check instead of consuming another one. Any field the tokens never supply
 * keeps its default: day 1, month 1, the current year, and midnight. Parse builds one instance per
 * input string and runs Analyze on it.
 */
namespace RalbeZo.Net.Mail
{
    using System;
    using System.Globalization;

    internal partial class DateHeaderParser
    {
        /// <summary>
        /// Holds the input as a fixed array of words plus a read index, so each NextToken call
        /// consumes exactly one word.
        /// </summary>
        private class Tokenizer
        {
            private int index;
            private string[] strings;
            
            internal Tokenizer(string text)
            {
                index = 0;
                if (text != null)
                {
                    System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
                    // Splitting on single spaces yields empty words for runs of spaces, and the
                    // length test below drops them; for example "  5   X " gives the tokens "5"
                    // and "X".
                    foreach (string word in text.Trim().ToUpper().Split(' '))
                    {
                        if (word != null && word.Trim().Length >= 1)
                        {
                            arrayList.Add(word);
                        }
                    }
                    strings = (string[])arrayList.ToArray(typeof(string));
                    return;
                }
                // Null text gives no tokens, so IsAtEnd is true at once and every NextToken
                // returns an empty string.
                strings = new string[0];
            }
            
            internal bool IsAtEnd
            {
                get
                {
                    return index >= strings.Length;
                }
            }
            
            internal string NextToken()
            {
                if (index >= strings.Length)
                {
                    return "";
                }
                // Parentheses, double quotes and exclamation marks are removed from each token as
                // it is handed out. Reading past the end returns an empty string instead of
                // throwing, so the checks can call this without testing IsAtEnd first.
                return strings[index++].Replace("(", "").Replace(")", "").Replace("\"", "").Replace("!", "");
            }
        }
        
        /// <summary>
        /// Sentinel returned by ConvMonth, ConvZone and ConvNum when a token does not match; each
        /// check compares against it to decide whether to fall through to the next check.
        /// </summary>
        private static int UNKNOWN_VALUE;
        private static string[] dayOfWeekString;
        private static string[] monthString;
        private Tokenizer mystr;
        private DateTime time;
        /// <summary>
        /// These defaults (day 1, month 1, the current year, 00:00:00) stay in place for any field
        /// the token chain never sets.
        /// </summary>
        private int day = 1;
        private int month = 1;
        private int year = System.DateTime.Now.Year;
        private int hour = 0;
        private int minute = 0;
        private int second = 0;
        
        private DateHeaderParser(string text)
        {
            mystr = new Tokenizer(text);
        }
        
        public System.DateTime Date
        {
            get
            {
                return time;
            }
        }
        
        /// <summary>
        /// Returns the 1-based position of the first month entry that the token equals or starts
        /// with. The entry is upper-cased because tokens are already upper-case; for example, a
        /// token starting with the ninth entry returns 9.
        /// </summary>
        private int ConvMonth(string withC)
        {
            for (int i = 0; i < monthString.Length; i++)
            {
                if (withC == monthString[i].ToUpper() || withC.StartsWith(monthString[i].ToUpper()))
                {
                    return i + 1;
                }
            }
            return UNKNOWN_VALUE;
        }
        
        /// <summary>
        /// Strips every leading and trailing '+' and '-', so the sign is lost. With more than two
        /// characters, the last two are minutes and the first two are hours: "+0530" becomes
        /// "0530", giving 30 + 5*60 = 330. Two or fewer characters count as hours, so "5" gives
        /// 300.
        /// </summary>
        private int ConvTimeZone(string withC)
        {
            withC = withC.Trim(new char[] { '+', '-' });
            if (withC.Length > 2)
            {
                string minutes = withC.Substring(withC.Length - 2);
                string hours = withC.Substring(0, 2);
                return ConvIntValue(minutes) + ConvIntValue(hours) * 60;
            }
            return ConvIntValue(withC) * 60;
        }
        
        /// <summary>
        /// Same prefix match as ConvMonth, but against the weekday table and without upper-casing
        /// the entries. It returns the 1-based position of the match, or the sentinel.
        /// </summary>
        private int ConvZone(string withC)
        {
            for (int i = 0; i < dayOfWeekString.Length; i++)
            {
                if (withC == dayOfWeekString[i] || withC.StartsWith(dayOfWeekString[i]))
                {
                    return i + 1;
                }
            }
            return UNKNOWN_VALUE;
        }
        
        /// <summary>
        /// Any failure, including null, non-digits or int overflow, is caught and reported as the
        /// sentinel rather than thrown.
        /// </summary>
        private int ConvNum(string withC)
        {
            try
            {
                return int.Parse(withC, NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return UNKNOWN_VALUE;
            }
        }
        
        /// <summary>
        /// Unlike ConvNum, any failure here returns 0, so an unparseable hour, minute or second
        /// becomes 0 instead of stopping the parse.
        /// </summary>
        private int ConvIntValue(string str)
        {
            try
            {
                return System.Convert.ToInt32(str, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Scans forward from the given token to the first one containing the separator, then
        /// splits it on ':' into up to three fields. For example, "10:30" sets hour 10 and minute
        /// 30 and leaves second at 0.
        /// </summary>
        private void GetTime(string with)
        {
            do
            {
                string aString = string.Intern("\u003a");
                if (with.IndexOf(aString) != -1)
                {
                    string[] array = with.Split(':');
                    if (array.Length > 0)
                    {
                        hour = ConvIntValue(array[0]);
                    }
                    if (array.Length > 1)
                    {
                        minute = ConvIntValue(array[1]);
                    }
                    if (array.Length > 2)
                    {
                        second = ConvIntValue(array[2]);
                    }
                    break;
                }
                with = mystr.NextToken();
            }
            while (!mystr.IsAtEnd);
        }
        
        /// <summary>
        /// If the tokenizer has already handed out its last token, this returns without using the
        /// token. Otherwise a numeric token becomes the year and the next token is searched for the
        /// time, while a non-numeric token is passed straight to GetTime.
        /// </summary>
        private void NumberCheck(string with)
        {
            if (mystr.IsAtEnd)
            {
                return;
            }
            int num = ConvNum(with);
            if (num == UNKNOWN_VALUE)
            {
                GetTime(with);
                return;
            }
            year = num;
            string nextString = mystr.NextToken();
            GetTime(nextString);
        }
        
        /// <summary>
        /// A matching month name sets month and moves on to the next token; otherwise the same
        /// token is retried as the year.
        /// </summary>
        private void MonthCheck(string with)
        {
            if (mystr.IsAtEnd)
            {
                return;
            }
            int num = ConvMonth(with);
            if (num == UNKNOWN_VALUE)
            {
                NumberCheck(with);
                return;
            }
            month = num;
            NumberCheck(mystr.NextToken());
        }
        
        /// <summary>
        /// Trace for the tokens "5", a month name, "2003", "10:30:00": day 5, then the month, then
        /// year 2003, then hour 10 and minute 30. A leading token matching the weekday table is
        /// skipped first.
        /// </summary>
        private void DayCheck(string with)
        {
            if (mystr.IsAtEnd)
            {
                return;
            }
            if (ConvZone(with) != UNKNOWN_VALUE)
            {
                with = mystr.NextToken();
            }
            int num = ConvNum(with);
            if (num == UNKNOWN_VALUE)
            {
                MonthCheck(with);
                return;
            }
            day = num;
            MonthCheck(mystr.NextToken());
        }
        
        /// <summary>
        /// The check chain consumes the tokens it uses from the shared tokenizer, so the second
        /// NextToken here receives whatever the chain left unread.
        /// </summary>
        private void Analyze()
        {
            DayCheck(mystr.NextToken());
            RemainCheck(mystr.NextToken());
        }
        
        /// <summary>
        /// Adds the machine's UTC offset, in seconds, to the value; the offset is taken for the
        /// current moment, not for the date being shifted.
        /// </summary>
        private System.DateTime ChangeLocal(System.DateTime Xshift)
        {
            return Xshift.AddSeconds((double)System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).
                TotalSeconds);
        }
        
        /// <summary>
        /// Each call builds a fresh parser, so no field state carries over between calls.
        /// </summary>
        internal static System.DateTime Parse(string str)
        {
            DateHeaderParser mailDate = new DateHeaderParser(str);
            
            mailDate.Analyze();
            return mailDate.Date;
        }
        
        /// <summary>
        /// ConvZone and ConvMonth turn a match's position in these tables into its number, so
        /// reordering the seven or twelve entries changes the values they return.
        /// </summary>
        static DateHeaderParser()
        {
            UNKNOWN_VALUE = -9999999;
            dayOfWeekString = new string[7] {
				string.Intern("\u0053\u0055\u004e"), string.Intern("\u004d\u004f\u004e"), string.Intern("\u0054\u0055\u0045"), string.Intern("\u0057\u0045\u0044"), 
				string.Intern("\u0054\u0048\u0055"), string.Intern("\u0046\u0052\u0049"), string.Intern("\u0053\u0041\u0054")}
            ;
            monthString = new string[12] {
				string.Intern("\u004a\u0061\u006e"), string.Intern("\u0046\u0065\u0062"), string.Intern("\u004d\u0061\u0072"), string.Intern("\u0041\u0070\u0072"), 
				string.Intern("\u004d\u0061\u0079"), string.Intern("\u004a\u0075\u006e"), string.Intern("\u004a\u0075\u006c"), string.Intern("\u0041\u0075\u0067"), 
				string.Intern("\u0053\u0065\u0070"), string.Intern("\u004f\u0063\u0074"), string.Intern("\u004e\u006f\u0076"), string.Intern("\u0044\u0065\u0063")}
            ;
        }
    }
}
