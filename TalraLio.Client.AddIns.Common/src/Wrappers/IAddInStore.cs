using System;
using System.AddIn.Hosting;
using System.Collections.Generic;

namespace TalraLio.Client.AddIns.Common.Wrappers
{
    /// <summary>
    /// System.AddIn's AddInStore behind an interface.
    /// </summary>
    public interface IAddInStore
    {
        /// <summary>
        /// Rebuilds the store of pipeline segments; returns its warnings.
        /// </summary>
        string[] Update(string pipelineRootFolderPath);

        /// <summary>
        /// Rebuilds the store of the add-ins in a folder; returns its warnings.
        /// </summary>
        string[] UpdateAddIns(string addInsFolderPath);

        IList<AddInToken> FindAddIns(Type hostViewOfAddIn, string pipelineRootFolderPath, params string[] addInFolderPaths);
    }
}
