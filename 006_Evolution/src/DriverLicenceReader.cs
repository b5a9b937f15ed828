/*
 * Parses card data that a stripe reader types into a text box as keystrokes. ParseDriverLicence
 * runs on each KeyPress: it swallows the card's control characters, buffers the rest in CardValue,
 * and treats each '?' as the end of a track. The first track is split at '^', '$' and ',' into
 * name parts, gender, country and address. The second is read at fixed positions for the licence
 * value, sex and date of birth. The state then resets and Complete is raised with the collected
 * values.
 */
using System;
using System.IO.Ports ;
using System.Windows.Forms ;

namespace Evolution
{
	/// <summary>
	/// Summary description for DriverLicenceReader.
	/// </summary>
	public class DriverLicenceReader
	{
		string CardValue = string.Empty ;
		bool ReadingCard = false ;
		/// <summary>
		/// 1 while the first track is read, 2 after it is parsed; set back to 1 when the second
		/// track completes.
		/// </summary>
		int TrackNo = 1 ;
		string Address = string.Empty ;
		string Name = string.Empty ;
		string DriversLicence = string.Empty ;
		/// <summary>
		/// Keeps its previous value, DateTime.MinValue at first, when the culture's date pattern is
		/// not one of those listed below.
		/// </summary>
		DateTime DOB ;
		string Sex = "M" ;
		/// <summary>
		/// Passed as the first argument when Complete is raised.
		/// </summary>
		object Sender = null ;


		public event CardReadComplete Complete ;
		public DriverLicenceReader(object Sender)
		{
			this.Sender = Sender ;
		}
		public void ParseDriverLicence (ref KeyPressEventArgs e)
		{
			// use this method with the keyPress event for a text box 
			// and it will parse the records into the correct 
			// no need for the user to to type in , $ or ^ characters 
			// also handles keystroke produced from card if the cursor is in the text box 
			//client code handles scanner readings 
			if (e.KeyChar == '\0')
			{
				e.Handled = true;
				return;
			}
						
			if ((ReadingCard == false) && (e.KeyChar == '%')) 
			{ 
				// indicates start of track 1 - check this before seeing if we are reading a track
				ReadingCard = true ;
				this.CardValue = string.Empty ;
				e.Handled = true ;
				return ; 
			}
			if ((ReadingCard == true) && (e.KeyChar == '%')) 
			{
				// indicates start of number track 
				e.Handled = true ;
				return ; 
			}
			if ((ReadingCard == true) && (e.KeyChar == Convert.ToChar("\r")))
			{
				// no processing for carriage returns 
				e.Handled = true ;
				return ; 
			}
			if ((ReadingCard == true) && (e.KeyChar == '?'))
			{
				// indicates end of track read 
				e.Handled = true ;
				int p ;
				int q ;
				string Surname ;
				string Given ;
				string Middle ;
				string Gender ;
				string Address2 ;
				string DOBYear ;
				string DOBMonth ;
				string DOBDate ;
				string Country ;

				// Track 1 as parsed: two characters of Country, Surname up to the first '^', the
				// given name up to the next '$' less its last character, then the middle name up
				// to the next ','. One Gender character follows the comma, then Address2 runs from
				// the next '^' to the following '$', less one character. A missing marker makes
				// IndexOf return -1 and Substring throw.
				if (this.TrackNo == 1)
				{
					Console.WriteLine (this.CardValue);
					Country = CardValue.Substring(0,2).ToUpper();
					p = this.CardValue.IndexOf ("^");
					Surname = CardValue.Substring (2, p - 2);
					Surname = Surname.Substring(0,1).ToUpper() + Surname.Substring(1);
					q = this.CardValue.IndexOf ("$", p);
					Given = this.CardValue.Substring (p + 1, q - p - 2);
					Given = Given.Substring(0,1).ToUpper() + Given.Substring(1);
					p = this.CardValue.IndexOf ( "," , q);
					Middle = CardValue.Substring (q + 1, p - q - 1);
					if (Middle.Length > 0)
						Middle = Middle.Substring(0,1).ToUpper() + Middle.Substring(1);
					q = this.CardValue.IndexOf ("^" , p);
					Gender = this.CardValue.Substring (p+1, 1).ToUpper();
					p = this.CardValue.IndexOf ("$", q);
					Address2 = this.CardValue.Substring (q + 1, p - q - 2);
					
					// Address holds Address2, then Surname and Country; Name collects given name,
					// middle name and gender, and track 2 appends the title.
					this.Address = Address2 + "\r\n" + Surname + ", " + Country + "\r\n" ; 
					this.Name =  Given + ", " + Middle + ", " + Gender + ", " ;
					
					this.CardValue = string.Empty; 
					this.TrackNo++;
					return ;
				}
				else
				{
					// Track 2 is read by fixed positions: 15 characters from index 52 form the
					// licence value, whose characters 8-9, 13-14 and 11-12 are taken as the year,
					// day and month digits.
					DriversLicence = CardValue.Substring(52,15).ToUpper() ;
					if (this.DriversLicence != string.Empty)
					{
						this.Address += CardValue.Substring(2,7).Replace(" ","").ToUpper() ;
						DOBMonth = DriversLicence.Substring(11,2) ;
						DOBDate = DriversLicence.Substring(13,2); 
						DOBYear = DriversLicence.Substring(8,2); 
						// A leading 5 or 6 in the month digits becomes 0 or 1, so 53 becomes 03
						// and 61 becomes 11.
						if (DOBMonth.Substring(0,1) == "5")
						{
							DOBMonth = "0" + DOBMonth.Substring(1,1) ;  
						}	
						else if (DOBMonth.Substring(0,1) == "6")
						{
							DOBMonth = "1" + DOBMonth.Substring(1,1) ;
						}
						
						// The character at index 29 sets the title and Sex; any other character
						// leaves Sex at its previous value, "M" at first.
						switch (CardValue.Substring(29,1).ToUpper())
						{
							case "M": 
								this.Name += "Mr." ; 
								this.Sex = "M";
								break ;
							case "F": 
								this.Name += "Ms." ; 
								this.Sex = "F";
								break ;
						}
						// The parts are ordered to match the current culture's short date pattern
						// before DateTime.Parse; the year has two digits, so the calendar's
						// two-digit-year rule chooses the century.
						if ((System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "M/d/yyyy") || 
						    (System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "MM/d/yyyy") || 
						    (System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "M/d/yy") ||
						    (System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "MM/dd/yyyy"))
						{
							DOB = DateTime.Parse (DOBMonth + "/" + DOBDate + "/" + DOBYear);
						}
						else if ((System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "d/M/yyyy") || 
						    (System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "d/MM/yyyy") || 
						    (System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "d/M/yy") ||
						    (System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "dd/MM/yyyy"))
						{
							DOB = DateTime.Parse (DOBDate + "/" + DOBMonth  + "/"  + DOBYear);
						}
					}
					
					// State is reset before Complete is raised, so the next card starts clean even
					// if a handler throws.
					this.TrackNo = 1 ;
					this.ReadingCard = false ;
					this.CardValue = string.Empty ;
					if (this.Complete != null)
					{
						this.Complete (this.Sender, this.Name, this.Address, this.DOB, this.Sex, this.DriversLicence);
					}
					
				}
			}
			else if (ReadingCard == true)
			{
				// Any other key during a read is buffered and kept out of the text box; keys
				// outside a card read pass through untouched.
				this.CardValue += Convert.ToString (e.KeyChar) ;
				e.Handled = true ;
				return ; 
			}
			
		}

	}
}
