/*
 * Abstract, memberless Form base that concrete windows must derive from.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;

namespace Evolution.Windows
{
	public abstract class DocumentForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Protected, so only derived forms can call it.
		/// </summary>
		protected DocumentForm()
		{
		}
	}
}
