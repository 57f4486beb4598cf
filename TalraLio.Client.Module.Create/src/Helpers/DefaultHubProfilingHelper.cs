/*
 * Fills the client and matter profiling fields of a document request from a task's custom
 * attributes, and reports false for DMSProfilingHelper.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using TalraLio.Client.API;
using TalraLio.Client.API.Comms.Session;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Models;
using TalraLio.Client.Module.Create.Interfaces;
using TalraLio.NetCommon;
using TalraLio.Produce.Create.API.Document;

namespace TalraLio.Client.Module.Create.Helpers
{
    public class DefaultHubProfilingHelper : IHubProfilingHelper
    {
        /// <summary>
        /// Copies profiling_parentname into Profiling.Client and profiling_childname into
        /// Profiling.Matter. A missing key leaves that field as it was, and a null attribute
        /// dictionary changes nothing. Profiling must be non-null whenever one of the keys is
        /// present.
        /// </summary>
        public void UpdateDocumentRequest(ITaskViewModel taskViewModel,IDocumentRequest documentRequest)
        {
            if (taskViewModel.CustomAttributes != null)
            {
                if (taskViewModel.CustomAttributes.ContainsKey("profiling_parentname"))
                {
                    documentRequest.Profiling.Client = taskViewModel.CustomAttributes["profiling_parentname"];
                }
                if (taskViewModel.CustomAttributes.ContainsKey("profiling_childname"))
                {
                    documentRequest.Profiling.Matter = taskViewModel.CustomAttributes["profiling_childname"];
                }
            }
        }

        public bool DMSProfilingHelper { get; } = false;
    }
}
