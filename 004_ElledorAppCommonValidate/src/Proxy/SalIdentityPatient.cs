/*
 * Wraps an identity string of the patient kind on top of SalIdentity, and the Identity setter
 * throws when a string does not parse as that kind. Constructors, copies and From(string) go
 * through that setter, so any identity they set has been checked. From(IProxyIdentity) casts an
 * existing instance, the Clone methods make copies, and one extra property formats the base ID for
 * display.
 */
using System;
using System.Xml.Serialization;


namespace Elledor.App.Common.Validate.Proxy {
    [Serializable()]
    public class SalIdentityPatient : SalIdentity {
        /// <summary>
        /// The patient entity type constant, compared by IsParsable with the type parsed from the
        /// string.
        /// </summary>
        public const int SalEntityType = ProxySalIDType.Patient;
        public SalIdentityPatient() { ;}

        /// <summary>
        /// Copies through the checking setter, so an identity of another kind makes this throw
        /// ApplicationException.
        /// </summary>
        public SalIdentityPatient(IProxyIdentity identity)
            : this() {
            Identity = identity.Identity;
            Description = identity.Description;
            PrimaryKey = identity.PrimaryKey;
        }

        /// <summary>
        /// TraxID is stored as PrimaryKey, and the id is turned into an identity string by
        /// SalIDParser, then checked by the setter.
        /// </summary>
        public SalIdentityPatient(string id, string description, int TraxID)
            : this() {
            Identity = SalIDParser.GenerateSalIDPatient(id);
            Description = description;
            PrimaryKey = TraxID;
        }

        /// <summary>
        /// Hides the base property: the getter reads the inherited field, and the setter calls
        /// base.Identity only after IsParsable succeeds.
        /// </summary>
        public string Identity {
            get { return _Identity; }
            set {
                if (IsParsable(value)) {
                    base.Identity = value;
                } else {
                    throw new ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityPatient bad identity content");
                }
            }
        }

        [XmlIgnore]
        public string ResourceLogicalKeyFormatted {
            get { return string.Format("Patient ID: {0}", ID); }
        }

        public static bool IsParsable(string identity) {
            string[] content = null;
            return IsParsable(identity, out content);
        }

        /// <summary>
        /// Succeeds only when the base parse succeeds, the parsed entity type is Patient and
        /// exactly three parts result; on failure content keeps what the base parse returned.
        /// </summary>
        public static bool IsParsable(string identity, out string[] content) {
            bool parseSuccess = false;

            content = null;

            if (SalIdentity.IsParsable(identity, out content)) {
                if (SalIdentity.EntityTypeParse(content) == ProxySalIDType.Patient) {
                    if ((content != null) && (content.Length == 3)) {
                        parseSuccess = true;
                    }
                }
            }

            return parseSuccess;
        }

        #region Add-ons
        /// <summary>
        /// Returns a new copy made by the copy constructor, typed as object.
        /// </summary>
        public object Clone() {
            return CloneMe();
        }

        public SalIdentityPatient CloneMe() {
            return new SalIdentityPatient(this);
        }

        public bool Equals(SalIdentityPatient other) {
            // Compares by identity string. A null other is not equal.
            return other != null && (this.CompareTo(other.Identity) == 0);
        }

        /// <summary>
        /// Throws if the proxy identity is not a SalIdentityPatient implementation or is null.
        /// </summary>
        public static SalIdentityPatient From(IProxyIdentity source) {
            // No copy is made: the result is the source instance itself.
            SalIdentityPatient proxyIdentity = source as SalIdentityPatient;

            if (proxyIdentity == (SalIdentityPatient) null) {
                throw new ArgumentException("Identity not valid");
            }

            return proxyIdentity;
        }

        /// <summary>
        /// Throws if the string cannot be parsed.
        /// </summary>
        public static SalIdentityPatient From(string source) {
            SalIdentityPatient proxyIdentity = null;

            // Checked here and again when the setter receives the string.
            if (SalIdentityPatient.IsParsable(source)) {
                proxyIdentity = new SalIdentityPatient();
                proxyIdentity.Identity = source;
            } else {
                throw new ArgumentException("Identity not valid");
            }

            return proxyIdentity;
        }

        /// <summary>
        /// Returns a new proxy identity implementation of SalIdentityPatient (clone) or null if not assigned to proxy identity type or null.
        /// </summary>
        public static SalIdentityPatient Clone(IProxyIdentity source) {
            SalIdentityPatient proxyIdentity = null;
            SalIdentityPatient identity = source as SalIdentityPatient;

            if (identity != (SalIdentityPatient) null) {
                proxyIdentity = identity.CloneMe();
            }

            return proxyIdentity;
        }
        #endregion
    }
}
