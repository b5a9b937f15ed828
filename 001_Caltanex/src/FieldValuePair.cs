/*
 * Holds a field name paired with an untyped value, both set by the constructor and writable
 * afterwards through their properties.
 */
namespace Caltanex
{
	/// <summary>
	/// Summary description for FieldValuePair.
	/// </summary>
	public class FieldValuePair
	{
		private string pField	= string.Empty ;
		private object pValue	= null ;

		public FieldValuePair( string Field , object Value )
		{
			pField = Field;
			pValue = Value;
		}

		public string Field
		{
			get {return pField;}
			set {pField = value;}
		}

		public object Value
		{
			get {return pValue ;}
			set {pValue = value; }

		}


	}
}
