using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Elledor.App.Common.Validate;
using Xunit;

namespace Elledor.Tests.ElledorAppCommonValidate
{
    public class ConversionTests
    {
        [Fact]
        public void DictionaryToXmlAndBack()
        {
            var data = new Dictionary<string, string> { { "a", "1 < 2" }, { "empty", "" }, { "b", "x&y" } };
            string xml = Conversion.ConvertToString(data, "set");
            Assert.Equal("<D Name=\"set\"><a>1 &lt; 2</a><b>x&amp;y</b></D>", xml);

            Dictionary<string, string> back = Conversion.ConvertToDictionary(xml);
            Assert.Equal(2, back.Count);
            Assert.Equal("1 < 2", back["a"]);
            Assert.Equal("x&y", back["b"]);
            Assert.Empty(Conversion.ConvertToDictionary("<E><a>1</a></E>"));
        }

        [Fact]
        public void DatabaseValuesFallBackToTheirDefaults()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            Assert.Equal(int.MinValue, Conversion.ReadInt32(DBNull.Value));
            Assert.Equal(42, Conversion.ReadInt32("42"));
            Assert.Equal(-1, Conversion.ReadInt32("forty", -1));
            DateTime fallback = new DateTime(2000, 1, 1);
            Assert.Equal(fallback, Conversion.ReadDateTime(DBNull.Value, fallback));
            Assert.Equal(fallback, Conversion.ReadDateTime("", fallback));
            Assert.Equal(new DateTime(2024, 3, 5), Conversion.ReadDateTime("3/5/2024", fallback));
        }

        [Fact]
        public void GuidIsFoundInText()
        {
            Guid g = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
            Guid found;
            Assert.True(GuidExtensions.GetGuid("id=" + g.ToString("N") + ";", out found));
            Assert.Equal(g, found);
            Assert.True(GuidExtensions.IsGuid("before " + g + " after"));
            Assert.True(GuidExtensions.GetGuid("0f8fad5b-d9cb469fa16570867728950e", out found));
            Assert.Equal(g, found);
            Assert.False(GuidExtensions.GetGuid("no guid in this text at all, none", out found));
            Assert.Equal(Guid.Empty, found);
            Assert.False(GuidExtensions.IsGuid(null));
        }

        [Fact]
        public void ComparisonsOrderNullsLengthsAndValues()
        {
            Assert.Equal(-1, Comparables.ListCompare(new List<int> { 9 }, new List<int> { 1, 2 }));
            Assert.True(Comparables.ListCompare(new List<int> { 1, 3 }, new List<int> { 1, 2 }) > 0);
            Assert.Equal(0, Comparables.ListCompare<int>(null, null));
            Assert.Equal(-1, Comparables.ListCompare(null, new List<int>()));

            Assert.Equal(0, Comparables.CompareStrings("", null, true));
            Assert.Equal(1, Comparables.CompareStrings("", null, false));
            Assert.Equal(-1, Comparables.CompareStrings(null, "x", true));

            Assert.Equal(-1, Comparables.CompareBytes(new byte[] { 9 }, new byte[] { 1, 2 }));
            Assert.True(Comparables.CompareBytes(new byte[] { 1, 200 }, new byte[] { 1, 2 }) > 0);
            Assert.Equal(0, Comparables.CompareBytes(new byte[] { 1, 2 }, new byte[] { 1, 2 }));

            Assert.Equal(0, Comparables.CollectionComparer(new List<string> { "a", null }, new List<string> { "a", null }));
            Assert.Equal(1, Comparables.CollectionComparer(new List<string> { "a", "b" }, new List<string> { "a", null }));
            Assert.Equal(1, Comparables.CollectionComparer(new List<string>(), null));
        }
    }
}
