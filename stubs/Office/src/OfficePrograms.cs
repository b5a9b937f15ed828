// Stand-ins for the interop assemblies of Microsoft Excel, PowerPoint, Visio and Access, and for the Office core types
// (Microsoft.Office.Interop.Excel/PowerPoint/Visio/Access, Microsoft.Office.Core): none of these programs runs here. A new
// workbook, presentation, drawing or database is saved as an empty file where the code asks, for the program that the
// system associates with it to open.
using System.IO;

namespace Microsoft.Office.Core
{
	public enum MsoTriState
	{
		msoFalse
	}
}

namespace Microsoft.Office.Interop.Excel
{
	public enum XlSaveAsAccessMode
	{
		xlNoChange
	}

	public class ApplicationClass
	{
		private readonly Workbooks workbooks = new Workbooks();

		public Workbooks Workbooks
		{
			get { return workbooks; }
		}

		public void Quit()
		{
		}
	}

	public class Workbooks
	{
		public Workbook Add(object Template)
		{
			return new Workbook();
		}
	}

	public class Workbook
	{
		private readonly Sheets worksheets = new Sheets();

		public Sheets Worksheets
		{
			get { return worksheets; }
		}

		public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
			object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
			object TextVisualLayout, object Local)
		{
			File.WriteAllBytes((string)Filename, new byte[0]);
		}
	}

	public class Sheets
	{
		public object Add(object Before, object After, object Count, object Type)
		{
			return new object();
		}
	}
}

namespace Microsoft.Office.Interop.PowerPoint
{
	using Microsoft.Office.Core;

	public enum PpSaveAsFileType
	{
		ppSaveAsPresentation
	}

	public class ApplicationClass
	{
		private readonly Presentations presentations = new Presentations();

		public Presentations Presentations
		{
			get { return presentations; }
		}

		public void Quit()
		{
		}
	}

	public class Presentations
	{
		public Presentation Add(MsoTriState WithWindow)
		{
			return new Presentation();
		}
	}

	public class Presentation
	{
		public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
		{
			File.WriteAllBytes(FileName, new byte[0]);
		}
	}
}

namespace Microsoft.Office.Interop.Visio
{
	public class ApplicationClass
	{
		private readonly Documents documents = new Documents();

		public Documents Documents
		{
			get { return documents; }
		}

		public void Quit()
		{
		}
	}

	public class Documents
	{
		/// <summary>
		/// A new drawing, saved under the name given.
		/// </summary>
		public Document Add(string FileName)
		{
			return new Document(FileName);
		}
	}

	public class Document
	{
		private readonly string fileName;

		internal Document(string fileName)
		{
			this.fileName = fileName;
		}

		public void Save()
		{
			File.WriteAllBytes(fileName, new byte[0]);
		}
	}
}

namespace Microsoft.Office.Interop.Access
{
	public enum AcQuitOption
	{
		acQuitSaveAll
	}

	public class ApplicationClass
	{
		public void NewCurrentDatabase(string filepath)
		{
			File.WriteAllBytes(filepath, new byte[0]);
		}

		public void Quit(AcQuitOption Option)
		{
		}
	}
}
