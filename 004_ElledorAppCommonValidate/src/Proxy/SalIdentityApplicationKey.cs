/*
 * Wraps an identity string of the application-key kind on top of SalIdentity, and the Identity
 * setter refuses any string that does not parse as that kind. The constructors, From(string) and
 * the copy path all assign through that setter, so any identity they set has been checked.
 * From(IProxyIdentity) instead casts an existing instance, and the Clone methods build a copy.
 */
using System;
using System.Xml.Serialization;


namespace Elledor.App.Common.Validate.Proxy {
    [Serializable()]
    public class SalIdentityApplicationKey : SalIdentity {
        /// <summary>
        /// Names the entity type this class accepts, the same constant that IsParsable compares the
        /// parsed type against.
        /// </summary>
        public const int SalEntityType = ProxySalIDType.ApplicationKey;
        public SalIdentityApplicationKey() { ;}

        /// <summary>
        /// Assigns through the checking setter, so copying an identity of another kind throws
        /// ApplicationException.
        /// </summary>
        public SalIdentityApplicationKey(IProxyIdentity identity)
            : this() {
            Identity = identity.Identity;
            Description = identity.Description;
            PrimaryKey = identity.PrimaryKey;
        }

        public SalIdentityApplicationKey(string applicationkey, string description)
            : this() {
            // The string generated from the key still passes through the setter's check before it
            // is stored.
            Identity = SalIDParser.GenerateSalIDApplicationKey(applicationkey);
            Description = description;
        }

        /// <summary>
        /// Hides the base property: the getter reads the base field, and the setter writes through
        /// base.Identity only after IsParsable accepts the value.
        /// </summary>
        public string Identity {
            get { return _Identity; }
            set {
                if (IsParsable(value)) {
                    base.Identity = value;
                } else {
                    throw new ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityApplicationKey bad identity content");
                }
            }
        }

        public static bool IsParsable(string identity) {
            string[] content = null;
            return IsParsable(identity, out content);
        }

        /// <summary>
        /// Accepts only when the base parse succeeds, the entity type read from its parts is
        /// ApplicationKey and there are exactly three parts. On failure, content keeps whatever the
        /// base parse produced.
        /// </summary>
        public static bool IsParsable(string identity, out string[] content) {
            bool parseSuccess = false;

            content = null;

            if (SalIdentity.IsParsable(identity, out content)) {
                if (SalIdentity.EntityTypeParse(content) == ProxySalIDType.ApplicationKey) {
                    if ((content != null) && (content.Length == 3)) {
                        parseSuccess = true;
                    }
                }
            }

            return parseSuccess;
        }

        #region Add-ons
        /// <summary>
        /// Returns a new instance built by the copy constructor, typed as object.
        /// </summary>
        public object Clone() {
            return CloneMe();
        }

        public SalIdentityApplicationKey CloneMe() {
            return new SalIdentityApplicationKey(this);
        }

        public bool Equals(SalIdentityApplicationKey other) {
            // Compares by identity string. A null other is not equal.
            return other != null && (this.CompareTo(other.Identity) == 0);
        }

        /// <summary>
        /// Throws if the proxy identity is not a SalIdentityApplicationKey implementation or is null.
        /// </summary>
        public static SalIdentityApplicationKey From(IProxyIdentity source) {
            // Returns the same instance, not a copy, so changes made through the result reach the
            // source.
            SalIdentityApplicationKey proxyIdentity = source as SalIdentityApplicationKey;

            if (proxyIdentity == (SalIdentityApplicationKey) null) {
                throw new ArgumentException("Identity not valid");
            }

            return proxyIdentity;
        }

        /// <summary>
        /// Throws if the string cannot be parsed.
        /// </summary>
        public static SalIdentityApplicationKey From(string source) {
            SalIdentityApplicationKey proxyIdentity = null;

            // The string is checked here and again by the setter it is assigned through.
            if (SalIdentityApplicationKey.IsParsable(source)) {
                proxyIdentity = new SalIdentityApplicationKey();
                proxyIdentity.Identity = source;
            } else {
                throw new ArgumentException("Identity not valid");
            }

            return proxyIdentity;
        }

        /// <summary>
        /// Returns a new proxy identity implementation of SalIdentityApplicationKey (clone) or null if not assigned to proxy identity type or null.
        /// </summary>
        public static SalIdentityApplicationKey Clone(IProxyIdentity source) {
            SalIdentityApplicationKey proxyIdentity = null;
            SalIdentityApplicationKey identity = source as SalIdentityApplicationKey;

            if (identity != (SalIdentityApplicationKey) null) {
                proxyIdentity = identity.CloneMe();
            }

            return proxyIdentity;
        }
        #endregion
    }
}
