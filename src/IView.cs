/*
 * Declares a view's DataContext and its Initialized and Unloaded events.
 */
using System;
using System.Windows;

namespace Jalmenex.GeneralData
{
    public interface IView
    {
        event RoutedEventHandler Unloaded;
        event EventHandler Initialized;

        object DataContext { get; set; }
    }
}
