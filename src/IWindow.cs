/*
 * Extends IView with an owner, a dialog result, Closing and Closed events, and Show, ShowDialog
 * and Close.
 */
using System;
using System.Windows;

namespace Jalmenex.GeneralData
{
    public interface IWindow : IView
    {
        event System.ComponentModel.CancelEventHandler Closing;
        event EventHandler Closed;
        Window Owner { get; set; }

        bool? DialogResult { get; set; }

        void Show();
        bool? ShowDialog();
        void Close();
    }
}
