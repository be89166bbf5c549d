/*
 * Stores a named service endpoint with a selection flag and converts it to and from one
 * tab-separated setting line. ToString writes the name, endpoint and flag joined by tabs, and the
 * string constructor splits such a line back into those parts. A list saved with the static
 * ToString can therefore be rebuilt with FromString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using Elledor.App.Common.Validate.Interfaces;

namespace Elledor.App.Common.Validate
{
    public class CWcfService : IWcfService
    {
        public CWcfService(string name, string endpoint, bool selected)
        {
            this.ServiceName = name;
            this.ServiceEndpoint = endpoint;
            this.Selected = selected;
        }
        /// <summary>
        /// Parses name, endpoint and flag separated by tabs; fields after the third are ignored.
        /// Missing parts leave the defaults (null strings and false), and a flag that bool.Parse
        /// rejects leaves Selected false. A null or empty setting gives an object with all
        /// defaults.
        /// </summary>
        public CWcfService(string setting)
        {
            if (!string.IsNullOrEmpty(setting))
            {
                string[] data = setting.Split('\t');
                if (data.Length > 0)
                {
                    this.ServiceName = data[0];
                }
                if (data.Length > 1)
                {
                    this.ServiceEndpoint = data[1];
                }
                if (data.Length > 2)
                {
                    try
                    {
                        this.Selected = bool.Parse(data[2]);
                    }
                    catch
                    {
                    }
                }
            }
        }
        #region IWcfService Members

        public String ServiceName { get; set; }
        public String ServiceEndpoint { get; set; }
        public Boolean Selected { get; set; }

        #endregion
        public override string ToString()
        {
            return CWcfService.ToString(this);
        }
        #region static methods
        /// <summary>
        /// A null name or endpoint is written as an empty string. The flag is written as True or
        /// False, which bool.Parse reads back.
        /// </summary>
        public static string ToString(IWcfService service)
        {
            return string.Format("{0}\t{1}\t{2}",
                (service.ServiceName == null ? string.Empty : service.ServiceName),
                (service.ServiceEndpoint == null ? string.Empty : service.ServiceEndpoint),
                service.Selected);
        }
        /// <summary>
        /// Services with a null or empty endpoint are dropped, so a round trip through FromString
        /// returns only services that had one. A null collection gives an empty list.
        /// </summary>
        public static List<string> ToString(IEnumerable<IWcfService> services)
        {
            List<string> results = new List<string>();
            if (services != null)
            {
                foreach (IWcfService service in services)
                {
                    if (!string.IsNullOrEmpty(service.ServiceEndpoint))
                    {
                        results.Add(ToString(service));
                    }
                }
            }
            return results;
        }
        /// <summary>
        /// Each line becomes one service, and an empty line becomes an entry with all defaults. A
        /// null input gives an empty list.
        /// </summary>
        public static List<IWcfService> FromString(IEnumerable<string> settings)
        {
            List<IWcfService> services = new List<IWcfService>();
            if (settings != null)
            {
                foreach (string setting in settings)
                {
                    services.Add(new CWcfService(setting));
                }
            }
            return services;
        }
        #endregion
    }
}
