using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices; // for dll capabilities
using System.Data.SqlClient;

namespace Caltanex
{
    internal class Common
    {
        /// <summary>
        /// Returns the caller's number unchanged when translation fails; on success the dialable
        /// string, read at its offset in the returned buffer, in the ANSI code page of the import.
        /// </summary>
        public static string TranslatePhoneNumber(string PhoneNumber)
        {
            byte[] b = null;
            LineTranslateOutput TranslateOutput = new LineTranslateOutput();
            LineErrReturn ret = GetTranslateAddress(PhoneNumber, ref TranslateOutput, ref b);
            System.Console.WriteLine(ret);

            // Any status other than LINEERR_NONE leaves the input as the result.
            if (ret != LineErrReturn.LINEERR_NONE) return PhoneNumber;
            PhoneNumber = System.Text.Encoding.Default.GetString(b, (int)TranslateOutput.dwDialableStringOffset, (int)TranslateOutput.dwDialableStringSize).TrimEnd('\0');
            System.Console.WriteLine(PhoneNumber);

            return PhoneNumber;
        }

        /// <summary>
        /// Calls lineTranslateAddress repeatedly, growing the buffer until the size TAPI reports as
        /// needed fits, then copies the filled block into totalbuffer.
        /// </summary>
        internal static LineErrReturn GetTranslateAddress(string DialNumber, ref LineTranslateOutput TranslateOutput, ref byte[] totalbuffer)
        {

            int iBuffSize = 1;
            // The managed size of the output structure is the smallest block TAPI can be handed.
            int iAllocSize = Marshal.SizeOf(TranslateOutput); // our initial memory requirement
            int lastsize = iAllocSize;
            int neededsize = iAllocSize;
            bool tryagain = true;
            LineErrReturn SuppliedStatus = LineErrReturn.LINEERR_STRUCTURETOOSMALL;

            // loop to keep trying as the needed amounts will change
            while (tryagain)
            {
                // Only grows the buffer when TAPI asked for more than it got last time; equal or
                // smaller sizes keep the one-byte minimum.
                if (neededsize - lastsize > 0) // this catches a zero condition
                {
                    iBuffSize = neededsize - iAllocSize + 1;
                }
                else // assign a one byte buffer on 
                {
                    iBuffSize = 1;
                }

                // The structure already holds one array element, so the extra space is iBuffSize -
                // 1. Example: header 24, needed 100 gives iBuffSize 77 and dwTotalSize 100.
                TranslateOutput.dwTotalSize = (uint)(iBuffSize + iAllocSize - 1); // (iBuffSize-1 is for the extra array elemnt declared in the array by default)

                // Allocated from neededsize, which equals dwTotalSize once TAPI has reported a
                // need.
                IntPtr pstructureptr = Marshal.AllocHGlobal(neededsize);
                Marshal.StructureToPtr(TranslateOutput, pstructureptr, true);
                // now we have to pass a ptr to our structure for TAPI to deal with and know what it was
                SuppliedStatus = WinAPI.lineTranslateAddress(
                    IntPtr.Zero,
                    5,
                                    0x00020000,
                                    DialNumber,
                                                        0,
                                                        LineTranslateOption.LINETRANSLATEOPTION_FORCELD,
                                    pstructureptr);


                //marshall the unmanaged memory to the structure
                Marshal.PtrToStructure(pstructureptr, TranslateOutput);
                // Both sizes are read back before the memory is freed, because the next pass sizes
                // its allocation from them.
                lastsize = Convert.ToInt32(TranslateOutput.dwTotalSize);
                neededsize = Convert.ToInt32(TranslateOutput.dwNeededSize);


                // Retries while the call succeeded but reported more space than was supplied, or
                // while it returned LINEERR_STRUCTURETOOSMALL.
                tryagain = (SuppliedStatus == LineErrReturn.LINEERR_NONE) && (neededsize > lastsize) ||
                                            (SuppliedStatus == LineErrReturn.LINEERR_STRUCTURETOOSMALL);

                if (!tryagain)
                {
                    // Copied before the free below, since the unmanaged block does not survive
                    // this pass.
                    totalbuffer = new byte[lastsize];
                    Marshal.Copy(pstructureptr, totalbuffer, 0, lastsize);
                }
                //IF NOT SUCCESSFUL we should clean up the memory TAPI wants more than we have so we will clean up now
                // and try again after TAPI tells us what it wants

                Marshal.FreeHGlobal(pstructureptr); // we free it to try again 
                // do one more loop with the new values we should have in place to get all the text we need
                // so we allocate more memory to contain and return all we need from TAPI

            }
            return SuppliedStatus;
        }

        /// <summary>
        /// This function takes the name of a file and returns nothing but the path of the file
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static string Path(string FileName)
        {
            // A trailing backslash is added so a file name can be appended directly.
            string strPath = System.IO.Path.GetDirectoryName(FileName);
            if (!strPath.EndsWith("\\")) strPath += "\\";
            return strPath;
        }

        public static string ReturnClipBoardText()
        {
            // With no text on the clipboard the result is an empty string, not null.
            if (!Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                return string.Empty;
            }

            return ConvertEx.ToString(Clipboard.GetDataObject().GetData(DataFormats.Text));
        }


        /// <summary>
        /// Opens the connection only when it is closed and leaves it open afterwards.
        /// </summary>
        public static int ExecuteCmd(string SqlCmd, SqlConnection con)
        {
            int retVal = 0;
            try
            {
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }

                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand(SqlCmd, con);
                retVal = Cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // SqlException is rewrapped as a plain Exception; the original stays as
                // InnerException.
                throw new Exception(ex.Message, ex);
            }

            return retVal;
        }

        /// <summary>
        /// A failed query throws its error to the caller, so it is not taken for one that
        /// returned no row, which gives null.
        /// </summary>
        public static object ReturnValue(string QueryString, SqlConnection con)
        {
            object retVal;
            try
            {
                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand(QueryString, con);

                retVal = Cmd.ExecuteScalar();

            }
            catch (SqlException)
            {
                throw;

            }
            return retVal;
        }

        /// <summary>
        /// The reader is returned while the connection is still open; the caller has to close both.
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader ReturnDataReader(string QueryString, SqlConnection con)
        {
            try
            {
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }

                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand(QueryString, con);

                System.Data.SqlClient.SqlDataReader dr = Cmd.ExecuteReader();

                return dr;

            }
            catch (Exception ex)
            {
                // The query text is carried in the message and the inner exception is dropped.
                throw new Exception("Function: ReturnDateReader\nError Message: " + ex.Message + "\nQuery: " + QueryString);
            }

        }

        /// <summary>
        /// A failed query throws its error to the caller, in place of an empty or partial table.
        /// </summary>
        public static System.Data.DataTable ReturnDataTable(string QueryString, SqlConnection con)
        {

            System.Data.DataTable dt = new System.Data.DataTable("");

            SqlDataAdapter adp = null;
            try
            {

                adp = new SqlDataAdapter(QueryString, con);

                adp.Fill(dt);
                return dt;
            }
            catch
            {
                throw;
            }
            finally
            {
                adp.Dispose();
            }
        }

        /// <summary>
        /// Null and DBNull give today's date; unparsable values give 1900-01-01. The time part is
        /// always cut off.
        /// </summary>
        internal static DateTime ReturnDate(object theValue)
        {
            if (theValue == null || theValue == DBNull.Value)
            {
                return System.DateTime.Today;
            }
            DateTime retDate;
            if (theValue is string)
            {
                try
                {
                    // Strings are parsed in the current culture, so the same text can produce
                    // different dates on different machines.
                    retDate = DateTime.Parse(theValue.ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces | System.Globalization.DateTimeStyles.NoCurrentDateDefault).Date;
                }
                catch
                {
                    retDate = DateTime.Parse("1900/01/01").Date;
                }
            }
            else
            {
                try
                {
                    retDate = System.Convert.ToDateTime(theValue).Date;
                }
                catch
                {
                    retDate = DateTime.Parse("1900/01/01").Date;
                }
            }
            return retDate;
        }
    }
}
