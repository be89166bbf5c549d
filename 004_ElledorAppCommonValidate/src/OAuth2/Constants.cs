using System.Text.RegularExpressions;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Elledor.App.Common.Validate.OAuth2
{
    /// <summary>
    /// Well known constants
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Constants
        /// </summary>
        public const string AuthorizationHeaderParameter = "Authorization";
        /// <summary>
        /// Constants
        /// </summary>
        public const string WwwAuthenticateHeaderParameter = "WWW-Authenticate";
        /// <summary>
        /// These are mutable static fields rather than const. The credential regexes and the
        /// reserved name list below take their values once at type initialisation, so assigning a
        /// new value later reaches neither.
        /// </summary>
        public static string OAuth2PARAM_grant_type = "grant_type";
        public static string OAuth2PARAM_client_id = "client_id";
        public static string OAuth2PARAM_client_secret = "client_secret";
        public static string OAuth2PARAM_username = "username";
        public static string OAuth2PARAM_password = "password";
        public static string OAuth2PARAM_scope = "scope";
        public static string OAuth2PARAM_refresh_token = "refresh_token";

        /// <summary>
        /// Constants
        /// </summary>
        public static string OAuth2PARAM_bearer = "Bearer";

        /// <summary>
        /// Constants
        /// </summary>
        public static string OAuth2PARAM_mac = "Mac";
        /// <summary>
        /// The credential regexes below match the scheme name at the start of the value, in any
        /// case, followed by at least one whitespace character. The reserved list holds the seven
        /// parameter names plus the Bearer, Basic and Mac scheme names, inside a read-only wrapper that
        /// callers cannot add to or remove from.
        /// </summary>
        public static string OAuth2PARAM_basic = "Basic";

        /// <summary>
        /// Constants
        /// </summary>
        public static readonly Regex OAuth2BearerCredentialRegex = new Regex("^" + OAuth2PARAM_bearer + "\\s+", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// Constants
        /// </summary>
        public static readonly Regex OAuth2BasicCredentialRegex = new Regex("^" + OAuth2PARAM_basic + "\\s+", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// Constants
        /// </summary>
        public static readonly Regex StringEscapeSequence = new Regex(@"\\([""'\\0abfnrtv]|U[0-9a-fA-F]{8}|u[0-9a-fA-F]{4}|x[0-9a-fA-F]+)", RegexOptions.Compiled);
        /// <summary>
        /// Constants
        /// </summary>
        public static readonly Regex Rfc3986EscapeSequence = new Regex(@"%([0-9A-Fa-f]{2})", RegexOptions.Compiled);

        /// <summary>
        /// Constants - ELLEDOR List of reserved Parameter Names that cannot be used as parameter names in the POST parameters list (from above constants)
        /// </summary>
        public static readonly ReadOnlyCollection<string> ReservedParameterNames = new ReadOnlyCollection<string>(new List<string>()
        {
            OAuth2PARAM_client_id,
            OAuth2PARAM_client_secret,
            OAuth2PARAM_grant_type,
            OAuth2PARAM_password,
            OAuth2PARAM_refresh_token,
            OAuth2PARAM_scope,
            OAuth2PARAM_username,
            OAuth2PARAM_bearer,
            OAuth2PARAM_basic,
            OAuth2PARAM_mac
        });
    }
}
