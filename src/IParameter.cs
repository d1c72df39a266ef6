/*
 * Describes a parameter by integer id, name, untyped value, TypeBase type and Marker visual
 * object.
 */
using System;
using System.Security;
using System.Windows;

namespace Jalmenex.GeneralData
{
    public interface IParameter
    {
        int Id { get; set; }
        Marker VisualObject { get; set; }
        TypeBase Type { get; set; }
        string Name { get; set; }
        object Value { get; set; }
    }
}
