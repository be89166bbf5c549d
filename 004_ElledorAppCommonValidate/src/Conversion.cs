/*
 * Converts between a string dictionary and a small XML fragment, and reads DateTime and Int32
 * values from loosely typed objects such as database fields. ConvertToString writes a root element
 * D with a Name attribute and one child element per key whose value is non-empty.
 * ConvertToDictionary reads such a fragment back, taking each child element's name as the key and
 * its text as the value. The date and integer readers catch every conversion error and return the
 * caller's default instead.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace Elledor.App.Common.Validate
{
	public class Conversion
    {
        /// <summary>
        /// The XML declaration is left out, so the result is only the element. The writer is
        /// disposed before stream.ToString() is read, which flushes all output into the
        /// StringWriter.
        /// </summary>
        public static String ConvertToString(IDictionary<String, String> data, String name)
        {
            using (StringWriter stream = new StringWriter())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.OmitXmlDeclaration = true;
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    ConvertToString(writer, name, data);
                }
                return stream.ToString();
            }
        }
        /// <summary>
        /// Null or empty input returns an empty dictionary without creating a reader. The reader
        /// settings skip comments and processing instructions, so they never become entries.
        /// </summary>
        public static Dictionary<string, string> ConvertToDictionary(string data)
        {
            Dictionary<string, string> results = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(data))
            {
                return results;
            }
            using (System.IO.StringReader sr = new StringReader(data))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreProcessingInstructions = true;
                using (System.Xml.XmlReader reader = XmlReader.Create(sr, settings))
                {
                    return ConvertToDictionary(reader);
                }
            }
        }
        /// <summary>
        /// Expects the reader at or before a root element named D; anything else, or an empty root
        /// such as &lt;D Name='x'/&gt;, gives an empty dictionary. Each loop pass reads one child
        /// element, and ReadString returns its text and leaves the reader on that child's end tag,
        /// which the next Read moves past. The loop stops at the closing root tag at depth 0 and
        /// also at any self-closing child. ConvertToString never writes an empty child, so its own
        /// output does not reach that stop. A repeated child name makes Add throw, so names must be
        /// unique.
        /// </summary>
        private static Dictionary<string, string> ConvertToDictionary(System.Xml.XmlReader reader)
        {
            Dictionary<string, string> results = new Dictionary<string, string>();
            if (!reader.IsStartElement("D"))
            {
                return results;
            }
            try
            {
                if (reader.HasAttributes)
                {
                    reader.GetAttribute("Name");
                }
            }
            catch
            {
            }
            if (reader.IsEmptyElement)
            {
                return results;
            }
            while (reader.Read())
            {
                if (reader.EOF)
                {
                    break;
                }
                else if (reader.IsEmptyElement)
                {
                    break;
                }
                else if (reader.NodeType == System.Xml.XmlNodeType.EndElement && reader.Depth == 0)
                {
                    break;
                }
                else if (reader.NodeType == System.Xml.XmlNodeType.Whitespace)
                {
                    // Indentation between child elements is not an entry.
                    continue;
                }
                if (reader.NodeType == System.Xml.XmlNodeType.EndElement)
                {
                    results.Add(reader.Name, reader.ReadElementContentAsString());
                }
                else
                {
                    results.Add(reader.Name, reader.ReadString());
                }
            }
            return results;
        }
        /// <summary>
        /// Null and empty values are left out, so reading the result back gives no entry for those
        /// keys rather than an empty string.
        /// </summary>
        private static void ConvertToString(XmlWriter writer, String name, IDictionary<String, String> data)
        {
            writer.WriteStartElement("D");
            writer.WriteAttributeString("Name", name);
            foreach (String key in data.Keys)
            {
                if (!String.IsNullOrEmpty(data[key]))
                {
                    writer.WriteElementString(key, data[key]);
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// DBNull and an empty string keep dtDefault. Any other value goes through
        /// Convert.ToDateTime, and a value it rejects also leaves dtDefault because the exception
        /// is swallowed. A null object gives DateTime.MinValue, since Convert.ToDateTime returns
        /// that for null.
        /// </summary>
        public static DateTime ReadDateTime(Object o, DateTime dtDefault)
        {
            DateTime dt = dtDefault;
            try
            {
                if (!(o == System.DBNull.Value))
                {
                    String input = o as String;
                    if (input == null)
                    {
                        dt = Convert.ToDateTime(o);
                    }
                    else if (!String.IsNullOrEmpty(input))
                    {
                        dt = Convert.ToDateTime(o);
                    }
                }
            }
            catch
            {
            }
            return dt;
        }
        /// <summary>
        /// Int32.MinValue is the fallback, so a caller can recognise a missing or unreadable value
        /// only if MinValue is never a real value for it.
        /// </summary>
        public static int ReadInt32(Object o)
        {
            return ReadInt32(o, Int32.MinValue);
        }
        /// <summary>
        /// DBNull, and any value Convert.ToInt32 rejects such as 'abc' or a number beyond the Int32
        /// range, return iDefault. A null object gives 0, because Convert.ToInt32 maps null to 0
        /// rather than to the default. Fractional values are rounded to the nearest integer with
        /// ties going to even, so 2.5 gives 2.
        /// </summary>
        public static int ReadInt32(Object o, Int32 iDefault)
        {
            Int32 i = iDefault;
            try
            {
                if (!(o == System.DBNull.Value))
                {
                    i = Convert.ToInt32(o);
                }
            }
            catch
            {
            }
            return i;
        }
    }
}
