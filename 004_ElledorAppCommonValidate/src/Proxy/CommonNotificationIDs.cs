/*
 * Defines integer codes for sources and entity types, plus a helper that turns an entity-type code
 * into its readable name for logs and console output. ProxySalIDTypeHelper.Init must run first,
 * because its private constructor is what fills the static name table. Until then, ConvertToString
 * answers "Unknown" for every code. Each Init call builds a new instance and a new table,
 * replacing both.
 */
using System;
using System.Collections.Generic;
using Elledor.App.Common.Validate.Proxy;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Summary description for ProxySource.
  /// </summary>
  [System.SerializableAttribute()]
  public class ProxySource
  {
    public const int Salamander = 0;
    public const int PASS = 1;
    public const int Radio = 2;
    public const int CellPhone = 4;
    public const int DriversLicense = 5;
  }


  [System.SerializableAttribute()]
  public class ProxySalIDTypeHelper
  {
    #region Variables

    // Singleton instance member
    static ProxySalIDTypeHelper _Instance;

    /// <summary>
    /// Although static, this is filled only by the instance constructor, so its contents come from
    /// the latest Init call. It is null before the first one.
    /// </summary>
    static Dictionary<int, string> _ToStringConverter;
    #endregion

    #region Constructor

    // Initialize variables.
    private ProxySalIDTypeHelper()
    {
      // Initialize the string formating collection
      _ToStringConverter = new Dictionary<int, string>();

      // Dictionary.Add throws on a repeated key, so each ProxySalIDType constant listed here must
      // have its own value.
      _ToStringConverter.Add(ProxySalIDType.Unknown, "Unknown");
      _ToStringConverter.Add(ProxySalIDType.Organization, "Organization");
      _ToStringConverter.Add(ProxySalIDType.Server, "Server");
      _ToStringConverter.Add(ProxySalIDType.Resource, "Resource");
      _ToStringConverter.Add(ProxySalIDType.Responder, "Responder");
      _ToStringConverter.Add(ProxySalIDType.Patient, "Patient");
      _ToStringConverter.Add(ProxySalIDType.Equipment, "Equipment");
      _ToStringConverter.Add(ProxySalIDType.Facility, "Facility");
      _ToStringConverter.Add(ProxySalIDType.Qualification, "Qualification");
      _ToStringConverter.Add(ProxySalIDType.Medical, "Medical");
      _ToStringConverter.Add(ProxySalIDType.Team, "Team");
      _ToStringConverter.Add(ProxySalIDType.Vehicle, "Vehicle");
      _ToStringConverter.Add(ProxySalIDType.Assignment, "Assignment");
      _ToStringConverter.Add(ProxySalIDType.Evacuee, "Evacuee");
      _ToStringConverter.Add(ProxySalIDType.Card, "Card");
      _ToStringConverter.Add(ProxySalIDType.Device, "Device");
      _ToStringConverter.Add(ProxySalIDType.Incident, "Incident");
      _ToStringConverter.Add(ProxySalIDType.ApplicationKey, "ApplicationKey");
      _ToStringConverter.Add(ProxySalIDType.Location, "Location");
      _ToStringConverter.Add(ProxySalIDType.Roster, "Roster");
      _ToStringConverter.Add(ProxySalIDType.IncidentDevice, "IncidentDevice");
    }
    #endregion

    #region Initializers

    // Property get the single instance
    static public ProxySalIDTypeHelper Current
    {
      get
      {
        // Null until Init has been called.
        return _Instance;
      }
    }

    public static void Init()
    {
      _Instance = new ProxySalIDTypeHelper();
    }

    #endregion

    #region WorkerMethods

    //
    // Convert a type to its text... good for logging and for console output.
    //
    public static string ConvertToString(int type)
    {
      string sResult = "Unknown";

      if (_ToStringConverter != null)
      {
        // Once the table exists, its own Unknown entry is the fallback. ConvertToString(11) gives
        // "Vehicle" and ConvertToString(99) gives "Unknown".
        sResult = _ToStringConverter[ProxySalIDType.Unknown];
        if (_ToStringConverter.ContainsKey(type))
        {
          sResult = _ToStringConverter[type];
        }
      }

      return sResult;
    }
    #endregion
  }

  public class ProxySalIDType
  {
    public const int Unknown = 0;

    /// <summary>
    /// ProxySalIDType_Min and ProxySalIDType_Max bound the real types 1 through 20 and share values
    /// with Organization and IncidentDevice. Unknown (0) lies outside that range.
    /// </summary>
    public const int ProxySalIDType_Min = 1;
    public const int Organization = 1;
    public const int Server = 2;
    public const int Resource = 3;
    public const int Responder = 4;
    public const int Patient = 5;
    public const int Equipment = 6;
    public const int Facility = 7;
    public const int Qualification = 8;
    public const int Medical = 9;
    public const int Team = 10;
    public const int Vehicle = 11;
    public const int Assignment = 12;
    public const int Evacuee = 13;
    public const int Card = 14;
    public const int Device = 15;
    public const int Incident = 16;
    public const int ApplicationKey = 17;
    public const int Location = 18;
    public const int Roster = 19;
    public const int IncidentDevice = 20;
    /// <summary>
    /// Equal to IncidentDevice, the highest code defined here.
    /// </summary>
    public const int ProxySalIDType_Max = 20;
  }
}
