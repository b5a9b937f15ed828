// Stand-in for Microsoft MapPoint's COM interop (MapPoint): no MapPoint runs here. A map finds an address as one location
// made of the parts it was given (none when all are empty); the map, its pushpins and the window keep what is set on them.
using System.Collections;
using System.Collections.Generic;

namespace MapPoint
{
	public enum GeoMapStyle
	{
		geoMapStyleData
	}

	public enum GeoPaneState
	{
		geoPaneRoutePlanner
	}

	public enum GeoBalloonState
	{
		geoDisplayBalloon
	}

	public class ApplicationClass
	{
		private Map activeMap = new Map();

		public Map ActiveMap
		{
			get { return activeMap; }
		}

		public Map NewMap(string Template)
		{
			activeMap = new Map();
			return activeMap;
		}

		public GeoPaneState PaneState { get; set; }

		public bool UserControl { get; set; }

		public bool Visible { get; set; }
	}

	public class Map
	{
		public GeoMapStyle MapStyle { get; set; }

		public Location Location { get; set; }

		public FindResults FindAddressResults(string Street, string City, string OtherCity, string Region, string PostalCode, string Country)
		{
			List<string> address = new List<string>();
			foreach (string part in new string[] { Street, City, OtherCity, Region, PostalCode, Country })
			{
				if (!string.IsNullOrEmpty(part))
					address.Add(part);
			}
			FindResults results = new FindResults();
			if (address.Count > 0)
				results.locations.Add(new Location(string.Join(", ", address.ToArray())));
			return results;
		}

		public Pushpin AddPushpin(Location AtLocation, string Name)
		{
			return new Pushpin(AtLocation, Name);
		}
	}

	public class Location
	{
		internal readonly string Address;

		internal Location(string address)
		{
			Address = address;
		}
	}

	public class FindResults : IEnumerable
	{
		internal readonly List<Location> locations = new List<Location>();

		public int Count
		{
			get { return locations.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return locations.GetEnumerator();
		}
	}

	public class Pushpin
	{
		internal readonly Location Location;
		internal readonly string Name;

		internal Pushpin(Location location, string name)
		{
			Location = location;
			Name = name;
		}

		public string Note { get; set; }

		public GeoBalloonState BalloonState { get; set; }

		public bool Highlight { get; set; }

		public short Symbol { get; set; }
	}
}
