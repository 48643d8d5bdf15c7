// Stand-in for Xceed.Wpf.Toolkit: the xmlns URL the XAML uses (no type of it is used yet by the parts covered).
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
