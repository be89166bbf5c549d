using System;
using System.Collections.Generic;
using System.Linq;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Represents the column definition fetched at runtime from the database schema
    /// </summary>
    public class clsColumn : ICloneable
    {
        /// <summary>
        /// column name
        /// </summary>
        string _Name = string.Empty;

        /// <summary>
        /// CLR 2.0 column data type
        /// </summary>
        string _DataType = string.Empty;

        /// <summary>
        /// Nullable flag
        /// </summary>
        bool _IsNullable = false;

        /// <summary>
        /// Maximum length of .NET field - not applicable to all types
        /// </summary>
        int _MaxLength = Int32.MinValue;

        /// <summary>
        /// Editable flag
        /// </summary>
        bool _Editable = false;

        /// <summary>
        /// ValueMinimim element
        /// Used for integer, double, and money
        /// </summary>
        string _ValueMinimim = string.Empty;

        /// <summary>
        /// ValueMinimimEquation element
        /// Used for integer, double, and money and datetime
        /// </summary>
        string _ValueMinimimEquation = string.Empty;

        /// <summary>
        /// ValueMaximum element
        /// Used for integer, double, and money
        /// </summary>
        string _ValueMaximum = string.Empty;

        /// <summary>
        /// ValueMaximumEquation element
        /// Used for integer, double, and money and datetime
        /// </summary>
        string _ValueMaximumEquation = string.Empty;

        /// <summary>
        /// ValidationType element
        /// </summary>
        ContentValidationType _ValidationType;

        /// <summary>
        /// CustomRegularExpression element
        /// </summary>
        string _CustomRegularExpression = string.Empty;

        /// <summary>
        /// Child elements
        /// </summary>
        IDictionary<string,clsColumn> _Columns = new Dictionary<string,clsColumn>();

        /// <summary>
        /// Default constructor
        /// </summary>
        public clsColumn() { }

        /// <summary>
        /// Generate from DM
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        public clsColumn(string name, string dataType, bool isNullable, int maxLength, bool editable)
        {
            // load elements
            Name = name;

            // get the dot net name
            DataType = dataType;

            // convert default data type to validation type
            DataTypeToValidationType(DataType);

            // get the rest of the values
            IsNullable = isNullable;

            // Int32.MinValue is the marker for "not applicable"; the constructors without a length
            // pass it.
            MaxLength = maxLength;

            // Set last. DataTypeToValidationType has already run, so later constructors in the
            // chain can still override ValidationType.
            Editable = editable;
        }

        /// <summary>
        /// Generate from DM
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        public clsColumn(string name, string dataType, bool isNullable, bool editable, IDictionary<string, clsColumn> childColumns) :
            this(name, dataType, isNullable, Int32.MinValue, editable)
        {
            // Stores the caller's dictionary itself, not a copy.
            Columns = childColumns;
        }
        /// <summary>
        /// Generate from DM
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        public clsColumn(string name, string dataType, bool isNullable, bool editable, clsColumn column) :
            this(name, dataType, isNullable, Int32.MinValue, editable)
        {
            // Wraps a single child column in a new dictionary keyed by that child's Name. A null
            // column throws here.
            Dictionary<string, clsColumn> loColumns = new Dictionary<string, clsColumn>();
            // Keyed by the child's Name as it is at this moment.
            loColumns.Add(column.Name, column);
            // Replaces the empty dictionary created by the field initializer.
            Columns = loColumns;
        }

        /// <summary>
        /// Generate from DM
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        /// <param name="childColumns"></param>
        public clsColumn(string name, string dataType, bool isNullable, int maxLength, bool editable, IDictionary<string, clsColumn> childColumns) : 
            this(name, dataType, isNullable, maxLength, editable)
        {
            // Stores the caller's dictionary itself, not a copy.
            Columns = childColumns;
        }

        /// <summary>
        /// Generate from DM - handles Validation types directly
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        /// <param name="editable"></param>
        /// <param name="validationType"></param>
        public clsColumn(string name, string dataType, bool isNullable, int maxLength, bool editable, IDictionary<string, clsColumn> childColumns, string customRegularExpression): 
            this(name, dataType, isNullable, maxLength, editable)
        {
            // Stores the caller's dictionary itself, not a copy.
            Columns = childColumns;
            // The expression is stored without being compiled or checked.
            CustomRegularExpression = customRegularExpression;
            // Overrides whatever validation type was derived from the data type string.
            ValidationType = ContentValidationType.CustomRegularExpression;
        }

        /// <summary>
        /// Generate from DM - handles Validation types directly
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        /// <param name="validationType"></param>
        public clsColumn(string name, string dataType, bool isNullable, int maxLength, bool editable, ContentValidationType validationType) :
            this(name, dataType, isNullable, maxLength, editable)
        {
            // Overrides the validation type derived from the data type.
            ValidationType = validationType;
        }

        /// <summary>
        /// Generate from DM - handles Validation types directly
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        /// <param name="validationType"></param>
        /// <param name="valueMinimim"></param>
        /// <param name="valueMaximum"></param>
        public clsColumn(string name, string dataType, bool isNullable, int maxLength, bool editable, ContentValidationType validationType, string valueMinimim, string valueMaximum) :
           this(name, dataType, isNullable, maxLength, editable, valueMinimim, string.Empty, valueMaximum, string.Empty)
        {
            // Set after the range constructor has finished, so it wins over the type derived from
            // the data type string.
            ValidationType = validationType;
        }

        /// <summary>
        /// Generate from DM - handles Validation types directly
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        /// <param name="validationType"></param>
        /// <param name="valueMinimim"></param>
        /// <param name="valueMinimimEquation"></param>
        /// <param name="valueMaximum"></param>
        /// <param name="valueMaximumEquation"></param>
        public clsColumn(string name, string dataType, bool isNullable, int maxLength, bool editable, string valueMinimim, string valueMinimimEquation, string valueMaximum, string valueMaximumEquation)
            : this(name, dataType, isNullable, maxLength, editable)
        {
            // Bounds are kept as strings; nothing here parses or compares them.
            ValueMinimim = valueMinimim;
            // Equation form of the lower bound, kept separately from the plain value.
            ValueMinimimEquation = valueMinimimEquation;
            // Stored without checking that the maximum is not below the minimum.
            ValueMaximum = valueMaximum;
            // Equation form of the upper bound, kept separately from the plain value.
            ValueMaximumEquation = valueMaximumEquation;
        }

        /// <summary>
        /// Generate from DM - handles Validation types directly
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        /// <param name="validationType"></param>
        /// <param name="valueMinimim"></param>
        /// <param name="valueMinimimEquation"></param>
        /// <param name="valueMaximum"></param>
        /// <param name="valueMaximumEquation"></param>
        public clsColumn(string name, string dataType, bool isNullable, int maxLength, bool editable, string valueMinimim, string valueMinimimEquation, string valueMaximum, string valueMaximumEquation, ContentValidationType validationType)
            : this(name, dataType, isNullable, maxLength, editable, valueMinimim, valueMinimimEquation, valueMaximum, valueMaximumEquation)
        {
            // Overrides the derived validation type.
            ValidationType = validationType;
        }

        /// <summary>
        /// Generate from DM - handles Validation types directly
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        /// <param name="validationType"></param>
        /// <param name="customRegularExpression"></param>
        /// <param name="valueMinimim"></param>
        /// <param name="valueMinimimEquation"></param>
        /// <param name="valueMaximum"></param>
        /// <param name="valueMaximumEquation"></param>
        public clsColumn(string name, string dataType, bool isNullable, int maxLength, bool editable, string valueMinimim, string valueMinimimEquation, string valueMaximum, string valueMaximumEquation, ContentValidationType validationType, string customRegularExpression)
            : this(name, dataType, isNullable, maxLength, editable, valueMinimim, valueMinimimEquation, valueMaximum, valueMaximumEquation)
        {
            // Overrides the derived validation type.
            ValidationType = validationType;
            // Stored without being compiled or checked.
            CustomRegularExpression = customRegularExpression;
        }

        /// <summary>
        /// Generate from DM - handles Validation types directly
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        /// <param name="isNullable"></param>
        /// <param name="maxLength"></param>
        /// <param name="editable"></param>
        /// <param name="validationType"></param>
        /// <param name="customRegularExpression"></param>
        /// <param name="valueMinimim"></param>
        /// <param name="valueMinimimEquation"></param>
        /// <param name="valueMaximum"></param>
        /// <param name="valueMaximumEquation"></param>
        /// <param name="columns"></param>
        public clsColumn(string name, string dataType, bool isNullable, int maxLength, bool editable, string valueMinimim, string valueMinimimEquation, string valueMaximum, string valueMaximumEquation, ContentValidationType validationType, string customRegularExpression, IDictionary<string, clsColumn> columns)
            : this(name, dataType, isNullable, maxLength, editable, valueMinimim, valueMinimimEquation, valueMaximum, valueMaximumEquation)
        {
            // Overrides the derived validation type.
            ValidationType = validationType;
            // Stored without being compiled or checked.
            CustomRegularExpression = customRegularExpression;
            // Stores the caller's dictionary itself, not a copy.
            Columns = columns;
        }

        /// <summary>
        /// Column name
        /// </summary>
        public string Name
        {
            // Used as the key when this column is added as a single child column.
            get
            {
                return _Name;
            }
            // Changing the name does not re-key any dictionary that already holds this column.
            set
            {
                _Name = value;
            }
        }
        /// <summary>
        /// CLR data type
        /// </summary>
        public string DataType
        {
            // Type name text, for example "System.Int32" or "Int32".
            get
            {
                return _DataType;
            }
            // Setting this directly does not re-derive ValidationType; only the constructors do
            // that.
            set
            {
                _DataType = value;
            }
        }
        /// <summary>
        /// Nullable property
        /// </summary>
        public bool IsNullable
        {
            // A plain flag; nothing here enforces it.
            get
            {
                return _IsNullable;
            }
            // Stored exactly as given.
            set
            {
                _IsNullable = value;
            }
        }
        /// <summary>
        /// MaxLength Property - valid for some columns
        /// </summary>
        public int MaxLength
        {
            // Int32.MinValue means no length applies.
            get
            {
                return _MaxLength;
            }
            // Stored exactly as given.
            set
            {
                _MaxLength = value;
            }
        }
        /// <summary>
        /// Editable Property
        /// </summary>
        public bool Editable
        {
            // A plain flag; nothing here enforces it.
            get
            {
                return _Editable;
            }
            // Stored exactly as given.
            set
            {
                _Editable = value;
            }
        }

        /// <summary>
        /// ValueMinimim element
        /// Used for integer, double, and money
        /// </summary>
        public string ValueMinimim
        {
            // Empty string when no lower bound is set.
            get { return _ValueMinimim; }
            // Stored exactly as given.
            set{ _ValueMinimim = value;}
        }

        /// <summary>
        /// ValueMinimimEquation element
        /// Used for integer, double, and money and datetime
        /// </summary>
        public string ValueMinimimEquation
        {
            // Empty string when no equation is set.
            get { return _ValueMinimimEquation; }
            // Stored exactly as given.
            set { _ValueMinimimEquation = value; }
        }

        /// <summary>
        /// ValueMaximum element
        /// Used for integer, double, and money
        /// </summary>
        public string ValueMaximum
        {
            // Empty string when no upper bound is set.
            get { return _ValueMaximum; }
            // Stored exactly as given.
            set { _ValueMaximum = value; }
        }

        /// <summary>
        /// ValueMaximumEquation element
        /// Used for integer, double, and money and datetime
        /// </summary>
        public string ValueMaximumEquation
        {
            // Empty string when no equation is set.
            get { return _ValueMaximumEquation; }
            // Stored exactly as given.
            set { _ValueMaximumEquation = value; }
        }

        /// <summary>
        /// ValidationType element
        /// </summary>
        public ContentValidationType ValidationType
        {
            // Derived from the data type unless a constructor or caller sets it directly.
            get { return _ValidationType; }
            // Stored exactly as given.
            set{_ValidationType = value;}
        }

        /// <summary>
        /// CustomRegularExpression element
        /// </summary>
        public string CustomRegularExpression
        {
            // Empty string when no expression is set.
            get { return _CustomRegularExpression; }
            // Stored exactly as given.
            set { _CustomRegularExpression = value; }
        }

        /// <summary>
        /// Child elements of column
        /// </summary>
        public IDictionary<string,clsColumn> Columns
        {
            // Not null for the default constructor, but may be null if a constructor was given
            // null.
            get { return _Columns; }
            // Stored exactly as given.
            set { _Columns = value; }
        }

        #region ICloneable
        /// <summary>
        /// Default clsColumn IClonable deep copy method
        /// </summary>
        /// <returns>deep copy of clsColumn</returns>
        public object Clone()
        {
            // clone it
            return CloneMe();
        }

        /// <summary>
        /// Default clsColumn deep copy method
        /// </summary>
        /// <returns>deep copy of clsColumn</returns>
        public clsColumn CloneMe()
        {
            // new, with its own copies of the child columns
            return new clsColumn(Name, DataType, IsNullable, MaxLength, Editable, ValueMinimim, ValueMinimimEquation, ValueMaximum, ValueMaximumEquation, ValidationType, CustomRegularExpression, Columns == null ? null : Columns.ToDictionary(child => child.Key, child => child.Value.CloneMe()));
        }
        #endregion ICloneable

        /// <summary>
        /// converts data type string to ContentValidationType
        /// </summary>
        /// <param name="dataType"></param>
        private void DataTypeToValidationType(string dataType)
        {
            // Only the names listed here are matched, and matching is case-sensitive; for example
            // "String" or "Double" without "System." fall through to default.
            switch (dataType)
            {
                case "System.String":
                    // Only the full name "System.String" maps to ParagraphText.
                    ValidationType = ContentValidationType.ParagraphText;
                    break;
                // Both the full and the short name map to the same value.
                case "System.Int16" :
                case "Int16":
                    ValidationType = ContentValidationType.Int16;
                    break;
                case "System.Int32":
                case "Int32":
                    ValidationType = ContentValidationType.Int32;
                    break;
                case "System.Int64":
                case "Int64":
                    ValidationType = ContentValidationType.Int64;
                    break;
                // Only the full name "System.Double" is matched.
                case "System.Double":
                    ValidationType = ContentValidationType.Double;
                    break;
                // Both the full and the short name map to DateTime.
                case "System.DateTime":
                case "DateTime":
                    ValidationType = ContentValidationType.DateTime;
                    break;
                // These types and any unknown name leave ValidationType unchanged, which for a new
                // object is the enum's default value.
                case "System.Decimal":
                case "System.Boolean":
                case "Boolean":                
                case "System.Byte[]":
                case "Byte[]":
                case "System.Guid":
                case "Guid":
                default:
                    break;
            }
        }




    }
}
