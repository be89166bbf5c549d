/*
 * Read-only service that fetches disciplines for a list of IDs and delivers them through
 * ReadDisciplineAsyncComplete as DisciplinesEventArgs.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Elledor.App.Common.Validate.Services.Qualification.Tree.Discipline
{
	public interface IDisciplineService
	{
		void ReadDisciplineAsync(String userToken, IEnumerable<Guid> disciplineIDs);

		event Elledor.App.Common.Validate.Services.Events.ReadDisciplineEventHandler ReadDisciplineAsyncComplete;
	}
}
