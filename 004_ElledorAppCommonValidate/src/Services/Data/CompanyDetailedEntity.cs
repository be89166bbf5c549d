/*
 * Extends a company entity with its equipment, responder and qualification lists and a free-text
 * note, which fulfils the IResourceNote contract. None of the lists is created here, so each stays
 * null until a caller assigns one.
 */
using System;
using System.Collections.Generic;
using Elledor.App.Common.Validate.Services.Company;
using Elledor.App.Common.Validate.Services.Note;

namespace Elledor.App.Common.Validate.Services.Data
{
    public class CompanyDetailedEntity : CompanyEntity, IResourceNote
    {
        #region member variables
        List<CompanyEquipment> _Equipment;
        List<CompanyResponder> _Responders;
        List<QualificationResource> _Qualifications;
        String _Note;
        #endregion
        #region Public Properties
        #region CompanyDetailedEntity members
        public List<CompanyEquipment> Equipment
        {
            get { return _Equipment; }
            set { _Equipment = value; }
        }
        public List<CompanyResponder> Responders
        {
            get { return _Responders; }
            set { _Responders = value; }
        }
        public List<QualificationResource> Qualifications
        {
            get { return _Qualifications; }
            set { _Qualifications = value; }
        }
        #endregion
        #region IResourceNote members
        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }
        #endregion
        #endregion
    }
}
