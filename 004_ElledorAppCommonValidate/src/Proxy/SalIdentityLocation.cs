using System;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Identity value for a location, keyed by a Guid; valid strings have exactly three parts with
  /// the type code Location.
  /// </summary>
  [System.SerializableAttribute()]
  public class SalIdentityLocation : SalIdentity, ISalGuidIdentity 
  {
    public const int SalEntityType = ProxySalIDType.Location;
    #region Constructors

    // Zero Argument Constructor
    public SalIdentityLocation() : base() 
    {
    }

    // One Argument Constructor
    public SalIdentityLocation(IProxyIdentity identity) : this()
    {
      // Identity is assigned first, so a non-location source throws before other fields change.
      Identity = identity.Identity;
      Description = identity.Description;
      PrimaryKey = identity.PrimaryKey;
    }

    // Three Argument Constructor
    public SalIdentityLocation(Guid guid, string description, int locationID)
      : this()
    {
      // The string built from the Guid is checked again by the setter.
      Identity = SalIDParser.GenerateSalIDLocation(guid);
      Description = description;
      PrimaryKey = locationID;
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
          // One exception for every failed check.
          throw new System.ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityLocation bad identity content");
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
      // Reset so a failed parse returns null, not a partial split.
      content = null;

      //
      // Get the components of the string. Put them into the string content[]
      // Then check if the formate is valid for the entity type Location.
      //
      if (SalIdentity.IsParsable(identity, out content) &&
            SalIdentity.EntityTypeParse(content) == ProxySalIDType.Location &&
            !string.IsNullOrEmpty(content[2]) &&
            content != null && (content.Length == 3))
      {
        //
        // Indicate this is a parseable string
        bParsable = true;
      }

      // The third part must be non-empty and the split must have exactly three parts.
      return bParsable;
    }

    // Parse properties
    [XmlIgnore()]
    public Guid GUID
    {
      get
      {
        // Parsed from the identity on each read; not serialized.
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
    public SalIdentityLocation CloneMe()
    {
      // Cloning re-validates through the identity constructor.
      return new SalIdentityLocation(this);
    }

    // Determines whether the specified SalIdentity is equal to this System.String
    public bool Equals(SalIdentityLocation other)
    {
      // A null other is not equal.
      return other != null && (CompareTo(other.Identity) == 0);
    }

    // Section to cast an object type
    // Cast from ProxyIdentity to SalIdentityLocation
    public new static SalIdentityLocation From(IProxyIdentity source)
    {
      SalIdentityLocation dest = source as SalIdentityLocation;

      if (dest == null)
      {
        // Rejects anything not already a location.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Cast a string to a SalIdentityLocation
    public new static SalIdentityLocation From(string source)
    {
      SalIdentityLocation dest = null;

      // Check to see if the string is parseable as this object
      if (SalIdentityLocation.IsParsable(source))
      {
        dest = new SalIdentityLocation();
        dest.Identity = source;
      }
      else
      {
        // Thrown before an instance is built.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Generate a clone of an object
    public static SalIdentityLocation Clone(IProxyIdentity source)
    {
      SalIdentityLocation dest = null;
      SalIdentityLocation src = source as SalIdentityLocation;

      if (src != null)
      {
        dest = src.CloneMe();
      }

      // Null when the source is not a location.
      return dest;
    }

    #endregion
  }
}
