/*
 * Holds the action names, as plain strings, that MessageVersion pairs with contexts when deciding
 * which context and action combinations are allowed.
 */
using System;

namespace Elledor.App.Common.Validate.Proxy
{
  public class MessageAction
  {
      // Action type of message
    public const string Add       = "Add";
    public const string Remove    = "Remove";
    public const string Move      = "Move";
    public const string Update    = "Update";
    public const string Triage    = "Triage";
    public const string Transport = "Transport";
    public const string Open      = "Open";
    public const string Close     = "Close";
    public const string End       = "End";

    public MessageAction()
    {

    }
  }
}
