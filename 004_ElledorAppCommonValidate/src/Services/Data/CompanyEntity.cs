/*
 * A company record holding an organization id, name, type, designation and active flag, on top of
 * the company id inherited from CompanyIdentity. Every member is a plain stored value with no
 * checks. A new instance has Guid.Empty for the organization id, null strings and IsActive false.
 */
using System;
using Elledor.App.Common.Validate.Services.Organization;
using Elledor.App.Common.Validate.Services.Company;
using Elledor.App.Common.Validate.Proxy;

namespace Elledor.App.Common.Validate.Services.Data
{
    public class CompanyEntity : CompanyIdentity, ICompanyEntity
    {
        #region private member variables
        Guid _OrganizationID;
        String _Name;
        String _NimsType;
        String _Designation;
        Boolean _IsActive;
        #endregion
        #region Public Properties
        #region IOrganizationIdentity member
        public Guid OrganizationID
        {
            get { return _OrganizationID; }
            set { _OrganizationID = value; }
        }
        #endregion
        #region ICompanyEntity members
        public String Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public String NimsType
        {
            get { return _NimsType; }
            set { _NimsType = value; }
        }
        public String Designation
        {
            get { return _Designation; }
            set { _Designation = value; }
        }
        public Boolean IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        #endregion
        #endregion
    }
}
