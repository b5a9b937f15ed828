using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// The problem report that the program shows when an error has stopped it: the error, where it happened and its
	/// inner error are filled in; the user adds what they were doing and what they expected.
	/// </summary>
	public class frmReportError : frmReportErrorManually
	{
		public frmReportError(Exception e, StackTrace Trace, Guid UserID, string EmailAddress)
		{
			this.Text = Application.ProductName + " has encountered an error and must close";
			this.UserID = UserID;
			txtErrorMessage.Text = e.Message;
			txtErrorMessage.ReadOnly = true;
			StackTraceText = e.StackTrace ?? (Trace == null ? string.Empty : Trace.ToString());
			InnerError = e.InnerException == null ? string.Empty : e.InnerException.ToString();
		}
	}
}
