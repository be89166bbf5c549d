using System;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Identity value for a team; only seven-part strings whose type code is Team are accepted.
  /// </summary>
  [System.SerializableAttribute()]
  public class SalIdentityTeam : SalIdentityOrganization, ISalOrganizationIdentity, ISalNameIdentity
  {
    public new const int SalEntityType = ProxySalIDType.Team;
    #region Constructors
    // Zero Argument Constructor
    public SalIdentityTeam()
      : base()
    {
    }

    // One Argument Constructor
    public SalIdentityTeam(IProxyIdentity identity)
      : this()
    {
      // Validation happens here, ahead of copying Description and PrimaryKey.
      Identity = identity.Identity;
      Description = identity.Description;
      PrimaryKey = identity.PrimaryKey;
    }

    // Seven Argument Constructor
    public SalIdentityTeam(string country, string state, string type, string ORGID, string ID, string name, int TraxID)
      : this()
    {
      // The generated string passes through the validating setter as well.
      Identity = SalIDParser.GenerateSalIDTeam(country, state, type, ORGID, ID);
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
          // The same exception is used for null, wrong type and wrong part count.
          throw new System.ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityTeam bad identity content");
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
      // Reset so callers never see a partial split after a failed parse.
      content = null;

      //
      // Get the components of the string. Put them into the string content[]
      // Then check if the formate is valid for the entity type (Team)
      //
      if (SalIdentityOrganization.IsParsable(identity, out content) &&
            SalIdentity.EntityTypeParse(content) == ProxySalIDType.Team &&
            content != null && (content.Length == 7))
      {
        //
        // Indicate this is a parseable string
        //
        bParsable = true;
      }

      // True only for a seven-part Team identity.
      return bParsable;
    }


    // Property returns the Name
    [XmlIgnore()]
    public string Name
    {
      get
      {
        // Recomputed from the identity on each read; excluded from XML.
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
    public SalIdentityTeam CloneMe()
    {
      // The copy is validated again by the one-argument constructor.
      return new SalIdentityTeam(this);
    }

    // Determines whether the specified SalIdentity is equal to this System.String
    public bool Equals(SalIdentityTeam other)
    {
      // A null other is not equal.
      return other != null && (CompareTo(other.Identity) == 0);
    }

    // Section to cast an object type
    // Cast from ProxyIdentity to SalIdentityTeam
    public new static SalIdentityTeam From(IProxyIdentity source)
    {
      SalIdentityTeam dest = source as SalIdentityTeam;

      if (dest == null)
      {
        // Only objects already of this type pass; no conversion is attempted.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Cast a string to a SalIdentityTeam
    public new static SalIdentityTeam From(string source)
    {
      SalIdentityTeam dest = null;

      // Check to see if the string is parseable as this object
      if (SalIdentityTeam.IsParsable(source))
      {
        dest = new SalIdentityTeam();
        dest.Identity = source;
      }
      else
      {
        // Thrown before construction when the string is not a Team identity.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Generate a clone of an object
    public static SalIdentityTeam Clone(IProxyIdentity source)
    {
      SalIdentityTeam dest = null;
      SalIdentityTeam src = source as SalIdentityTeam;

      if (src != null)
      {
        dest = src.CloneMe();
      }

      // Null when the source is not a team.
      return dest;
    }

    #endregion
  }
}
