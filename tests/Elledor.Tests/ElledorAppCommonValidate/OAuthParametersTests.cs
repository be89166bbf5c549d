/*
 * Checks OAuthParameters.Parse on form collections and on an HttpRequest. Known names fill the
 * PARAM_ properties, other names go to AdditionalParameters, and ToNormalizedString renders all
 * pairs sorted and percent-encoded. Repeating a reserved name, or selecting no sources, makes
 * Parse throw ArgumentException.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Text;
using System.Web;
using Elledor.App.Common.Validate.OAuth2;
using Xunit;

namespace Elledor.Tests.ElledorAppCommonValidate
{
    public class OAuthParametersTests
    {
        [Fact]
        public void ParsedParametersNormalizeSortedAndEncoded()
        {
            var form = new NameValueCollection();
            form.Add("username", "jane doe");
            form.Add("grant_type", "password");
            form.Add("zeta", "ü/1");
            form.Add("alpha", "b");
            form.Add("Basic", "cred");

            OAuthParameters parameters = OAuthParameters.Parse(form);
            Assert.Equal("password", parameters.PARAM_grant_type);
            // The name "Basic" fills PARAM_basic even though the property name is lower case.
            Assert.Equal("cred", parameters.PARAM_basic);
            // The sort is ordinal, so upper-case "Basic" precedes "alpha". The space becomes %20,
            // ü becomes its two UTF-8 bytes %C3%BC, and the slash is encoded as %2F.
            Assert.Equal("Basic=cred&alpha=b&grant_type=password&username=jane%20doe&zeta=%C3%BC%2F1", parameters.ToNormalizedString());
            // Names passed to ToNormalizedString are left out of the result.
            Assert.Equal("alpha=b&grant_type=password&zeta=%C3%BC%2F1", parameters.ToNormalizedString("username", "Basic"));
        }

        [Fact]
        public void ReservedNameGivenTwiceIsRefused()
        {
            var form = new NameValueCollection();
            form.Add("scope", "a");
            form.Add("scope", "b");
            // A repeated reserved name such as scope throws, while a repeated other name keeps
            // both values in order.
            Assert.Throws<ArgumentException>(() => OAuthParameters.Parse(form));

            var extra = new NameValueCollection();
            extra.Add("other", "a");
            extra.Add("other", "b");
            Assert.Equal("other=a&other=b", OAuthParameters.Parse(extra).ToNormalizedString());
        }

        [Fact]
        public void RequestHeaderBodyAndQueryAreRead()
        {
            var request = new HttpRequest("", "http://localhost/token", "grant_type=password&client_id=app&page=2");
            NameValueCollection headers = request.Headers;
            // Headers of a request built outside a pipeline are read-only, so the internal
            // IsReadOnly flag is cleared by reflection before Authorization is added.
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(headers, false);
            // The Basic credential is quoted Base64 of UTF-8 text, and Parse decodes it back to
            // "user:päss", non-ASCII letter included.
            headers.Add("Authorization", "Basic \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes("user:päss")) + "\"");

            OAuthParameters parameters = OAuthParameters.Parse(request);
            Assert.Equal("user:päss", parameters.PARAM_basic);
            Assert.Equal("app", parameters.PARAM_client_id);
            Assert.Equal("2", parameters.AdditionalParameters["page"]);
            // grant_type is a known name, so it is not repeated among the additional parameters.
            Assert.Null(parameters.AdditionalParameters["grant_type"]);

            // With no sources selected, Parse throws.
            Assert.Throws<ArgumentException>(() => OAuthParameters.Parse(request, OAuthParameterSources.None));
        }
    }
}
