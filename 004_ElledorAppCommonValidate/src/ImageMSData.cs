/*
 * Holds one image as bytes in a MemoryStream together with two descriptive strings; the defaults
 * are empty strings and an empty stream.
 */
using System.IO;

namespace Elledor.App.Common.Validate {
    public class ImageMSData {
        public ImageMSData() { }

        /// <summary>
        /// The stream is kept by reference, so the caller and this object share its position and
        /// contents.
        /// </summary>
        public ImageMSData(string byteDataType, string byteDataFormat, MemoryStream data) {
            ByteDataType = byteDataType;
            ByteDataFormat = byteDataFormat;
            Data = data;
        }

        public string ByteDataType { get { return _ByteDataType; } set { _ByteDataType = value; } }
        private string _ByteDataType = string.Empty;

        public string ByteDataFormat { get { return _ByteDataFormat; } set { _ByteDataFormat = value; } }
        private string _ByteDataFormat = string.Empty;

        public MemoryStream Data { get { return _Data; } set { _Data = value; } }
        private MemoryStream _Data = new MemoryStream();
    }
}
