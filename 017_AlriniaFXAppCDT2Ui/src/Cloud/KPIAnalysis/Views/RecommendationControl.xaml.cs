using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.Views
{
    /// <summary>
    /// Interaction logic for RecommendationControl.xaml.
    /// </summary>
    public partial class RecommendationControl : UserControl
    {
        #region Dependency properties

        /// <summary>
        /// Identifies <see cref="Title"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title),
            typeof(string),
            typeof(RecommendationControl),
            new PropertyMetadata(null));

        /// <summary>
        /// Identifies <see cref="Color"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register(
            nameof(Color),
            typeof(TrafficLightColor),
            typeof(RecommendationControl),
            new PropertyMetadata(TrafficLightColor.None));

        /// <summary>
        /// Identifies <see cref="Text"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(RecommendationControl),
            new PropertyMetadata(null));

        /// <summary>
        /// Identifies <see cref="RuleId"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty RuleIdProperty = DependencyProperty.Register(
            nameof(RuleId),
            typeof(string),
            typeof(RecommendationControl),
            new PropertyMetadata(null));

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecommendationControl"/> class.
        /// </summary>
        public RecommendationControl()
        {
            // InitializeComponent must run first so the named root and the empty Grid exist before
            // any property set from XAML or code reaches the control.
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="Title"/>.
        /// </summary>
        public string Title
        {
            // An unset title reads as null, since the registered default is null; consumers must
            // handle that case.
            get => (string)this.GetValue(TitleProperty);
            // Setting through SetValue, not a field, lets bindings, styles and change notification
            // in WPF take effect.
            set => this.SetValue(TitleProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="Color"/>.
        /// </summary>
        public TrafficLightColor Color
        {
            // The cast is safe because the property is registered as TrafficLightColor with a
            // default of None, so an unset colour reads as None rather than failing.
            get => (TrafficLightColor)this.GetValue(ColorProperty);
            set => this.SetValue(ColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="Text"/>.
        /// </summary>
        public string Text
        {
            // Like Title, an unset text reads as null.
            get => (string)this.GetValue(TextProperty);
            set => this.SetValue(TextProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="RuleId"/>.
        /// </summary>
        public string RuleId
        {
            // RuleId is a plain string with a null default; no format or uniqueness is enforced
            // here.
            get => (string)this.GetValue(RuleIdProperty);
            set => this.SetValue(RuleIdProperty, value);
        }

        #endregion
    }
}
