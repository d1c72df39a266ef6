/*
 * Wraps one typed value as event arguments, set once through the constructor.
 */
using System;

namespace Jalmenex.GeneralData
{
    public sealed class ActionEventArgs<T> : EventArgs
    {
        public T Object
        {
            get;
            private set;
        }

        public ActionEventArgs(T obj)
        {
            this.Object = obj;
        }
    }
}
