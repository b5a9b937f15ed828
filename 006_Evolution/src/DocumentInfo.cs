/*
 * Tracks one document that is open in an external application. The constructor hooks the launched
 * process's exit. On exit the temp file goes back to the database through
 * DocumentManagement.SaveDocument if it changed and changes are allowed, and is deleted otherwise.
 * Either way the entry leaves DocumentManagement.htDocWatch and the process handle is released.
 */
using System;
using System.IO;
using System.Diagnostics ;
using System.Windows.Forms ;

namespace Evolution
{
	/// <summary>
	/// Summary description for DocumentInfo.
	/// </summary>
	public class DocumentInfo
	{
		private string FileName ;
		private Process p ;
		DocumentLocations Location ;
		Guid ID ;
		Guid MemberID ;
		Guid CategoryID ;
		string Description ;
		/// <summary>
		/// Write time recorded at launch; OnProcessExit compares the file's current write time with
		/// it to detect edits.
		/// </summary>
		DateTime OriginalWriteTime ;

		bool AllowChange = false ;

		public DocumentInfo(Guid ID, string FileName, Process p, DocumentLocations Location, Guid MemberID, Guid CategoryID, string Description, bool AllowChange, DateTime OriginalWriteTime)
		{
			this.FileName = FileName ;
			this.p = p ;
			this.Location = Location ;
			this.ID = ID ;
			this.MemberID = MemberID ;
			this.CategoryID = CategoryID ;
			this.Description = Description ;
			this.AllowChange = AllowChange ;
			this.OriginalWriteTime = OriginalWriteTime ;

			// Exited is raised only when EnableRaisingEvents is true.
			this.p.EnableRaisingEvents = true ;
			this.p.Exited += new EventHandler (OnProcessExit);
		}
		public Process Process
		{
			get
			{
				return p ;
			}
		}
		public void OnProcessExit (object sender, EventArgs e)
		{

			try
			{
				FileInfo fi = new FileInfo (FileName);
				if ((fi.LastWriteTime != OriginalWriteTime) && (AllowChange))
				{
					DocumentManagement.SaveDocument (ID, FileName, Location, MemberID, Description, CategoryID);
				}
				else
				{
					try 
					{
						File.Delete (FileName);
					}
					catch 
					{
					}
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show ("The document could not be saved. Your changes remain in " + FileName + "\n\n" + ex.Message, "Document not saved", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				DocumentManagement.htDocWatch.Remove (ID);
				if (p != null)
				{
					p.Close();
					p.Dispose ();
				}
			}
		}

	}
}
