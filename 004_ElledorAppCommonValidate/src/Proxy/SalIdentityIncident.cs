using System;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Identity value for an incident, keyed by a Guid; valid strings have exactly three parts with
  /// the type code Incident.
  /// </summary>
  [System.SerializableAttribute()]
  public class SalIdentityIncident : SalIdentity, ISalGuidIdentity 
  {
    public const int SalEntityType = ProxySalIDType.Incident;
    #region Constructors

    // Zero Argument Constructor
    public SalIdentityIncident() : base() 
    {
    }

    // One Argument Constructor
    public SalIdentityIncident(IProxyIdentity identity) : this()
    {
      // A non-incident identity throws here, before Description and PrimaryKey are copied.
      Identity = identity.Identity;
      Description = identity.Description;
      PrimaryKey = identity.PrimaryKey;
    }

    // Three Argument Constructor
    public SalIdentityIncident(Guid guid, string description, int IncidentID)
      : this()
    {
      // The Guid-based string still goes through the validating setter.
      Identity = SalIDParser.GenerateSalIDIncident(guid);
      Description = description;
      PrimaryKey = IncidentID;
    }

    #endregion

    #region New Properties

    // Property Identity
    public string Identity
    {
      get
      {
        return _Identity;
      }
      set
      {
        //
        // Validate the Identity is the correct format and parsable
        //
        if (!IsParsable(value))
        {
          // The same exception covers null, wrong type and wrong part count.
          throw new System.ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityIncident bad identity content");
        }

        // Call the base class set
        base.Identity = value;
      } 
    }

    #endregion

    #region Parse Functions

    public static bool IsParsable(string identity)
    {
      string[] temp = null;
      return IsParsable(identity, out temp);
    }

    public static bool IsParsable(string identity, out string[] content)
    {
      //
      // Set Default Values
      //
      bool bParsable = false;
      // Reset so a false result never carries a partial array.
      content = null;

      //
      // Get the components of the string. Put them into the string content[]
      // Then check if the formate is valid for the entity type Incident.
      //
      if (SalIdentity.IsParsable(identity, out content) && 
            SalIdentity.EntityTypeParse(content) == ProxySalIDType.Incident &&
            !string.IsNullOrEmpty(content[2]) &&
            content != null && (content.Length == 3))
      {
        //
        // Indicate this is a parseable string
        bParsable = true;
      }

      // True only when the type is Incident, the third part is non-empty and there are exactly
      // three parts.
      return bParsable;
    }

    // Parse properties
    [XmlIgnore()]
    public Guid GUID
    {
      get
      {
        // Parsed on every read and kept out of XML.
        return GUIDParse();
      }
    }

    #endregion

    #region Clone and Comparison Methods

    //
    // The warning below is ok. We are actually overriding the new method
    // because warning above says the definition conceals an inherited member
    // function and suggests using the new keyword.
    //
    public new object Clone()
    {
      return this.CloneMe();
    }

    // Create an Exact Copy
    public SalIdentityIncident CloneMe()
    {
      // The copy goes back through validation.
      return new SalIdentityIncident(this);
    }

    // Determines whether the specified SalIdentity is equal to this System.String
    public bool Equals(SalIdentityIncident other)
    {
      // A null other is not equal.
      return other != null && (CompareTo(other.Identity) == 0);
    }

    // Section to cast an object type
    // Cast from ProxyIdentity to SalIdentityIncident
    public new static SalIdentityIncident From(IProxyIdentity source)
    {
      SalIdentityIncident dest = source as SalIdentityIncident;

      if (dest == null)
      {
        // Only objects already of this type pass.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Cast a string to a SalIdentityIncident
    public new static SalIdentityIncident From(string source)
    {
      SalIdentityIncident dest = null;

      // Check to see if the string is parseable as this object
      if (SalIdentityIncident.IsParsable(source))
      {
        dest = new SalIdentityIncident();
        dest.Identity = source;
      }
      else
      {
        // Thrown before construction for strings that are not incident identities.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Generate a clone of an object
    public static SalIdentityIncident Clone(IProxyIdentity source)
    {
      SalIdentityIncident dest = null;
      SalIdentityIncident src = source as SalIdentityIncident;

      if (src != null)
      {
        dest = src.CloneMe();
      }

      // Null when the source is not an incident.
      return dest;
    }

    #endregion
  }
}
