// Part of the System.AddIn stand-in (MAF), which Mono lacks.
using System.AddIn.Contract;
using System.Collections;
using System.Collections.Generic;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Read-only list that reads a list contract by index, holding a handle on it.
    /// </summary>
    internal class ContractToListAdapter<T> : IList<T> where T : IContract
    {
        private readonly IListContract<T> _contract;
        private readonly ContractHandle _handle;

        public ContractToListAdapter(IListContract<T> contract)
        {
            _contract = contract;
            _handle = new ContractHandle(contract);
        }

        public T this[int index]
        {
            get { return _contract.GetItem(index); }
            set { throw new NotSupportedException(); }
        }

        public int Count => _contract.GetCount();

        public bool IsReadOnly => true;

        public int IndexOf(T item)
        {
            for (var i = 0; i < Count; i++)
            {
                if (Equals(this[i], item))
                {
                    return i;
                }
            }
            return -1;
        }

        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (var i = 0; i < Count; i++)
            {
                array[arrayIndex + i] = this[i];
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (var i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// In this stub, Add, Clear, Insert, Remove and RemoveAt always throw and IsReadOnly is
        /// fixed at true. In MAF, the list returned by CollectionAdapters.ToIList passes these
        /// calls on to the list contract.
        /// </summary>
        public void Add(T item) => throw new NotSupportedException();

        public void Clear() => throw new NotSupportedException();

        public void Insert(int index, T item) => throw new NotSupportedException();

        public bool Remove(T item) => throw new NotSupportedException();

        public void RemoveAt(int index) => throw new NotSupportedException();
    }
}
