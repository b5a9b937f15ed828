/*
 * Moves documents between the Documents table, whose Document column holds compressed content, and
 * files in the temp folder that are opened in their associated application. The open and create
 * paths unpack or build a file, start it with Process.Start and register a DocumentInfo in
 * htDocWatch under the document ID. When that process exits, the DocumentInfo calls SaveDocument
 * to compress the file back into the row. The import and link paths insert rows directly. A row
 * with DocumentType 4 is a link whose DocumentID column points at the row holding the content.
 */
using System;
using System.Windows.Forms;
using C1.C1Zip;
using System.IO;
using System.Diagnostics;
using System.Data ;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Access;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Visio;
using Microsoft.Office.Interop.PowerPoint;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Collections;
using DataTable = System.Data.DataTable;

namespace Evolution
{
	/// <summary>
	/// Summary description for DocumentManagement.
	/// </summary>
	public partial class DocumentManagement
	{
		[DllImport("User32",SetLastError=true)]
		internal static extern bool SetForegroundWindow(IntPtr Handle); 
		
		/// <summary>
		/// Maps a document ID to the DocumentInfo of its running application; OpenDocument uses it
		/// to avoid opening a second copy, and DocumentInfo.OnProcessExit removes the entry.
		/// </summary>
		public static Hashtable htDocWatch = new Hashtable();
		internal DocumentManagement()
		{
		}
		/// <summary>
		/// Unpacks the stored document to a temp file and opens it with its associated application,
		/// or brings an already open copy to the front. AllowChange decides whether edits are saved
		/// back when the application exits.
		/// </summary>
		public static void OpenDocument (Guid ID, DocumentLocations Location, bool AllowChange)
		{
			// check to see if this document is already open 
			MemoryStream ms = null ;
			C1ZStreamReader reader = null ;
			FileStream fs = null ; 
			// The check uses the ID passed in, so for a link row it is the link's own ID rather
			// than the original's.
			if (htDocWatch.ContainsKey (ID))
			{
				// it is already open, lets bring it to the front
				try 
				{
					Process p = ((DocumentInfo)htDocWatch[ID]).Process ;
					try
					{

						// Uses the process's main window handle; an exception here, or in reading
						// the tracked entry, falls back to telling the user to switch to the
						// application by hand.
						SetForegroundWindow (p.MainWindowHandle);
					}
					catch 
					{
						MessageBox.Show ("The document you have tried to open is already open. Please select the application from your task list to continue viewing/editing the document.");
					}
				}
				catch
				{
					MessageBox.Show ("The document you have tried to open is already open. Please select the application from your task list to continue viewing/editing the document.");
				}
				return ;
			}

			
			// Rows[0] is read outside any try, so an ID with no row throws to the caller.
			DataTable dtDocuments = SQLUtils.DataTable("SELECT ID, FileName, Document, DocumentID, DocumentType FROM Documents WHERE ID = '" + ID + "'");
			if (Caltanex.ConvertEx.ToInt (dtDocuments.Rows[0]["DocumentType"]) == 4)
			{
				// this is a linked document. Get the document ID for the original and open it instead 
				Guid DocID = (Guid) dtDocuments.Rows [0] ["DocumentID"];
				dtDocuments.Dispose ();
				// This query has no DocumentType column, so from here on only the original's
				// FileName and Document are used.
				dtDocuments = SQLUtils.DataTable ("SELECT ID, FileName, Document FROM Documents WHERE ID = '" + DocID + "'");
			}
				
				
			// GetTempFileName creates a unique .tmp file; the name is kept but everything from its
			// last dot is replaced by Common.FileExt of the stored file name.
			string TempFile = System.IO.Path.GetTempFileName();
			
			TempFile = TempFile.Substring (0, TempFile.LastIndexOf (".")) + 
				Common.FileExt (Caltanex.ConvertEx.ToString (dtDocuments.Rows[0]["FileName"]));
			try
			{
			
				// The blob is compressed; C1ZStreamReader decompresses it as StreamCopy reads, so
				// the temp file receives the unpacked bytes.
				ms = new MemoryStream ((byte[]) dtDocuments.Rows[0]["Document"]);
				ms.Position = 0;
				
				reader = new C1ZStreamReader(ms, true);
				
				fs = new FileStream(TempFile, FileMode.Create, FileAccess.Write);
				DocumentManagement.StreamCopy(fs, reader);
			}
				
			catch (Exception exx)
			{
				MessageBox.Show ("There has been an error opening the file you selected. Please check your settings and try again.\nThe most likely cause for this error is that your computer does not know how to open the file correctly.\n\nTechnical Error: " + exx.Message);
				return ;
			}
			finally
			{
				// Each stream is closed only if it was created, since a failure can stop the try
				// block partway.
				if (fs != null)
				{
					fs.Close ();
				}
				if (reader != null)
				{
					reader.Close ();
					
				}
				if (ms != null)
				{
					ms.Close ();
				}
				dtDocuments.Dispose ();
			}
			
			try
			{
				// The write time is read right after unpacking so DocumentInfo can tell on exit
				// whether the file was changed. Empty MemberID and CategoryID make SaveDocument
				// leave those columns as they are.
				FileInfo fi = new FileInfo (TempFile);
				Process p = new Process() ;
				p.StartInfo.FileName = TempFile ;
				p.Start ();
				htDocWatch.Add (ID, new DocumentInfo (ID, TempFile, p, Location, Guid.Empty, Guid.Empty, null, AllowChange, fi.LastWriteTime)) ;
			}
			catch (Exception exx)
			{
				MessageBox.Show ("There has been an error opening the file you selected. Please check your settings and try again.\nThe most likely cause for this error is that your computer does not know how to open the file correctly.\n\nTechnical Error: " + exx.Message);
			}
		}
		
		/// <summary>
		/// Copies in 32 KB chunks until Read returns 0: for a 70,000-byte source the reads return
		/// 32768, 32768, 4464, then 0. The destination is flushed but not closed, so the caller
		/// still owns both streams.
		/// </summary>
		private static void StreamCopy(Stream dstStream, Stream srcStream)
		{					
			byte[] temp = new byte[32768];
			int byt;
			while((byt = srcStream.Read(temp, 0, temp.Length)) != 0)
			{
				dstStream.Write(temp, 0, byt);
			}
			dstStream.Flush();	
		}
		/// <summary>
		/// Unpacks a stored document into the caller's path, following a link row to its original
		/// as OpenDocument does. FileMode.Create overwrites an existing file. Every failure in the
		/// copy is reported as a file-in-use message and not rethrown.
		/// </summary>
		public static void SaveDocumentToFS (Guid ID, string FileName, DocumentLocations Location)
		{
			MemoryStream ms = null ;
			C1ZStreamReader reader = null ;
			FileStream fs = null ; 
			DataTable dtDocuments = SQLUtils.DataTable("SELECT ID, FileName, Document, DocumentID, DocumentType FROM Documents WHERE ID = '" + ID.ToString() + "'");
			if (Caltanex.ConvertEx.ToInt (dtDocuments.Rows[0]["DocumentType"]) == 4)
			{
				// this is a linked document. Get the document ID for the original and open it instead 
				Guid DocID = (Guid) dtDocuments.Rows [0] ["DocumentID"];
				dtDocuments.Dispose ();
				dtDocuments = SQLUtils.DataTable ("SELECT ID, FileName, Document FROM Documents WHERE ID = '" + DocID + "'");
			}

			try
			{
				ms = new MemoryStream ((byte[]) dtDocuments.Rows[0]["Document"]);
				ms.Position = 0;
				
				reader = new C1ZStreamReader(ms, true);
				
				fs = new FileStream(FileName, FileMode.Create, FileAccess.Write);
				DocumentManagement.StreamCopy(fs, reader);
			}
				
			catch 
			{
				MessageBox.Show ("There was an error loading in the file. Most likely this means that the file is in use and cannot be accessed. Please ensure that all applications are closed and try again.");
				return ;
				
			}
			finally
			{
				if (fs != null)
				{
					fs.Close ();
				}
				if (reader != null)
				{
					reader.Close ();
					
				}
				if (ms != null)
				{
					ms.Close ();
				}
				dtDocuments.Dispose ();
			}
		}
		/// <summary>
		/// Compresses the file at FileName into the Document column of row ID, inserting the row
		/// when none exists. DocumentInfo.OnProcessExit calls it and passes its MemberID as ItemID.
		/// Database update failures are rethrown to the caller.
		/// </summary>
		public static void SaveDocument(Guid ID, string FileName, DocumentLocations Location, Guid ItemID, string Description, Guid CategoryID)
		{
			FileStream fs = null ;
			MemoryStream ms = null ;
			C1ZStreamWriter writer = null ;
			DataTable dtDocuments = new DataTable ();

				DataRow dr = null;
			SqlDataAdapter daDocuments = new SqlDataAdapter ("SELECT ID, Modified, ItemID, FileName, Document, DocumentType, Description, CategoryID, ModifiedByID FROM Documents WHERE ID = '" + ID.ToString() + "'", Program.ConnectionString);
			// generate delete/update/insert commands 
			SqlCommandBuilder sqlDocs = new SqlCommandBuilder (daDocuments);
			// populate the dataset 
			daDocuments.Fill (dtDocuments);
			using (DataTable dtDocuments1 = dtDocuments)
			{
				try
				{
					fs = new FileStream (FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
					ms = new MemoryStream();
				
					// The C1Zip writer must be closed to flush its final compressed block. Here
					// it is closed before ms.ToArray() is read, so the stored bytes are complete.
					writer = new C1ZStreamWriter(ms, true);
					DocumentManagement.StreamCopy(writer, fs);
					writer.Close ();
					// Nulling the writer keeps the finally block from closing it a second time.
					writer = null;
				
					if (dtDocuments.Rows.Count == 0)
					{
						// its a new row 
						dr = dtDocuments.NewRow ();
						dr["ID"] = ID;
						// Needs FileName to lie under the temp folder and keeps only the part
						// after that prefix: with temp path C:\Temp\ and file C:\Temp\Letter.docx
						// the stored name is Letter.docx.
						dr["FileName"] = Caltanex.SQL.Utils.SQLSafeString(FileName.Substring (System.IO.Path.GetTempPath().Length, FileName.Length - System.IO.Path.GetTempPath().Length));
					}
					else
					{
						dr = dtDocuments.Rows [0];
					}
					dr["Description"] = Caltanex.ConvertEx.ToString (Description);
					// An empty ItemID or CategoryID leaves the existing value, so saving a
					// document opened with empty IDs keeps its links.
					if (ItemID.Equals (Guid.Empty) == false) 
					{						
						dr["ItemID"] = ItemID ;
					}
					if (CategoryID != Guid.Empty)
					{
						dr["CategoryID"] = CategoryID ;
					}
				
					// Modified is set from SQLUtils.UTCDate on every save.
					dr["Modified"] = SQLUtils.UTCDate ;;
				
					dr["Document"] = ms.ToArray();
					// DocumentType is overwritten with the Location value on every save.
					dr ["DocumentType"] = (int) Location;
				
					dr ["ModifiedByID"] = User.UserID ;
				
					if (dtDocuments.Rows.Count == 0)
					{
						dtDocuments.Rows.Add (dr);
					}
					
					// An update failure is logged to the console and passed to the caller, which
					// tells the user that the edits stay in the file.
					try
					{
						// The command builder turns a newly added row into an INSERT and an edited
						// existing row into an UPDATE.
						daDocuments.Update(dtDocuments); 
					}
					catch (Exception exx)
					{
						Console.WriteLine (exx.Message);
						throw ;
					}
				
				}
				finally
				{
					if (writer != null) 
					{
						writer.Close ();
					}
					if (fs != null) 
					{
						fs.Close ();
					}
					if (ms != null)
					{
						ms.Close (); 
					}	
				}
			}
		}

		/// <summary>
		/// Creates a blank file named FileName in the temp folder by driving the Office application
		/// for the chosen type through COM, then opens and tracks it. Returns the new ID, or
		/// Guid.Empty for Link or when the application cannot create the file. The row for the ID
		/// is written by SaveDocument when the launched application exits.
		/// </summary>
		public static Guid CreateDocument(string FileName, DocumentLocations Location, byte DocumentType, Guid MemberID, string Description, Guid CategoryID)
		{
			// Missing.Value fills the optional COM parameters; Word's interop takes them by ref,
			// which is why they are held in object variables.
			object Nothing = System.Reflection.Missing.Value;
			object False = false;
			object SaveFormat = 0;
			object oFilename = System.IO.Path.GetTempPath() + FileName;
			
			Guid ID = Guid.NewGuid();
			try
			{
				switch (DocumentType)
				{
					case (byte) NewDocumentTypes.Word :
						Microsoft.Office.Interop.Word.ApplicationClass wrdApp = new Microsoft.Office.Interop.Word.ApplicationClass() ;
						Microsoft.Office.Interop.Word.Document wrdDoc  = wrdApp.Documents.Add(ref Nothing, ref False, ref Nothing, ref False);
						wrdDoc.SaveAs(ref oFilename,ref SaveFormat,ref Nothing,ref Nothing,
							ref Nothing,ref Nothing,ref Nothing,ref Nothing,
							ref Nothing,ref Nothing,ref Nothing,ref Nothing,
							ref Nothing,ref Nothing,ref Nothing,ref Nothing);
						wrdApp.Quit(ref False, ref Nothing, ref Nothing) ;
						break ;
					case (byte) NewDocumentTypes.Excel :
						Microsoft.Office.Interop.Excel.ApplicationClass appExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
						Microsoft.Office.Interop.Excel.Workbook wbkBook = appExcel.Workbooks.Add(Nothing);
						wbkBook.Worksheets.Add(Nothing, Nothing, Nothing, Nothing);
						wbkBook.SaveAs(oFilename, Nothing, Nothing, Nothing, Nothing,
							Nothing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
							Nothing, Nothing, Nothing, Nothing, Nothing);
						appExcel.Quit();
						break ;
					case (byte) NewDocumentTypes.PowerPoint :
						Microsoft.Office.Interop.PowerPoint.ApplicationClass pptApp = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
						Microsoft.Office.Interop.PowerPoint.Presentation pptPres = pptApp.Presentations.Add(MsoTriState.msoFalse);
						pptPres.SaveAs(System.IO.Path.GetTempPath() + FileName, Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsPresentation,
							MsoTriState.msoFalse);
						pptApp.Quit();
						break ;
					// Link returns before anything is launched or tracked.
					case (byte) NewDocumentTypes.Link :
						MessageBox.Show ("This type of document is not directly supported at this time. Please use the project management built into Evolution.");
						return Guid.Empty;
					case (byte) NewDocumentTypes.Visio :
						Microsoft.Office.Interop.Visio.ApplicationClass app = new Microsoft.Office.Interop.Visio.ApplicationClass();
						Microsoft.Office.Interop.Visio.Document vdoc = app.Documents.Add (System.IO.Path.GetTempPath() + FileName);
						vdoc.Save ();
						app.Quit();
						break ;
					// Project only shows a message and then carries on to the launch step with no
					// file created for it.
					case (byte) NewDocumentTypes.Project :
						MessageBox.Show ("This type of document is not directly supported at this time.");
						break ;
					case (byte) NewDocumentTypes.Access :
						Microsoft.Office.Interop.Access.ApplicationClass accApp = new Microsoft.Office.Interop.Access.ApplicationClass();
						accApp.NewCurrentDatabase (System.IO.Path.GetTempPath() + FileName);
						accApp.Quit (Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveAll);
						break ;
					// Creates an empty file and closes its handle at once so the launched
					// application can open it.
					case (byte) NewDocumentTypes.KeyboardShortcut :
						System.IO.File.Create (System.IO.Path.GetTempPath() + FileName).Close ();
						break ;
				}
			}
			catch (Exception exx)
			{
				MessageBox.Show ("The application could not be started to create the document that you specified.  Please ensure that the application is installed before continuing.\r\n" + exx.Message);
				return Guid.Empty;
			}
				
			try 
			{
				Process p = new Process();			
				p.StartInfo.FileName = System.IO.Path.GetTempPath() + FileName;
				p.Start();
				// DateTime.MinValue as the original write time makes any existing file count as
				// changed, so with AllowChange true it is saved on exit.
				DocumentManagement.htDocWatch.Add (ID, new DocumentInfo (ID, System.IO.Path.GetTempPath() + FileName, p, Location, MemberID, CategoryID, Description, true, System.DateTime.MinValue));
			}
			catch (Exception exx)
			{
				MessageBox.Show ("There has been an error opening the file you selected. Please check your settings and try again.\nThe most likely cause for this error is that your computer does not know how to open the file correctly.\n\nTechnical Error: " + exx.Message);
			}
		
			// The ID is returned even when launching failed, in which case nothing is tracked
			// under it.
			return ID ;
		}

		private static object FileNameValue (string Sql, string FileName)
		{
			using (SqlConnection cn = new SqlConnection (Program.ConnectionString))
			using (SqlCommand cmd = new SqlCommand (Sql, cn))
			{
				cmd.Parameters.AddWithValue ("@FileName", FileName);
				cn.Open ();
				return cmd.ExecuteScalar ();
			}
		}

		/// <summary>
		/// Compresses the file at FileName into a new Documents row and returns its ID, or
		/// Guid.Empty on failure. For the Documents location, an existing row with the same name
		/// and DocumentType 2 lets the user choose a link instead. The stored name is the text
		/// after the last separator: C:\docs\plan.xls gives plan.xls, and a name with no separator
		/// is kept whole because LastIndexOfAny returns -1.
		/// </summary>
		public static Guid ImportDocument (string FileName, Guid ItemID, DocumentLocations Location, string Description, Guid CategoryID)
		{
			Guid ID = Guid.NewGuid() ;
			// The file's own name, after the last separator of either kind.
			string Name = FileName.Substring (FileName.LastIndexOfAny (new char[] {'\\', '/'}) + 1);

			if (Location == DocumentLocations.Documents)
			{
				if (Convert.ToInt32 (FileNameValue ("SELECT Count(*) FROM Documents WHERE FileName = @FileName AND DocumentType = 2", Name)) > 0)
				{
					if (MessageBox.Show ("A document with this filename already exists in the database. Would you like to create a link to this document?\r\nIf you choose No the document will be imported.", "Document Already Exists", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						
						// With several matching rows, ExecuteScalar yields the ID from the first
						// row returned.
						return CreateLinkedDocument ((Guid)FileNameValue ("SELECT ID FROM Documents WHERE FileName = @FileName AND DocumentType = 2", Name) , ItemID, Description, CategoryID);
					}
				}				
			}

			DataTable dtDocuments = new DataTable () ;
			// Filtering on a fresh Guid returns no rows; the fill only gives the table its schema
			// for the generated INSERT.
			SqlDataAdapter daDocuments = new SqlDataAdapter ("SELECT ID, ItemID, FileName, Document, DocumentType, Description, CategoryID, ModifiedByID FROM Documents WHERE ID = '" + ID.ToString() + "'", Program.ConnectionString);
			// generate delete/update/insert commands 
			SqlCommandBuilder sqlDocs = new SqlCommandBuilder (daDocuments);
			// populate the dataset 
			daDocuments.Fill (dtDocuments);
			
			FileStream fs = null ;
			MemoryStream ms = null ;
			C1ZStreamWriter writer = null ;
			
			using (DataTable dtDocuments1 = dtDocuments)
			{
				try
				{
					// copy and zip the input 
					fs = new FileStream (FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
					ms = new MemoryStream();
				
					writer = new C1ZStreamWriter(ms, true);
					DocumentManagement.StreamCopy(writer, fs);
					
					DataRow dr = dtDocuments.NewRow ();
					dr ["ID"] = ID ;
					dr["FileName"] = Caltanex.SQL.Utils.SQLSafeString(Name);
					// A template imported with an empty description takes its file name as the
					// description.
					if ((Location == DocumentLocations.Templates) && (Description == ""))
					{
						dr ["Description"] = Name;
					}
					else
					{
						dr["Description"] = Description ;
					}
					dr["CategoryID"] = CategoryID;
					dr["ItemID"] = ItemID;
					dr["DocumentType"] = (int) Location;
					dr["ModifiedByID"] = User.UserID;
					// The writer is closed before ToArray so the final compressed block is in ms.
					writer.Close ();
					writer = null;
					dr["Document"] = ms.ToArray();
					dtDocuments.Rows.Add (dr);

					daDocuments.Update(dtDocuments); 
				}
				catch 
				{
					// Any failure, including the database update, ends here with the file-in-use
					// message and Guid.Empty.
					MessageBox.Show ("There was an error importing the document. This generally means that the document is still open in another application. Please ensure that the document is not in use and try again.");
					return Guid.Empty ;
				}
				finally
				{
					if (writer != null) 
					{
						writer.Close ();
					}
					if (fs != null) 
					{
						fs.Close ();
					}
					if (ms != null)
					{
						ms.Close (); 
					}
				}
					
				return ID;
			}
		}
		
		/// <summary>
		/// Inserts a row of DocumentType 4 that copies the source row's file name and points at it
		/// through DocumentID, with no Document content; OpenDocument and SaveDocumentToFS follow
		/// that pointer. A missing source row throws before the try, while an insert failure
		/// returns Guid.Empty.
		/// </summary>
		public static Guid CreateLinkedDocument(Guid DocumentID, Guid ItemID, string Description, Guid CategoryID)
		{
			Guid ID = Guid.NewGuid() ;
			using (DataTable dt = SQLUtils.DataTable("SELECT ID, FileName FROM Documents WHERE ID = '" + DocumentID + "'"))
			{
				DataRow myRow = dt.Rows[0];

				DataTable dtDocuments = new DataTable () ;
				SqlDataAdapter daDocuments = new SqlDataAdapter ("SELECT ID, ItemID, FileName, DocumentID, DocumentType, Description, CategoryID, ModifiedByID FROM Documents WHERE ID = '" + ID.ToString() + "'", Program.ConnectionString);
				// generate delete/update/insert commands 
				SqlCommandBuilder sqlDocs = new SqlCommandBuilder (daDocuments);
				// populate the dataset 
				daDocuments.Fill (dtDocuments);
				using (DataTable dtDocuments1 = dtDocuments)
				{
					try
					{

						DataRow dr = dtDocuments.NewRow ();
						dr ["ID"] = ID ;
						
						dr["DocumentID"] = myRow["ID"] ;
						dr["FileName"] = myRow["FileName"] ;
						dr["DocumentType"] = 4 ;					
						dr["Description"] = Description ;
						dr["CategoryID"] = CategoryID;
						dr["ItemID"] = ItemID;
						dr["ModifiedByID"] = User.UserID ;
						dtDocuments.Rows.Add (dr);

						daDocuments.Update(dtDocuments); 
					}
					catch 
					{
						MessageBox.Show ("There was an error creating the document. Please ensure that the document is not in use and try again.");
						return Guid.Empty ;
					}
					
					return ID ;
				}
				
			}
		}
		/// <summary>
		/// Creates a document from stored template TemplateID. The template is unpacked to a temp
		/// file. A Word document in the Documents location is merged for the member or member
		/// person with ID MemberID; anything else is copied. The result lands at
		/// GetTempPath()+FileName, which is opened and tracked like the blank-document overload.
		/// </summary>
		public static Guid CreateDocument(string FileName, Guid TemplateID, DocumentLocations Location, byte DocumentType, Guid MemberID, string Description, Guid CategoryID)
		{
			Guid ID = Guid.NewGuid();
			

			C1ZStreamReader reader = null;
			MemoryStream ms = null;
			FileStream fs = null;

			string TempFile = System.IO.Path.GetTempFileName(); 

			// The template is unpacked to a temp file first. The final file under
			// GetTempPath()+FileName is produced by a merge, or copied when no merge applies.
			using (DataTable dtDocuments = SQLUtils.DataTable("SELECT Document, FileName FROM Documents WHERE ID = '" + TemplateID.ToString() + "'"))
			{
				try
				{
					// A missing template row throws here inside the try and is reported as the
					// file-in-use message with Guid.Empty.
					ms = new MemoryStream((byte[]) dtDocuments.Rows[0]["Document"]);
				
					reader = new C1ZStreamReader(ms, true);
				
					int intCount;
					byte[] bytes = new byte[32768];
					fs = new FileStream(TempFile, FileMode.Create, FileAccess.Write);
					// Same 32 KB loop as StreamCopy, decompressing the template into TempFile.
					while((intCount = reader.Read(bytes, 0, bytes.Length)) != 0)
					{
						fs.Write(bytes, 0, intCount);
					}	
				}
				
				catch 
				{
					MessageBox.Show ("The file is currently in use. Please close the document and try again.");
					return Guid.Empty;
				}
				finally
				{
					if (fs != null)
					{
						fs.Close ();
					}
					if (reader != null)
					{
						reader.Close ();
				
					}
					if (ms != null)
					{
						ms.Close ();
					}
				}
			}
			
			// need to do mail merge here in case its a personal doc from the members section 
			bool Merged = false;
			if ((Location == DocumentLocations.Documents) && (DocumentType == (byte) NewDocumentTypes.Word))
			{
				// this is a word doc. Find out if its mergeable 
				if (SQLUtils.IntValue ("SELECT COUNT(*) FROM Members WHERE ID = '" + MemberID + "'") > 0)
				{
					DocumentManagement.MergeDocument (TempFile, System.IO.Path.GetTempPath() + FileName, "ID = '" + MemberID + "'", null, false, false);
					Merged = true;
				}
				else
				{
					if (SQLUtils.IntValue ("SELECT COUNT(*) FROM MemberPersons WHERE ID = '" + MemberID + "'") > 0)
					{
						DocumentManagement.MergePersonnelDocument (TempFile, System.IO.Path.GetTempPath() + FileName, "MemberPersons.ID = '" + MemberID + "'",null);
						Merged = true;
					}
				}
			}

			// An unmerged template is copied to the target first; the unpacked template is then
			// removed.
			if (!Merged)
			{
				// Overwrite is true, so an existing file with the same name in the temp folder is
				// replaced.
				System.IO.File.Copy (TempFile, System.IO.Path.GetTempPath() + FileName, true);
			}
			// TempFile is deleted on both paths, after the merge or copy has produced the target
			// file.
			System.IO.File.Delete (TempFile);
			try 
			{
				Process p = new Process();			
				p.StartInfo.FileName = System.IO.Path.GetTempPath() + FileName;
				p.Start();
				// Tracked with AllowChange true and MinValue as the write time, so the file is
				// saved as the new document when its application exits.
				DocumentManagement.htDocWatch.Add (ID, new DocumentInfo (ID, System.IO.Path.GetTempPath() + FileName, p, Location, MemberID, CategoryID, Description, true, System.DateTime.MinValue));
			}
			catch (Exception exx)
			{
				MessageBox.Show ("There has been an error opening the file you selected. Please check your settings and try again.\nThe most likely cause for this error is that your computer does not know how to open the file correctly.\n\nTechnical Error: " + exx.Message);
			}
			
			return ID;
		}
		/// <summary>
		/// Puts the value's text into a Word form field's range, or deletes the range when the text
		/// is empty. Errors while setting the text are ignored; errors from Delete reach the
		/// caller.
		/// </summary>
		private static void ReplaceFormField (FormField fld, object Value)
		{
			object oMissing = System.Reflection.Missing.Value;
			
			if (Caltanex.ConvertEx.ToString (Value) != "")
			{
				try
				{
					fld.Range.Text = Caltanex.ConvertEx.ToString (Value);
				}
				catch
				{
                
				}
			}
			else
			{
				fld.Range.Delete (ref oMissing, ref oMissing);
			}
		}
		
	}
}
