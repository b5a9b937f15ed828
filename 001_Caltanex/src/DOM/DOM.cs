/*
 * Wraps the HTMLAPI document and element interfaces in managed classes with typed properties. A
 * Document is built internally from an IHTMLDocument2. It creates a new Element or collection
 * wrapper each time a property is read, and no wrapper is cached. Collections copy the underlying
 * items into a read-only list once, when they are built. Element forwards reads and writes to
 * IHTMLElement, and casts to IHTMLElement2 or IHTMLElement3 for more members. Its subclasses turn
 * HTML attributes into typed values through GetAttribute and SetAttribute, and use defaults when
 * an attribute is missing.
 */
using System;
using System.Drawing;

namespace Caltanex.DOM
{
	#region Document
	public class Document
	{
		/// <summary>
		/// Every wrapper this class returns is created from this document object.
		/// </summary>
		HTMLAPI.IHTMLDocument2 pDoc=null;

		internal Document( HTMLAPI.IHTMLDocument2 ITHMLDoc )
		{
			pDoc=ITHMLDoc;
		}

		/// <summary>
		/// Each read builds a new ElementCollection, which walks the whole underlying collection
		/// again. Keep the result in a local variable instead of reading it inside a loop.
		/// </summary>
		public ElementCollection Anchors
		{
			get
			{
				return new ElementCollection( pDoc.Achors );
			}
		}

		public ElementCollection Links
		{
			get
			{
				return new ElementCollection( pDoc.Links );
			}
		}

		public Element ActiveElement
		{
			get
			{
				return new Element( pDoc.ActiveElement );
			}
		}

		public BodyElement Body
		{
			get
			{
				// The body is cast to IHTMLBodyElement so that BodyElement can hold both interface
				// views of the same object.
				return new BodyElement( (HTMLAPI.IHTMLBodyElement) pDoc.Body );
			}
		}

		public Element this[int index]
		{
			get
			{
				// Reads straight from the live All collection rather than through an
				// ElementCollection. No range check is done here, so bad indexes are left to the
				// underlying Item call.
				return new Element( pDoc.All.Item( index ) );
			}
		}

		public ElementCollection All
		{
			get
			{
				return new ElementCollection( pDoc.All );
			}
		}

		public ImageElementCollection Images
		{
			get
			{
				return new ImageElementCollection( pDoc.Images );
			}
		}

		public Element CreateElement( string Name )
		{
			return new Element( pDoc.CreateElement( Name ) );
		}

	}
	#endregion

	#region Collections
	public class ElementCollection: System.Collections.ReadOnlyCollectionBase
	{
		/// <summary>
		/// Kept only for reference. Lookups use InnerList, which is filled once in the constructor.
		/// </summary>
		private HTMLAPI.IHTMLElementCollection pec;
		internal ElementCollection( HTMLAPI.IHTMLElementCollection ec )
		{
			pec=ec;
			// Copies each item into InnerList when the collection is built. The Count and the
			// items stay fixed after that, even if the document changes later.
			for ( int i=0; i<pec.Length; i++ ) InnerList.Add( pec.Item( i ) );
		}

		public virtual Element this[int Item]
		{
			get
			{
				if ( Item<0 || Item>=InnerList.Count ) throw new ArgumentOutOfRangeException( "The Item must be >= 0 and < the length of the collection." );
				return new Element( (HTMLAPI.IHTMLElement) InnerList[Item] );
			}
		}

		public virtual Element this[string Item]
		{
			get
			{
				for ( int i=0; i<InnerList.Count; i++ )
				{
					// Compares IDs without regard to case by lowering both sides, and returns the
					// first match. A null Item would throw when ToLower is called.
					if ( ((HTMLAPI.IHTMLElement) InnerList[i] ).GetId().ToLower()==Item.ToLower() ) return new Element( (HTMLAPI.IHTMLElement) InnerList[i] );
				}
				throw new ArgumentOutOfRangeException( "The Element specified does not exist in the current collection." );
			}
		}
	}

	public class ImageElementCollection: ElementCollection
	{
		internal ImageElementCollection( HTMLAPI.IHTMLElementCollection ec ): base( ec ){}

		/// <summary>
		/// Declared with new rather than override, so it is only used when the static type is
		/// ImageElementCollection. Through an ElementCollection reference the base indexer runs and
		/// returns a plain Element. There is no explicit range check, so a bad index is rejected by
		/// InnerList itself.
		/// </summary>
		public new ImageElement this[int Item]
		{
			get
			{
				return new ImageElement( (HTMLAPI.IHTMLElement) InnerList[Item] );
			}
		}

		public new ImageElement this[string Item]
		{
			get
			{
				for ( int i=0; i<InnerList.Count; i++ )
				{
					if ( ((HTMLAPI.IHTMLElement) InnerList[i] ).GetId().ToLower()==Item.ToLower() ) return new ImageElement( (HTMLAPI.IHTMLElement) InnerList[i] );
				}
				throw new ArgumentOutOfRangeException( "The Element specified does not exist in the current collection." );
			}
		}
	}
	#endregion

	#region Element
	public class Element
	{
		/// <summary>
		/// The one underlying element. Every property reads or writes through it, or through its
		/// IHTMLElement2 or IHTMLElement3 casts.
		/// </summary>
		internal HTMLAPI.IHTMLElement e;
		internal Element( HTMLAPI.IHTMLElement e )
		{
			this.e=e;
		}

		public bool Enabled
		{
			get{ return !((HTMLAPI.IHTMLElement3) e).Disabled; }
			// Disabled differs from value only when the element is already in the requested state,
			// since Disabled is the opposite of Enabled. In that case the write is skipped.
			set{ if ( ((HTMLAPI.IHTMLElement3) e).Disabled!=value ) return;
				((HTMLAPI.IHTMLElement3) e).Disabled = !value; }
		}

		public EditableState Editable
		{
			get
			{
				switch ( ((HTMLAPI.IHTMLElement3) e).ContentEditable )
				{
					case "inherit":
						return EditableState.Inherited;
					case "true":
						return EditableState.True;
					default:
						// Any contentEditable string other than "inherit" or "true" is reported as
						// False.
						return EditableState.False;
				}
			}
			set
			{
				// An enum value outside the three listed cases writes nothing.
				switch ( value )
				{
					case EditableState.Inherited:
						((HTMLAPI.IHTMLElement3) e).ContentEditable="inherit";
						break;
					case EditableState.False:
						((HTMLAPI.IHTMLElement3) e).ContentEditable="false";
						break;
					case EditableState.True:
						((HTMLAPI.IHTMLElement3) e).ContentEditable="true";
						break;
				}
			}
		}

		public bool MultiLine
		{
			get
			{
				return ((HTMLAPI.IHTMLElement3) e).isMultiLine;
			}
		}

		public string ID
		{
			get{ return e.GetId(); }
			// This setter and the other simple setters below compare with the current value first,
			// so an unchanged value causes no write.
			set{ if ( value==e.GetId() ) return;
				e.SetId( value );
				}
		}

		public string TagName
		{
			get{ return e.GetTagName(); }
		}

		public string Title
		{
			get{ return e.GetTitle(); }
			set{ if ( value==e.GetTitle() ) return;
				e.SetTitle( value );  }
		}

		public Element this [int index]
		{
			get{ return new Element( e.GetChildren().Item(index) ); }
		}

		public ElementCollection Children
		{
			get{ return new ElementCollection( e.GetChildren() ); }
		}

		public ElementCollection All
		{
			get{ return new ElementCollection( e.GetAll() ); }
		}

		public string ClassName
		{
			get{ return e.GetClassName(); }
			set{ if ( e.GetClassName()==value ) return;
				e.SetClassName( value ); }
		}

		public Element Parent
		{
			get{ return new Element( e.GetParentElement() ); }
		}

		public Element OffsetParent
		{
			get{ return new Element( e.GetOffsetParent() ); }
		}

		public int OffsetLeft
		{
			get{ return e.GetOffsetLeft(); }
		}

		public int OffsetTop
		{
			get{ return e.GetOffsetTop(); }
		}

		public virtual int Height
		{
			get{ return ((HTMLAPI.IHTMLElement2) e).GetClientHeight();}
		}

		public int Left
		{
			// Adds the client border offset to the offset position. For example, an offsetLeft of
			// 10 and a clientLeft of 2 give a Left of 12.
			get{ return ((HTMLAPI.IHTMLElement2) e).GetClientLeft() + e.GetOffsetLeft();}
		}

		public int Top
		{
			get{ return ((HTMLAPI.IHTMLElement2) e).GetClientTop() + e.GetOffsetTop();}
		}

		public Point Location
		{
			get{ return new Point( Left, Top ); }
		}

		public virtual int Width
		{
			get{ return ((HTMLAPI.IHTMLElement2) e).GetClientWidth();}
		}

		public Size Size
		{
			get{ return new Size( Width, Height ); }
		}

		public int Right
		{
			// Width here is the client width. For example, a Left of 12 and a Width of 100 give a
			// Right of 112.
			get{ return Left+Width; }
		}

		public int Bottom
		{
			get{ return Top+Height; }
		}

		public int ScrollHeight
		{
			get{ return ((HTMLAPI.IHTMLElement2) e).GetScrollHeight();}
		}

		public int ScrollWidth
		{
			get{ return ((HTMLAPI.IHTMLElement2) e).GetScrollWidth();}
		}

		public Size ScrollSize
		{
			get{ return new Size( ScrollWidth, ScrollHeight ); }
		}

		public Point ScrollPosition
		{
			get{ return new Point( ((HTMLAPI.IHTMLElement2) e).GetScrollLeft(), ((HTMLAPI.IHTMLElement2) e).GetScrollTop() ); }
			// Returns only when both axes already match. Otherwise it sets left first, then top.
			set{ if ( value.X==((HTMLAPI.IHTMLElement2) e).GetScrollLeft() && value.Y==((HTMLAPI.IHTMLElement2) e).GetScrollTop() ) return;
				((HTMLAPI.IHTMLElement2) e).SetScrollLeft( value.X );
				((HTMLAPI.IHTMLElement2) e).SetScrollTop( value.Y ); }
		}

		public int TabIndex
		{
			get{ return ((HTMLAPI.IHTMLElement2) e).GetTabIndex(); }
			// Convert.ToInt16 throws an OverflowException for values outside -32768 to 32767, both
			// here and in the setter.
			set{ if (((HTMLAPI.IHTMLElement2) e).GetTabIndex()==Convert.ToInt16(value)) return;
				((HTMLAPI.IHTMLElement2) e).SetTabIndex( Convert.ToInt16( value ) ); }
		}

		public string HTML
		{
			get{ return e.GetInnerHTML(); }
			set{ if ( e.GetInnerHTML()==value) return;
				e.SetInnerHTML( value ); }
		}

		public string TagHTML
		{
			get{ return e.GetOuterHTML(); }
			set{ if ( e.GetOuterHTML()==value) return;
				e.SetOuterHTML( value ); }
		}

		public string Text
		{
			get{ return e.GetInnerText(); }
			set{ if ( e.GetInnerText()==value) return;
				e.SetInnerText( value ); }
		}

		public int Index
		{
			get{ return e.GetSourceIndex(); }
		}

		public override string ToString()
		{
			return e.GetOuterHTML();
		}

		public void Click()
		{
			e.Click();
		}

		public void Focus()
		{
			((HTMLAPI.IHTMLElement2) e).Focus();
		}

		public void Blur()
		{
			((HTMLAPI.IHTMLElement2) e).Blur();
		}

		public void Scroll( ScrollDirection Direction )
		{
			// Turns each enum value into the matching DoScroll action string. A value that is not
			// listed does nothing.
			switch ( Direction )
			{
				case ScrollDirection.ScrollDown:
					((HTMLAPI.IHTMLElement2) e).DoScroll( "scrollbarDown" );
					break;
				case ScrollDirection.ScrollLeft:
					((HTMLAPI.IHTMLElement2) e).DoScroll( "scrollbarLeft" );
					break;
				case ScrollDirection.ScrollPageDown:
					((HTMLAPI.IHTMLElement2) e).DoScroll( "scrollbarPageDown" );
					break;
				case ScrollDirection.ScrollPageUp:
					((HTMLAPI.IHTMLElement2) e).DoScroll( "scrollbarPageUp" );
					break;
				case ScrollDirection.ScrollUp:
					((HTMLAPI.IHTMLElement2) e).DoScroll( "scrollbarUp" );
					break;
				case ScrollDirection.ScrollRight:
					((HTMLAPI.IHTMLElement2) e).DoScroll( "scrollbarRight" );
					break;
				case ScrollDirection.ScrollPageLeft:
					((HTMLAPI.IHTMLElement2) e).DoScroll( "scrollbarPageLeft" );
					break;
				case ScrollDirection.ScrollPageRight:
					((HTMLAPI.IHTMLElement2) e).DoScroll( "scrollbarPageRight" );
					break;
			}
		}

		/// <summary>
		/// The parameter e hides the field e. So this.e is the anchor element, and e.e is the COM
		/// object of the element being inserted at that position relative to it.
		/// </summary>
		public void InsertElement( InsertPositions Position, Element e )
		{
			switch ( Position )
			{
				case InsertPositions.AfterBeginning:
					((HTMLAPI.IHTMLElement2) this.e).InsertAdjacentElement( "afterBegin", e.e );
					break;
				case InsertPositions.AfterEnd:
					((HTMLAPI.IHTMLElement2) this.e).InsertAdjacentElement( "afterEnd", e.e );
					break;
				case InsertPositions.BeforeBeginning:
					((HTMLAPI.IHTMLElement2) this.e).InsertAdjacentElement( "beforeBegin", e.e );
					break;
				case InsertPositions.BeforeEnd:
					((HTMLAPI.IHTMLElement2) this.e).InsertAdjacentElement( "beforeEnd", e.e );
					break;
			}
		}

		public object GetAttribute( string Attribute )
		{
			object Val = HTMLAPI.GetAttributeValue( e, Attribute );
			// Strips line breaks only from string values. For example, "a\r\nb" becomes "ab".
			// Values of other types are returned as they are, and a null is passed through.
			if ( Val is string ) Val = Val.ToString().Replace( "\r\n", String.Empty ).Replace( "\r", String.Empty ).Replace( "\n", String.Empty );
			return Val;
		}

		public void SetAttribute( string Attribute, object Value )
		{
			e.SetAttribute( Attribute, Value, 0 );
		}
	}

	public class BodyElement: Element
	{
		/// <summary>
		/// Holds the body interface next to the inherited e. Both refer to the same object that was
		/// passed in.
		/// </summary>
		internal HTMLAPI.IHTMLBodyElement be=null;
		internal BodyElement( HTMLAPI.IHTMLBodyElement be ): base( (HTMLAPI.IHTMLElement) be )
		{
			this.be=be;
			e=(HTMLAPI.IHTMLElement) be;
		}
	}

	public class ImageElement: Element
	{
		internal ImageElement( HTMLAPI.IHTMLElement e ): base( e ){}

		public ImageAlignment Alignment
		{
			get
			{
				object att = GetAttribute( "align" );
				// A missing align attribute, or any value that is not recognised, is treated as
				// Left. The comparison ignores case.
				if ( att==null ) return ImageAlignment.Left;
				switch ( att.ToString().ToLower() )
				{
					case "absbottom":
						return ImageAlignment.AbsBottom;
					case "absmiddle":
						return ImageAlignment.AbsMiddle;
					case "baseline":
						return ImageAlignment.BaseLine;
					case "bottom":
						return ImageAlignment.Bottom;
					case "middle":
						return ImageAlignment.Middle;
					case "right":
						return ImageAlignment.Right;
					case "texttop":
						return ImageAlignment.TextTop;
					case "top":
						return ImageAlignment.Top;
					default:
						return ImageAlignment.Left;
				}
			}
			set
			{
				// Writes the lowercased enum name. For example, AbsMiddle becomes "absmiddle",
				// which the getter maps back to the same value.
				SetAttribute( "align", value.ToString().ToLower() );
			}
		}

		public string AltText
		{
			get
			{
				object att = GetAttribute( "alt" );
				if ( att==null ) return String.Empty;
				return att.ToString();
			}
			set
			{
				SetAttribute( "alt", value );
			}
		}

		public int BorderWidth
		{
			get
			{
				object att = GetAttribute( "border" );
				if ( att==null ) return 0;
				return Convert.ToInt32( att );
			}
			set
			{
				SetAttribute( "border", value );
			}
		}

		public bool Complete
		{
			get
			{
				object att = GetAttribute( "complete" );
				// A missing complete attribute is reported as true.
				if ( att ==null ) return true;
				return Convert.ToBoolean( att );
			}
		}

		public string URL
		{
			get
			{
				object att = GetAttribute( "href" );
				if ( att ==null ) return String.Empty;
				return att.ToString();
			}
		}

		public Size Space
		{
			get
			{
				int x=0, y=0;
				object att = GetAttribute( "hspace" );
				if ( att!=null ) x = Convert.ToInt32( att );
				att = GetAttribute( "vspace" );
				if ( att!=null ) y = Convert.ToInt32( att );
				return new Size( x, y );
			}
			set
			{
				SetAttribute( "hspace", value.Width );
				SetAttribute( "vspace", value.Height );
			}
		}

		public string Source
		{
			get
			{
				object att = GetAttribute( "src" );
				if ( att ==null ) return String.Empty;
				return att.ToString();
			}
			set
			{
				SetAttribute( "src", value );
			}
		}

		/// <summary>
		/// Hides Element.Height instead of overriding it. So Element.Size and Bottom, and any call
		/// made through an Element reference, still use the client height. The fallback to
		/// base.Height applies only when no height attribute is set.
		/// </summary>
		public new int Height
		{
			get
			{
				object att = GetAttribute( "height" );
				if ( att==null ) return base.Height;
				return Convert.ToInt32( att );
			}
			set
			{
				SetAttribute( "height", value );
			}
		}

		public new int Width
		{
			get
			{
				object att = GetAttribute( "width" );
				// With no width attribute, the rendered client width is used instead.
				if ( att==null ) return base.Width;
				return Convert.ToInt32( att );
			}
			set
			{
				SetAttribute( "width", value );
			}
		}
	}

	public class DivElement:Element
	{
		internal DivElement( HTMLAPI.IHTMLElement e ): base( e ){}

		public bool Wrap
		{
			get
			{
				object att = GetAttribute( "nowrap" );
				// With no nowrap attribute, the setter stores nowrap=false first. Then
				// Convert.ToBoolean(null) gives false, so the getter returns true.
				if ( att==null ) { Wrap = true; }
				return !Convert.ToBoolean( att );
			}
			set
			{
				SetAttribute( "nowrap", !value );
			}
		}

		public HTMLAlignment Alignment
		{
			get
			{
				object att = GetAttribute( "align" );
				if ( att == null ) return HTMLAlignment.Left;
				// This comparison is case-sensitive, unlike the one in ImageElement. For example,
				// "Center" falls through to Left.
				switch ( att.ToString() )
				{
					case "center":
						return HTMLAlignment.Center;
					case "justify":
						return HTMLAlignment.Justified;
					case "right":
						return HTMLAlignment.Right;
					default:
						return HTMLAlignment.Left;
				}
			}
			set
			{
				// Needed because the lowercased enum name would be "justified", which the getter
				// does not recognise. The attribute value it expects is "justify".
				if ( value==HTMLAlignment.Justified )
				{
					SetAttribute( "align", "justify" );
					return;
				}
				SetAttribute( "align", value.ToString().ToLower() );
			}
		}
	}
	#endregion
}
