using System;


namespace Caltanex {
    /// <summary>
    /// Encapsulates date and time conversion and other functions.
    /// </summary>
    public class DateTimeEx {
        private DateTimeEx() { }

        /// <summary>
        /// Encapsulates date and time conversion and other functions for Integers that
        /// represent local time.  
        /// </summary>
        /// <remarks>
        /// The time in an Integer can be the number of minutes since midnight for any 
        /// day.  For example, 1:37 AM would be 97 and 1:37 PM would be 817.
        /// </remarks>
        public class LocalTimes {
            private LocalTimes() { }

            /// <summary>
            /// Converts a DateTime value to an Integer representation
            /// </summary>
            /// <param name="theTime">DateTime value to convert</param>
            /// <returns>Integer</returns>
            public static int ToLocalInt(DateTime theTime) {
                // Minutes since midnight, e.g. 13:37 gives 13*60+37 = 817; the date part is
                // dropped.
                return theTime.Hour * 60 + theTime.Minute;
            }

            /// <summary>
            /// Converts an object to an integer representation of local time
            /// </summary>
            /// <param name="theTime">Object to convert from</param>
            /// <returns>Integer</returns>
            public static int ToLocalInt(object theTime) {
                // -1 marks an empty or unconvertible input, since valid results are 0..1439.
                if (Validation.Empty(theTime))
                    return -1;

                try {
                    DateTime td = Convert.ToDateTime(theTime);
                    return ToLocalInt(td);
                }
                catch {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Encapsulates date and time conversion and other functions for Integers that
        /// represent Universal Coordinated Time .  
        /// </summary>
        /// <remarks>
        /// The time in an Integer can be the number of minutes since midnight for any 
        /// day.  For example, 1:37 AM would be 97 and 1:37 PM would be 817.
        /// </remarks>
        public class UTCTimes {
            private UTCTimes() { }

        /// <summary>
        /// Converts a DateTime value in UTC time to Local Time.
        /// </summary>
        /// <param name="UTC">DateTime value to convert.  Must be UTC time.</param>
        /// <returns>DateTime in local time</returns>
            public static DateTime ToLocalTime(object UTC) {
                if (Validation.Empty(UTC))
                    return DateTime.MinValue;

                return ToLocalTime(Convert.ToDateTime(UTC));
            }

            /// <summary>
            /// Converts a DateTime value in UTC time to Local Time.
            /// </summary>
            /// <param name="UTC">DateTime value to convert.  Must be UTC time.</param>
            /// <returns>DateTime in local time</returns>
            public static DateTime ToLocalTime(DateTime UTC) {
                // The time is moved onto 1/1/1900 before conversion, so the offset used is that
                // date's, the same as IntTimes.Local.ToUTCTime uses when the times are stored.
                return new DateTime(1900, 1, 1, UTC.Hour, UTC.Minute, UTC.Second).ToLocalTime();
            }

            /// <summary>
            /// Converts a DateTime value in UTC time to Integer expression
            /// </summary>
            /// <param name="theTime">DateTime Value to convert.  Must be in UTC time.</param>
            /// <returns>Integer of local time</returns>
            public static int ToLocalInt(DateTime theTime) {
                return ToLocalInt((object)theTime);
            }

            /// <summary>
            /// Converts an object to an integer representation of Universal Coordinated Time
            /// </summary>
            /// <param name="theTime">Object to convert from</param>
            /// <returns>Integer</returns>
            public static int ToLocalInt(object theTime) {
                // A value equal to 1/1/1900 at midnight is treated as empty and gives -1, so
                // midnight on that date cannot be converted.
                if (Validation.Empty(theTime))
                    return -1;

                DateTime td;
                int theInt;
                try {
                    if (Convert.ToDateTime(theTime) == DateTime.Parse("1/1/1900"))
                        return -1;
                    // Only hours and minutes are kept; seconds are discarded before the offset is
                    // added.
                    td = Convert.ToDateTime("1/1/1900 " + Convert.ToDateTime(theTime).ToString("HH:mm"));
                    // Adding the offset turns a universal time into local time, e.g. 17:00 with an
                    // offset of -5 hours gives 12:00, i.e. 720.
                    td = td.Add(TimeZone.CurrentTimeZone.GetUtcOffset(td));
                    // Adding the offset can cross midnight; Hour and Minute keep only the wrapped
                    // time of day, e.g. 02:00 with -5 hours gives 21:00, i.e. 1260.
                    theInt = td.Hour * 60 + td.Minute;
                }
                catch {
                    theInt = -1;
                }
                return theInt;
            }
        }


        /// <summary>
        /// Encapsulates date and time conversion and other functions for Integers.  
        /// </summary>
        /// <remarks>
        /// The time in an Integer can be the number of minutes since midnight for any 
        /// day.  For example, 1:37 AM would be 97 and 1:37 PM would be 817.
        /// </remarks>
        public class IntTimes {
            /// <summary>
            /// Converts an Integer to a DateTime representation
            /// </summary>
            /// <param name="IntTime">Integer to convert</param>
            /// <returns>DateTime</returns>
            public static DateTime ToTime(int IntTime) {
                // Values of 1440 or more give an hour of 24 or more, which DateTime.Parse rejects.
                int hr = IntTime / 60;
                int min = IntTime - (hr * 60);
                // The time is built as text and parsed with the current culture, e.g. 817 becomes
                // "1/1/1900 13:37".
                return DateTime.Parse("1/1/1900 " + hr + ":" + min);
            }

            /// <summary>
            /// Converts an Object to a DateTime representation
            /// </summary>
            /// <param name="IntTime">Object to convert</param>
            /// <returns>DateTime</returns>
            public static DateTime ToTime(object IntTime) {
                int convertedTime = ConvertEx.ToInt(IntTime);
                // Negative input is rejected here; the int overload does no such check.
                if (convertedTime < 0)
                    throw new ArgumentException("The Integer passed to ToUTCTime may not be negative.");

                return ToTime(convertedTime);
            }

            /// <summary>
            /// Encapsulates date and time conversion and other functions for Integers.  
            /// </summary>
            /// <remarks>
            /// The time in an Integer can be the number of minutes since midnight for any 
            /// day.  For example, 1:37 AM would be 97 and 1:37 PM would be 817.
            /// </remarks>
            public class UTC {
                private UTC() { }

                /// <summary>
                /// Converts a UTC int to a local int
                /// </summary>
                /// <param name="UTCInt">UTC Int</param>
                /// <returns>Local Int</returns>
                public static int ToLocal(int UTCInt) {
                    return ToLocal((object)UTCInt);
                }

                /// <summary>
                /// Converts a UTC int in an object to a local int
                /// </summary>
                /// <param name="UTCInt">UTC Int</param>
                /// <returns>Local Int</returns>
                public static int ToLocal(object UTCInt) {
                    // An empty value gives 0, so empty and midnight cannot be told apart in the
                    // result.
                    if (Validation.Empty(UTCInt)) return 0;

                    int convertedInt = ConvertEx.ToInt(UTCInt);
                    if (convertedInt < 0)
                        throw new ArgumentException("ToLocal does not accept negative UTC Integer representations of time.");
                    
                    // ToTime returns an unspecified-kind DateTime, which ToLocalTime treats as
                    // universal time.
                    DateTime dt = IntTimes.ToTime(convertedInt).ToLocalTime();
                    return dt.Hour * 60 + dt.Minute;
                }

                /// <summary>
                /// Converts a UTC int to a DateTime local time value
                /// </summary>
                /// <param name="UTCInt">UTC Int</param>
                /// <returns>DateTime (todays date)</returns>
                public static DateTime ToLocalTime(int UTCInt) {
                    return ToLocalTime((object)UTCInt);
                }

                /// <summary>
                /// Converts a UTC int to a DateTime local time value
                /// </summary>
                /// <param name="UTCInt">UTC Int</param>
                /// <returns>DateTime (todays date)</returns>
                public static DateTime ToLocalTime(object UTCInt) {
                    // Negative inputs are treated as midnight instead of throwing.
                    if (ConvertEx.ToInt(UTCInt) < 0)
                        UTCInt = 0;

                    string dt = "1/1/1900 ";
                    DateTime theTime = IntTimes.ToTime(UTCInt);
                    // Round-tripping through "HH:mm" text keeps hours and minutes only.
                    theTime = DateTime.Parse(dt + theTime.ToString("HH:mm"));

                    return theTime.ToLocalTime();
                }


                /// <summary>
                /// Converts a local int to a UTC DateTime.
                /// Prefer the .Hour and .Minute properties if you want an Integer 
                /// </summary>
                /// <param name="theInt">Local Integer representing time</param>
                /// <returns>UTC DateTime (Date == 1/1/1900)</returns>
                public static DateTime ToUTCTime(int theInt) {
                    return ToUTCTime((object)theInt);
                }



                /// <summary>
                /// Converts a local int to a UTC DateTime.
                /// Prefer the .Hour and .Minute properties if you want an Integer
                /// </summary>
                /// <param name="theInt">Local Integer representing time</param>
                /// <returns>UTC DateTime (Date == 1/1/1900)</returns>
                public static DateTime ToUTCTime(object theInt) {
                    // Null or DBNull gives midnight on today's date, not 1/1/1900 as the other
                    // results have.
                    if ( theInt == null || theInt == DBNull.Value )
                        return DateTime.Parse("12:00 AM") ;

                    int valInt = Convert.ToInt32(theInt);
                    int hr = valInt / 60;
                    int min = valInt - (hr * 60);

                    // The parsed time has unspecified kind, so ToUniversalTime treats it as local
                    // time.
                    return DateTime.Parse("1/1/1900 " + hr.ToString() + ":" + min.ToString()).ToUniversalTime();

                }
            }

            /// <summary>
            /// Encapsulates date and time conversion and other functions for Integers.  
            /// </summary>
            /// <remarks>
            /// The time in an Integer can be the number of minutes since midnight for any 
            /// day.  For example, 1:37 AM would be 97 and 1:37 PM would be 817.
            /// </remarks>
            public class Local {
                private Local() { }

                public static int ToUTC(int LocalInt) {
                    return ToUTC((object)LocalInt);
                }

                public static int ToUTC(object LocalInt) {
                    // Resolves to Local.ToUTCTime below; the result wraps at midnight like the
                    // other conversions.
                    DateTime dt = ToUTCTime(LocalInt);
                    return dt.Hour * 60 + dt.Minute;
                }

                /// <summary>
                /// Converts a local int to a UTC DateTime.
                /// Prefer the .Hour and .Minute properties if you want an Integer 
                /// </summary>
                /// <param name="LocalInt">Local Integer representing time</param>
                /// <returns>UTC DateTime (Date == 1/1/1900)</returns>
                public static DateTime ToUTCTime(int LocalInt) {
                    return ToUTCTime((object)LocalInt);
                }

                    

                /// <summary>
                /// Converts a local int to a UTC DateTime.
                /// Prefer the .Hour and .Minute properties if you want an Integer
                /// </summary>
                /// <param name="LocalInt">Local Integer representing time</param>
                /// <returns>UTC DateTime (Date == 1/1/1900)</returns>
                public static DateTime ToUTCTime(object LocalInt) {
                    if (LocalInt == null || LocalInt == DBNull.Value)
                        return DateTime.Parse("12:00 AM");

                    // Convert.ToInt32 throws for non-numeric input; there is no -1 fallback here.
                    int valInt = Convert.ToInt32(LocalInt);
                    int hr = valInt / 60;
                    int min = valInt - (hr * 60);

                    return DateTime.Parse("1/1/1900 " + hr.ToString() + ":" + min.ToString()).ToUniversalTime();

                }
            }
        }

    }
}
