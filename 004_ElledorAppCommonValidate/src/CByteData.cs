using System;

namespace Elledor.App.Common.Validate
{
    /// <summary>
    /// Holds a byte payload with two optional text tags; Clone gives a copy whose byte array is
    /// independent of this one.
    /// </summary>
    public class CByteData : ICloneable
    {
        #region member variables
        private String _DataType;                                                // OPTIONAL parameter - tag added on export or determined by me: usually Default, EntForm, or TimeSheet                                             // optional parameter - tag added on export or on reparse if exported
        private String _DataFormat;                                              // OPTIONAL parameter - additional file format message: SLF2001 SLF2002 ADPCSV
        private Byte[] _Data;                                                    // mandatory string contents of the invoice file
        #endregion

        #region constructors
        public CByteData()
        {
        }

        public CByteData(String dataType, String dataFormat, Byte[] data)
            : this()
        {
            this.DataType = dataType;                                                           // OPTIONAL parameter - tag added on export
            this.DataFormat = dataFormat;                                          // OPTIONAL user parameter - additional file format: SLF2001 SLF2002 ADPCSV
            this.Data = data;                                                                 // mandatory string contents of the invoice file
        }
        #endregion

        #region interface ICloneable
        public object Clone()
        {
            return CloneMe();
        }

        /// <summary>
        /// Deep-copies Data so edits to the clone's array never reach this instance. A null Data
        /// stays null and an empty array gives a new empty array. The tag strings are shared, which
        /// is harmless because strings are immutable.
        /// </summary>
        public CByteData CloneMe()
        {
            var result = new CByteData();

            if (this.Data != null)
            {
                result.Data = new Byte[this.Data.Length];

                if (this.Data.Length > 0)
                {
                    this.Data.CopyTo(result.Data, 0);
                }
            }
            result.DataType = this.DataType;
            result.DataFormat = this.DataFormat;
            return result;
        }
        #endregion

        #region properties
        /// <summary>
        /// internal system parameter - tag
        /// </summary>
        public String DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }

        public String DataFormat
        {
            get { return _DataFormat; }
            set { _DataFormat = value; }
        }

        /// <summary>
        /// The setter keeps the caller's array by reference, so later changes to that array show
        /// through here; use CloneMe for a separate copy.
        /// </summary>
        public Byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        #endregion
    }
}
