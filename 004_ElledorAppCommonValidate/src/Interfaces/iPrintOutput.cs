/*
 * Declares print settings as interfaces: IPrintOutput adds a name, design, printer, copy count,
 * starting record number and options text to a project definition, and IPrintOutputFields adds a
 * field list and issue and expiry dates.
 */
#pragma warning disable SA1649 // File name must match first type name
namespace Elledor.App.Common.Validate.Interfaces
{
    using System;

    public interface IPrintOutput : IProjectDefinition
    {
        #region Properties
        string Name { get; set; }

        string Design { get; set; }

        int StartingRecordNumber { get; set; }

        string Printer { get; set; }

        int Copies { get; set; }

        string ManagedOptions { get; set; }
        #endregion

        /// <summary>
        /// Which way values flow between the two instances is left to implementations.
        /// </summary>
        void CopyIPrintOutput( IPrintOutput config );
    }

    public interface IPrintOutputFields : IPrintOutput
    {
        #region Properties
        string[] Fields { get; set; }

        bool UseExistingDates { get; set; }
        DateTime Issued { get; set; }
        DateTime Expires { get; set; }
        #endregion

    }
}
