using Elledor.App.Common.Validate.Services.Data;
namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Organization Event arguments
    /// </summary>
    public class TreeNodeEventArgs : AppEventArgs
    {
        /// <summary>
        /// TreeNodeEntity object from DM
        /// </summary>
        private TreeNodeEntity _Node = null;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public TreeNodeEntity Node
        {
            get
            {
                return this._Node;
            }
            set
            {
                this._Node = value;
            }
        }

    }
}
