/*
 * Keeps two lazily built tables listing, for each message context, the actions allowed with it,
 * and tests a context and action pair against the first table. The second table starts as a copy
 * of the first and adds the Leader context with Add and Remove. Both getters hand back the live
 * dictionaries, so a change made by any caller is seen by every later lookup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Elledor.App.Common.Validate.Proxy
{
  public class MessageVersion
  {
    /// <summary>
    /// Null until the matching builder method first runs.
    /// </summary>
    private static Dictionary<string, List<string>> _Version1ContextActions;
    private static Dictionary<string, List<string>> _Version2ContextActions;
    
    #region StaticHelpers

    public static bool IsVersion1ContextActions(string context, string action)
    {
      bool bIs = false;
      // Called only to make sure the table exists before the lookups below read the field.
      Version1ContextActions();

      // An unknown context gives false rather than throwing, while a null context makes
      // ContainsKey throw. ("Incident", "Update") gives true; ("Leader", "Add") gives false
      // because Leader is only in the second table.
      if (_Version1ContextActions.ContainsKey(context) &&
        _Version1ContextActions[context].Contains(action))
      {
        bIs = true;
      }

      return bIs;
    }
    #endregion

    /// <summary>
    /// Synchronized on a static method locks on the type, so this builder and
    /// Version2ContextActions share one lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static Dictionary<string, List<string>> Version1ContextActions()
    {
      // The table is built on first use; concurrent first calls wait until it is filled.
      if (_Version1ContextActions == null)
      {
        _Version1ContextActions = new Dictionary<string, List<string>>();
        _Version1ContextActions.Add(MessageContext.Attach, new List<string>(){MessageAction.Open, MessageAction.Add, MessageAction.End});
        _Version1ContextActions.Add(MessageContext.ICS, new List<string>() { MessageAction.Add, MessageAction.Move });
        _Version1ContextActions.Add(MessageContext.Incident, new List<string>() { MessageAction.Close, MessageAction.End, MessageAction.Open, MessageAction.Update, MessageAction.Add });
        _Version1ContextActions.Add(MessageContext.Info, new List<string>() { MessageAction.Update });
        _Version1ContextActions.Add(MessageContext.ParCount, new List<string>() { MessageAction.Update });
        _Version1ContextActions.Add(MessageContext.RefreshContent, new List<string>() { MessageAction.Update });
        _Version1ContextActions.Add(MessageContext.RequestInfo, new List<string>() { MessageAction.Update });
        _Version1ContextActions.Add(MessageContext.RequestSubscriptions, new List<string>() { MessageAction.Update });
        _Version1ContextActions.Add(MessageContext.Select, new List<string>() { MessageAction.Update });
        _Version1ContextActions.Add(MessageContext.SubscriptionItem, new List<string>() { MessageAction.Update });
        _Version1ContextActions.Add(MessageContext.Subscriptions, new List<string>() { MessageAction.Add, MessageAction.Remove, MessageAction.Update });
        _Version1ContextActions.Add(MessageContext.Timer, new List<string>() { MessageAction.End });
      }

      return _Version1ContextActions;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public static Dictionary<string, List<string>> Version2ContextActions()
    {
      if (_Version2ContextActions == null)
      {
        _Version2ContextActions = new Dictionary<string, List<string>>();
        foreach(string context in Version1ContextActions().Keys)
        {
          // Each list is copied, so editing a second-table list leaves the first unchanged.
          // Reading the field directly works because the Keys call above has already built it.
          _Version2ContextActions.Add(context, new List<string>(_Version1ContextActions[context]));
        }
        _Version2ContextActions.Add(MessageContext.Leader, new List<string>() { MessageAction.Add, MessageAction.Remove});
      }

      return _Version2ContextActions;
    }
  }
}
