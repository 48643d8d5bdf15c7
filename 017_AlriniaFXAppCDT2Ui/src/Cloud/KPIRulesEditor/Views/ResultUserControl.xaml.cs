/*
 * Shows one rule result through three bindable dependency properties: Title, Color and Text. Each
 * CLR property only reads or writes its registered value, so bindings and styles go through the
 * dependency property system.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIRulesEditor.Views;

public partial class ResultUserControl : UserControl
{
    /// <summary>
    /// Registered without metadata, so Title and Text default to null and Color to its type's
    /// default value. No callback runs when a value changes.
    /// </summary>
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(ResultUserControl));

    public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(TrafficLightColor), typeof(ResultUserControl));

    public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(ResultUserControl));

    public string Title
    {
        get
        {
            return (string)GetValue(TitleProperty);
        }
        set
        {
            SetValue(TitleProperty, value);
        }
    }

    public TrafficLightColor Color
    {
        get
        {
            return (TrafficLightColor)GetValue(ColorProperty);
        }
        set
        {
            SetValue(ColorProperty, value);
        }
    }

    public string Text
    {
        get
        {
            return (string)GetValue(TextProperty);
        }
        set
        {
            SetValue(TextProperty, value);
        }
    }

    public ResultUserControl()
    {
        InitializeComponent();
    }
}
