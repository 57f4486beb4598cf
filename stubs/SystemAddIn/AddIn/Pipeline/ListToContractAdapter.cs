// Part of the System.AddIn stand-in (MAF), which Mono lacks.
using System.AddIn.Contract;
using System.Collections.Generic;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Presents a list as a list contract.
    /// </summary>
    internal class ListToContractAdapter<T> : ContractBase, IListContract<T> where T : IContract
    {
        private readonly IList<T> _list;

        public ListToContractAdapter(IList<T> list)
        {
            _list = list;
        }

        public int GetCount()
        {
            return _list.Count;
        }

        public T GetItem(int index)
        {
            return _list[index];
        }
    }
}
