/*
 * Keeps string settings as key/value pairs in memory and stores them as XML, either in a file or
 * in a string. SettingsPersistence holds a dictionary of SettingsPersistenceData entries keyed by
 * Key. The indexer and Keys read and change that dictionary. SaveAppSettings and LoadAppSettings
 * write and read the file named by FullFileName, and ToString and FromString do the same with
 * text. Loading replaces the whole dictionary rather than merging. StringList is a separate XML
 * wrapper for a list of strings, with its own file, stream and string readers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Storage
{
    public class SettingsPersistence
    {
        private string _FullFileName;

        /// <summary>
        /// Maps each key to its entry. The entry's Key repeats the dictionary key, so the list
        /// written to XML can be rebuilt into this map on load.
        /// </summary>
        private Dictionary<string, SettingsPersistenceData> Data = new Dictionary<string,SettingsPersistenceData>();

        // The framework does not cache a serializer built with a root attribute, so it is kept here.
        private static XmlSerializer _RootSerializer;

        public SettingsPersistence()
        {
        }
        /// <summary>
        /// Loads the file at once: a missing file leaves the settings empty, while a file that
        /// cannot be read or parsed makes the constructor throw.
        /// </summary>
        public SettingsPersistence(string fullfilename)
        {
            FullFileName = fullfilename;

            LoadAppSettings();
        }
        /// <summary>
        /// Copies the given pairs without reading the file, so a later SaveAppSettings overwrites
        /// the file with them; a null dictionary throws when its Keys are read.
        /// </summary>
        public SettingsPersistence(string fullfilename, Dictionary<string,string> data )
        {
            FullFileName = fullfilename;
            foreach (string key in data.Keys)
            {
                Data[key] = new SettingsPersistenceData(key,data[key]);
            }
        }
        public string FullFileName
        {
            get
            {
                return _FullFileName;
            }
            set
            {
                _FullFileName = value;
            }
        }
        /// <summary>
        /// Reading an absent key returns string.Empty from a fresh default entry, so callers cannot
        /// tell a missing key from one stored as empty text. Setting a key replaces any entry under
        /// it, and a null key throws from the dictionary.
        /// </summary>
        public string this[string key]
        {
            get
            {
                SettingsPersistenceData sp;
                Data.TryGetValue(key,out sp);
                if (sp == null)
                {
                    sp = new SettingsPersistenceData();
                }
               return sp.Value;
            }
            set
            {
                Data[key] = new SettingsPersistenceData(key, value);
            }
        }
        /// <summary>
        /// Returns a copied array, so changing settings while looping over it does not disturb the
        /// loop.
        /// </summary>
        public  string[] Keys
        {
            get
            {
                string[] keys = new string[Data.Count];
                Data.Keys.CopyTo(keys,0);
                return keys;
            }
        }
        /// <summary>
        /// Writes every entry as one XML list under the root element ArrayOfSettingsPersistenceData
        /// and overwrites the file, since the StreamWriter is opened with append false. Entries
        /// follow the dictionary's enumeration order, which is not guaranteed to be insertion
        /// order.
        /// </summary>
        public void SaveAppSettings()
        {
            StreamWriter sw = null;

            XmlSerializer serializer = null;

            try
            {
                List<SettingsPersistenceData> lstData = new List<SettingsPersistenceData>(Data.Values);

                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "ArrayOfSettingsPersistenceData";
                xRoot.IsNullable = true;

                // The root attribute built above is used only the first time; afterwards the
                // cached serializer is reused, and LoadAppSettings shares the same instance.
                serializer = _RootSerializer ?? (_RootSerializer = new XmlSerializer(typeof(List<SettingsPersistenceData>),xRoot));

                sw = new StreamWriter(FullFileName,false);

                serializer.Serialize(sw, lstData);
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// Returns false and leaves the current settings untouched when the file does not exist,
        /// and returns true after a successful load.
        /// </summary>
        public bool LoadAppSettings()
        {
            XmlSerializer serializer = null;
            FileStream fs = null;

            bool ret = false;

            try
            {

                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "ArrayOfSettingsPersistenceData";
                xRoot.IsNullable = true;

                serializer = _RootSerializer ?? (_RootSerializer = new XmlSerializer(typeof(List<SettingsPersistenceData>), xRoot));

                FileInfo fi = new FileInfo(FullFileName);
                if (fi.Exists)
                {
                    fs = fi.OpenRead();

                    List<SettingsPersistenceData> lstData = serializer.Deserialize(fs) as List<SettingsPersistenceData>;
                    // Existing settings are cleared before the file's entries are added. If the
                    // file holds the same key twice, Data.Add throws after the clear, leaving only
                    // the entries added so far.
                    Data.Clear();
                    foreach (SettingsPersistenceData data in lstData)
                    {
                        Data.Add(data.Key, data);
                    }
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return ret;
        }
        /// <summary>
        /// Serializes with a fresh serializer that has no explicit root attribute; XmlSerializer's
        /// default root name for this list type is also ArrayOfSettingsPersistenceData.
        /// </summary>
        public override string ToString()
        {
            string ret = string.Empty;

            StringWriter sw = new StringWriter();

            XmlSerializer serializer = null;

            try
            {
                List<SettingsPersistenceData> lstData = new List<SettingsPersistenceData>(Data.Values);

                serializer = new XmlSerializer(typeof(List<SettingsPersistenceData>));

                serializer.Serialize(sw, lstData);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (sw != null)
                {
                    ret = sw.ToString();
                    sw.Close();
                    sw.Dispose();
                }
            }
            return ret;
        }
        /// <summary>
        /// Replaces all settings with those in the XML text and returns true. Malformed XML throws,
        /// and so does a repeated key, which throws after the existing settings have already been
        /// cleared.
        /// </summary>
        public bool FromString(string xml)
        {
            bool ret = false;
            XmlSerializer serializer = null;
            StringReader sr = null;

            try
            {
                sr = new StringReader(xml);

                serializer = new XmlSerializer(typeof(List<SettingsPersistenceData>));
                List<SettingsPersistenceData> lstData = (List<SettingsPersistenceData>)serializer.Deserialize(sr);
                Data.Clear();
                foreach (SettingsPersistenceData data in lstData)
                {
                    Data.Add(data.Key, data);
                }
                ret = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// One setting as stored in XML; XmlSerializer uses the public parameterless constructor to
    /// create entries when reading.
    /// </summary>
    public class SettingsPersistenceData
    {
        /// <summary>
        /// Starting both values as string.Empty is what makes the settings indexer return empty
        /// text for a missing key.
        /// </summary>
        private string _Key = string.Empty;
        private string _Value = string.Empty;

        public SettingsPersistenceData()
        {
        }
        public SettingsPersistenceData(string key, string value)
        {
            Key = key;
            Value = value;
        }
        public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                _Key = value;
            }
        }
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }
    }

    /// <summary>
    /// Class representation of the StringList Package
    /// </summary>
    public class StringList
    {
        #region Properties
        /// <summary>
        /// string collection
        /// </summary>
        public System.Collections.Generic.List<string> Data
        { get; set; }
        #endregion

        #region Static Functions
        /// <summary>
        /// Converts Package to XML
        /// </summary>
        /// <param name="im">Package to Convert</param>
        /// <returns>XML String</returns>
        public static string ToXML(StringList im)
        {
            string result = string.Empty;

            MemoryStream ms = new MemoryStream();

            XmlSerializer serializer = null;

            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;
                // The resolve handler is attached around serializer creation and use, answers with
                // StringList's assembly and is removed in finally.
                currentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);

                serializer = new XmlSerializer(typeof(StringList));

                serializer.Serialize(ms, im);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(currentDomain_AssemblyResolve);
                if (ms != null)
                {
                    // GetBuffer returns the stream's whole internal array, which is usually longer
                    // than the data written, so only ms.Length bytes are decoded; decoding the
                    // full buffer would add trailing zero characters.
                    byte[] buffer = ms.GetBuffer();
                    if ((buffer != null) && (buffer.Length > 0))
                    {
                        result = ToStringFromBytes(buffer, 0, (int)ms.Length);
                    }
                    ms.Close();
                    ms.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Resolves assemblies requested during XML serialization
        /// to the assembly that holds StringList
        /// </summary>
        /// <param name="sender">mixed</param>
        /// <param name="args">Assembly Resolve Event Arg</param>
        /// <returns>Resolve Type Assembly</returns>
        private static Assembly currentDomain_AssemblyResolve(object sender, System.ResolveEventArgs args)
        {
            return typeof(StringList).Assembly;
        }

        /// <summary>
        /// Loads Package from file
        /// </summary>
        /// <param name="FullFileName">File to Load</param>
        /// <returns>Package</returns>
        public static StringList FromFile(string FullFileName)
        {
            StringList result = null;
            try
            {
                // A null or empty name, or a file that does not exist, returns null instead of
                // throwing.
                if (!string.IsNullOrEmpty(FullFileName))
                {
                    FileInfo fi = new FileInfo(FullFileName);
                    if (fi.Exists)
                    {
                        using (FileStream fs = fi.OpenRead())
                        {
                            result = FromStream(fs);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        /// <summary>
        /// Load Package from Stream
        /// </summary>
        /// <param name="ms">Stream to Load</param>
        /// <returns>Package</returns>
        public static StringList FromStream(Stream ms)
        {
            StringList result = null;

            XmlSerializer serializer = null;

            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;
                currentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);

                serializer = new XmlSerializer(typeof(StringList));
                // Deserialize reads from the stream's current position and leaves the stream open
                // for the caller to close.
                result = (StringList)serializer.Deserialize(ms);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(currentDomain_AssemblyResolve);
            }

            return result;
        }

        /// <summary>
        /// Load Package from XML
        /// </summary>
        /// <param name="xmlString">XML to Load</param>
        /// <returns>Package</returns>
        public static StringList FromXML(string xmlString)
        {
            StringList result = null;
            MemoryStream ms = null;
            try
            {
                // The text is encoded as UTF-8 bytes before being read back as XML.
                ms = new MemoryStream(ToBytes(xmlString));

                result = FromStream(ms);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                }
            }
            return result;
        }
        #endregion
        #region Tools        
        /// <summary>
        /// Converts From Bytes to String
        /// </summary>
        /// <param name="data">Bytes to Converts</param>
        /// <param name="offset">Offset</param>
        /// <param name="length">Length</param>
        /// <returns>Converted String</returns>
        private static string ToStringFromBytes(byte[] data, int offset, int length)
        {
            return Encoding.UTF8.GetString(data, offset, length);
        }

        /// <summary>
        /// Convert String to Bytes
        /// </summary>
        /// <param name="data">string to Convert</param>
        /// <returns>Converted bytes</returns>
        private static byte[] ToBytes(string data)
        {
            return Encoding.UTF8.GetBytes(data);
        }
        #endregion
    }
}
