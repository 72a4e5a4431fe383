// Stand-in for Prism's region manager: it places a registered view into the control that carries the region's name.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Places views into named regions of the screen.
    /// </summary>
    public interface IRegionManager
    {
        /// <summary>
        /// Shows the view in the content control whose RegionName is regionName, now or once that control exists.
        /// </summary>
        void RegisterViewWithRegion(string regionName, object view);
    }

    /// <summary>
    /// Region hosts are named in XAML with the attached RegionName property; a view registered under
    /// that name becomes the host's content, whichever of the two comes first.
    /// </summary>
    [Export(typeof(IRegionManager))]
    public class RegionManager : IRegionManager
    {
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        private static readonly Dictionary<string, ContentControl> _hosts = new Dictionary<string, ContentControl>();
        private static readonly Dictionary<string, object> _views = new Dictionary<string, object>();

        public static string GetRegionName(DependencyObject element)
        {
            return (string)element.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject element, string regionName)
        {
            element.SetValue(RegionNameProperty, regionName);
        }

        public void RegisterViewWithRegion(string regionName, object view)
        {
            _views[regionName] = view;
            Place(regionName);
        }

        private static void OnRegionNameChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            if (element is ContentControl host && e.NewValue is string regionName)
            {
                _hosts[regionName] = host;
                Place(regionName);
            }
        }

        private static void Place(string regionName)
        {
            if (_hosts.TryGetValue(regionName, out ContentControl host) && _views.TryGetValue(regionName, out object view))
            {
                host.Content = view;
            }
        }
    }

    /// <summary>
    /// Orders views that share a place, such as the program's tabs; hints compare as text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ViewSortHintAttribute : Attribute
    {
        public ViewSortHintAttribute(string hint)
        {
            Hint = hint;
        }

        public string Hint { get; private set; }
    }
}
