/*
 * Extends a print job with an array of field values, a flag for keeping existing dates, and issue
 * and expiry dates that both start at DateTime.MinValue. The constructor taking IPrintOutputFields
 * copies every member through CopyIPrintOutputFields. The one taking IPrintOutput goes through the
 * base copy and leaves the extra members at their defaults.
 */
using System;

namespace Elledor.App.Common.Validate
{
    public class CPrintOutputFields : CPrintOutput, Interfaces.IPrintOutputFields
    {
        #region constructors
        public CPrintOutputFields() : base() { }
        public CPrintOutputFields(Interfaces.IPrintOutputFields value) : this() { CopyIPrintOutputFields(value); }
        public CPrintOutputFields(Interfaces.IPrintOutput value) : base(value) { }
        #endregion
        #region private members
        String[] _Fields;
        Boolean _UseExistingDates = false;
        DateTime _Issued = DateTime.MinValue;
        DateTime _Expires = DateTime.MinValue;
        #endregion
        #region IPrintOutputFields interface Members

        public String[] Fields
        {
            get { return _Fields; }
            set { _Fields = value; }
        }
        public Boolean UseExistingDates
        {
            get { return _UseExistingDates; }
            set { _UseExistingDates = value; }
        }
        public DateTime Issued
        {
            get { return _Issued; }
            set { _Issued = value; }
        }
        public DateTime Expires
        {
            get { return _Expires; }
            set { _Expires = value; }
        }

        #endregion
        /// <summary>
        /// Copies Name as it is, without the base class fallback to a derived name when it is
        /// empty. Fields gets a new array holding the same strings only when the source has at
        /// least one; a null or empty source array leaves the current Fields unchanged rather than
        /// clearing it.
        /// </summary>
        public void CopyIPrintOutputFields(Interfaces.IPrintOutputFields value)
        {
            this.Name = value.Name;
            this.Output = value.Output;
            this.Content = value.Content;
            this.Project = value.Project;
            this.Design = value.Design;
            this.StartingRecordNumber = value.StartingRecordNumber;
            this.Printer = value.Printer;
            this.Copies = value.Copies;
            this.ManagedOptions = value.ManagedOptions;
            if (value.Fields != null)
            {
                if (value.Fields.Length > 0)
                {
                    Fields = new String[value.Fields.Length];
                    for (Int32 i = 0; i < value.Fields.Length; i++)
                    {
                        Fields[i] = value.Fields[i];
                    }
                }
            }
            this.UseExistingDates = value.UseExistingDates;
            this.Issued = value.Issued;
            this.Expires = value.Expires;
        }
    }
}
