/*
 * Wraps an identity string of the evacuee kind on top of SalIdentity, and the Identity setter
 * throws for any string that does not parse as that kind. Construction from text, copying and
 * From(string) all assign through that setter, so any identity they set has been checked.
 * From(IProxyIdentity) casts an existing instance, and the Clone methods build a copy through the
 * copy constructor.
 */
using System;
using System.Xml.Serialization;


namespace Elledor.App.Common.Validate.Proxy {
    [Serializable()]
    public class SalIdentityEvacuee : SalIdentity {
        /// <summary>
        /// The entity type this class accepts, matched by IsParsable against the type parsed from
        /// the string.
        /// </summary>
        public const int SalEntityType = ProxySalIDType.Evacuee;
        public SalIdentityEvacuee() { ;}

        /// <summary>
        /// Uses the checking setter, so a source identity of any other kind throws
        /// ApplicationException.
        /// </summary>
        public SalIdentityEvacuee(IProxyIdentity identity)
            : this() {
            Identity = identity.Identity;
            Description = identity.Description;
            PrimaryKey = identity.PrimaryKey;
        }

        /// <summary>
        /// TraxID becomes PrimaryKey; the id text is turned into an identity string by SalIDParser
        /// and then checked by the setter.
        /// </summary>
        public SalIdentityEvacuee(string id, string description, int TraxID)
            : this() {
            Identity = SalIDParser.GenerateSalIDEvacuee(id);
            Description = description;
            PrimaryKey = TraxID;
        }

        /// <summary>
        /// Hides the base property: reads the inherited field and writes through base.Identity only
        /// when IsParsable accepts the value.
        /// </summary>
        public string Identity {
            get { return _Identity; }
            set {
                if (IsParsable(value)) {
                    base.Identity = value;
                } else {
                    throw new ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityEvacuee bad identity content");
                }
            }
        }

        public static bool IsParsable(string identity) {
            string[] content = null;
            return IsParsable(identity, out content);
        }

        /// <summary>
        /// True only when the base parse succeeds, the parsed entity type is Evacuee and there are
        /// exactly three parts; content holds the base parse's output even when this returns false.
        /// </summary>
        public static bool IsParsable(string identity, out string[] content) {
            bool parseSuccess = false;

            content = null;

            if (SalIdentity.IsParsable(identity, out content)) {
                if (SalIdentity.EntityTypeParse(content) == ProxySalIDType.Evacuee) {
                    if ((content != null) && (content.Length == 3)) {
                        parseSuccess = true;
                    }
                }
            }

            return parseSuccess;
        }

        #region Add-ons
        /// <summary>
        /// Builds a fresh copy with the copy constructor and returns it as object.
        /// </summary>
        public object Clone() {
            return CloneMe();
        }

        public SalIdentityEvacuee CloneMe() {
            return new SalIdentityEvacuee(this);
        }

        public bool Equals(SalIdentityEvacuee other) {
            // Compares by identity string. A null other is not equal.
            return other != null && (this.CompareTo(other.Identity) == 0);
        }

        /// <summary>
        /// Throws if the proxy identity is not a SalIdentityEvacuee implementation or is null.
        /// </summary>
        public static SalIdentityEvacuee From(IProxyIdentity source) {
            // The cast returns the caller's own instance, so the result and the source are the
            // same object.
            SalIdentityEvacuee proxyIdentity = source as SalIdentityEvacuee;

            if (proxyIdentity == (SalIdentityEvacuee) null) {
                throw new ArgumentException("Identity not valid");
            }

            return proxyIdentity;
        }

        /// <summary>
        /// Throws if the string cannot be parsed.
        /// </summary>
        public static SalIdentityEvacuee From(string source) {
            SalIdentityEvacuee proxyIdentity = null;

            // Parsability is tested here and once more inside the Identity setter.
            if (SalIdentityEvacuee.IsParsable(source)) {
                proxyIdentity = new SalIdentityEvacuee();
                proxyIdentity.Identity = source;
            } else {
                throw new ArgumentException("Identity not valid");
            }

            return proxyIdentity;
        }

        /// <summary>
        /// Returns a new proxy identity implementation of SalIdentityEvacuee (clone) or null if not assigned to proxy identity type or null.
        /// </summary>
        public static SalIdentityEvacuee Clone(IProxyIdentity source) {
            SalIdentityEvacuee proxyIdentity = null;
            SalIdentityEvacuee identity = source as SalIdentityEvacuee;

            if (identity != (SalIdentityEvacuee) null) {
                proxyIdentity = identity.CloneMe();
            }

            return proxyIdentity;
        }
        #endregion
    }
}
