using System;
using System.Data;
using System.Text;
using System.Drawing;

namespace Caltanex.Text
{
	/// <summary>
	/// Values double as indexes into the comma-split name string only for LastName (0) and
	/// FirstName (1); Name maps Initial, Salutation and Suffix to slots 2, 3 and 4 itself, and
	/// MiddleInitial and Comma are not handled there.
	/// </summary>
	public enum NameParts : int
	{
		FirstName = 0, MiddleInitial = 1, LastName = 2, Salutation = 3, Suffix = 4, Comma = 5, Initial = 6
	}

	/// <summary>
	/// Only PhoneNumber and Extension are returned by Phone; CountryCode and NetworkCode yield an
	/// empty string.
	/// </summary>
	public enum PhoneParts : int
	{
		CountryCode = 0, NetworkCode = 1, PhoneNumber = 2, Extension = 3, PhoneExt = Extension
	}

	/// <summary>
	/// Address picks the line for each part from the line count, so these values are not line
	/// indexes.
	/// </summary>
	public enum AddressParts : int
	{
		Street = 0, Street2 = 1, City = 2, Prov = 3, Postal = 4, Country = 5
	}

	/// <summary>
	/// Parses and combines information pertaining to people's names, phone numbers and addresses.
	/// </summary>
	public class Parse
	{
		private Parse()
		{
		} // Class cannot be instantiated

		/// <summary>
		/// Parse the name from the name string based on LastName,FirstName.
		/// </summary>
		/// <param name="theName">The full name string.</param>
		/// <param name="nPart">The enum for which part to return.</param>
		/// <returns>The desired name part string</returns>
		public static string Name(string theName, NameParts nPart)
		{
			if (theName == null || theName.Length == 0)
			{
				return "";
			}
			else
			{
				// Every comma starts a new field, so a comma inside a name shifts all later parts
				// along by one.
				string[] nameParts = theName.Split(",".ToCharArray());
				try
				{
					switch (nPart)
					{
						case NameParts.FirstName:
							return nameParts[1].Trim();
						case NameParts.LastName:
							return nameParts[0].Trim();
						case NameParts.Initial:
							return nameParts[2].Trim();
						case NameParts.Salutation:
							return nameParts[3].Trim();
						case NameParts.Suffix:
							return nameParts[4].Trim();
						default:
							return string.Empty;
					}
				}
				catch
				{
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Parse the name with the parts that forms name in Caltanex.NameParts; ReverseFirstLast
		/// gives "First Last".
		/// </summary>
		public static string Name(string theName, Caltanex.NameParts nPart)
		{
			if (nPart == Caltanex.NameParts.ReverseFirstLast)
				return StringEx.Append(Name(theName, NameParts.FirstName), Name(theName, NameParts.LastName), " ");
			return Name(theName, (NameParts)(int)nPart);
		}

		/// <summary>
		/// Parse the phone number from the string.
		/// </summary>
		/// <param name="thePhoneNo">The string number (delimited with 'x' style extensions).</param>
		/// <param name="nPart">The enum for which part to return.</param>
		/// <returns>The number</returns>
		public static string Phone(string thePhoneNo, PhoneParts nPart)
		{
			// Validation.Empty decides what counts as empty here, so its rules also cover null
			// input.
			if (Validation.Empty(thePhoneNo))
				return string.Empty;

			string sPhone;
			switch (nPart)
			{
				case PhoneParts.PhoneNumber:
					// Both cases are tested for the marker, but the split point comes from the
					// lower-cased copy, so "x" and "X" are treated alike.
					if (thePhoneNo.IndexOf("x") > -1
						|| thePhoneNo.IndexOf("X") > -1)
					{
						// Everything before the marker, with the space in "555 1234 x12" trimmed.
						sPhone = thePhoneNo.Substring(0, thePhoneNo.ToLower().IndexOf("x")).Trim();
						if (!sPhone.StartsWith("+"))
						{
							// A leading "+" is added when missing; a number that opens with a
							// bracket gets "+ " so the bracket stays apart, for example "(555)
							// 1234" becomes "+ (555) 1234".
							if (sPhone.StartsWith("("))
								return "+ " + sPhone;
							else
								return "+" + sPhone;
						}
						else
						{
							return sPhone;
						}
					}
					else
					{
						if (!thePhoneNo.StartsWith("+"))
						{
							if (thePhoneNo.StartsWith("("))
								return "+ " + thePhoneNo;
							else
								return "+" + thePhoneNo;
						}
						else
						{
							return thePhoneNo;
						}
					}
				case PhoneParts.Extension:
					if (thePhoneNo.IndexOf("x") > -1
						|| thePhoneNo.IndexOf("X") > -1)
					{
						// Everything after the first marker is the extension, so "555 1234 x12"
						// gives "12".
						return thePhoneNo.Substring(thePhoneNo.ToLower().IndexOf("x") + 1).Trim();
					}
					else
					{
						return string.Empty;
					}
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Parse the address with the parts that forms name in Caltanex.AddressParts (numbered from
		/// 1).
		/// </summary>
		public static string Address(string theAddress, Caltanex.AddressParts nPart)
		{
			return Address(theAddress, (AddressParts)((int)nPart - 1));
		}

		/// <summary>
		/// Parse the address from the string.
		/// </summary>
		/// <param name="theAddress">The full address string (\n delimited).</param>
		/// <param name="nPart">The enum for which part to return.</param>
		/// <returns>The Requested Address Part</returns>
		public static string Address(string theAddress, AddressParts nPart)
		{
			int StreetPart = 0;
			int Street2Part = 0;
			int CityPart = 0;
			int PostalPart = 0;
			int CountryPart = 0;

			if (theAddress == null || theAddress.Length == 0)
			{
				return "";
			}
			else
			{
				// An index of -1 means the part is absent from this layout and returns an empty
				// string.
				string[] addressParts = theAddress.Split("\n".ToCharArray());
				// With six or more lines, the five-line layout is used only when the sixth line is
				// blank, such as after a trailing newline; otherwise only the street is read.
				if (addressParts.Length > 5)
				{
					if (addressParts[5].Trim().Length == 0)
					{
						StreetPart = 0;
						Street2Part = 1;
						CityPart = 2;
						PostalPart = 3;
						CountryPart = 4;
					}
					else
					{
						StreetPart = 0;
						Street2Part = -1;
						CityPart = -1;
						PostalPart = -1;
						CountryPart = -1;
					}
				}
				else
				{
					if (addressParts.Length == 5)
					{
						StreetPart = 0;
						Street2Part = 1;
						CityPart = 2;
						PostalPart = 3;
						CountryPart = 4;
					}
					else
					{
						if (addressParts.Length == 4)
						{
							// Four lines ending in a two-character line are read as having a
							// country code and no second street line; otherwise the last line is
							// taken as the postal code.
							if (addressParts[3].Trim().Length == 2)
							{
								StreetPart = 0;
								Street2Part = -1;
								CityPart = 1;
								PostalPart = 2;
								CountryPart = 3;
							}
							else
							{
								StreetPart = 0;
								Street2Part = 1;
								CityPart = 2;
								PostalPart = 3;
								CountryPart = -1;
							}
						}
						else
						{
							if (addressParts.Length == 3)
							{
								StreetPart = 0;
								Street2Part = -1;
								CityPart = 1;
								PostalPart = 2;
								CountryPart = -1;
							}
							else
							{
								if (addressParts.Length == 2)
								{
									StreetPart = 0;
									Street2Part = -1;
									CityPart = 1;
									PostalPart = -1;
									CountryPart = -1;
								}
								else
								{
									StreetPart = 0;
									Street2Part = -1;
									CityPart = -1;
									PostalPart = -1;
									CountryPart = -1;
								}
							}
						}
					}
				}

				switch (nPart)
				{
					case AddressParts.Street:
						return StreetPart > -1 ? addressParts[StreetPart].Trim() : "";
					case AddressParts.Street2:
						return Street2Part > -1 ? addressParts[Street2Part].Trim() : "";
					case AddressParts.City:
						if (CityPart == -1)
							return "";
						else
						{
							// The city line may hold "City, Prov"; City takes the text before the
							// first comma and Prov the text after it.
							if (addressParts[CityPart].IndexOf(",") > -1)
								return addressParts[CityPart].Split(",".ToCharArray())[0].Trim();
							else
								return addressParts[CityPart].Trim();
						}
					case AddressParts.Prov:
						if (CityPart == -1)
							return "";
						else
						{
							if (addressParts[CityPart].IndexOf(",") > -1)
								return addressParts[CityPart].Split(",".ToCharArray())[1].Trim();
							else
								return "";
						}
					case AddressParts.Postal:
						return PostalPart > -1 ? addressParts[PostalPart].Trim() : "";
					case AddressParts.Country:
						return CountryPart > -1 ? addressParts[CountryPart].Trim() : "";
					default:
						return "";
				}
			}
		}
	}
}

namespace Caltanex.Text
{
	/// <summary>
	/// Static string helpers; the private constructor stops instances being made.
	/// </summary>
	public class StringEx
	{
		private StringEx()
		{
		} // Do not allow direct instantiation

		/// <summary>
		/// Case-insensitive comparison under the current culture; this hides object.Equals for
		/// calls made through StringEx.
		/// </summary>
		public static bool Equals(string Item1, string Item2)
		{
			return string.Compare(Item1, Item2, true) == 0;
		}

		/// <summary>
		/// Truncates the specified string.
		/// </summary>
		/// <param name="stringItem">The string item.</param>
		/// <param name="MaxLength">The max length.</param>
		/// <returns>The truncated string</returns>
		/// <remarks>Used to truncate strings based on column lengths.</remarks>
		public static string Truncate(object stringItem, int MaxLength)
		{
			// The value is trimmed before it is measured, so surrounding spaces never count
			// towards MaxLength.
			if (Validation.Empty(stringItem))
			{
				return string.Empty;
			}
			else
			{
				string mString;

				mString = stringItem.ToString().Trim();
				if (mString.Length > MaxLength)
				{
					return mString.Substring(0, MaxLength);
				}
				else
				{
					return mString;
				}
			}
		}

		/// <summary>
		/// Truncates the specified string (ByRef).
		/// </summary>
		/// <param name="stringItem">The string item.</param>
		/// <param name="MaxLength">The max length.</param>
		/// <remarks>Used to truncate strings based on column lengths.</remarks>
		public static void Truncate(ref string stringItem, int MaxLength)
		{
			if (Validation.Empty(stringItem))
				return;

			stringItem = stringItem.Trim();
			if (stringItem.Length > MaxLength)
			{
				stringItem = stringItem.Substring(0, MaxLength);
			}
			else
			{
				stringItem = stringItem;
			}
		}

		/// <summary>
		/// Appends the specified string with a leading character.
		/// </summary>
		/// <param name="theString">The string reference.</param>
		/// <param name="ToAppend">To append.</param>
		/// <param name="LeadChars">The lead chars.</param>
		/// <returns>The modified string</returns>
		[CLSCompliant(false)]
		public static string Append(string theString, string ToAppend, string LeadChars)
		{
			// An empty ToAppend leaves theString unchanged, and an empty theString takes ToAppend
			// without LeadChars, so no separator ever leads or trails.
			if (ToAppend == null || ToAppend == string.Empty)
			{
				return theString;
			}

			if (theString == null || theString == string.Empty)
			{
				return ToAppend;
			}

			return theString += LeadChars + ToAppend;
		}

		/// <summary>
		/// Appends the specified string with a leading character (ByRef).
		/// </summary>
		/// <param name="theString">The string reference.</param>
		/// <param name="ToAppend">To append.</param>
		/// <param name="LeadChars">The lead chars.</param>
		public static void Append(ref string theString, string ToAppend, string LeadChars)
		{
			if (ToAppend == null || ToAppend == string.Empty)
			{
				return;
			}

			if (theString == null || theString == string.Empty)
			{
				theString = ToAppend;

				return;
			}

			if (ToAppend != "")
			{
				theString += LeadChars + ToAppend;
			}
		}

		/// <summary>
		/// Appends the specified string with a leading character (ByRef).
		/// </summary>
		/// <param name="theString">The string reference.</param>
		/// <param name="ToAppend">To append.</param>
		/// <param name="LeadChars">The lead chars.</param>
		/// <param name="IncludeBlanks">if set to <c>true</c> [include blanks].</param>
		public static void Append(ref string theString, string ToAppend, string LeadChars, bool IncludeBlanks)
		{
			// With IncludeBlanks an empty ToAppend still adds LeadChars, which keeps a slot for
			// each field, for example "a,,c"; null is always skipped.
			if (ToAppend == null || ToAppend == string.Empty && !IncludeBlanks)
			{
				return;
			}

			if (theString == null || theString == string.Empty)
			{
				theString = ToAppend;

				return;
			}

			if (ToAppend != "" || IncludeBlanks)
			{
				theString += LeadChars + ToAppend;
			}
		}

		/// <summary>
		/// Removes unspecified chars from a string.
		/// </summary>
		/// <param name="txt">The text to remove char from.</param>
		/// <param name="chars">The characters.</param>
		/// <returns></returns>
		public static string Strip(string txt, char[] chars)
		{
			bool blnKeep = true;
			StringBuilder sNewString = new StringBuilder();

			//Loop through each character of the supplied
			//TXT string
			for (int i = 0; i < txt.Length; i++)
			{
				blnKeep = false;
				foreach (char s in chars)
				{
					if (txt.Substring(i, 1).ToUpper() == s.ToString().ToUpper())
					{
						blnKeep = true;
						break;
					}
				}

				if (blnKeep)
				{
					sNewString.Append(txt.Substring(i, 1));
				}
			}
			return sNewString.ToString();
		} //public static string Strip(string txt, char[] chars)

		/// <summary>
		/// Returns the text between two strings.
		/// </summary>
		/// <param name="OriginalString">The full string.</param>
		/// <param name="StartChars">The start chars.</param>
		/// <param name="EndChars">The end chars.</param>
		/// <returns>The string within the start and end</returns>
		public static string Between(string OriginalString, string StartChars, string EndChars)
		{
			int StartPos = 0;
			int EndPos = OriginalString.Length;

			//Find the position of the starting string
			if (StartChars != null && StartChars != string.Empty)
				StartPos = OriginalString.ToUpper().IndexOf(StartChars);

			//Find the position of the ending string
			if (EndChars != null && EndChars != string.Empty)
				EndPos = OriginalString.ToUpper().IndexOf(EndChars, StartChars == null || StartChars == string.Empty ? 0 : StartPos + 1);

			//If either char is left as -1
			if (StartPos == -1 || EndPos == -1)
				throw new IndexOutOfRangeException("'" + StartChars + "' or '" + EndChars + "' does not exist in " + OriginalString + ".");

			//Check to make sure the start and end chars are not
			//backwards
			if (StartPos > EndPos)
				throw new IndexOutOfRangeException("'" + StartChars + "' appears AFTER '" + EndChars + "'");

			//Make sure there is a position
			if (StartPos >= EndPos - 1)
			{
				return string.Empty;
			}
			else if ((StartChars == null || StartChars == string.Empty) && EndPos == OriginalString.Length)
			{
				return OriginalString;
			}
			else if (StartChars == null || StartChars == string.Empty)
			{
				return OriginalString.Substring(0, EndPos);
			}
			else if (EndPos == OriginalString.Length)
			{
				return OriginalString.Substring(StartPos + 1, EndPos - StartPos - 1);
			}
			else
			{
				return OriginalString.Substring(StartPos + 1, EndPos - StartPos - 1);
			}
		} //public static string Between(string OriginalString, string StartChars, string EndChars)

		/// <summary>
		/// Hash up a string with SHA512
		/// </summary>
		/// <param name="ClearText">The clear text.</param>
		/// <returns>The hashed up string</returns>
		public static string Hash(string ClearText)
		{
			System.Security.Cryptography.SHA512Managed oMan = new System.Security.Cryptography.SHA512Managed();
			byte[] baClear = System.Text.Encoding.UTF8.GetBytes(ClearText);
			// Output is the 64 hash bytes as hex pairs joined by dashes, 191 characters in all;
			// the text is hashed as UTF-8 bytes with no salt.
			return BitConverter.ToString(oMan.ComputeHash(baClear));
		}

		/// <summary>
		/// Removes the specified leading or trailing text together with its separator
		/// </summary>
		/// <param name="theString">The string.</param>
		/// <param name="ToRemove">To remove.</param>
		/// <param name="LeadChars">The lead chars.</param>
		/// <returns>The modified string</returns>
		public static string Remove(string theString, string ToRemove, string LeadChars)
		{
			// Removes only a front match followed by LeadChars, or otherwise LeadChars followed by
			// ToRemove; Replace removes every occurrence of that text and is case-sensitive,
			// although the front check ignores case.
			if (theString.Length < ToRemove.Length)
			{
				return "";
			}
			//The string matches exactly
			if (theString.ToUpper() == ToRemove.ToUpper())
			{
				return "";
			}

			//The text being replaced is in the front of the string
			if (theString.Substring(0, ToRemove.Length).ToUpper() == ToRemove.ToUpper())
			{
				return theString.Replace(ToRemove + LeadChars, "");
			}
			else
			{
				//It's assumed that the text being replaced is a the end of the string
				return theString.Replace(LeadChars + ToRemove, "");
			}
		}

		/// <summary>
		/// Draws the text to graphic surface.
		/// </summary>
		/// <param name="Surface">The graphic surface.</param>
		/// <param name="Text">The text.</param>
		/// <param name="theFont">The font.</param>
		/// <param name="sb">The sb.</param>
		/// <param name="theRect">The rect.</param>
		/// <param name="sf">The sf.</param>
		/// <returns>The measured size of the drawn text</returns>
		public static SizeF DrawText(Graphics Surface, string Text, Font theFont, SolidBrush sb, RectangleF theRect, StringFormat sf)
		{
			Surface.DrawString(Text, theFont, sb, theRect, sf);
			// The height is measured with the same width and format used for drawing, so it
			// matches the wrapped text.
			return Surface.MeasureString(Text, theFont, System.Convert.ToInt32(theRect.Width), sf);
		}

		/// <summary>
		/// Draws text to a surface, and returns the remaining rectangle.
		/// </summary>
		/// <param name="Surface">The graphics surface.</param>
		/// <param name="Text">The text.</param>
		/// <param name="theFont">The font.</param>
		/// <param name="sb">The brush.</param>
		/// <param name="theRect">The rect.</param>
		/// <param name="sf">The text format.</param>
		/// <returns>Remaining rectangle</returns>
		public static RectangleF DrawTextRect(Graphics Surface, string Text, Font theFont, SolidBrush sb, RectangleF theRect, StringFormat sf)
		{
			Surface.DrawString(Text, theFont, sb, theRect, sf);
			SizeF newSize;
			newSize = Surface.MeasureString(Text, theFont, System.Convert.ToInt32(theRect.Width), sf);
			// The next block of text starts directly under this one; the height can go negative
			// when the text overflows the rectangle.
			return new RectangleF(theRect.X, theRect.Y + newSize.Height, theRect.Width, theRect.Height - newSize.Height);
		}

		/// <summary>
		/// Strips the string of all characters except numbers.
		/// </summary>
		/// <param name="txt">The string.</param>
		/// <param name="IncludeDecimals">if set to <c>true</c> decimal separators are kept.</param>
		/// <returns>Returns only numbers within a string</returns>
		public static string Numbers(string txt, bool IncludeDecimals)
		{
			//Loop through each character of the supplied
			//TXT string
			StringBuilder sNewString = new StringBuilder();

			for (int i = 0; i < txt.Length; i++)
			{
				// The decimal separator comes from the current culture, so "1.5" keeps its point
				// only under a culture that uses "."; signs are always dropped.
				if (char.IsNumber(txt, i)
					|| txt.Substring(i, 1) == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
					  && IncludeDecimals != false)
				{
					sNewString.Append(txt.Substring(i, 1));
				}
			}
			return sNewString.ToString();
		} //public static string Numbers(string txt, bool IncludeDecimals)
	} //public class StringEx
}
