/*
 * Holds the same member id and other identities as CompanyMember but derives from CompanyIdentity,
 * so each entity also carries a company id. These member fields are declared separately in the two
 * classes, so a change to one does not reach the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Elledor.App.Common.Validate.Proxy;
using Elledor.App.Common.Validate.Services.Company;
using Elledor.App.Common.Validate.Services.Company.Member;

namespace Elledor.App.Common.Validate.Services.Data
{
   public class CompanyMemberEntity : CompanyIdentity, ICompanyMemberEntity
    {
        #region private member variables
        Guid _MemberID;
        IEnumerable<IProxyIdentity> _OtherIdentities;      
        #endregion
        #region Public Properties
        #region ICompanyMemberIdentity member
        public Guid MemberID
        {
            get { return _MemberID; }
            set { _MemberID = value; }
        }
        public IEnumerable<IProxyIdentity> OtherIdentities
        {
            get { return _OtherIdentities; }
            set { _OtherIdentities = value; }
        }
        #endregion
        #endregion
    }
}
