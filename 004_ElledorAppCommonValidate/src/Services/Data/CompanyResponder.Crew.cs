/*
 * Adds crew placement to the partial CompanyResponder class: a role, a seat position and a leader
 * flag, stored without checks, with the strings starting null and the flag false.
 */
namespace Elledor.App.Common.Validate.Services.Data {
    public partial class CompanyResponder
        : CompanyMember, Elledor.App.Common.Validate.Services.Company.Responder.ICompanyResponder {

        public string Role { get { return _Role; } set { _Role = value; } }
        private string _Role;

        public string SeatPosition { get { return _SeatPosition; } set { _SeatPosition = value; } }
        private string _SeatPosition;

        public bool IsLeader { get { return _IsLeader; } set { _IsLeader = value; } }
        private bool _IsLeader;
    }
}
