using System;
using System.Collections;
using System.Collections.Generic;

namespace AmortizationCalculator
{
    public delegate void IntEventHandler(object sender, IntEventArgs e);
    /// <summary>
    /// Carries one index for the per-item events of AbbrevList and the payment number for
    /// SinglePayment.ExtraPaymentSet.
    /// </summary>
    public class IntEventArgs : EventArgs
    {
        public int Number;
        public IntEventArgs(int number)
        {
            this.Number = number;
        }
    }
    /// <summary>
    /// List which editing transpires through one procedure
    /// </summary>
    public class AbbrevList<T> : IEnumerable<T>
    {
        /// <summary>
        /// Called after an item was added
        /// </summary>
        public event IntEventHandler Added;
        /// <summary>
        /// Called after an item was modified
        /// </summary>
        public event IntEventHandler Modified;

        /// <summary>
        /// Called after an item was removed
        /// </summary>
        public event IntEventHandler Removed;

        private List<T> _list = new List<T>();

        /// <summary>
        /// Gets or sets an element at index
        /// </summary>
        /// <param name="index">index of element in list</param>
        /// <returns>element at index</returns>
        public T this[int index]
        {
            get 
            {
                return _list[index];
            }
            set
            {
                // Every write through the indexer raises Modified, even when the same value is
                // stored again.
                _list[index] = value;
                this.OnModified(index);
            }
        }

        /// <summary>
        /// Adds an element to list
        /// </summary>
        /// <param name="item">item to add to list</param>
        public void Add(T item)
        {
            _list.Add(item);
            // The new item is in the last slot.
            int index = _list.Count - 1;
            this.OnAdded(index);
        }

        /// <summary>
        /// Gets number of elements in set
        /// </summary>
        public int Count
        {
            get 
            {
                return _list.Count;
            }
        }

        /// <summary>
        /// Removes element at specified index
        /// </summary>
        /// <param name="index">index of item to remove</param>
        public void RemoveAt(int index)
        {
            // The event fires after removal, so the index reported is no longer valid in the list.
            _list.RemoveAt(index);
            OnRemoved(index);
        }

        /// <summary>
        /// Raised when item added to list
        /// </summary>
        /// <param name="number">index of item that was added</param>
        protected virtual void OnAdded(int number)
        {
            if (Added != null)
                Added(this, new IntEventArgs(number));
        }

        /// <summary>
        /// Raised when item in list is changed
        /// </summary>
        /// <param name="number">index of item that was changed</param>
        protected virtual void OnModified(int number)
        {
            if (Modified != null)
                Modified(this, new IntEventArgs(number));
        }

        /// <summary>
        /// Raised when item removed from list
        /// </summary>
        /// <param name="number">index of item that was removed</param>
        protected virtual void OnRemoved(int number)
        {
            if (Removed != null)
                Removed(this, new IntEventArgs(number));
        }

        /// <summary>
        /// Enumeration walks the items in index order.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return this._list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
