// Stand-in for Xceed.Wpf.Toolkit: the xmlns URL the XAML uses (mapped onto the stand-in namespace).
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
