/*
 * Responder entity that adds a role, seat position and leader flag to a company member entity
 * carrying its company id. Values are stored as given, and a new instance has a null role and seat
 * position and IsLeader false.
 */
using System;
using Elledor.App.Common.Validate.Services.Company.Member;
using Elledor.App.Common.Validate.Services.Company.Responder;
using Elledor.App.Common.Validate.Proxy;
using Elledor.App.Common.Validate.Services.Company;

namespace Elledor.App.Common.Validate.Services.Data
{
    public class CompanyResponderEntity : CompanyMemberEntity, ICompanyEntityResponder
    {
        #region private member variables
        String _Role;
        String _SeatPosition;
        bool _IsLeader;
        #endregion
        #region ICompanyResponder members
        public String Role
        {
            get { return _Role; }
            set { _Role = value; }
        }
        public String SeatPosition
        {
            get { return _SeatPosition; }
            set { _SeatPosition = value; }
        }
        public Boolean IsLeader
        {
            get { return _IsLeader; }
            set { _IsLeader = value; }
        }
        #endregion
    }
}
