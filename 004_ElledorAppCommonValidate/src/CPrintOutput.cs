/*
 * Describes one print job: the output, content and project it belongs to, plus its design,
 * printer, copies, starting record and managed options. When no name is supplied, Name is derived
 * from the three key parts through Strings.Printing.ConfigName. Constructors accept the full
 * print-output interface or the narrower definition and destination interfaces, and the
 * IProjectDefinition constructor checks the runtime type to copy as much as the argument offers.
 * Ordering and equality look only at Content, Output and Project, so two jobs that differ only in
 * printer or copies compare equal.
 */
using System;
using Strings = Elledor.App.Common.Validate.Strings;

namespace Elledor.App.Common.Validate
{
	public class CPrintOutput : Interfaces.IPrintOutput
        {
            #region constructors
            public CPrintOutput() : base() { }
            /// <summary>
            /// Name is built from the three parts before they are stored, and they are passed to
            /// ConfigName in the order output, content, project.
            /// </summary>
            public CPrintOutput(String output, String content, String project)
                : this()
            {
                this.Name = Strings.Printing.ConfigName(output, content, project);
                this.Output = output;
                this.Content = content;
                this.Project = project;
            }
            public CPrintOutput(Interfaces.IPrintOutput value)
                : this()
            {
                this.CopyIPrintOutput(value);
            }
            /// <summary>
            /// A destination is copied only as a definition; its Destination value is not kept,
            /// because this class has no member to hold it.
            /// </summary>
            public CPrintOutput(Interfaces.IProjectDestination value)
                : this()
            {
                CopyIProjectDefinition(value);
            }
            /// <summary>
            /// Tests for the most detailed interface first. An IPrintOutput gets every field
            /// copied, while an IProjectDestination or a plain definition gets only output, content
            /// and project, with a freshly derived Name.
            /// </summary>
            public CPrintOutput(Interfaces.IProjectDefinition value)
                : this()
            {
                Interfaces.IPrintOutput po = value as Interfaces.IPrintOutput;
                if (po == null)
                {
                    Interfaces.IProjectDestination pd = value as Interfaces.IProjectDestination;
                    if (pd == null)
                    {
                        CopyIProjectDefinition(value);
                    }
                    else
                    {
                        CopyIProjectDefinition(pd);
                    }
                    return;
                }
                this.CopyIPrintOutput(po);
            }
            #endregion
            #region private members
            private String _Name = String.Empty;
            private String _Design = String.Empty;
            /// <summary>
            /// A new job starts at record 1 and prints one copy until a setter or a copy changes
            /// these values.
            /// </summary>
            private Int32 _StartingRecordNumber = 1;
            private String _Printer = String.Empty;
            private Int32 _Copies = 1;
            private String _ManagedOptions = string.Empty;
            #endregion
            #region IPrintOutput interface members
            #region properties
            public String Name
            {
                get { return _Name; }
                set { _Name = value; }
            }
            public String Design
            {
                get { return _Design; }
                set { _Design = value; }
            }
            public Int32 StartingRecordNumber
            {
                get { return _StartingRecordNumber; }
                set { _StartingRecordNumber = value; }
            }
            public String Printer
            {
                get { return _Printer; }
                set { _Printer = value; }
            }
            public Int32 Copies
            {
                get { return _Copies; }
                set { _Copies = value; }
            }
            public String ManagedOptions
            {
                get { return _ManagedOptions; }
                set { _ManagedOptions = value; }
            }

            #endregion
            #region public methods
            /// <summary>
            /// Takes every field from value, including its Name. Only when that Name is null or
            /// empty is a new one built from the copied output, content and project. A null value
            /// throws on the first read.
            /// </summary>
            public void CopyIPrintOutput(Interfaces.IPrintOutput value)
            {
                this.Name = value.Name;
                this.Output = value.Output;
                this.Content = value.Content;
                this.Project = value.Project;
                this.Design = value.Design;
                this.StartingRecordNumber = value.StartingRecordNumber;
                this.Printer = value.Printer;
                this.Copies = value.Copies;
                this.ManagedOptions = value.ManagedOptions;
                if (String.IsNullOrEmpty(Name))
                {
                    Name = Strings.Printing.ConfigName(Output, Content, Project);
                }
            }
            #endregion
            #endregion
            #region private members
            private String _Output = String.Empty;
            private String _Content = String.Empty;
            private String _Project = String.Empty;
            #endregion
            #region IProjectDefinition interface members
            #region properties
            public String Output
            {
                get { return _Output; }
                set { _Output = value; }
            }
            public String Content
            {
                get { return _Content; }
                set { _Content = value; }
            }
            public String Project
            {
                get { return _Project; }
                set { _Project = value; }
            }
            #endregion
            #region public methods
            /// <summary>
            /// Does nothing for a null destination. Only the three key parts are written; Name and
            /// the print settings are not.
            /// </summary>
            public void Copy(Interfaces.IProjectDefinition destination)
            {
                if (destination != null)
                {
                    destination.Content = this.Content;
                    destination.Output = this.Output;
                    destination.Project = this.Project;
                }
            }
            #endregion
            #region IComparable<IProjectDefinition> Members
            /// <summary>
            /// Orders by Content, then Output, then Project, using String.Compare, which puts null
            /// before any string; any instance sorts after a null other. For example, with Content
            /// 'A' on both sides, Output 'X' against 'Y' gives a negative result and Project is
            /// never compared.
            /// </summary>
            public Int32 CompareTo(Interfaces.IProjectDefinition other)
            {
                if (other == null)
                {
                    return 1;
                }
                Int32 i = String.Compare(this.Content, other.Content);
                if (i == 0)
                {
                    i = String.Compare(this.Output, other.Output);
                }
                if (i == 0)
                {
                    i = String.Compare(this.Project, other.Project);
                }
                return i;
            }
            #endregion
            #region IEquatable<IProjectDefinition> Members
            /// <summary>
            /// True exactly when the three key parts match. Name and the print settings are
            /// ignored, and a null other is never equal.
            /// </summary>
            public Boolean Equals(Interfaces.IProjectDefinition other)
            {
                return (this.CompareTo(other) == 0);
            }
            #endregion
            #region public methods
            /// <summary>
            /// Unlike CopyIPrintOutput, this always replaces Name with the derived value, even if
            /// the source already had one. The print settings keep their current values.
            /// </summary>
            public void CopyIProjectDefinition(Interfaces.IProjectDefinition value)
            {
                Name = Strings.Printing.ConfigName(value.Output, value.Content, value.Project);
                Output = value.Output;
                Content = value.Content;
                Project = value.Project;
            }
            #endregion
            #endregion
        }
}
