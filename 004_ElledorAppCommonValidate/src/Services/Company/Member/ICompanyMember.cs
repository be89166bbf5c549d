/*
 * A member keyed by a Guid that may also hold further proxy identities as an enumerable.
 */
using System;
using System.Collections.Generic;
using Elledor.App.Common.Validate.Proxy;

namespace Elledor.App.Common.Validate.Services.Company.Member
{
    public interface ICompanyMember
    {
        Guid MemberID { get; set; }

        IEnumerable<IProxyIdentity> OtherIdentities { get; set; }
    }
}
