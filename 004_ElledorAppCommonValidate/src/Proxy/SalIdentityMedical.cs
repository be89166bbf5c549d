using System;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Identity value for a medical unit; every set of Identity is validated, so an instance only
  /// holds a seven-part Medical identity string.
  /// </summary>
  [System.SerializableAttribute()]
  public class SalIdentityMedical : SalIdentityOrganization, ISalOrganizationIdentity
  {
    public new const int SalEntityType = ProxySalIDType.Medical;
    #region Constructors

    // Zero Argument Constructor
    public SalIdentityMedical()
      : base()
    {
    }

    // One Argument Constructor
    public SalIdentityMedical(IProxyIdentity identity)
      : this()
    {
      // Identity is assigned first, so a source whose string is not a Medical identity throws
      // before Description or PrimaryKey are copied.
      Identity = identity.Identity;
      Description = identity.Description;
      PrimaryKey = identity.PrimaryKey;
    }

    // Seven Argument Constructor
    public SalIdentityMedical(string country, string state, string type, string ORGID, string ID, string description, int TraxID)
      : this()
    {
      // The generated string still goes through the validating setter, so bad parts surface as an
      // ApplicationException here.
      Identity = SalIDParser.GenerateSalIDMedical(country, state, type, ORGID, ID);
      Description = description;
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
          // Thrown for null, empty, wrongly typed or wrongly sized identities alike; callers
          // cannot tell which check failed.
          throw new System.ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityMedical bad identity content");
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
        // The four organization parts are dot-joined and a tab separates them from the ID.
        return string.Format("Medical: {0}.{1}.{2}.{3}\t ID: {4}",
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
      // Content is reset so a false result never hands back a partial split.
      content = null;

      //
      // Get the components of the string. Put them into the string content[]
      // Then check if the formate is valid for the entity type (Medical)
      //
      if (SalIdentityOrganization.IsParsable(identity, out content) &&
            SalIdentity.EntityTypeParse(content) == ProxySalIDType.Medical &&
            content != null && (content.Length == 7))
      {
        //
        // Indicate this is a parseable string
        //
        bParsable = true;
      }

      // True only when the organization parse succeeds, the type code is Medical and there are
      // exactly seven parts.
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
    public SalIdentityMedical CloneMe()
    {
      // The copy re-runs validation through the one-argument constructor rather than copying
      // fields directly.
      return new SalIdentityMedical(this);
    }

    // Determines whether the specified SalIdentity is equal to this System.String
    public bool Equals(SalIdentityMedical other)
    {
      // A null other is not equal.
      return other != null && (CompareTo(other.Identity) == 0);
    }

    // Section to cast an object type
    // Cast from ProxyIdentity to SalIdentityMedical
    public new static SalIdentityMedical From(IProxyIdentity source)
    {
      // Only an object that already is this type passes; a valid identity held in another type is
      // rejected, not converted.
      SalIdentityMedical dest = source as SalIdentityMedical;

      if (dest == null)
      {
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Cast a string to a SalIdentityMedical
    public new static SalIdentityMedical From(string source)
    {
      SalIdentityMedical dest = null;

      // Check to see if the string is parseable as this object
      if (SalIdentityMedical.IsParsable(source))
      {
        dest = new SalIdentityMedical();
        // Parsing runs twice, once in the check above and again in the setter.
        dest.Identity = source;
      }
      else
      {
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Generate a clone of an object
    public static SalIdentityMedical Clone(IProxyIdentity source)
    {
      SalIdentityMedical dest = null;
      SalIdentityMedical src = source as SalIdentityMedical;

      if (src != null)
      {
        // Returns null, not an exception, when the source is a different type.
        dest = src.CloneMe();
      }

      return dest;
    }

    #endregion
  }
}
