/*
 * A plain record of a member id and a sequence of other identities, used as the base for equipment
 * and responder members. OtherIdentities starts null, and the getter returns the very sequence
 * that was assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Elledor.App.Common.Validate.Proxy;
using Elledor.App.Common.Validate.Services.Company;
using Elledor.App.Common.Validate.Services.Company.Member;

namespace Elledor.App.Common.Validate.Services.Data
{
    public class CompanyMember : ICompanyMember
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
