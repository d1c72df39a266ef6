/*
 * A serializable map point visual that adds a title and a list of linked integers to VisualBase.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Класс, описывающий "точку" на карте
    /// </summary>
    [Serializable]
    public sealed class RectangleVisual : VisualBase
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public RectangleVisual()
        {
            LinkedParameters = new List<Int32>();
        }

        public RectangleVisual(Rect rect) : base(rect)
        {
            LinkedParameters = new List<Int32>();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the list exists and the stored rectangle
        /// stays empty, which makes Rectangle follow Location.
        /// </summary>
        public RectangleVisual(Point location) : this()
        {
            Location = location;
        }

        public List<Int32> LinkedParameters
        {
            get;
            set;
        }

        public String Title
        {
            get;
            set;
        }
    }
}
