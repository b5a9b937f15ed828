using System;
using System.Collections;

namespace Evolution.User_Controls
{
	/// <summary>
	/// The holidays or special availabilities of a stream.
	/// </summary>
	public class SpecialItemsCollection : CollectionBase
	{
		public SpecialItemsCollection()
		{
		}

		public SpecialItemsInfo Add(SpecialItemsInfo value)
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

		public void AddRange(SpecialItemsInfo[] values)
		{
			foreach (SpecialItemsInfo value in values)
				Add(value);
		}

		public void Remove(SpecialItemsInfo value)
		{
			if (List.IndexOf(value) > -1)
				List.Remove(value);
		}

		public bool Contains(SpecialItemsInfo value)
		{
			return List.Contains(value);
		}

		public SpecialItemsInfo this[int index]
		{
			get { return List[index] as SpecialItemsInfo; }
		}

		public int IndexOf(SpecialItemsInfo value)
		{
			return List.IndexOf(value);
		}
	}
}
