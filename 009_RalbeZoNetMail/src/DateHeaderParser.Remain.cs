namespace RalbeZo.Net.Mail
{
    using System;

    internal partial class DateHeaderParser
    {
        /// <summary>
        /// Builds the date from the parts read and takes the time zone that follows the time:
        /// "+hhmm", "-hhmm" or GMT/UT/Z. The date is then given in local time.
        /// </summary>
        private void RemainCheck(string with)
        {
            time = new DateTime(year, month, day, hour, minute, second);

            if (with.StartsWith("+") || with.StartsWith("-"))
            {
                int offset = ConvTimeZone(with);
                time = ChangeLocal(time.AddMinutes(with[0] == '+' ? -offset : offset));
            }
            else if (with == "GMT" || with == "UT" || with == "UTC" || with == "Z")
            {
                time = ChangeLocal(time);
            }
        }
    }
}
