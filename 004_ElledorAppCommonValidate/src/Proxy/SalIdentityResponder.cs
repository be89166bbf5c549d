using System;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Identity value for a person; only seven-part strings whose type code is Responder are
  /// accepted.
  /// </summary>
  [System.SerializableAttribute()]
  public class SalIdentityResponder : SalIdentityOrganization, ISalOrganizationIdentity
  {
    public new const int SalEntityType = ProxySalIDType.Responder;
    #region Constructors

    // Zero Argument Constructor
    public SalIdentityResponder()
      : base()
    {
    }

    // One Argument Constructor
    public SalIdentityResponder(IProxyIdentity identity)
      : this()
    {
      // Identity is set first; a mismatched source throws before other fields change.
      Identity = identity.Identity;
      Description = identity.Description;
      PrimaryKey = identity.PrimaryKey;
    }

    // Eight Argument Constructor
    public SalIdentityResponder(string country, string state, string type, string ORGID, string ID, string lastName, string firstName, int TraxID)
      : this()
    {
      Identity = SalIDParser.GenerateSalIDResponder(country, state, type, ORGID, ID);
      // Stored as "last, first", for example "Doe, Jan"; a null name part becomes empty text.
      Description = lastName + ", " + firstName;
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
          // One exception for every failed check.
          throw new System.ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityResponder bad identity content");
        }

        // Call the base class set
        base.Identity = value;
      } 
    }

    // Property Read only formatted string
    [XmlIgnore()]
    public string ResourceLogicalKeyFormatted
    {
      get
      {
        // Labelled "Person", with the organization parts dot-joined, then a tab and the ID.
        return string.Format("Person: {0}.{1}.{2}.{3}\t ID: {4}", 
                              OrgIdentity.SalOrgCountryCode,
                              OrgIdentity.SalOrgStateCode,
                              OrgIdentity.SalOrgTypeCode,
                              OrgIdentity.SalOrgID,
                              ID);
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

    //
    // Static IsParseable function that returns the parsed string[]
    //
    public static bool IsParsable(string identity, out string[] content)
    {
      //
      // Set Default Values
      //
      bool bParsable = false;
      // Reset so callers never see a partial split.
      content = null;

      //
      // Get the components of the string. Put them into the string content[]
      // Then check if the formate is valid for the entity type (Responder)
      //
      if (SalIdentityOrganization.IsParsable(identity, out content) &&
            SalIdentity.EntityTypeParse(content) == ProxySalIDType.Responder &&
            content != null && (content.Length == 7))
      {
        //
        // Indicate this is a parseable string
        //
        bParsable = true;
      }

      // True only for a seven-part Responder identity.
      return bParsable;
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
    public SalIdentityResponder CloneMe()
    {
      // Cloning re-validates through the identity constructor.
      return new SalIdentityResponder(this);
    }

    // Determines whether the specified SalIdentity is equal to this System.String
    public bool Equals(SalIdentityResponder other)
    {
      // A null other is not equal.
      return other != null && (CompareTo(other.Identity) == 0);
    }

    // Section to cast an object type
    // Cast from ProxyIdentity to SalIdentityResponder
    public new static SalIdentityResponder From(IProxyIdentity source)
    {
      SalIdentityResponder dest = source as SalIdentityResponder;

      if (dest == null)
      {
        // Rejects anything not already a responder.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Cast a string to a SalIdentityResponder
    public new static SalIdentityResponder From(string source)
    {
      SalIdentityResponder dest = null;

      // Check to see if the string is parseable as this object
      if (SalIdentityResponder.IsParsable(source))
      {
        dest = new SalIdentityResponder();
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
    public static SalIdentityResponder Clone(IProxyIdentity source)
    {
      SalIdentityResponder dest = null;
      SalIdentityResponder src = source as SalIdentityResponder;

      if (src != null)
      {
        dest = src.CloneMe();
      }

      // Null when the source is not a responder.
      return dest;
    }

    #endregion
  }
}
