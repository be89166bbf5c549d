using System;
using Elledor.App.Common.Validate.Proxy;

namespace Elledor.App.Common.Validate.Proxy
{
  /// <summary>
  /// Summary description for MessageContext.
  /// </summary>
  [System.SerializableAttribute()]
  public class MessageContext
  {
    // Values for the different contexts
    public const string Incident = "Incident";                 // Incident object had ActionOpen, ActionClose, ActionEnd or ActionUpdate..
    public const string ICS = "ICS";                           // ICS object had an action of Add... or Move...
    public const string Subscriptions = "Subscriptions";                   // InfoXMLDoc has been updated with a new subscription
    public const string RequestSubscriptions = "RequestSubscriptions";     // InfoXMLDoc has been updated with a message to request new data
    public const string SubscriptionsOffline = "SubscriptionsOffline";     // InfoXMLDoc has been updated with a new subscription
    /// <summary>
    /// Note that the value differs from the constant name; peers compare this exact string.
    /// </summary>
    public const string RequestSubscriptionsOffline = "RequestSubscriptionsOffln"; // InfoXMLDoc has been updated with a message to request new data
    public const string SubscriptionItem = "SubscriptionItem";             // Individual subscription has changed.
    public const string RefreshContent = "RefreshContent";                 // Tell middleware that the message content should be updated.
    public const string Attach = "Attach";                     // Attach bar has a change
    public const string Info = "Info";                         // Infomation message for SAR services
    public const string RequestInfo = "RequestInfo";           // Request server info
    public const string Timer = "Timer";                       // SAL controlled clock has either ended or stopped.
    /// <summary>
    /// Listed in the version 1 table with the Update action only.
    /// </summary>
    public const string ParCount = "ParCount";                 // PAR countdown has been canceled. (Special message for Vital Signs)
    public const string Pause = "Pause";                       // SAL controlled clock has been paused.
    public const string Resume = "Resume";                     // SAL controlled clock has been resumed.
    public const string Service_Transfer = "Service_Transfer"; // Indicate that the SAL server is shutting down and requires a service transfer.
    public const string Medical = "Medical";                   // Medical Team info added to Subscription list
    public const string Team = "Team";
    public const string Teams = "Teams";
    public const string Proxy = "Proxy";
    public const string Proxies = "Proxies";

    /// <summary>
    /// The three contexts below carry no notes; Select is valid in version 1, while Leader is added
    /// only in version 2.
    /// </summary>
    public const string Select = "Select";
    public const string ScanDestination = "ScanDestination";
    public const string Leader = "Leader";

    public MessageContext()
    {
    }
  }
}
