/*
 * Handler for ITaskService.TasksUpdated, receiving the changed tasks and the update's id.
 */
using System;
using System.Collections.Generic;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.API.Services.Interfaces
{
    public delegate void TasksUpdatedEventHandler(object sender, IList<Task> tasks, Guid updateId);
}
