using System;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Identity value for an assignment; valid strings have exactly three parts with the type code
  /// Assignment.
  /// </summary>
  [System.SerializableAttribute()]
  public class SalIdentityAssignment : SalIdentity, ISalNameIdentity 
  {
    public const int SalEntityType = ProxySalIDType.Assignment;
    #region Constructors

    // Zero Argument Constructor
    public SalIdentityAssignment() : base() 
    {
    }

    // One Argument Constructor
    public SalIdentityAssignment(IProxyIdentity identity) : this()
    {
      // Identity is validated first; a mismatched source throws before anything else is copied.
      Identity = identity.Identity;
      Description = identity.Description;
      PrimaryKey = identity.PrimaryKey;
    }

    // Three Argument Constructor
    public SalIdentityAssignment(string id, string description, int TraxID) : this() 
    {
      // The generated string is re-checked by the setter.
      Identity = SalIDParser.GenerateSalIDAssignment(id);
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
          // One exception for every failed check, null included.
          throw new System.ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityAssignment bad identity content");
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
      // Reset so a failed parse returns null.
      content = null;

      //
      // Get the components of the string. Put them into the string content[]
      // Then check if the formate is valid for the entity type Assignment.
      //
      if (SalIdentity.IsParsable(identity, out content) && 
            SalIdentity.EntityTypeParse(content) == ProxySalIDType.Assignment &&
            content != null && (content.Length == 3))
      {
        //
        // Indicate this is a parseable string
        //
        bParsable = true;
      }

      // Unlike location and incident, the third part is not checked for emptiness here.
      return bParsable;
    }

    // Property returns the Name based upon its identity
    [XmlIgnore()]
    public string Name
    {
      get
      {
        // Derived from the identity on each read and not serialized.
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
    public SalIdentityAssignment CloneMe()
    {
      // Cloning re-validates through the one-argument constructor.
      return new SalIdentityAssignment(this);
    }

    // Property Read only formatted string
    [XmlIgnore()]
    public string ResourceLogicalKeyFormatted
    {
      get
      {
        // Shows only the ID, since an assignment identity has no organization parts.
        return string.Format("Assignment ID: {0}", ID);
      }
    }

    // Determines whether the specified SalIdentity is equal to this System.String
    public bool Equals(SalIdentityAssignment other)
    {
      // A null other is not equal.
      return other != null && (CompareTo(other.Identity) == 0);
    }

    // Section to cast an object type
    // Cast from ProxyIdentity to SalIdentityAssignment
    public new static SalIdentityAssignment From(IProxyIdentity source)
    {
      SalIdentityAssignment dest = source as SalIdentityAssignment;

      if (dest == null)
      {
        // Rejects any object that is not already an assignment.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Cast a string to a SalIdentityAssignment
    public new static SalIdentityAssignment From(string source)
    {
      SalIdentityAssignment dest = null;

      // Check to see if the string is parseable as this object
      if (SalIdentityAssignment.IsParsable(source))
      {
        dest = new SalIdentityAssignment();
        dest.Identity = source;
      }
      else
      {
        // Thrown before an instance exists.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Generate a clone of an object
    public static SalIdentityAssignment Clone(IProxyIdentity source)
    {
      SalIdentityAssignment dest = null;
      SalIdentityAssignment src = source as SalIdentityAssignment;

      if (src != null)
      {
        dest = src.CloneMe();
      }

      // Null when the source is not an assignment.
      return dest;
    }
    #endregion
  }
}
