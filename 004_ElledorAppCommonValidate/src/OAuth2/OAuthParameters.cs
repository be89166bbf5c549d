using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;

namespace Elledor.App.Common.Validate.OAuth2
{
    /// <summary>
    /// A class for representing and working with OAuth parameters.
    /// </summary>
    public class OAuthParameters
    {
        /// <summary>A dictionary to hold all the OAuth2 parameters.</summary>
        private readonly IDictionary<string, string> parameters;

        /// <summary>
        /// Returns null when there is no application or the context already has a user, so parsing
        /// runs only for requests without a user. Any exception from Parse reaches the caller.
        /// </summary>
        public static OAuthParameters AuthenticateRequest(HttpApplication application)
        {
            OAuthParameters oAuth;

            if (application == null)
            {
                oAuth = null;
            }
            else if (application.Context.User == null)
            {
                oAuth = OAuthParameters.Parse(application.Request);
            }
            else
            {
                oAuth = null;
            }

            return oAuth;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthParameters"/> class.
        /// </summary>
        public OAuthParameters()
        {
            // Every setter stores its key even when the value is null, so this block seeds each
            // standard key. The getters index the dictionary directly and would throw
            // KeyNotFoundException for a key that was never set.
            this.parameters = new Dictionary<string, string>();
            this.PARAM_client_id = null;
            this.PARAM_client_secret = null;
            this.PARAM_grant_type = null;
            this.PARAM_password = null;
            this.PARAM_refresh_token = null;
            this.PARAM_scope = null;
            this.PARAM_username = null;

            this.PARAM_bearer = null;
            this.PARAM_basic = null;
            this.PARAM_mac = null;

            this.AdditionalParameters = new NameValueCollection();
        }

        #region Standard OAuth Parameters

        /// <summary>
        /// Gets or sets the OAuth 2 'client_id' parameter.
        /// </summary>
        /// <remarks>
        /// The client identifier issued to the client.
        /// </remarks>
        public string PARAM_client_id
        {
            // Relies on the constructor having added this key, so an unset parameter reads as
            // null.
            get { return this.parameters[Constants.OAuth2PARAM_client_id]; }
            set { this.parameters[Constants.OAuth2PARAM_client_id] = value; }
        }

        /// <summary>
        /// Gets or sets the OAuth 2 'client_secret' parameter.
        /// </summary>
        /// <remarks>
        /// The client authentication information as defined by the authorization server.
        /// </remarks>
        public string PARAM_client_secret
        {
            get { return this.parameters[Constants.OAuth2PARAM_client_secret]; }
            set { this.parameters[Constants.OAuth2PARAM_client_secret] = value; }
        }

        /// <summary>
        /// Gets or sets the OAuth 2 'grant_type' parameter.
        /// </summary>
        /// <remarks>
        /// The resource owner grant type, determines the required authorization information.
        /// </remarks>
		public string PARAM_grant_type
        {
            get { return this.parameters[Constants.OAuth2PARAM_grant_type]; }
            set { this.parameters[Constants.OAuth2PARAM_grant_type] = value; }
        }

        /// <summary>
        /// Gets or sets the OAuth 2 'password' parameter.
        /// </summary>
        /// <remarks>
        /// The password of the resource owner, used when the grant_type is "password"
        /// </remarks>
        public string PARAM_password
        {
            get { return this.parameters[Constants.OAuth2PARAM_password]; }
            set { this.parameters[Constants.OAuth2PARAM_password] = value; }
        }

        /// <summary>
        /// Gets or sets the OAuth 2 'refresh_token' parameter.
        /// </summary>
        /// <remarks>
        /// An OAuth refresh token, requests a new access token when the grant_type is "refresh_token"
        /// </remarks>
        public string PARAM_refresh_token
        {
            get { return this.parameters[Constants.OAuth2PARAM_refresh_token]; }
            set { this.parameters[Constants.OAuth2PARAM_refresh_token] = value; }
        }

        /// <summary>
        /// Gets or sets the OAuth 2 'scope' parameter.
        /// </summary>
        /// <remarks>
        /// The scope or grant variables requested.
        /// </remarks>
        public string PARAM_scope
        {
            get { return this.parameters[Constants.OAuth2PARAM_scope]; }
            set { this.parameters[Constants.OAuth2PARAM_scope] = value; }
        }

        /// <summary>
        /// Gets or sets the OAuth 2 'username' parameter.
        /// </summary>
        /// <remarks>
        /// The username of the resource owner, used when the grant_type is "password"
        /// </remarks>
        public string PARAM_username
        {
            get { return this.parameters[Constants.OAuth2PARAM_username]; }
            set { this.parameters[Constants.OAuth2PARAM_username] = value; }
        }

        /// <summary>
        /// Gets or sets the OAuth 2 'bearer' credential - used as an alternative to token.
        /// </summary>
        public string PARAM_bearer
        {
            get { return this.parameters[Constants.OAuth2PARAM_bearer]; }
            set { this.parameters[Constants.OAuth2PARAM_bearer] = value; }
        }

        /// <summary>
        /// Gets or sets the OAuth 2 'basic' credentials - used as an alternative to username and password.
        /// </summary>
        public string PARAM_basic
        {
            get { return this.parameters[Constants.OAuth2PARAM_basic]; }
            set { this.parameters[Constants.OAuth2PARAM_basic] = value; }
        }

        /// <summary>
        /// Gets or sets the OAuth 2 'mac' credential - used as an alternative to token.
        /// </summary>
        public string PARAM_mac
        {
            get { return this.parameters[Constants.OAuth2PARAM_mac]; }
            set { this.parameters[Constants.OAuth2PARAM_mac] = value; }
        }

        #endregion Standard OAuth Parameters

        /// <summary>
        /// Gets the additional parameters in this instance.
        /// </summary>
        public NameValueCollection AdditionalParameters
        {
            get;
            private set;
        }

        #region Parse route definition

        /// <summary>
        /// Parses a request collection into OAuth parameters.
        /// </summary>
        /// <param name="request">The request containing the parameters.</param>
        /// <returns>The parsed parameters.</returns>
        public static OAuthParameters Parse(HttpRequest request)
        {
            // Uses the ServiceProviderDefault sources with duplicate checking on, so it can throw
            // like the overload below.
            return Parse(request, OAuthParameterSources.ServiceProviderDefault);
        }

        /// <summary>
        /// Parses the specified request to create an OAuth instance.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="sources">
        ///     Flags enum value that indicates from where the OAuth parameters will be parsed.
        ///     For example, just HttpAuthorizationHeader or  HttpAuthorizationHeader | HttpQueryString.
        /// </param>
        /// <returns>An OAuth parameters instance.</returns>
        /// <remarks>
        /// Duplicate reserved parameters are rejected.
        /// If the same parameter exists in different sources, it is only retrieved in the following order:
        /// - http authorization header 
        /// - http www-authenticate header
        /// - http post body
        /// - query string
        /// <para>
        /// If any problems are found with the specified request information, this method throws an exception, otherwise, it returns an instance of the parameters.</para>
        /// </remarks>
        public static OAuthParameters Parse(HttpRequest request, OAuthParameterSources sources)
        {
            // A header missing from the request arrives as null and is skipped later. Throws
            // ArgumentException for sources None or a duplicated reserved parameter. Throws
            // FormatException for a Basic credential that is not valid Base64.
            return DoParse(request.Headers["Authorization"], request.Headers["WWW-Authenticate"], request.Form, request.QueryString, sources, true);
        }

        /// <summary>
        /// Get the 'nonOAuth' parameters from any collection
        /// </summary>
        /// <param name="parameterCollections">The parameter collections.</param>
        /// <returns> A NameValueCollection derived from the supplied parameters excluding the OAuth 2.0 parameters. </returns>
        public static NameValueCollection GetNonOAuthParameters(params NameValueCollection[] parameterCollections)
        {
            // Null collections are skipped and keys in Constants.ReservedParameterNames are
            // dropped. Every value of a repeated key is kept, so "a=1&a=2" yields two entries for
            // "a".
            NameValueCollection nvc = new NameValueCollection();

            foreach (NameValueCollection parameterCollection in parameterCollections)
            {
                if (parameterCollection != null)
                {
                    foreach (string key in parameterCollection.AllKeys)
                    {
                        if (Constants.ReservedParameterNames.IndexOf(key) < 0) // do not add oAuth parameters
                        {
                            foreach (string val in parameterCollection.GetValues(key))
                            {
                                nvc.Add(key, val);
                            }
                        }
                    }
                }
            }

            return nvc;
        }

        #endregion Parse route definition

        /// <summary>
        /// Parses the specified parameters to create an OAuth2 instance.
        /// </summary>
        /// <param name="parameterCollection">The parameter collection.</param>
        /// <returns>An OAuth parameters instance.</returns>
        public static OAuthParameters Parse(NameValueCollection parameterCollection)
        {
            // The collection is read as a post body alone, with duplicate checking on.
            return DoParse(null, null, parameterCollection, null, OAuthParameterSources.HttpPostBody, true);
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public OAuthParameters Clone()
        {
            // The new instance already has every standard key seeded, so copying entries over it
            // keeps all keys present.
            OAuthParameters res = new OAuthParameters();

            foreach (KeyValuePair<string, string> kvp in this.parameters)
            {
                res.parameters[kvp.Key] = kvp.Value;
            }

            // A fresh collection, so adding to the clone's AdditionalParameters leaves this
            // instance's collection unchanged.
            res.AdditionalParameters = new NameValueCollection(this.AdditionalParameters);

            return res;
        }

        /// <summary>
        /// Generate the OAuth 2.0 parameters for the current OAuthParameters class - seperated out to enable de-normalized iteration though the parameters.
        /// </summary>
        /// <returns>
        /// An OAuth 2.0 NameValueCollection consisting of all the OAuth 2.0 parameters in the current instance - this is sent to the service provider in the "Authorization" request.
        /// </returns>
        public NameValueCollection OAuthRequestParams()
        {
            // compile the client params by excluding the bearer param
            return OAuthRequestParams(Constants.OAuth2PARAM_bearer);
        }

        /// <summary>
        /// Generate a normalized version of all the data in the current OAuthParameters class.
        /// </summary>
        /// <param name="excludedParameters">An array of parameters to exclude from the normalization.</param>
        /// <returns>A normalized string representation of the data in this instance.</returns>
        /// <remarks>
        /// This method properly sorts and encodes all the parameters including all 
        /// OAuth parameters and any additional or extra parameters included in this instance.
        /// This is used during signature generation and verification to produce a 
        /// deterministic string representation to use in cryptographic functions.
        /// This method does not assume that any parameters should be omitted;
        /// such parameters must be excluded by the caller.  </remarks>
        public string ToNormalizedString(params string[] excludedParameters)
        {
            // Null (unset) standard parameters are skipped. excludedParameters is matched against
            // their raw names and is not applied to AdditionalParameters. Names and values are
            // encoded before sorting, so the order is that of the encoded text.
            List<KeyValuePair<string, string>> sortable =
                new List<KeyValuePair<string, string>>();

            // First, gather all encoded, sortable parameters
            foreach (string name in this.parameters.Keys)
            {
                if (this.parameters[name] != null &&
                    Array.IndexOf(excludedParameters, name) < 0)
                {
                    sortable.Add(new KeyValuePair<string, string>(
                                     Rfc3986.Encode(name),
                                     Rfc3986.Encode(this.parameters[name])));
                }
            }

            foreach (string name in this.AdditionalParameters.AllKeys)
            {
                // GetValues can return null for a key added with a null value; the empty array
                // keeps the loop from throwing.
                foreach (string val in this.AdditionalParameters.GetValues(name) ?? new string[0])
                {
                    sortable.Add(new KeyValuePair<string, string>(
                                     Rfc3986.Encode(name),
                                     Rfc3986.Encode(val)));
                }
            }

            // The parameters must be sorted by name and then by value
            sortable.Sort((KeyValuePair<string, string> left, KeyValuePair<string, string> right) =>
            {
                // Ordinal comparison keeps the order independent of the current culture. Ties on
                // name fall back to value, so entries compare equal only when both parts match,
                // and the unstable List.Sort still gives a fixed order. Example: x=2, x=1 and w=5
                // sort to w=5, x=1, x=2.
                if (left.Key.Equals(right.Key, StringComparison.Ordinal))
                {
                    return string.Compare(left.Value, right.Value, StringComparison.Ordinal);
                }

                return string.Compare(left.Key, right.Key, StringComparison.Ordinal);
            });

            string equals = "=";
            string andPersand = "&";

            StringBuilder stringBuilder = new StringBuilder();
            bool first = true;
            Action<KeyValuePair<string, string>> action = (KeyValuePair<string, string> kvp) =>
            {
                // The flag puts "&" only between pairs, never before the first, so the example
                // gives "w=5&x=1&x=2". With no pairs the result is an empty string.
                if (first)
                {
                    first = false;
                }
                else
                {
                    stringBuilder.Append(andPersand);
                }

                stringBuilder.
                    Append(kvp.Key).
                    Append(equals).
                    Append(kvp.Value);
            };

            foreach (KeyValuePair<string, string> kvp in sortable)
            {
                action(kvp);
            }

            return stringBuilder.ToString();
        }

        internal static OAuthParameters DoParse(string authHeader, string wwwAuthHeader, NameValueCollection form, NameValueCollection queryString, OAuthParameterSources sources, bool validateParameters)
        {
            // At least one source flag is required.
            if (sources == OAuthParameterSources.None)
            {
                throw new ArgumentException("sources must not be OAuthParameterSources.None", "sources");
            }

            // Each flag is tested on its own, so any combination of the four sources can be read.
            bool useAuthHeader = (sources & OAuthParameterSources.HttpAuthorizationHeader) == OAuthParameterSources.HttpAuthorizationHeader;
            bool useWwwAuthHeader = (sources & OAuthParameterSources.HttpWwwAuthenticateHeader) == OAuthParameterSources.HttpWwwAuthenticateHeader;
            bool usePostBody = (sources & OAuthParameterSources.HttpPostBody) == OAuthParameterSources.HttpPostBody;
            bool useQueryString = (sources & OAuthParameterSources.HttpQueryString) == OAuthParameterSources.HttpQueryString;

            //
            // Get all the NameValueCollections
            //
            NameValueCollection authCollection = useAuthHeader ? ParseAuth2Header(authHeader) : null;
            // Both headers go through the same Bearer/Basic parser. A missing or empty header
            // gives null, which the duplicate check and GetParam skip.
            NameValueCollection wwwAuthCollection = useWwwAuthHeader ? ParseAuth2Header(wwwAuthHeader) : null;
            NameValueCollection formCollection = usePostBody ? form : null;
            NameValueCollection queryCollection = useQueryString ? queryString : null;

            // Validation covers all four collections. The additional parameters below come only
            // from the WWW-Authenticate, form and query collections, so the Authorization
            // collection is read only through GetParam.
            if (validateParameters)
            {
                // Counts are pooled across the selected sources. A reserved name that appears once
                // in a header and once in the query string is a duplicate, just as a name repeated
                // within the form is.
                ResultInfo<string[]> duplicateReservedRes =
                    CheckForDuplicateReservedParameters(
                        new[]
                        {
                            authCollection, wwwAuthCollection, formCollection, queryCollection
                        });

                // A failed check throws here, before any value is read.
                if (!duplicateReservedRes)
                {
                    throw new ArgumentException("");
                }
            }

            //
            // Create the final OAuthParameters instance containing all the properties
            // we parsed from all the sources.
            
            return new OAuthParameters {
                PARAM_client_id         = GetParam(Constants.OAuth2PARAM_client_id,         authCollection, wwwAuthCollection, formCollection, queryCollection),
                PARAM_client_secret     = GetParam(Constants.OAuth2PARAM_client_secret,     authCollection, wwwAuthCollection, formCollection, queryCollection),
                PARAM_grant_type        = GetParam(Constants.OAuth2PARAM_grant_type,        authCollection, wwwAuthCollection, formCollection, queryCollection),
                PARAM_password          = GetParam(Constants.OAuth2PARAM_password,          authCollection, wwwAuthCollection, formCollection, queryCollection),
                PARAM_refresh_token     = GetParam(Constants.OAuth2PARAM_refresh_token,     authCollection, wwwAuthCollection, formCollection, queryCollection),
                PARAM_scope             = GetParam(Constants.OAuth2PARAM_scope,             authCollection, wwwAuthCollection, formCollection, queryCollection),
                PARAM_username          = GetParam(Constants.OAuth2PARAM_username,          authCollection, wwwAuthCollection, formCollection, queryCollection),

                PARAM_bearer            = GetParam(Constants.OAuth2PARAM_bearer,            authCollection, wwwAuthCollection, formCollection, queryCollection),
                PARAM_basic             = GetParam(Constants.OAuth2PARAM_basic,             authCollection, wwwAuthCollection, formCollection, queryCollection),
                PARAM_mac               = GetParam(Constants.OAuth2PARAM_mac,               authCollection, wwwAuthCollection, formCollection, queryCollection),

                AdditionalParameters    = GetNonOAuthParameters(wwwAuthCollection, formCollection, queryCollection)
            };
        }

        private static void EncodeHeaderValue(StringBuilder buffer, string key, string value, string separator, bool quote)
        {
            buffer.Append(separator);
            buffer.Append(Rfc3986.Encode(key));
            buffer.Append("=");
            if (quote)
            {
                buffer.Append('\"');
            }

            buffer.Append(Rfc3986.Encode(value));
            if (quote)
            {
                buffer.Append('\"');
            }
        }

        /// <summary>
        /// Returns null for a missing or empty header, and an empty collection when neither regex
        /// matches. Bearer is tried first, so a header matching both patterns yields only a bearer
        /// entry.
        /// </summary>
        private static NameValueCollection ParseAuth2Header(string authHeader)
        {
            if (string.IsNullOrEmpty(authHeader))
            {
                return null;
            }

            NameValueCollection nameValueCollection = new NameValueCollection();
            Match bearerMatch = Constants.OAuth2BearerCredentialRegex.Match(authHeader);
            if (bearerMatch.Success)
            {
                //PARAM_bearer
                string credential = authHeader.Substring(bearerMatch.Length);
                // Only a value that starts and ends with a double quote is unquoted and unescaped.
                // An unquoted value is used as it stands.
                if (credential.StartsWith("\"", StringComparison.Ordinal) &&
                    credential.EndsWith("\"", StringComparison.Ordinal))
                {
                    credential = credential.Substring(1, Math.Max(credential.Length - 2, 0));
                    try
                    {
                        credential = Constants.StringEscapeSequence.Replace(credential,
                            delegate(Match m)
                            {
                                // A one-character group not listed below comes back as itself,
                                // e.g. \q gives "q". A group of any other length, including empty,
                                // makes char.Parse throw FormatException.
                                Group group = m.Groups[1];
                                if (group.Length == 1)
                                {
                                    switch (group.Value)
                                    {
                                        case "\"":
                                            return "\"";
                                        case "'":
                                            return "'";
                                        case "\\":
                                            return "\\";
                                        case "0":
                                            return "\0";
                                        case "a":
                                            return "\a";
                                        case "b":
                                            return "\b";
                                        case "f":
                                            return "\f";
                                        case "n":
                                            return "\n";
                                        case "r":
                                            return "\r";
                                        case "t":
                                            return "\t";
                                        case "v":
                                            return "\v";
                                    }
                                }

                                return string.Format(CultureInfo.InvariantCulture, "{0}", char.Parse(group.Value));
                            });
                    }
                    catch (FormatException)
                    {
                        // A bad escape discards the whole credential. The null then fails the
                        // check below, so no bearer entry is added.
                        credential = null;
                    }
                }

                // An empty result adds nothing; a header value of just two quotes, or of one,
                // unquotes to "".
                // A non-empty value is percent-decoded with Rfc3986.Decode.
                if (!string.IsNullOrEmpty(credential))
                {
                    // Finally, we construct the bearer output
                    nameValueCollection.Add(Constants.OAuth2PARAM_bearer, Rfc3986.Decode(credential));
                }
            }
            else
            {
                Match basicMatch = Constants.OAuth2BasicCredentialRegex.Match(authHeader);
                if (basicMatch.Success)
                {
                    //PARAM_basic
                    string credential = authHeader.Substring(basicMatch.Length);
                    if (credential.StartsWith("\"", StringComparison.Ordinal) &&
                        credential.EndsWith("\"", StringComparison.Ordinal))
                    {
                        credential = credential.Substring(1, Math.Max(credential.Length - 2, 0));
                        try
                        {
                            credential = Constants.StringEscapeSequence.Replace(credential,
                                delegate(Match m)
                                {
                                    // Same escape handling as the bearer branch.
                                    Group group = m.Groups[1];
                                    if (group.Length == 1)
                                    {
                                        switch (group.Value)
                                        {
                                            case "\"":
                                                return "\"";
                                            case "'":
                                                return "'";
                                            case "\\":
                                                return "\\";
                                            case "0":
                                                return "\0";
                                            case "a":
                                                return "\a";
                                            case "b":
                                                return "\b";
                                            case "f":
                                                return "\f";
                                            case "n":
                                                return "\n";
                                            case "r":
                                                return "\r";
                                            case "t":
                                                return "\t";
                                            case "v":
                                                return "\v";
                                        }
                                    }

                                    return string.Format(CultureInfo.InvariantCulture, "{0}", char.Parse(group.Value));
                                });
                        }
                        catch (FormatException)
                        {
                            // As with bearer, a bad escape drops the Basic credential without an
                            // error.
                            credential = null;
                        }
                    }

                    // The value is percent-decoded, then Base64-decoded and read as UTF-8, e.g.
                    // "dXNlcjpwYXNz" becomes "user:pass". Invalid Base64 throws FormatException
                    // here, outside the try, and that exception leaves the parse.
                    if (!string.IsNullOrEmpty(credential))
                    {
                        // Finally, we construct the basic output
                        nameValueCollection.Add(Constants.OAuth2PARAM_basic, Encoding.UTF8.GetString(Convert.FromBase64String(Rfc3986.Decode(credential))));
                    }
                }
            }

            return nameValueCollection;
        }

        /// <summary>
        /// Counts every value of each reserved name over all non-null collections. A total above
        /// one lists the name. Success carries a null array; failure carries the duplicated names.
        /// </summary>
        private static ResultInfo<string[]> CheckForDuplicateReservedParameters(params NameValueCollection[] paramCollections)
        {
            List<string> duplicates = new List<string>();
            foreach (string name in Constants.ReservedParameterNames)
            {
                int count = 0;
                foreach (NameValueCollection nameValueCollection in paramCollections)
                {
                    if (nameValueCollection != null)
                    {
                        string[] values = nameValueCollection.GetValues(name);
                        if (values != null)
                        {
                            count += values.Length;
                        }
                    }
                }

                if (count > 1)
                {
                    duplicates.Add(name);
                }
            }

            if (duplicates.Count <= 0)
            {
                return new ResultInfo<string[]>(true, null);
            }

            return new ResultInfo<string[]>(false, duplicates.ToArray());
        }
        
        /// <summary>
        /// Collections are tried in argument order (Authorization, WWW-Authenticate, form, query),
        /// and the first non-empty value wins. An empty value in an earlier source falls through to
        /// the next. A key with several values in one collection comes back as one comma-joined
        /// string.
        /// </summary>
        private static string GetParam(string param, params NameValueCollection[] paramCollections)
        {
            foreach (NameValueCollection nameValueCollection in paramCollections)
            {
                if (nameValueCollection != null && !string.IsNullOrEmpty(nameValueCollection[param]))
                {
                    return nameValueCollection[param];
                }
            }

            return null;
        }

        /// <summary>
        /// Null standard parameters and the excluded names are left out. Names and values are
        /// copied without encoding, and AdditionalParameters is not included.
        /// </summary>
        private NameValueCollection OAuthRequestParams(params string[] excludedParameters)
        {
            NameValueCollection nameValueCollection = new NameValueCollection();
            foreach (string name in this.parameters.Keys)
            {
                if (this.parameters[name] != null &&
                    Array.IndexOf<string>(excludedParameters, name) < 0)
                {
                    nameValueCollection.Add(name, this.parameters[name]);
                }
            }

            return nameValueCollection;
        }
    }
}
