/*
 * Provides field descriptors and a static logging facade for the services in this namespace.
 * FieldDefinition holds a field's name, content rule and size limits, and sorts by name and then
 * by maximum length. Logging keeps one event-log source and log name in static properties, which
 * Init sets once, and every Log helper routes through LogMessage to the Windows EventLog. When an
 * EventLog write fails, the message goes to System.Diagnostics.Trace instead. TraceMessage falls
 * back the other way, turning its category into an entry type, and any failure of a fallback is
 * swallowed. Init should run before logging, because an empty source or log makes each EventLog
 * write throw and drop through to Trace.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;


/// <summary>
/// 
/// A bunch of helper objects, switches, and methods that the miscellaneous components of the ELLEDOR services require
/// 
/// </summary>
namespace Elledor.App.Common.Validate
{
    /// <summary>
    /// Instances sort by Name using the culture-sensitive String.Compare, where a null name sorts
    /// before any other name, and ties are broken by MaxLength.
    /// </summary>
    public class FieldDefinition : IComparable
    {
        public FieldDefinition()
        {
            Content = ContentValidationType.DocumentText;
            // MaxLength stays at Int32.MinValue unless the three-argument constructor sets it, so
            // when names are equal such a definition sorts before any definition that has a real
            // maximum.
            MaxLength = Int32.MinValue;
        }
        public FieldDefinition(String name) : this()
        {
            Name = name;
        }
        public FieldDefinition(String name, ContentValidationType content, Int32 maxlength) : this()
        {
            Name = name;
            Content = content;
            MaxLength = maxlength;
        }
        /// <summary>
        /// Width and Height are set here while Content and MaxLength keep the defaults from the
        /// parameterless constructor.
        /// </summary>
        public FieldDefinition(String name, Int32 width, Int32 height) : this()
        {
            Name = name;
            Width = width;
            Height = height;
        }
        public String Name { get; set; }
        public ContentValidationType Content { get; set; }
        public Int32 MaxLength { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }
        public Int16 fieldtype { get; set; }

        /// <summary>
        /// A null argument, or one that is not a FieldDefinition, returns 1 and places this
        /// instance after it; any other argument goes to the typed overload.
        /// </summary>
        public Int32 CompareTo(Object obj)
        {
            if (obj == null)
                return 1;
            FieldDefinition other = obj as FieldDefinition;
            if (other != null)
                return this.CompareTo(other);
            return 1;
        }
        public Int32 CompareTo(FieldDefinition obj)
        {
            if (obj == null)
                return 1;
            Int32 result = String.Compare(this.Name, obj.Name);
            if (result == 0)
                result = this.MaxLength.CompareTo(obj.MaxLength);
            return result;
        }
    }
    public class Logging
    {
        /// <summary>
        /// The first successful call wins: later calls return at once, even with different
        /// arguments. The arguments are checked before anything is stored, so an empty source or
        /// log throws and leaves the logger unset.
        /// </summary>
        public static void Init(String source, String log)
        {
            if (EventLog_Source != null)
                return;
            if (String.IsNullOrEmpty(source))
            {
                throw (new ArgumentException("source required"));
            }
            if (String.IsNullOrEmpty(log))
            {
                throw (new ArgumentException("log required"));
            }
            try
            {
                if (!System.Diagnostics.EventLog.SourceExists(source))
                    System.Diagnostics.EventLog.CreateEventSource(source, log);
            }
            catch
            {
                // Silent fail if not enough privilege to create event source
            }
            // The source and log are stored even when the existence check or the creation threw,
            // so later writes may still fail and then fall back to Trace.
            EventLog_Source = source;
            EventLog_Log = log;
        }

        /// <summary>
        /// 
        /// Logs to the EventLog an INFORMATION message with the specified method and message content
        /// 
        /// </summary>
        /// <param name="method">Method</param>
        /// <param name="message">Message</param>
        public static void LogInformation(String method, String message)
        {
            LogMessage(method, message, EventLog_Source, EventLog_Log, System.Diagnostics.EventLogEntryType.Information);
        }

        public static void LogError(String method, String username, String token, Exception ex)
        {
            // For example, username "u1" with any token gives the prefix "User:u1
            // Token:(hidden)\r\n" before the exception text; the token only marks that one was
            // present and its value is never written, and when both are null there is no prefix.
            LogError(method, (username == null && token == null ? "" : (username == null ? "" : "User:" + username + "  ") + (token == null ? "" : "Token:(hidden)") + "\r\n") + ex.Message + "\r\n" + ex.StackTrace);
        }

        public static void LogError(String method, Exception ex)
        {
            LogError(method, ex.Message + "\r\n" + ex.StackTrace);
        }


        /// <summary>
        /// 
        /// Logs to the EventLog an ERROR message with the specified method and message content
        /// 
        /// </summary>
        /// <param name="method">Method</param>
        /// <param name="message">Message</param>
        public static void LogError(String method, String message)
        {
            LogMessage(method, message, EventLog_Source, EventLog_Log, System.Diagnostics.EventLogEntryType.Error);
        }

        /// <summary>
        /// 
        /// Logs to the EventLog a WARNING message with the specified method and message content
        /// 
        /// </summary>
        /// <param name="method">Method</param>
        /// <param name="message">Message</param>
        public static void LogWarning(String method, String message)
        {
            LogMessage(method, message, EventLog_Source, EventLog_Log, System.Diagnostics.EventLogEntryType.Warning);
        }
        public static void LogWarning(String method, String username, String token, String message)
        {
            LogWarning(method, (username == null && token == null ? "" : (username == null ? "" : "User:" + username + "  ") + (token == null ? "" : "Token:(hidden)") + "\r\n") + message);
        }

        public static void LogWarning(String method, Exception ex)
        {
            LogWarning(method, ex.Message + "\r\n" + ex.StackTrace);
        }

        /// <summary>
        /// 
        /// Logs to the EventLog an AUDIT FAILURE message with the specified method and message content
        /// 
        /// </summary>
        /// <param name="method">Method</param>
        /// <param name="message">Message</param>
        public static void LogFailAudit(String method, String message)
        {
            LogMessage(method, message, EventLog_Source, EventLog_Log, System.Diagnostics.EventLogEntryType.FailureAudit);
        }

        public static void LogSuccessAudit(String method, String message)
        {
            LogMessage(method, message, EventLog_Source, EventLog_Log, System.Diagnostics.EventLogEntryType.SuccessAudit);
        }

        /// <summary>
        /// No failure reaches the caller. An EventLog error, such as an unset source before Init,
        /// sends the message to Trace with the log name as the category, and an error from Trace is
        /// dropped.
        /// </summary>
        public static void LogMessage(String method, String message, String source, String log, System.Diagnostics.EventLogEntryType msgType)
        {
            try
            {
                LogMessage_pvt(method, message, source, log, msgType);
            }
            catch
            {
                // if logging to the EventLog fails, log to TraceSource
                try
                {
                    TraceMessage_pvt(method, message, log);
                }
                catch { }
            }
        }

        private static void LogMessage_pvt(String method, String message, String source, String log, System.Diagnostics.EventLogEntryType msgType)
        {
            if (String.IsNullOrEmpty(source))
            {
                throw (new ArgumentException("source required"));
            }
            if (String.IsNullOrEmpty(log))
            {
                throw (new ArgumentException("log required"));
            }
            // Each write opens and disposes its own EventLog instance, so nothing is held between
            // calls; the entry text is "method | message".
            using (System.Diagnostics.EventLog eventLog = new System.Diagnostics.EventLog()) 
            {
                eventLog.Log = log;
                eventLog.Source = source;
                eventLog.WriteEntry(method + " | " + message, msgType);
                eventLog.Close();
            }
        }

        public static String EventLog_Source { get; set; }
        public static String EventLog_Log { get; set; }

        public static void TraceMessage(String method, String message, String category)
        {
            try
            {
                TraceMessage_pvt(method, message, category);
            }
            catch
            {
                // if tracing fails, log to EventLog
                try
                {
                    // Category keywords are matched without regard to case, in the order error,
                    // warning, audit; for example "AuditFail" gives FailureAudit, while an audit
                    // category that names neither fail nor success stays Information.
                    var msgType = System.Diagnostics.EventLogEntryType.Information;
                    if (!String.IsNullOrEmpty(category))
                    {
                        if (category.ToLower().Contains("error"))
                        {
                            msgType = System.Diagnostics.EventLogEntryType.Error;
                        }
                        else if (category.ToLower().Contains("warning"))
                        {
                            msgType = System.Diagnostics.EventLogEntryType.Warning;
                        }
                        else if (category.ToLower().Contains("audit"))
                        {
                            if (category.ToLower().Contains("fail"))
                            {
                                msgType = System.Diagnostics.EventLogEntryType.FailureAudit;
                            }
                            else if (category.ToLower().Contains("success"))
                            {
                                msgType = System.Diagnostics.EventLogEntryType.SuccessAudit;
                            }
                        }
                    }
                    // This uses the stored EventLog_Source and EventLog_Log, not the category, so
                    // this fallback also depends on Init having run.
                    LogMessage_pvt(method, message, EventLog_Source, EventLog_Log, msgType);
                }
                catch { }
            }
        }

        private static void TraceMessage_pvt(String method, String message, String category)
        {
            if (String.IsNullOrEmpty(category))
            {
                // Each line carries a UTC timestamp with milliseconds, followed by "method |
                // message"; an empty category uses the WriteLine overload that takes no category.
                System.Diagnostics.Trace.WriteLine(String.Format("({0:yyyy-MM-ddTHH:mm:ss.fff}) {1} | {2}", DateTime.UtcNow, method, message));
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(String.Format("({0:yyyy-MM-ddTHH:mm:ss.fff}) {1} | {2}", DateTime.UtcNow, method, message), category);
            }
        }
        /// <summary>
        /// 
        /// return the executing assembly's name without extension - used for for EventLog Source and Log
        /// 
        /// </summary>
        /// <returns></returns>
        public static String AppFileName()
        {
            // GetExecutingAssembly returns the assembly that contains this code, so the name is
            // that of this library and not of the host program.
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            return Path.GetFileNameWithoutExtension(myAssembly.Location);
        }

        /// <summary>
        /// 
        /// return the executing assembly's product name - used for Source of EventLog Log
        /// 
        /// </summary>
        /// <returns></returns>
        public static String AppProductName()
        {
            // The result stays null when the assembly has no AssemblyProduct attribute or its
            // product text is empty.
            String retval = null;
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Object[] arrAttributes = myAssembly.GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
            if (arrAttributes.Length > 0)
            {
                String product = ((System.Reflection.AssemblyProductAttribute)arrAttributes[0]).Product;
                if (!String.IsNullOrEmpty(product))
                    retval = product;
            }
            return retval;
        }
    }
}
