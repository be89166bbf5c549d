/*
 * Bit flags naming where OAuth parameters may be found, and they can be combined with bitwise OR.
 */
using System;

namespace Elledor.App.Common.Validate.OAuth2
{
    [Flags]
    public enum OAuthParameterSources : int
    {
        None = 0,
        HttpAuthorizationHeader = 1,
        HttpPostBody = 2,
        HttpQueryString = 4,
        HttpWwwAuthenticateHeader = 8,
        /// <summary>
        /// Combines bits 1, 2 and 4, so its value is 7.
        /// </summary>
        ServiceProviderDefault = HttpAuthorizationHeader | HttpPostBody | HttpQueryString,
        /// <summary>
        /// Combines bits 2 and 8, so its value is 10.
        /// </summary>
        ConsumerDefault = HttpPostBody | HttpWwwAuthenticateHeader
    }
}
