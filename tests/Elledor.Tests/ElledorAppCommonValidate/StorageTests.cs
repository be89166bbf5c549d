/*
 * Round-trips values through the XML and binary serialization helpers, the settings file class and
 * StringList, using a fresh temporary folder. xUnit creates a new instance for each test, so the
 * constructor makes the folder and Dispose deletes it with its contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Elledor.App.Common.Validate.Storage;
using Xunit;

namespace Elledor.Tests.ElledorAppCommonValidate
{
    public class StorageTests : IDisposable
    {
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public StorageTests()
        {
            Directory.CreateDirectory(_Folder);
        }

        public void Dispose()
        {
            Directory.Delete(_Folder, true);
        }

        /// <summary>
        /// Public, with a parameterless constructor and public properties, so the XML serializer
        /// can handle it; Serializable is needed by the binary formatter.
        /// </summary>
        [Serializable]
        public class Sample
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        [Fact]
        public void XmlSerializationRoundTripsWithoutPadding()
        {
            var sample = new Sample { Name = "Grüße", Count = 3 };

            byte[] bytes = GenericXMLSerialization<Sample>.ToXMLbytes(sample);
            // Ending exactly at the closing tag shows the buffer carries no trailing bytes after
            // the XML.
            Assert.EndsWith("</Sample>", Encoding.UTF8.GetString(bytes), StringComparison.Ordinal);
            Assert.Equal("Grüße", GenericXMLSerialization<Sample>.FromXMLbytes(bytes).Name);
            // Base64 wraps the same XML bytes, and Count 3 survives both steps.
            Assert.Equal(3, GenericXMLSerialization<Sample>.FromBase64XML(GenericXMLSerialization<Sample>.ToBase64XML(sample)).Count);

            string file = Path.Combine(_Folder, "sample.xml");
            GenericXMLSerialization<Sample>.Save(file, sample);
            // The saved file's last byte is '>', so the file also ends at the closing tag;
            // XmlDocument then reads the non-ASCII name back.
            Assert.Equal((byte)'>', File.ReadAllBytes(file)[new FileInfo(file).Length - 1]);
            var document = new XmlDocument();
            document.Load(file);
            Assert.Equal("Grüße", document.SelectSingleNode("/Sample/Name").InnerText);
            Assert.Equal("Grüße", GenericXMLSerialization<Sample>.Load(file).Name);
            // Load returns null for a missing file instead of throwing.
            Assert.Null(GenericXMLSerialization<Sample>.Load(Path.Combine(_Folder, "missing.xml")));
        }

        [Fact]
        public void BinarySerializationRoundTrips()
        {
            var sample = new Sample { Name = "bin", Count = 7 };
            Sample copy = GenericBinarySerialization<Sample>.FromBase64(GenericBinarySerialization<Sample>.ToBase64(sample));
            Assert.Equal("bin", copy.Name);
            Assert.Equal(7, copy.Count);
            // StorageTests lacks the Serializable attribute, so the binary formatter refuses it.
            Assert.Throws<SerializationException>(() => GenericBinarySerialization<StorageTests>.ToBytes(this));
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            string file = Path.Combine(_Folder, "settings.xml");
            var settings = new SettingsPersistence(file);
            settings["Server"] = "localhost";
            settings["Port"] = "8080";
            // SaveAppSettings writes to the path given to the constructor, so a second instance on
            // that path reads the values back.
            settings.SaveAppSettings();

            var again = new SettingsPersistence(file);
            Assert.Equal("localhost", again["Server"]);
            Assert.Equal("8080", again["Port"]);
            // Unknown keys read as an empty string, not null.
            Assert.Equal("", again["Missing"]);

            var copy = new SettingsPersistence();
            Assert.True(copy.FromString(again.ToString()));
            // SortedSet makes the comparison independent of key order; ToString and FromString
            // carry every key across.
            Assert.Equal(new[] { "Port", "Server" }, new SortedSet<string>(copy.Keys));
        }

        [Fact]
        public void StringListRoundTripsNonAsciiText()
        {
            // Non-ASCII entries from two scripts check that the encoding survives both ToXML and
            // the file path.
            var list = new StringList { Data = new List<string> { "ä", "東京", "plain" } };
            string xml = StringList.ToXML(list);
            Assert.EndsWith("</StringList>", xml, StringComparison.Ordinal);
            Assert.Equal(list.Data, StringList.FromXML(xml).Data);

            string file = Path.Combine(_Folder, "list.xml");
            GenericXMLSerialization<StringList>.Save(file, list);
            Assert.Equal(list.Data, StringList.FromFile(file).Data);
            // FromFile returns null for a missing file.
            Assert.Null(StringList.FromFile(Path.Combine(_Folder, "missing.xml")));
        }
    }
}
