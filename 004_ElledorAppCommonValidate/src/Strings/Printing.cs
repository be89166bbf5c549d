/*
 * Holds string constants for print output types, content kinds and destinations, a nested
 * catalogue of project names per output type and content, and a method that turns an output type
 * and content pair into a configuration name. ConfigName returns, as literals, the same text that
 * the matching nested class holds as its Description, so the two must be changed together. A pair
 * the method does not recognise gets a composite name built from all three of its arguments,
 * including the project.
 */
namespace Elledor.App.Common.Validate.Strings {

    public class Printing {

        /// <summary>
        /// These output type values are what ConfigName's outer switch compares against; the match
        /// is exact and case-sensitive, so an input with different casing falls through to the
        /// composite name.
        /// </summary>
        public const string OutputType_DatacardSmartCardEncoder = "DatacardSmartCardEncoder";
        public const string OutputType_FargoSmartCardEncoder = "FargoSmartCardEncoder";
        public const string OutputType_IDCentre = "IDCentre";
        public const string OutputType_IDDesigner = "IDDesigner";
        public const string OutputType_SmartCardEncoder = "SmartCardEncoder";

        /// <summary>
        /// Content values are ConfigName's second key, and for OutputType_IDDesigner they are also
        /// returned unchanged as the configuration name.
        /// </summary>
        public const string Content_Assignments = "Assignments";
        public const string Content_Equipment = "Equipment";
        public const string Content_Evacuees = "Evacuees";
        public const string Content_People = "People";
        /// <summary>
        /// Teams content is stored as "Company", so team configuration names and descriptions say
        /// Company rather than Teams.
        /// </summary>
        public const string Content_Teams = "Company";

        public const string Destination_Local = "Local";
        public const string Destination_Server = "Server";

        /// <summary>
        /// Groups constants by output type and then by content kind. Each group has a Description
        /// equal to the name ConfigName returns for that pair, plus one or more Project_ values.
        /// The two prefixed encoder groups reuse the IDDesigner project names, each with its
        /// encoder name and a hyphen in front.
        /// </summary>
        public class Projects {
            public class IDDesigner {
                public class People {
                    public const string Description = "People";

                    public const string Project_PASV = "PASV";
                    public const string Project_IncidentRTag = "IncidentRTag";
                }
                public class Equipment {
                    public const string Description = "Equipment";

                    public const string Project_PASVE = "PASVE";
                    public const string Project_IncidentETag = "IncidentETag";
                }
                public class Assignments {
                    public const string Description = "Assignments";

                    public const string Project_IncidentATag = "IncidentATag";
                }
                public class Teams {
                    public const string Description = "Company";

                    public const string Project_IncidentTTag = "IncidentTTag";
                }
                public class Evacuees {
                    public const string Description = "Evacuees";

                    public const string Project_IncidentPTag = "IncidentPTag";
                }
            }
            /// <summary>
            /// Only People is defined here, which matches ConfigName: it recognises only
            /// Content_People for this output type. For example, OutputType_IDCentre with
            /// Content_Equipment and project "P" falls back to "IDCentre-Equipment-P".
            /// </summary>
            public class IDCentre {
                public class People {
                    public const string Description = "IDCentre People";

                    public const string Project_TraxPersonnel = "TraxPersonnel";
                }
            }
            public class SmartCardEncoder {
                /// <summary>
                /// This class and its Description use the singular Evacuee, unlike the other output
                /// types, and ConfigName returns the same singular text for Content_Evacuees under
                /// OutputType_SmartCardEncoder.
                /// </summary>
                public class Evacuee {
                    public const string Description = "SmartCard Evacuee";

                    public const string Project_EvacueeEncoding = "Evacuee Encoding";
                }
                public class People {
                    public const string Description = "SmartCard People";

                    public const string Project_PersonEncoding = "Person Encoding";
                }
                public class Equipment {
                    public const string Description = "SmartCard Equipment";

                    public const string Project_EquipmentEncoding = "Equipment Encoding";
                }
                public class Assignments {
                    public const string Description = "SmartCard Assignments";

                    public const string Project_AssignmentEncoding = "Assignment Encoding";
                }
                public class Teams {
                    public const string Description = "SmartCard Company";

                    public const string Project_TeamEncoding = "Company Encoding";
                }
            }
            public class FargoSmartCardEncoder {
                public class People {
                    public const string Description = "Fargo Encoding People";

                    public const string Project_PASV = "Fargo-PASV";
                    public const string Project_IncidentRTag = "Fargo-IncidentRTag";
                }
                public class Equipment {
                    public const string Description = "Fargo Encoding Equipment";

                    public const string Project_PASVE = "Fargo-PASVE";
                    public const string Project_IncidentETag = "Fargo-IncidentETag";
                }
                public class Assignments {
                    public const string Description = "Fargo Encoding Assignments";

                    public const string Project_IncidentATag = "Fargo-IncidentATag";
                }
                public class Teams {
                    public const string Description = "Fargo Encoding Company";

                    public const string Project_IncidentTTag = "Fargo-IncidentTTag";
                }
                public class Evacuees {
                    public const string Description = "Fargo Encoding Evacuees";

                    public const string Project_IncidentPTag = "Fargo-IncidentPTag";
                }
            }
            public class DatacardSmartCardEncoder {
                public class People {
                    public const string Description = "Datacard Encoding People";

                    public const string Project_PASV = "Datacard-PASV";
                    public const string Project_IncidentRTag = "Datacard-IncidentRTag";
                }
                public class Equipment {
                    public const string Description = "Datacard Encoding Equipment";

                    public const string Project_PASVE = "Datacard-PASVE";
                    public const string Project_IncidentETag = "Datacard-IncidentETag";
                }
                public class Assignments {
                    public const string Description = "Datacard Encoding Assignments";

                    public const string Project_IncidentATag = "Datacard-IncidentATag";
                }
                public class Teams {
                    public const string Description = "Datacard Encoding Company";

                    public const string Project_IncidentTTag = "Datacard-IncidentTTag";
                }
                public class Evacuees {
                    public const string Description = "Datacard Encoding Evacuees";

                    public const string Project_IncidentPTag = "Datacard-IncidentPTag";
                }
            }
        }

        /// <summary>
        /// Finds the name in two switch levels, output type first and then content, each by exact
        /// string equality; project is read only by the fallback. A null output or content matches
        /// no case and so also reaches the fallback.
        /// </summary>
        public static string ConfigName(string output, string content, string project) {
            // Null marks "no match" for the check after the switches; every matched case assigns a
            // non-null literal.
            string name = null;

            switch (output) {
                // This encoder type and the next one name every content kind as an encoding label
                // followed by the content text, so Content_Teams ends in "Company".
                case OutputType_DatacardSmartCardEncoder:
                    switch (content) {
                        case Content_Assignments:
                            name = "Datacard Encoding Assignments";
                            break;
                        case Content_Teams:
                            name = "Datacard Encoding Company";
                            break;
                        case Content_Equipment:
                            name = "Datacard Encoding Equipment";
                            break;
                        case Content_Evacuees:
                            name = "Datacard Encoding Evacuees";
                            break;
                        case Content_People:
                            name = "Datacard Encoding People";
                            break;
                    }
                    break;
                case OutputType_FargoSmartCardEncoder:
                    switch (content) {
                        case Content_Assignments:
                            name = "Fargo Encoding Assignments";
                            break;
                        case Content_Teams:
                            name = "Fargo Encoding Company";
                            break;
                        case Content_Equipment:
                            name = "Fargo Encoding Equipment";
                            break;
                        case Content_Evacuees:
                            name = "Fargo Encoding Evacuees";
                            break;
                        case Content_People:
                            name = "Fargo Encoding People";
                            break;
                    }
                    break;
                case OutputType_IDCentre:
                    switch (content) {
                        case Content_People:
                            name = "IDCentre People";
                            break;
                    }
                    break;
                // Here the name is the content value itself; for example, Content_Teams gives
                // "Company", the same text as Projects.IDDesigner.Teams.Description.
                case OutputType_IDDesigner:
                    switch (content) {
                        case Content_Assignments:
                            name = Content_Assignments;
                            break;
                        case Content_Teams:
                            name = Content_Teams;
                            break;
                        case Content_Equipment:
                            name = Content_Equipment;
                            break;
                        case Content_Evacuees:
                            name = Content_Evacuees;
                            break;
                        case Content_People:
                            name = Content_People;
                            break;
                    }
                    break;
                // Content_Evacuees gives the singular "SmartCard Evacuee" here, which matches
                // SmartCardEncoder.Evacuee.Description rather than the plural used elsewhere.
                case OutputType_SmartCardEncoder:
                    switch (content) {
                        case Content_Assignments:
                            name = "SmartCard Assignments";
                            break;
                        case Content_Teams:
                            name = "SmartCard Company";
                            break;
                        case Content_Equipment:
                            name = "SmartCard Equipment";
                            break;
                        case Content_Evacuees:
                            name = "SmartCard Evacuee";
                            break;
                        case Content_People:
                            name = "SmartCard People";
                            break;
                    }
                    break;
            }

            // The fallback joins the three arguments with hyphens, and string.Format writes a null
            // argument as empty text. So output "X", content null and project "P" give "X--P", and
            // a recognised pair never reaches this line.
            if (name == null) {
                name = string.Format("{0}-{1}-{2}", output, content, project);
            } 
            return name;
        }
    }
}
