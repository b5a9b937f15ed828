using System.Collections;

namespace Evolution.User_Controls
{
	/// <summary>
	/// The items of a stream (its appointments, holidays or special availabilities), each held once.
	/// </summary>
	public class InfoCollection<T> : CollectionBase where T : class
	{
		public T Add(T value)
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

		public void AddRange(T[] values)
		{
			foreach (T value in values)
				Add(value);
		}

		public void Remove(T value)
		{
			if (List.IndexOf(value) > -1)
				List.Remove(value);
		}

		public bool Contains(T value)
		{
			return List.Contains(value);
		}

		public T this[int index]
		{
			get { return List[index] as T; }
		}

		public int IndexOf(T value)
		{
			return List.IndexOf(value);
		}
	}
}
