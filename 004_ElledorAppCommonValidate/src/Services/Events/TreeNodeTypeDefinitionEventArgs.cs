using System;
using System.Collections.Generic;
using Elledor.App.Common.Validate.Services.Data;
namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Tree Node Type Definition Event Arguments
    /// </summary>
    public class TreeNodeTypeDefinitionEventArgs : AppEventArgs
    {
        /// <summary>
        /// Repeatable elements of column definitions
        /// </summary>
        private Dictionary<string, clsColumn> _ColumnDefs = null;
        /// <summary>
        /// Keyed by column name. Null until assigned.
        /// </summary>
        public Dictionary<string, clsColumn> ColumnDefs
        {
            get 
            {
                return this._ColumnDefs;
            }
            set
            {
                this._ColumnDefs = value;
            }
        }

        /// <summary>
        /// Repeatable elements of result rows
        /// </summary>
        private Dictionary<string, TreeNodeTypeDefinition> _TreeNodeDefs = null;
        /// <summary>
        /// Keyed by string. Null until assigned.
        /// </summary>
        public Dictionary<string, TreeNodeTypeDefinition> TreeNodeDefs
        {
            get
            {
                return this._TreeNodeDefs;
            }
            set
            {
                this._TreeNodeDefs = value;
            }
        }
    }
}
