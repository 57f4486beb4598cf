// Stand-in for System.AddIn.Pipeline.CollectionAdapters (MAF), which Mono lacks.
using System.AddIn.Contract;
using System.Collections.Generic;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Turns a list of contracts into a list contract and back.
    /// </summary>
    public static class CollectionAdapters
    {
        public static IListContract<T> ToIListContract<T>(IList<T> collection) where T : IContract
        {
            return collection == null ? null : new ListToContractAdapter<T>(collection);
        }

        public static IList<T> ToIList<T>(IListContract<T> collection) where T : IContract
        {
            return collection == null ? null : new ContractToListAdapter<T>(collection);
        }
    }
}
