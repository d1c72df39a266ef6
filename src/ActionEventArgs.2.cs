/*
 * Carries two typed values as event arguments; both are set once by the constructor and cannot be
 * changed from outside afterwards.
 */
using System;

namespace Jalmenex.GeneralData
{
    public sealed class ActionEventArgs<TIn1, TIn2> : EventArgs
    {
        public TIn1 Arg1
        {
            get;
            private set;
        }

        public TIn2 Arg2
        {
            get;
            private set;
        }

        public ActionEventArgs(TIn1 arg1, TIn2 arg2)
        {
            this.Arg1 = arg1;
            this.Arg2 = arg2;
        }
    }
}
