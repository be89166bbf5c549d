using System;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Identity value for a roster; the setter only accepts seven-part strings whose type code is
  /// Roster.
  /// </summary>
  [System.SerializableAttribute()]
  public class SalIdentityRoster : SalIdentityOrganization, ISalOrganizationIdentity, ISalNameIdentity
  {
    public new const int SalEntityType = ProxySalIDType.Roster;
    #region Constructors
    // Zero Argument Constructor
    public SalIdentityRoster()
      : base()
    {
    }

    // One Argument Constructor
    public SalIdentityRoster(IProxyIdentity identity)
      : this()
    {
      // Identity is set first, so an invalid source throws before any other field is copied.
      Identity = identity.Identity;
      Description = identity.Description;
      PrimaryKey = identity.PrimaryKey;
    }

    // Seven Argument Constructor
    public SalIdentityRoster(string country, string state, string type, string ORGID, string ID, string name, int TraxID)
      : this()
    {
      // The generated string is checked again by the setter.
      Identity = SalIDParser.GenerateSalIDRoster(country, state, type, ORGID, ID);
      Description = name;
      PrimaryKey = TraxID;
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
          // One exception covers every failed check, including null input.
          throw new System.ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityRoster bad identity content");
        }

        // Call the base class set
        base.Identity = value;
      } 
    }

    #endregion

    #region Parse Functions

    //
    // Static IsParsable function
    //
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
      // Reset so a failed parse never returns a partial array.
      content = null;

      //
      // Get the components of the string. Put them into the string content[]
      // Then check if the formate is valid for the entity type (Roster)
      //
      if (SalIdentityOrganization.IsParsable(identity, out content) &&
            SalIdentity.EntityTypeParse(content) == ProxySalIDType.Roster &&
            content != null && (content.Length == 7))
      {
        //
        // Indicate this is a parseable string
        //
        bParsable = true;
      }

      // True only for a seven-part Roster identity.
      return bParsable;
    }


    // Property returns the Name
    [XmlIgnore()]
    public string Name
    {
      get
      {
        // Derived from the stored identity on every read; it is not serialized.
        return NameParse();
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
    public SalIdentityRoster CloneMe()
    {
      // Cloning re-validates through the identity constructor.
      return new SalIdentityRoster(this);
    }

    // Determines whether the specified SalIdentity is equal to this System.String
    public bool Equals(SalIdentityRoster other)
    {
      // A null other is not equal.
      return other != null && (CompareTo(other.Identity) == 0);
    }

    // Section to cast an object type
    // Cast from ProxyIdentity to SalIdentityRoster
    public new static SalIdentityRoster From(IProxyIdentity source)
    {
      SalIdentityRoster dest = source as SalIdentityRoster;

      if (dest == null)
      {
        // Rejects any object that is not already a roster, even if its identity string would
        // parse.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Cast a string to a SalIdentityRoster
    public new static SalIdentityRoster From(string source)
    {
      SalIdentityRoster dest = null;

      // Check to see if the string is parseable as this object
      if (SalIdentityRoster.IsParsable(source))
      {
        dest = new SalIdentityRoster();
        dest.Identity = source;
      }
      else
      {
        // Raised before an object is built, so no half-initialized instance escapes.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Generate a clone of an object
    public static SalIdentityRoster Clone(IProxyIdentity source)
    {
      SalIdentityRoster dest = null;
      SalIdentityRoster src = source as SalIdentityRoster;

      if (src != null)
      {
        dest = src.CloneMe();
      }

      // Null when the source is not a roster.
      return dest;
    }

    #endregion
  }
}
