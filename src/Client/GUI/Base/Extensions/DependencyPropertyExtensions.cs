using System;
using System.ComponentModel;
using System.Windows;

namespace Client.GUI.Base.Extensions
{
    public static class DependencyPropertyExtensions
    {
        /// <summary>
        /// Calls handler whenever the property's value changes on target.
        /// </summary>
        public static void AddValueChangedHandler(this DependencyProperty property, DependencyObject target, EventHandler handler)
        {
            DependencyPropertyDescriptor.FromProperty(property, target.GetType()).AddValueChanged(target, handler);
        }
    }
}
