/*
 * Base record holding a company id, which stays Guid.Empty until set; CompanyEntity and
 * CompanyMemberEntity inherit it.
 */
using System;
using Elledor.App.Common.Validate.Services.Company;

namespace Elledor.App.Common.Validate.Services.Data
{
    public class CompanyIdentity : ICompanyIdentity
    {
        Guid _CompanyID;
        #region Public Properties
        #region ICompanyIdentity member
        public Guid CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; }
        }
        #endregion
        #endregion
    }
}
