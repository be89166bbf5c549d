/*
 * Tree node operations are void calls, and each result comes back through its Complete event, so
 * callers should attach handlers before calling.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Elledor.App.Common.Validate.Services.Qualification.Tree
{
	public interface ITreeNodeService
	{
		void CreateTreeNodeAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Tree.ITreeNodeEntity ine);

		/// <summary>
		/// Takes a list of IDs under the name disciplineIDs, and the results arrive as
		/// TreeNodeEventArgs.
		/// </summary>
		void ReadTreeNodeAsync(String userToken, IEnumerable<Guid> disciplineIDs);

		void UpdateTreeNodeAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Tree.ITreeNodeEntity ine);

		void DeleteTreeNodeAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Tree.ITreeNodeEntity ine);

		/// <summary>
		/// Needs only the token, and its result type differs from that of the other services.
		/// </summary>
		void GetTreeNodeValidationAsync(String userToken);

		event Elledor.App.Common.Validate.Services.Events.CreateTreeNodeEventHandler CreateTreeNodeAsyncComplete;

		event Elledor.App.Common.Validate.Services.Events.ReadTreeNodeEventHandler ReadTreeNodeAsyncComplete;

		event Elledor.App.Common.Validate.Services.Events.UpdateTreeNodeEventHandler UpdateTreeNodeAsyncComplete;

		event Elledor.App.Common.Validate.Services.Events.DeleteTreeNodeEventHandler DeleteTreeNodeAsyncComplete;

		/// <summary>
		/// Uses TreeNodeTypeDefinitionEventArgs where the other validation events use
		/// ColumnsEventArgs.
		/// </summary>
		event Elledor.App.Common.Validate.Services.Events.TreeNodeTypeDefinitionEventHandler GetTreeNodeValidationAsyncComplete;
	}
}
