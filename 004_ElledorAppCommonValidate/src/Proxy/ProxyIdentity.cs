/*
 * Models an identity held as a tab-separated string whose first field is a hexadecimal source
 * number, plus an optional description and primary key. Setting Identity checks that the string
 * has at least two tab-separated fields and clears the cached primary key and source. EntitySource
 * then parses the first field lazily on first read. Equality, hashing and ordering all work on the
 * Identity string, and the derived types build their Identity through ProxyParser with their own
 * source number.
 */
using System;
using System.Linq;
using System.Web;

namespace Elledor.App.Common.Validate.Proxy
{
	/// <summary>
	/// Summary description for ProxyIdentity.
	/// </summary>
	[Serializable]
	public class ProxyIdentity : IProxyIdentity, IComparable, ICloneable, IComparable<string>, IEquatable<string>
	{
		/// <summary>
		/// The default constructor leaves this empty, which IsParsable would reject, so only the
		/// Identity setter enforces the tab-separated format.
		/// </summary>
		protected string _Identity;
		protected string _Description;
		protected int _PrimaryKey;
        /// <summary>
        /// Int32.MinValue marks the source as not yet parsed; EntitySource reparses whenever the
        /// cached value is negative.
        /// </summary>
        private int _EntitySource;
        #region constructors

        public ProxyIdentity ()
		{
            _EntitySource = Int32.MinValue;
			_Identity = string.Empty;
		}
		public ProxyIdentity(string identity) : this()
		{
			Identity = identity;
		}
		public ProxyIdentity(string identity, string description) : this (identity)
		{
			Description = description;
		}
		/// <summary>
		/// PrimaryKey is assigned after the chained constructors because the Identity setter resets
		/// it to Int32.MinValue.
		/// </summary>
		public ProxyIdentity(string identity, string description, int primarykey) : this(identity, description)
		{
			PrimaryKey = primarykey;
		}
		#endregion constructors

		#region properties
		/// <summary>
		/// Returns a string identifier/поідентифицирующая строку
		/// </summary>
		public string Identity
		{
			get
			{
				return _Identity;
			}
			set
			{
				// For example "5\tABC" splits into two fields and is accepted, while "ABC", an
				// empty string or null throws an ApplicationException.
				if (IsParsable(value))
				{
					_Identity = value;
					_PrimaryKey = Int32.MinValue;
				}
				else
				{
					throw new System.ApplicationException("Elledor.App.Common.Validate.Proxy.ProxyIdentity bad identity content");
				}
                _EntitySource = Int32.MinValue;
            }
		}
		/// <summary>
		/// Returns a string description for humans/строка описания
		/// </summary>
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				_Description = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public int PrimaryKey
		{
			get
			{
				return _PrimaryKey;
			}
			set
			{
				_PrimaryKey = value;
			}
		}

		public static bool IsParsable(string identity)
		{
			string[]content;
			return IsParsable(identity,out content);
		}
		public static bool IsParsable(string identity, out string[] content)
		{
			content = null;
			bool res = false;
			// Null or empty input gives false with content left null; a string without a tab gives
			// false, but content still holds the one-element split.
			if (!string.IsNullOrEmpty(identity))
			{
				content = identity.Split('\t');
				if (content != null && content.Length > 1)
					res = true;
			}
			return res;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public int EntitySource
		{
			get
			{
                // A result of 0 from an empty or single-field identity is cached as is, since only
                // negative values force a reparse.
                if (_EntitySource < 0)
                    _EntitySource = EntitySourceParse(Identity);
				return _EntitySource;
			}
		}

        /// <summary>
        /// Parse the Identity string to find the implied EntitySource integer mapping 
        /// from the hexadecimal prefix.
        /// </summary>
        /// <param name="identity">The identity to parse</param>
        /// <returns>The int value of the EntitySource.</returns>
        protected static int EntitySourceParse(string identity)
        {
            string[] content;
            return EntitySourceParse(identity, out content);
        }
        /// <summary>
        /// A complete parsing of the Entity signature
        /// </summary>
        /// <param name="identity">The identity to parse</param>
        /// <param name="content">An array of string tokens, element [0] should 
        /// always be the EntitySource.</param>
        /// <returns>EntitySource value</returns>
        protected static int EntitySourceParse(string identity, out string[] content)
        {
            int res = 0;
            content = null;
            if (identity != null)
            {
                if (identity != string.Empty)
                {
                    content = identity.Split('\t');
                    if (content != null)
                    {
                        if (content.Length > 1)
                        {
                            // The first field is read as hex, so "1F\tx" gives 31; a first field
                            // that is not hex makes int.Parse throw FormatException.
                            res = int.Parse(content[0], System.Globalization.NumberStyles.AllowHexSpecifier);
                        }
                    }
                }
            }
            return res;
		}
		#endregion properties

		#region overrides
		public override string ToString()
		{
			return Identity;
		}
		public override bool Equals(object obj)
		{
			// CompareTo returns 1 for null or any object that is not a ProxyIdentity, so Equals is
			// false for those.
			return this.CompareTo(obj) == 0;
		}

		public override int GetHashCode()
		{
			if (Identity == null)
				return 0;
			return Identity.GetHashCode();
		}

		public static bool operator ==(ProxyIdentity lhs, ProxyIdentity rhs)
		{
			bool res = false;
			if (Object.ReferenceEquals(lhs, rhs))
				res = true;
			else if ((Object)lhs == null || (Object)rhs == null)
				res = false;
			else
			{
				// Uses ordinal string equality; CompareTo instead uses culture-sensitive
				// string.Compare. Two null operands count as equal.
				if (lhs.Identity == rhs.Identity)
					res = true;
			}
			return res;
		}
		public static bool operator !=(ProxyIdentity lhs, ProxyIdentity rhs)
		{
			bool res = false;
			if (Object.ReferenceEquals(lhs, rhs))
				res = false;
			else if ((Object)lhs == null || (Object)rhs == null)
				res = true;
			else
			{
				if (lhs.Identity != rhs.Identity)
					res = true;
			}
			return res;
		}
		#endregion overrides
		#region IComparable: object
		public int CompareTo (object obj)
		{
			int res = 1;
            // The cast selects the overloaded != operator, which is true only when obj is a
            // non-null ProxyIdentity.
            if (obj as ProxyIdentity != (ProxyIdentity)null)
			{
				res = string.Compare (this.Identity, ((ProxyIdentity)obj).Identity);
			}
			return res;
		}
		#endregion IComparable: object

		#region ICloneable: object
		public object Clone()
		{
			return this.CloneMe();
		}
		/// <summary>
		/// Only Identity is copied: Description comes back null and PrimaryKey is reset to
		/// Int32.MinValue by the setter.
		/// </summary>
		public ProxyIdentity CloneMe()
		{
			return new ProxyIdentity(this.Identity);
		}
		#endregion ICloneable: object

		#region IComparable<T>&IEquatable<T>: string
		public int CompareTo(string other)
		{
			// Compares case-insensitively, so "5\tabc" equals "5\tABC" here.
			return string.Compare (this.Identity,other,true);
		}
		public bool Equals(string other)
		{
			return  this.CompareTo(other) == 0;
		}
		#endregion IComparable<T>&IEquatable<T>: string
	}

	#region derived types
	[Serializable]
	public class ProxyIdentityRadio : ProxyIdentity
	{
		public ProxyIdentityRadio() : base ()
		{
		}
		public ProxyIdentityRadio(string value):this()
		{
			// The wrapped value must still contain a tab for the Identity setter, or the
			// constructor throws.
			Identity = ProxyParser.GenerateProxyIDRadio(value);
		}
        /// <summary>
        /// Matches the hex prefix ProxyParser.GenerateProxyIDRadio writes.
        /// </summary>
        public static int ProxySourceType = 2;
    }
    [Serializable]
	public class ProxyIdentityDriversLicense : ProxyIdentity
	{
		public ProxyIdentityDriversLicense() : base ()
		{
		}
		public ProxyIdentityDriversLicense(string value):this()
		{
			Identity = ProxyParser.GenerateProxyIDDriversLicense(value);
        }
        public static int ProxySourceType = 5;
    }
    [Serializable]
	public class ProxyIdentityCellPhone : ProxyIdentity
	{
		public ProxyIdentityCellPhone() : base ()
		{
		}
		public ProxyIdentityCellPhone(string value):this()
		{
			Identity = ProxyParser.GenerateProxyIDCellPhone(value);
		}
        public static int ProxySourceType = 4;
    }

    [Serializable]
	public class ProxyIdentityPASS : ProxyIdentity
	{
		public ProxyIdentityPASS() : base ()
		{
		}
		public ProxyIdentityPASS(string value):this()
		{
			Identity = ProxyParser.GenerateProxyIDPASS(value);
        }
        public static int ProxySourceType = 1;
    }
    #endregion derived types
}
