using System;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Identity value for a device; valid strings have exactly four parts with the type code Device.
  /// </summary>
  [System.SerializableAttribute()]
  public class SalIdentityDevice : SalIdentity, ISalNameIdentity 
  {
    public const int SalEntityType = ProxySalIDType.Device;
    #region Constructors

    // Zero Argument Constructor
    public SalIdentityDevice() : base() 
    {
    }

    // One Argument Constructor
    public SalIdentityDevice(IProxyIdentity identity) : this()
    {
      // Validation happens here, before Description and PrimaryKey are copied.
      Identity = identity.Identity;
      Description = identity.Description;
      PrimaryKey = identity.PrimaryKey;
    }

    // Three Argument Constructor....
    // Use this for a NEW device 
    public SalIdentityDevice(string deviceuid, string devicename, string description) : this() 
    {
      // PrimaryKey is left at its default, since a new device has no stored key yet.
      Identity = SalIDParser.GenerateSalIDDevice(deviceuid, devicename);
      Description = description;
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
          // One exception covers every failed check.
          throw new System.ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityDevice bad identity content");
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
      // Then check if the formate is valid for the entity type Device.
      //
      if (SalIdentity.IsParsable(identity, out content) && 
            SalIdentity.EntityTypeParse(content) == ProxySalIDType.Device &&
            content != null && (content.Length == (2 + 2)))
      {
        //
        // Indicate this is a parseable string
        //
        bParsable = true;
      }

      // True only for a four-part Device identity.
      return bParsable;
    }

    // Property returns a device's Name based upon its identity.
    [XmlIgnore()]
    public string Name
    {
      get
      {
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
    public SalIdentityDevice CloneMe()
    {
      // The copy goes back through validation.
      return new SalIdentityDevice(this);
    }

    // Determines whether the specified Identity is equal to this System.String
    public bool Equals(SalIdentityDevice other)
    {
      if (other == null)
      {
        // A null argument returns false rather than throwing.
        return false;
      }
      return (CompareTo(other.Identity) == 0);
    }

    // Section to cast an object type
    // Cast from ProxyIdentity to SalIdentityDevice
    public new static SalIdentityDevice From(IProxyIdentity source)
    {
      SalIdentityDevice dest = source as SalIdentityDevice;

      if (dest == null)
      {
        // Only objects already of this type pass.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Cast a string to a SalIdentityDevice
    public new static SalIdentityDevice From(string source)
    {
      SalIdentityDevice dest = null;

      // Check to see if the string is parseable as this object
      if (SalIdentityDevice.IsParsable(source))
      {
        dest = new SalIdentityDevice();
        dest.Identity = source;
      }
      else
      {
        // Thrown before construction for strings that are not device identities.
        throw new System.ArgumentException("Identity not valid");
      }

      return dest;
    }

    // Generate a clone of an object
    public static SalIdentityDevice Clone(IProxyIdentity source)
    {
      SalIdentityDevice dest = null;
      SalIdentityDevice src = source as SalIdentityDevice;

      if (src != null)
      {
        dest = src.CloneMe();
      }

      // Null when the source is not a device.
      return dest;
    }

    #endregion
  }
}
