namespace Elledor.App.Common.Validate.Enums
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error codes used by functions that can be translated into any form by any client.
    /// </summary>
    public enum AppErrorCode
    {
        /// <summary>
        /// No error implied.
        /// </summary>
        None = 0,

        /// <summary>
        /// Value is required, but missing.
        /// </summary>
        Required,

        /// <summary>
        /// Array index out of bounds.
        /// </summary>
        InvalidIndex,

        /// <summary>
        /// Value holds invalid characters.
        /// </summary>
        InvalidCharacters,

        /// <summary>
        /// Value is out of range.
        /// </summary>
        InvalidValue,

        /// <summary>
        /// The Value holds the incorrect format.
        /// </summary>
        InvalidFormat,

        /// <summary>
        /// Critical error has occured - fatal
        /// </summary>
        CriticalError,

        /// <summary>
        /// Operation denied - go to debug.
        /// </summary>
        OperationDenied,

        /// <summary>
        /// Value unable to be updated because of child dependancies.
        /// </summary>
        ContentDenied,

        /// <summary>
        /// Record searched was not found in the Element edits.
        /// </summary>
        RecordNotfound,

        /// <summary>
        /// Invalid combination of values entered.
        /// </summary>
        InvalidCombinationOfValues,

        /// <summary>
        /// Logical key already exists.
        /// </summary>
        DuplicateLogicalKey,

        /// <summary>
        /// An attempt has been made to edit a non-editabee field.
        /// </summary>
        FieldNotEditable,

        /// <summary>
        /// Field length exceed.
        /// </summary>
        FieldLengthExceed,

        /// <summary>
        /// Record is in use and may not be deleted or otherwise modified.
        /// </summary>
        RecordInUse,

        /// <summary>
        /// Invalid node type.
        /// </summary>
        InvalidNodeType,

        /// <summary>
        /// Invalid root node type for tree.
        /// </summary>
        InvalidRootNodeType,

        /// <summary>
        /// Invalid child node found in tree.
        /// </summary>
        InvalidChildNodeType,

        /// <summary>
        /// Invalid Node Source PK
        /// </summary>
        InvalidNodeSourcePK,

        /// <summary>
        /// Invalid Metric PK
        /// </summary>
        InvalidMetricPK,

        /// <summary>
        /// Invalid value type detcted
        /// </summary>
        InvalidValueType,

        /// <summary>
        /// Metric does not match the known metric types
        /// </summary>
        InvalidMetricType,

        /// <summary>
        /// Printing Error
        /// </summary>
        PrintingError,

        /// <summary>
        /// Barcode Error
        /// </summary>
        BarcodeError,

        /// <summary>
        /// Maximum number of records in a collection.
        /// </summary>
        RecordMaximumReached,

        /// <summary>
        /// Unidentified Error
        /// </summary>
        Error,

        /// <summary>
        /// Locked
        /// </summary>
        ItemLocked,

        /// <summary>
        /// Locked item missing
        /// </summary>
        LockedItemMissing,

        /// <summary>
        /// Service Connection Error
        /// </summary>
        ServiceConnectionError,

        /// <summary>
        /// Unidentified User
        /// </summary>
        UnknownUser,

        /// <summary>
        /// Logical key can not be changed
        /// </summary>
        LogicalKeyCantBeChanged,

        /// <summary>
        /// Permission violation
        /// </summary>
        PermissionViolation,

        /// <summary>
        /// [SecurityServices] Issuer not found
        /// </summary>
        IssuerNotFound,

        /// <summary>
        /// [SecurityServices] Invalid password
        /// </summary>
        InvalidPassword,

        /// <summary>
        /// When the original content has been changed since the copy was created for editing.
        /// </summary>
        OriginalContentChanged
    }
}
