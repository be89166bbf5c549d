/*
 * Converts objects of a type T to and from bytes, Base64 text and files. GenericXMLSerialization
 * uses XmlSerializer, and its Base64 and file helpers wrap ToXMLbytes and FromStreamXML. When the
 * object implements IXMLSerialization, those two call XMLPreProcess before writing and
 * XMLPostProcess after reading. While a serializer is built and used, a process-wide
 * AssemblyResolve handler answers every failed assembly lookup with T's own assembly, and it is
 * removed in finally. GenericBinarySerialization does the same round trip with BinaryFormatter and
 * a Clone streaming context.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Elledor.App.Common.Validate.Interfaces;

namespace Elledor.App.Common.Validate.Storage
{
    public class GenericXMLSerialization<T>
    {
        public static string ToBase64XML(T im)
        {
            return System.Convert.ToBase64String(ToXMLbytes(im));
        }
        public static T FromBase64XML(string base64xmlContent)
        {
            return FromXMLbytes(System.Convert.FromBase64String(base64xmlContent));
        }
        public static byte[] ToXMLbytes(T im)
        {
            byte[] result = null;

            MemoryStream ms = new MemoryStream();

            XmlSerializer serializer = null;

            try
            {
                // Call the XMLPreProcess function in the T object if the object implements the IXMLSerialization interface
                IXMLSerialization ixs = im as IXMLSerialization;
                if (ixs != null)
                {
                    // XMLPreProcess runs on the caller's own object, so any changes it makes
                    // remain on that object after this call.
                    ixs.XMLPreProcess();
                }

                AppDomain currentDomain = AppDomain.CurrentDomain;
                // The handler is attached before the serializer is constructed and detached in
                // finally. Removing it with a new delegate works because delegates to the same
                // static method compare equal. While attached, it serves lookups from every thread
                // in the AppDomain.
                currentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);

                serializer = new XmlSerializer(typeof(T));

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
                    // ToArray copies only the bytes written, whatever the stream position.
                    result = ms.ToArray();
                    ms.Close();
                    ms.Dispose();
                }
            }
            return result;
        }

        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return typeof(T).Assembly;
        }

        public static T FromXMLbytes(byte[] xmlBytes)
        {
            T result = default(T);

            MemoryStream ms = null;

            try
            {
                ms = new MemoryStream(xmlBytes);

                result = FromStreamXML(ms);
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
        public static T FromStreamXML(Stream ms)
        {
            T result = default(T);


            XmlSerializer serializer = null;

            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;
                currentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);

                serializer = new XmlSerializer(typeof(T));
                result = (T)serializer.Deserialize(ms);

                // Call the XMLPostProcess function in the T object if the object implements the IXMLSerialization interface
                IXMLSerialization ixs = result as IXMLSerialization;
                if (ixs != null)
                {
                    // XMLPostProcess runs only after Deserialize has succeeded, on the new object
                    // before it is returned.
                    ixs.XMLPostProcess();
                }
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

        public static void Save(string pathfilename, T im)
        {
            byte[] data = ToXMLbytes(im);
            // FileMode.Create truncates an existing file, so a save replaces all previous content.
            FileStream fs = new FileStream(pathfilename, FileMode.Create, FileAccess.Write);
            fs.Write(data, 0, data.Length);
            fs.Close();
            fs.Dispose();
        }
        /// <summary>
        /// Returns default(T), which is null for reference types, when the file does not exist; the
        /// stream is closed even if deserializing throws.
        /// </summary>
        public static T Load(string pathfilename)
        {
            T result = default(T);
            FileStream fs = null;
            FileInfo fi = new FileInfo(pathfilename);
            if (fi.Exists)
            {
                fs = fi.OpenRead();

                try
                {
                    result = FromStreamXML(fs);
                }
                finally
                {
                    fs.Close();
                }
            }
            return result;
        }
    }

    public class GenericBinarySerialization<T> where T : class
    {
        public static string ToBase64(T obj)
        {
            return System.Convert.ToBase64String(ToBytes(obj));
        }
        public static byte[] ToBytes(T obj)
        {
            using (MemoryStream msData = new MemoryStream())
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();

                // The Clone state is set the same way in ToBytes and FromBytes, so objects that
                // read the StreamingContext see the same state on both sides.
                binaryFormatter.Context =
                    new StreamingContext(StreamingContextStates.Clone);

                binaryFormatter.Serialize(msData, obj);

                msData.Position = 0;

                return msData.ToArray();
            }
        }

        public static T FromBase64(string base64Content)
        {
            return FromBytes(System.Convert.FromBase64String(base64Content));
        }
        public static T FromBytes(byte[] xmlBytes)
        {
            T result = default(T);
            using (MemoryStream msData = new MemoryStream(xmlBytes))
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();

                binaryFormatter.Context =
                  new StreamingContext(StreamingContextStates.Clone);

                msData.Position = 0;
                object obj = binaryFormatter.Deserialize(msData);
                // The as cast yields null rather than an exception when the stored object is not a
                // T.
                result = obj as T;
            }
            return result;
        }
    }

}
