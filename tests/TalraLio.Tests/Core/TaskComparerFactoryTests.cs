/*
 * Tests comparers made by TaskComparerFactory, and equality on users and template actions. The
 * creation-date comparer is checked in both directions, for where nulls go, with and without the
 * GUID tie-break, and for an unknown field. Users match on PrincipalGuid alone, and template
 * actions match on parameters compared without regard to case.
 */
using System;
using System.Collections.Generic;
using TalraLio.Core.ActiveDirectory;
using TalraLio.Core.Comparers;
using TalraLio.Core.Comparers.TaskComparers;
using TalraLio.Core.Data;
using TalraLio.Core.SystemAdmin;
using Xunit;

namespace TalraLio.Tests.Core;

public class TaskComparerFactoryTests
{
    [Fact]
    public void CreationDateComparerSortsBothWaysWithNullsFirstAndGuidTieBreak()
    {
        var early = new Task { CreationDate = new DateTime(2020, 1, 1), ObjectGuid = new Guid("00000000-0000-0000-0000-000000000002") };
        var late = new Task { CreationDate = new DateTime(2021, 1, 1), ObjectGuid = new Guid("00000000-0000-0000-0000-000000000001") };
        var twin = new Task { CreationDate = early.CreationDate, ObjectGuid = new Guid("00000000-0000-0000-0000-000000000003") };
        var factory = new TaskComparerFactory();

        var tasks = new List<Task> { late, null, early };
        tasks.Sort(factory.Create(TaskField.CreationDateUtc, SortDirection.Ascending));
        // Null sorts first in ascending order.
        Assert.Equal(new[] { null, early, late }, tasks);

        tasks.Sort(factory.Create(TaskField.CreationDateUtc, SortDirection.Descending));
        // Null stays first in descending order too; only the non-null tasks are reversed.
        Assert.Equal(new[] { null, late, early }, tasks);

        // Without the tie-break flag, tasks with equal dates compare as equal even though their
        // GUIDs differ.
        Assert.Equal(0, factory.Create(TaskField.CreationDateUtc, SortDirection.Ascending).Compare(twin, early));
        // With the flag, equal dates fall back to ObjectGuid. Twin's GUID ending in 3 is above
        // early's ending in 2, and the result is positive even in descending order, so the
        // tie-break does not follow the sort direction.
        Assert.True(factory.Create(TaskField.CreationDateUtc, SortDirection.Descending, true).Compare(twin, early) > 0);
        // An undefined field gives null rather than a default comparer.
        Assert.Null(factory.Create((TaskField)99, SortDirection.Ascending));
    }

    [Fact]
    public void EqualUsersAndTemplateActionsHashAlikeAndCompareBothWays()
    {
        var guid = Guid.NewGuid();
        var ann = new TalraLioUser { PrincipalGuid = guid, DisplayName = "Ann" };
        var twin = new TalraLioUser { PrincipalGuid = guid, DisplayName = "Ann B" };
        // The same PrincipalGuid with a different DisplayName still matches, so both hashing and
        // equality go by the GUID.
        Assert.Contains(twin, new HashSet<User> { ann });
        // Comparing with null on the left must give a plain result in both the == and != forms.
        Assert.True(null == (User)null);
        Assert.False(null == ann);
        Assert.True(null != ann);

        TemplateAction Action(params string[] parameters)
        {
            var action = new TemplateAction("Copy");
            // Takes name/value pairs, so the argument count must be even.
            for (var i = 0; i < parameters.Length; i += 2) action.AddParameter(parameters[i], parameters[i + 1]);
            return action;
        }
        var copy = Action("From", "a");
        // Parameter names and values match regardless of case.
        Assert.Contains(Action("FROM", "A"), new HashSet<TemplateAction> { copy });
        var wider = Action("From", "a", "To", "b");
        // Checked both ways, because an action with an extra parameter must not equal one whose
        // parameters it contains, whichever side the comparison starts from.
        Assert.False(copy.Equals(wider));
        Assert.False(wider.Equals(copy));
    }
}
