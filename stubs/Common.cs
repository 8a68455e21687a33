// Stand-in for small parts of the host framework that are not to be had here: the design-mode check,
// the grid's column width attribute and the global context where the host registers its services.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace HSUCF.Controls
{
    public static class FormHelper
    {
        public static bool IsDesignMode()
        {
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
    }
}

namespace O.Common.Public
{
    /// <summary>
    /// Width of a grid column in pixels; -1 leaves a minimum or maximum unset. DataGridView has no
    /// maximum column width, so the stand-in grid does not apply maxWidth.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnWidthAttribute : Attribute
    {
        public ColumnWidthAttribute(int width, int minWidth, int maxWidth, bool resizable)
        {
            this.Width = width;
            this.MinWidth = minWidth;
            this.Resizable = resizable;
        }

        public int Width { get; private set; }
        public int MinWidth { get; private set; }
        public bool Resizable { get; private set; }
    }
}

namespace O.Common.GlobalContext
{
    /// <summary>
    /// One instance per type, registered by the host and got by the modules.
    /// </summary>
    public static class GContext
    {
        private static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public static void Register<T>(T instance)
        {
            lock (_instances)
            {
                _instances[typeof(T)] = instance;
            }
        }

        public static T Get<T>()
        {
            lock (_instances)
            {
                object instance;
                if (!_instances.TryGetValue(typeof(T), out instance))
                {
                    throw new InvalidOperationException(typeof(T).Name + " 未注册");
                }
                return (T)instance;
            }
        }
    }
}
