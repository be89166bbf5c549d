/*
 * Carries one text value together with optional type and format strings, any of which may be null.
 * CloneMe returns a new instance holding the same three strings, which is a full copy because
 * strings are immutable. Clone returns that same copy typed as object for ICloneable.
 */
using System;

namespace Elledor.App.Common.Validate
{
	public class CTextData : ICloneable
        {
            #region constructors
            public CTextData()
            {
            }
            public CTextData(String dataType, String dataFormat, String data)
                : this()
            {
                this.DataType = dataType;
                this.DataFormat = dataFormat;
                this.Data = data;
            }
            /// <summary>
            /// DataType and DataFormat stay null with this constructor, so readers must allow for
            /// null.
            /// </summary>
            public CTextData(String data)
                : this()
            {
                this.Data = data;
            }
            #endregion
            #region private members
            String _DataType;
            String _DataFormat;
            String _Data;
            #endregion
            #region properties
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
            public String Data
            {
                get { return _Data; }
                set { _Data = value; }
            }
            #endregion
            #region ICloneable Members

            public object Clone()
            {
                return CloneMe();
            }

            public CTextData CloneMe()
            {
                return new CTextData(DataType, DataFormat, Data);
            }

            #endregion
        }
}
