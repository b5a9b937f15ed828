using System;

namespace Caltanex 
{
	///<summary>
	///Delegate method for the BeforeNavigate event.
	///</summary>
	public delegate void BeforeNavigateEventHandler(object s, BeforeNavigateEventArgs e);

	///<summary>
	///Delegate method for click even summary.
	///</summary>
	public delegate void ButtonClick(object sender, EventArgs e);

	///<summary>
	///Delegate method for collectionchange summary.
	///</summary>
	public delegate void CollectionChange(int index,object value);
	///<summary>
	///Delegate method for collectionclear summary.
	///</summary>
	public delegate void CollectionClear();
}
