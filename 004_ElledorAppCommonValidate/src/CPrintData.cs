/*
 * Holds two keyed collections of print values, one of text entries and one of byte entries, which
 * can be set together through the constructor or separately through the properties. Either
 * dictionary may be null, and Clear, Count and CloneMe each check for null before using one.
 * CloneMe builds new dictionaries filled with each entry's own CloneMe result, and Clone returns
 * the same copy typed as object for ICloneable.
 */
using System;
using System.Collections.Generic;

namespace Elledor.App.Common.Validate
{
	public class CPrintData : ICloneable
        {
            #region constructors
            public CPrintData()
            {
            }
            /// <summary>
            /// Stores the given dictionary instances themselves, not copies, so the caller's later
            /// changes to them show up here.
            /// </summary>
            public CPrintData(Dictionary<string, CTextData> textData, Dictionary<string, CByteData> byteData)
                : this()
            {
                this.TextData = textData;
                this.ByteData = byteData;
            }
            #endregion
            #region private members
            private Dictionary<string, CTextData> _TextData;
            private Dictionary<string, CByteData> _ByteData;
            #endregion
            #region properties
            public Dictionary<string, CTextData> TextData
            {
                get { return _TextData; }
                set { _TextData = value; }
            }
            public Dictionary<string, CByteData> ByteData
            {
                get { return _ByteData; }
                set { _ByteData = value; }
            }
            #endregion
            /// <summary>
            /// Empties the dictionaries in place, so a caller still holding them sees them emptied;
            /// a null dictionary stays null.
            /// </summary>
            public void Clear()
            {
                if (TextData != null)
                {
                    TextData.Clear();
                }
                if (ByteData != null)
                {
                    ByteData.Clear();
                }
            }
            /// <summary>
            /// Adds up the entries of both dictionaries, counting a null one as zero; for example,
            /// 3 text entries and 2 byte entries give 5.
            /// </summary>
            public Int32 Count
            {
                get
                {
                    Int32 i = 0;
                    if (TextData != null)
                    {
                        i += TextData.Count;
                    }
                    if (ByteData != null)
                    {
                        i += ByteData.Count;
                    }
                    return i;
                }
            }
            #region ICloneable Members

            public object Clone()
            {
                return CloneMe();
            }

            /// <summary>
            /// A null dictionary stays null in the copy rather than becoming empty, so Count and
            /// the null checks behave the same on both. Every entry value must be non-null, because
            /// CloneMe is called on it.
            /// </summary>
            public CPrintData CloneMe()
            {
                CPrintData data = new CPrintData();
                if (TextData != null)
                {
                    data.TextData = new Dictionary<string, CTextData>();
                    foreach (String key in TextData.Keys)
                    {
                        data.TextData.Add(key, TextData[key].CloneMe());
                    }
                }
                if (ByteData != null)
                {
                    data.ByteData = new Dictionary<string, CByteData>();
                    foreach (String key in ByteData.Keys)
                    {
                        data.ByteData.Add(key, ByteData[key].CloneMe());
                    }
                }
                return data;
            }
            #endregion
        }
}
