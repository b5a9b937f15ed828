using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using DataTable = System.Data.DataTable;

namespace Evolution
{
	/// <summary>
	/// The kinds of document that CreateDocument makes, numbered as the new-document dialog's type options give them.
	/// </summary>
	public enum NewDocumentTypes : byte
	{
		Word = 1, Excel, PowerPoint, Link, Visio, Project, Access, KeyboardShortcut
	}

	public partial class DocumentManagement
	{
		/// <summary>
		/// A Word mail merge of the contacts that Filter picks into OutputFile: a copy of the template for each, its form
		/// fields filled from the columns of their names. With MemberPersons there is a copy for each of a contact's
		/// personnel (StaffName, StaffCorrespondsAs), with MemberRoles for each person in a role.
		/// </summary>
		public static void MergeDocument(string TemplateFile, string OutputFile, string Filter, ProgressBar Progress, bool MemberPersons, bool MemberRoles)
		{
			Merge(TemplateFile, OutputFile, "SELECT Members.*" + (MemberPersons ? ", MemberPersons.Name AS StaffName, MemberPersons.CorrespondsAs AS StaffCorrespondsAs" : "") +
				" FROM Members" + (MemberRoles ? " INNER JOIN MemberRoles ON Members.ID = MemberRoles.MemberID INNER JOIN MemberPersons ON MemberRoles.MemberPersonID = MemberPersons.ID" :
				MemberPersons ? " LEFT OUTER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID" : "") + " WHERE " + Filter, Progress);
		}

		/// <summary>
		/// The same merge for the personnel that Filter picks, with their company's name as CompanyName.
		/// </summary>
		public static void MergePersonnelDocument(string TemplateFile, string OutputFile, string Filter, ProgressBar Progress)
		{
			Merge(TemplateFile, OutputFile, "SELECT MemberPersons.*, Members.Name AS CompanyName FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE " +
				Filter, Progress);
		}

		private static void Merge(string TemplateFile, string OutputFile, string Query, ProgressBar Progress)
		{
			object Nothing = System.Reflection.Missing.Value, False = false, Template = TemplateFile, Output = OutputFile;
			object End = WdCollapseDirection.wdCollapseEnd;
			ApplicationClass wrdApp = new ApplicationClass();
			Document Merged = wrdApp.Documents.Add(ref Nothing, ref False, ref Nothing, ref False);
			using (DataTable dt = SQLUtils.DataTable(Query))
			{
				if (Progress != null)
					Progress.Maximum = Math.Max(dt.Rows.Count, 1);
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					// Each filled copy is saved and inserted at the end of the merged document.
					Document wrdDoc = wrdApp.Documents.Add(ref Template, ref False, ref Nothing, ref False);
					foreach (FormField fld in wrdDoc.FormFields)
						if (dt.Columns.Contains(fld.Name))
							ReplaceFormField(fld, dt.Rows[i][fld.Name]);
					object Copy = Path.GetTempFileName();
					wrdDoc.SaveAs(ref Copy, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
						ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
					wrdDoc.Close(ref False, ref Nothing, ref Nothing);
					Range EndOfMerge = Merged.Content;
					EndOfMerge.Collapse(ref End);
					EndOfMerge.InsertFile((string)Copy, ref Nothing, ref False, ref False, ref False);
					File.Delete((string)Copy);
					if (Progress != null)
						Progress.Value = i + 1;
				}
			}
			Merged.SaveAs(ref Output, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
				ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
			wrdApp.Quit(ref False, ref Nothing, ref Nothing);
		}
	}
}
