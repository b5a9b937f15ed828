using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// Represents the margins of a text-based control.
	/// </summary>
	[DescriptionAttribute("Represents the margins for a text-based control.")]
	[TypeConverter(typeof(MarginsConverter))]
	public struct Margins
	{
		#region Fields

		private const int EM_SETMARGINS = 0xD3;
		private const int EM_GETMARGINS = 0xD4;
		private const int EC_BOTHMARGINS = 3;

		private short _left;
		private short _right;

		#endregion


		#region Events

		/// <summary>
		/// Occurs when the Margins structure has changed.
		/// </summary>
		[DescriptionAttribute("Occurs when the Margins structure has changed.")]
		public event System.EventHandler Changed;

		private void OnChanged(object sender, System.EventArgs e)
		{
			// The sender passed on is a boxed copy of this struct, not the sender argument.
			if (Changed != null) Changed (this, e);
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Creates a new Margins object given its component sizes.
		/// </summary>
		/// <param name="left">The left margin, in pixels.</param>
		/// <param name="right">The right margin, in pixels.</param>
		public Margins(short left, short right)
		{
			_left = left;
			_right = right;
			// A struct constructor must assign every field, including the event's backing field,
			// before it returns.
			Changed = null;
		}

		#endregion


		#region Public Methods

		/// <summary>
		/// Returns a Margins object representing the current margins of the specified control.
		/// </summary>
		/// <param name="control">The control whose margins to retrieve.</param>
		[DescriptionAttribute("Returns a Margins object representing the current margins of the specified control.")]
		[CategoryAttribute("Action")]
		public Margins GetMargins (IMarginControl control)
		{
			Message m;
			int returnValue;

			m = Message.Create (control.Handle(), EM_GETMARGINS, IntPtr.Zero, IntPtr.Zero);
			// The message goes straight to the control's WndProc, and the margins are read back
			// from m.Result afterwards.
			control.WndProc (ref m);
			returnValue = ((IntPtr)m.Result).ToInt32();
			// The result packs the left margin in the low word and the right margin in the high
			// word, so 0x00050003 gives left 3 and right 5. Convert.ToInt16 throws
			// OverflowException if either word is above 32767.
			return new Margins (Convert.ToInt16 (returnValue & 0xFFFF), Convert.ToInt16 ((returnValue & 0xFFFF0000) / 0x10000));
		}

		/// <summary>
		/// The addition operator for this class.
		/// </summary>
		[DescriptionAttribute("The addition operator for this class.")]
		[CategoryAttribute("Behavior")]
		public static Margins operator + (Margins left, Margins right)
		{
			// The sum is computed as an int, and Convert.ToInt16 throws OverflowException if it
			// falls outside the short range.
			return new Margins (Convert.ToInt16 (left.Left + right.Left), Convert.ToInt16 (left.Right + right.Right));
		}

		/// <summary>
		/// The equality operator for this class.
		/// </summary>
		[DescriptionAttribute("The equality operator for this class.")]
		[CategoryAttribute("Behavior")]
		public static bool operator == (Margins left, Margins right)
		{
			return ((left.Left == right.Left) & (left.Right == right.Right));
		}

		/// <summary>
		/// The inequality operator for this class.
		/// </summary>
		[DescriptionAttribute("The inequality operator for this class.")]
		[CategoryAttribute("Behavior")]
		public static bool operator != (Margins left, Margins right)
		{
			return (!((left.Left == right.Left) & (left.Right == right.Right)));
		}

		/// <summary>
		/// The subtraction operator for this class.
		/// </summary>
		[DescriptionAttribute("The subtraction operator for this class.")]
		[CategoryAttribute("Behavior")]
		public static Margins operator - (Margins left, Margins right)
		{
			// As with addition, a difference outside the short range throws OverflowException.
			return new Margins (Convert.ToInt16 (left.Left - right.Left), Convert.ToInt16 (left.Right - right.Right));
		}

		/// <summary>
		/// Sets the margins of the control with the given handle to the specified settings.
		/// </summary>
		/// <param name="control">A control possessing the IMarginControl interface.</param>
		/// <param name="margins">The margins to set on the control.</param>
		[DescriptionAttribute("Sets the margins of the control with the given handle to the specified settings.")]
		[CategoryAttribute("Action")]
		public void SetMargins (IMarginControl control, Margins margins)
		{
			Message m;

			// EC_BOTHMARGINS makes the control apply both words of the packed value in a single
			// message.
			m = Message.Create (control.Handle(), EM_SETMARGINS, new IntPtr (EC_BOTHMARGINS), new IntPtr(margins.ToInt32()));
			control.WndProc (ref m);
		}

		#endregion


		#region Public Properties

		/// <summary>
		/// The left margin (in pixels).
		/// </summary>
		[DefaultValue(0)]
		[DescriptionAttribute("Gets or sets the left margin (in pixels).")]
		[CategoryAttribute("Behavior")]
		public short Left
		{
			get
			{
				return _left;
			}
			set
			{
				// Assigning the current value raises no Changed event.
				if (value == _left) return;

				_left = value;
				OnChanged (this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The right margin (in pixels).
		/// </summary>
		[DescriptionAttribute("The right margin (in pixels).")]
		[DefaultValue(0)]
		[CategoryAttribute("Behavior")]
		public short Right
		{
			get
			{
				return _right;
			}
			set
			{
				// Assigning the current value raises no Changed event.
				if (value == _right) return;

				_right = value;
				OnChanged (this, EventArgs.Empty);
			}
		}

		#endregion


		#region Public Methods

		/// <summary>
		/// Returns whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="value">The object to compare.</param>
		[DescriptionAttribute("Returns whether the specified object is equal to the current object.")]
		[CategoryAttribute("Behavior")]
		public override bool Equals(object value)
		{
			Margins macts;

			// Null and any non-Margins value compare unequal.
			if (!(value is Margins)) return false;

			macts = (Margins)value;
			return ((Left == macts.Left) && (Right == macts.Right));
		}

		/// <summary>
		/// Required for Framework compatibility
		/// </summary>
		[DescriptionAttribute("Required for Framework compatibility")]
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// Returns the current instance in integer format.
		/// </summary>
		[DescriptionAttribute("Returns the current instance in integer format.")]
		[CategoryAttribute("Behavior")]
		public int ToInt32()
		{
			// Uses the same layout that GetMargins reads and that EM_SETMARGINS expects. For
			// example, Left 3 and Right 5 give 5 * 0x10000 + 3 = 0x50003 (327683).
			return ((int)((Right * 0x10000) + Left));
		}

		/// <summary>
		/// Returns the current instance in string format.
		/// </summary>
		[DescriptionAttribute("Returns the current instance in string format.")]
		[CategoryAttribute("Behavior")]
		public override string ToString()
		{
			return (Left.ToString() + ", " + Right.ToString());
		}

		#endregion
	}
}
