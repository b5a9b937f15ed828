using System;
using System.ComponentModel;

namespace Caltanex 
{
	///<summary>
	///Eventargs for The BeforeNavigate EventHandler of MSHTML.DHTMLEdit.
	///</summary>
	public class BeforeNavigateEventArgs: System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		/// HTMLEditor sets the address and the target frame; the other fields stay null.
		/// </summary>
		private object pDisp;
		private object URL;
		private object Flags;
		private object TargetFrameName;
		private object PostData;
		private object Headers;

		///<summary>
		///inherits basic constructor
		///</summary>
		internal BeforeNavigateEventArgs() : base() {}
		internal BeforeNavigateEventArgs(object URL, object TargetFrameName) : base()
		{
			this.URL = URL;
			this.TargetFrameName = TargetFrameName;
		}
		///<summary>
		///Gets the address to navigate to.
		///</summary>
		public object Target 
		{ get{return URL;} }
		///<summary>
		///Gets parameter pDisp const IDispatch* pDisp.
		///</summary>
		public object Disp 
		{ get{return pDisp;} }
		///<summary>
		///<para>Gets parameter URL.
		///string variant type containing the URL to navigate to.
		///</para>
		///</summary>
		public object urlString 
		{ get{return URL;} }
		///<summary>
		///<para>Gets  Flags.
		///_exactly_ one VT_I4 variant type specifying the types of navigation.
		///</para>
		///</summary>
		public object options
		{ get{return Flags;} }
		///<summary>
		///<para>Gets parameter TargetFrameName.
		///const VARIANT * TargetFrameName.
		///</para>
		///</summary>
		public object WindowName 
		{ get{return TargetFrameName;} }
		///<summary>
		///<para>Gets parameter PostData.
		///VARIANT type VT_ARRAY | VT_UI1 containing an array of bytes for the POST data.
		///If the POST data is an empty string, the variant type should be VT_NULL.
		///</para>
		///</summary>
		public object Postdata 
		{ get{return PostData;} }
		///<summary>
		///<para>Gets parameter Headers.
		///string variant type containing any additional headers to add to this request.
		///</para>
		///</summary>
		public object additionalHeadings
		{ get{return Headers;} }
	}
}
