// Stand-in for the client's SVGImage control (TalraLio.Client.Common.UI.SVG), which draws an SVG
// image from a pack URI. Rendering is not rebuilt: the control keeps its source only.
using System;
using System.Windows;
using System.Windows.Controls;

namespace TalraLio.Client.Common.UI.SVG
{
    public class SVGImage : Control
    {
        public static readonly DependencyProperty UriSourceProperty =
            DependencyProperty.Register(nameof(UriSource), typeof(Uri), typeof(SVGImage));

        public Uri UriSource
        {
            get { return (Uri)GetValue(UriSourceProperty); }
            set { SetValue(UriSourceProperty, value); }
        }
    }
}
