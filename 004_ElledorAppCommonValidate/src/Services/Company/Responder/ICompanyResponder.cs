/*
 * Adds a role, a seat position and a leader flag to a company member record.
 */
using System;
using Elledor.App.Common.Validate.Proxy;

namespace Elledor.App.Common.Validate.Services.Company.Responder
{
    public interface ICompanyResponder : Member.ICompanyMember
    {
        String Role { get; set; }

        String SeatPosition { get; set; }

        bool IsLeader { get; set; }

    }
}
