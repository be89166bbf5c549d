using System;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Identity value for equipment; only seven-part strings whose type code is Equipment are
  /// accepted.
  /// </summary>
  [System.SerializableAttribute()]
  public class SalIdentityEquipment : SalIdentityOrganization, ISalOrganizationIdentity
  {
    public new const int SalEntityType = ProxySalIDType.Equipment;
    #region Constructors

    // Zero Argument Constructor
    public SalIdentityEquipment()
      : base()
    {
    }

    // One Argument Constructor
    public SalIdentityEquipment(IProxyIdentity identity)
      : this()
    {
      // Validation runs first, so an invalid source leaves Description and PrimaryKey unset.
      Identity = identity.Identity;
      Description = identity.Description;
      PrimaryKey = identity.PrimaryKey;
    }

    // Seven Argument Constructor
    public SalIdentityEquipment(string country, string state, string type, string ORGID, string ID, string description, int TraxID)
      : this()
    {
      // The generated string passes through the validating setter too.
      Identity = SalIDParser.GenerateSalIDEquipment(country, state, type, ORGID, ID);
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
          // The same exception is used for null, wrong type and wrong size.
          throw new System.ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityEquipment bad identity content");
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
        // The organization parts are dot-joined, then a tab and the ID follow.
        return string.Format("Equipment: {0}.{1}.{2}.{3}\t ID: {4}",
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
      // Reset so a failed parse never returns a partial array.
      content = null;

      //
      // Get the components of the string. Put them into the string content[]
      // Then check if the formate is valid for the entity type (Equipment)
      //
      if (SalIdentityOrganization.IsParsable(identity, out content) &&
            SalIdentity.EntityTypeParse(content) == ProxySalIDType.Equipment &&
            content != null && (content.Length == 7))
      {
        //
        // Indicate this is a parseable string
        //
        bParsable = true;
      }

      // True only for a seven-part Equipment identity.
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
    public SalIdentityEquipment CloneMe()
    {
      // The copy is validated again.
      return new SalIdentityEquipment(this);
    }

    // Determines whether the specified SalIdentity is equal to this System.String
    public bool Equals(SalIdentityEquipment other)
    {
      // A null other is not equal.
      return other != null && (CompareTo(other.Identity) == 0);
    }

    // Section to cast an object type
    // Cast from ProxyIdentity to SalIdentityEquipment
    public new static SalIdentityEquipment From(IProxyIdentity source)
    {
      SalIdentityEquipment dest = source as SalIdentityEquipment;

      if (dest == null)
      {
        // Only objects already of this type pass.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Cast a string to a SalIdentityEquipment
    public new static SalIdentityEquipment From(string source)
    {
      SalIdentityEquipment dest = null;

      // Check to see if the string is parseable as this object
      if (SalIdentityEquipment.IsParsable(source))
      {
        dest = new SalIdentityEquipment();
        dest.Identity = source;
      }
      else
      {
        // Thrown before construction for non-equipment strings.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Generate a clone of an object
    public static SalIdentityEquipment Clone(IProxyIdentity source)
    {
      SalIdentityEquipment dest = null;
      SalIdentityEquipment src = source as SalIdentityEquipment;

      if (src != null)
      {
        dest = src.CloneMe();
      }

      // Null when the source is not equipment.
      return dest;
    }

    #endregion
  }
}
