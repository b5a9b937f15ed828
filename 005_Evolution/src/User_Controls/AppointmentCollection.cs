using System;
using System.Collections;

namespace Evolution.User_Controls
{
	/// <summary>
	/// The appointments of a stream, in the order they are drawn and hit-tested.
	/// </summary>
	public class AppointmentCollection : CollectionBase
	{
		public AppointmentCollection()
		{
		}

		public AppointmentInfo Add(AppointmentInfo value)
		{
			// Duplicates are rejected; Add then returns null.
			if (List.IndexOf(value) < 0)
			{
				List.Add(value);
				return value;
			}
			else
				return null;
		}

		public void AddRange(AppointmentInfo[] values)
		{
			foreach (AppointmentInfo value in values)
				Add(value);
		}

		public void Remove(AppointmentInfo value)
		{
			if (List.IndexOf(value) > -1)
				List.Remove(value);
		}

		public bool Contains(AppointmentInfo value)
		{
			return List.Contains(value);
		}

		public AppointmentInfo this[int index]
		{
			get { return List[index] as AppointmentInfo; }
		}

		public int IndexOf(AppointmentInfo value)
		{
			return List.IndexOf(value);
		}
	}
}
