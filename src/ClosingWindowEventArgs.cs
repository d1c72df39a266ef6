/*
 * Carries a closing window's dialog result, fixed at construction, and a flag that handlers can
 * set to cancel the close.
 */
using System;

namespace Jalmenex.GeneralData
{
    public sealed class ClosingWindowEventArgs : EventArgs
    {
        public bool? DialogResult { get; private set; }

        public bool Cancel { get; set; }

        public ClosingWindowEventArgs(bool? result)
        {
            DialogResult = result;
        }
    }
}
