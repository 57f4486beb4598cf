/*
 * Passes each IAddInStore call straight to System.AddIn's static AddInStore, so AddInHost reaches
 * the real store through an interface that another implementation can replace.
 */
using System;
using System.AddIn.Hosting;
using System.Collections.Generic;

namespace TalraLio.Client.AddIns.Common.Wrappers
{
    public class AddInStoreWrapper : IAddInStore
    {
        public string[] Update(string pipelineRootFolderPath)
        {
            return AddInStore.Update(pipelineRootFolderPath);
        }

        public string[] UpdateAddIns(string addInsFolderPath)
        {
            return AddInStore.UpdateAddIns(addInsFolderPath);
        }

        /// <summary>
        /// The params array lets a caller name several add-in folders; AddInHost passes one.
        /// </summary>
        public IList<AddInToken> FindAddIns(Type hostViewOfAddIn, string pipelineRootFolderPath, params string[] addInFolderPaths)
        {
            return AddInStore.FindAddIns(hostViewOfAddIn, pipelineRootFolderPath, addInFolderPaths);
        }
    }
}
