/*
 * Unit tests for the Caltanex helpers, without opening any form. They cover value conversion with
 * defaults, minute-of-day times, and name, address and phone parsing. They also cover marker-based
 * substrings, HTML tag and link handling, XML attribute lookup and the binary round trip of a
 * combo item. Cross-type comparison and table validation close them out. Each test builds its own
 * inputs and shares no state with the others.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using Caltanex;
using Caltanex.Text;
using Xunit;

namespace Evolution.Tests.Controls
{
	/// <summary>
	/// Conversions and parsing that forms call on Caltanex.
	/// </summary>
	public class TextTests
	{
		[Fact]
		public void ConvertEx_TurnsNullsAndBadTextIntoDefaults()
		{
			Assert.Equal(0, ConvertEx.ToInt(DBNull.Value));
			Assert.Equal(12, ConvertEx.ToInt("12"));
			Assert.Equal(string.Empty, ConvertEx.ToString(null));
			Assert.False(ConvertEx.ToBool("maybe"));
			Assert.Equal(new DateTime(2020, 2, 3), ((object)new DateTime(2020, 2, 3)).ToDate());
		}

		[Fact]
		public void DateTimeEx_MinutesAndTimesConvertBothWays()
		{
			// 615 minutes is 10 × 60 + 15, so the time is 10:15, and both conversions give back
			// 615.
			DateTime t = DateTimeEx.IntTimes.ToTime(615);
			Assert.Equal(10, t.Hour);
			Assert.Equal(15, t.Minute);
			Assert.Equal(615, t.ToLocalInt());
			Assert.Equal(t, 615.ToTime());
			// A null value yields -1 rather than the 0 that midnight would give.
			Assert.Equal(-1, DateTimeEx.LocalTimes.ToLocalInt((object)null));
		}

		[Fact]
		public void Parse_NamesAndAddressesWithTheNamesFormsUse()
		{
			Assert.Equal("Jane", Parse.Name("Smith, Jane", global::Caltanex.NameParts.First));
			Assert.Equal("Smith", Parse.Name("Smith, Jane", global::Caltanex.NameParts.LastName));
			Assert.Equal("Jane Smith", Parse.Name("Smith, Jane", global::Caltanex.NameParts.ReverseFirstLast));
			// The address is newline-separated: street, city with province, postal code, country.
			string address = "1 Main St\nSpringfield, ON\nK1A 0B1\nCA";
			Assert.Equal("ON", Parse.Address(address, global::Caltanex.AddressParts.Province));
			Assert.Equal("CA", Parse.Address(address, global::Caltanex.AddressParts.Country));
			// The extension is the digits after the "x" marker.
			Assert.Equal("12", Parse.Phone("+1 (555) 123-4567 x12", PhoneParts.PhoneExt));
		}

		[Fact]
		public void Parse_PhoneNumberEndsAtTheExtensionMarker()
		{
			// A number typed without a plus comes back with one, and the x12 extension is dropped.
			Assert.Equal("+5551234", Parse.Phone("5551234x12", PhoneParts.PhoneNumber));
		}

		[Fact]
		public void StringEx_BetweenLeavesOutAStartMarkerThatOpensTheText()
		{
			Assert.Equal("416", StringEx.Between("(416) 555-0100", "(", ")"));
			// A null end marker takes the rest of the text; the leading ":" is skipped, but the
			// later one is kept.
			Assert.Equal("Tools:Hammer", StringEx.Between(":Tools:Hammer", ":", null));
			// A null start marker takes from the beginning, keeping the space before "(".
			Assert.Equal("Jo ", StringEx.Between("Jo (jo@example.com)", null, "("));
		}

		[Fact]
		public void HTML_ReadsAndRewritesTagsAndLinks()
		{
			string tag = "<IMG alt=\"x\" SRC=\"cid:1234\">";
			Assert.Equal("cid:1234", HTML.TagAttribute(tag, "SRC"));
			// The value passed still carries the attribute name and opening quote, yet the result
			// holds one closing quote and leaves alt untouched.
			HTML.SetTagAttribute(ref tag, "SRC", "SRC=\"FILE://c:/a.gif");
			Assert.Equal("<IMG alt=\"x\" SRC=\"FILE://c:/a.gif\">", tag);
			Assert.Equal("abc", HTML.URLAttribute("contact://Localhost/Page.aspx?MemberID=abc&Name=x", "MemberID"));
			// Paragraph ends become CRLF and &amp; is decoded.
			Assert.Equal("Dear Jo,\r\nA & B", HTML.PlainText("<html><body><p>Dear Jo,</p>A &amp; B</body></html>"));
			// Only the content inside the body is returned, without the body tag's attributes.
			Assert.Equal("<b>hi</b>", HTML.Body("<HTML><BODY bgcolor=white><b>hi</b></BODY></HTML>"));
		}

		[Fact]
		public void XMLEx_AttributeValueIsNullWhenMissing()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<Menu Name=\"mnuSave\"/>");
			Assert.Equal("mnuSave", XMLEx.AttributeValue(doc.DocumentElement, "Name"));
			Assert.Null(XMLEx.AttributeValue(doc.DocumentElement, "Icon"));
		}

		[Fact]
		public void ComboItem_RoundTripsThroughFormResources()
		{
			// Key and display text must both survive serialization.
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();
			bf.Serialize(ms, new ComboItem(3, "Closed"));
			ms.Position = 0;
			ComboItem item = (ComboItem)bf.Deserialize(ms);
			Assert.Equal(3, item.Key);
			Assert.Equal("Closed", item.ToString());
		}

		[Fact]
		public void Validation_ComparesAcrossTypesAndChecksTables()
		{
			Guid id = Guid.NewGuid();
			// A Guid matches its own string form.
			Assert.True(Validation.Compare(id, id.ToString()));
			Assert.True(Validation.Compare(null, DBNull.Value));
			// Null matches DBNull but not zero.
			Assert.False(Validation.Compare(null, 0));
			System.Data.DataTable dt = new System.Data.DataTable();
			dt.Columns.Add("Amount", typeof(decimal));
			dt.Rows.Add(DBNull.Value);
			// The empty Amount fails validation, and the row's RowError names the column.
			Assert.False(Validation.DataTable(dt, new FieldValuePair("Amount", "Amount")));
			Assert.Contains("Amount", dt.Rows[0].RowError);
			Assert.False(Validation.Attachment("run.exe"));
			Assert.True(Validation.Attachment("notes.pdf"));
		}
	}
}
