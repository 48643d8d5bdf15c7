/*
 * Models the parts of a firmware rule for a WPF editor. An abstract base holds display text,
 * tooltip, selection, validity and highlight state, and reports each change through
 * PropertyChanged. The expression subclass binds one part to a parameter number. ParameterIdNumber
 * and SelectedParameter keep each other in step. A change of number then uses the UI dispatcher to
 * dispose the old Expression and build a new one from the repository. The new Expression's events
 * drive DisplayNameMain, DisplayNameMinor, ExpressionString and IsValid. GetParsableString turns
 * the part into rule text.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

/// <summary>
/// Represents a single part of a firmware rule.
/// </summary>
public abstract class FirmwareRulePart : INotifyPropertyChanged, IDisposable
{
    #region Properties

    #region Fields

    private string _displayNameMain;
    private string _displayNameMinor;
    private string _toolTip;
    private bool _isSelected;
    private bool _isValid;
    private bool _isHighlighted;

    #endregion Fields

    /// <summary>
    /// Gets or sets the display name.
    /// </summary>
    public string DisplayNameMain
    {
        get => _displayNameMain;
        set
        {
            // Every setter in this file returns early on an unchanged value, so bound views get no
            // redundant notifications and the paired setters below stop calling each other.
            if (value == _displayNameMain)
                return;

            _displayNameMain = value;
            RaisePropertyChanged(nameof(DisplayNameMain));
        }
    }

    /// <summary>
    /// Gets or sets the secondary display name.
    /// </summary>
    public string DisplayNameMinor
    {
        get => _displayNameMinor;
        set
        {
            if (value == _displayNameMinor)
                return;

            _displayNameMinor = value;
            RaisePropertyChanged(nameof(DisplayNameMinor));
        }
    }

    /// <summary>
    /// Gets or sets the tool tip text for this element.
    /// </summary>
    public string ToolTip
    {
        get => _toolTip;
        set
        {
            if (value == _toolTip)
                return;

            _toolTip = value;
            RaisePropertyChanged(nameof(ToolTip));
        }
    }

    /// <summary>
    /// Gets or sets whether this part is selected.
    /// </summary>
    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            if (value == _isSelected)
                return;

            _isSelected = value;
            RaisePropertyChanged(nameof(IsSelected));
            // The extra event fires after PropertyChanged and carries the new value, so listeners
            // need not read the property back.
            IsSelectedChanged?.Invoke(this, value);
        }
    }

    /// <summary>
    /// Gets or sets whether this part is valid.
    /// </summary>
    public bool IsValid
    {
        get => _isValid;
        set
        {
            if (value == _isValid)
                return;

            _isValid = value;
            RaisePropertyChanged(nameof(IsValid));
            IsValidChanged?.Invoke(this, value);
        }
    }

    /// <summary>
    /// Gets or sets whether the part is highlighted in the UI.
    /// </summary>
    public bool IsHighlighted
    {
        get => _isHighlighted;
        set
        {
            if (value == _isHighlighted)
                return;

            _isHighlighted = value;
            RaisePropertyChanged(nameof(IsHighlighted));
        }
    }

    #endregion Properties

    #region Events

    public event EventHandler<bool> IsSelectedChanged;

    public event EventHandler<bool> IsValidChanged;

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion Events

    #region Public Methods

    /// <summary>
    /// Gets the parsable string of this part.
    /// </summary>
    public abstract string GetParsableString();

    /// <inheritdoc/>
    public virtual void Dispose() { }

    #endregion Public Methods

    #region Protected Methods

    /// <summary>
    /// CallerMemberName fills the name only when it is omitted; the setters here pass nameof
    /// explicitly.
    /// </summary>
    protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    #endregion Protected Methods
}

/// <summary>
/// Represents a firmware rule with expressions and operators.
/// </summary>
public class FirmwareRulePartExpression : FirmwareRulePart, IExpressionString
{
    #region Private Fields

    /// <summary>
    /// Holds the data object repository, which is used both to resolve SelectedParameter and to
    /// build the Expression.
    /// </summary>
    private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
    private string _expressionString;
    private ushort? _parameterIdNumber;
    private Expression _expression;
    private DataObjectRenlanix _selectedParameter;

    #endregion Private Fields

    #region Properties

    #region Fields

    /// <summary>
    /// The repository key for the current number, e.g. 12 gives "PRM_12"; with no number,
    /// concatenating null gives just "PRM_".
    /// </summary>
    private string ObjectId => ParameterIdPrefix + ParameterIdNumber;

    #endregion Fields

    /// <summary>
    /// Gets the prefix of parameter ids.
    /// </summary>
    public static string ParameterIdPrefix => "PRM_";

    /// <inheritdoc/>
    public string ExpressionString
    {
        get => _expressionString;
        private set
        {
            if (value == _expressionString)
                return;

            _expressionString = value;
            RaisePropertyChanged(nameof(ExpressionString));
            ExpressionStringChanged?.Invoke(this, value);
        }
    }

    /// <summary>
    /// Gets or sets the parameter id number.
    /// </summary>
    public ushort? ParameterIdNumber
    {
        get => _parameterIdNumber;
        set
        {
            // Comparing as int? treats two nulls as equal, so clearing an already empty number
            // does nothing.
            if ((int?)_parameterIdNumber == (int?)value)
                return;

            _parameterIdNumber = value;
            RaisePropertyChanged(nameof(ParameterIdNumber));
            // Only looks up a parameter when the selection does not already match. Otherwise,
            // setting SelectedParameter would call back into this setter, and the guard above ends
            // that loop.
            if (SelectedParameter?.ObjectIdNumber != value)
            {
                if (value.HasValue && _dataDefinitionService.DataObjectRepositoryRenlanix.TryGetRenlanix(DataObjectHelper.GetPRMIdentifier(value.Value), out var parameter))
                    SelectedParameter = parameter;
                else
                    SelectedParameter = null;
            }

            // Dispatcher.Invoke runs synchronously on the UI thread. The old Expression is
            // therefore unsubscribed and disposed before the rebuild below runs, so its handlers
            // cannot fire against the new state.
            System.Windows.Application.Current.Dispatcher.Invoke(DisposeExpression, System.Windows.Threading.DispatcherPriority.Input);
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                var dataObject = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(ObjectId);
                var dataObjectValid = dataObject != null;
                // Expression stays null when the number is cleared or the repository has no object
                // for ObjectId.
                Expression = value.HasValue && dataObjectValid ? Expression.Create(dataObject) : null;
                if (Expression != null)
                {
                    Expression.ExpressionStringChanged += OnExpressionExpressionStringChanged;
                    Expression.IsValidChanged += OnExpressionIsValidChanged;
                }
                // The Expression's events only report later changes, so both handlers are called
                // once by hand to bring the state up to date. With no Expression, the display
                // shows ObjectId, e.g. "PRM_12", and IsValid becomes false.
                OnExpressionExpressionStringChanged(null, Expression?.ExpressionString ?? ObjectId); // null: Not raised by event.
                OnExpressionIsValidChanged(null, Expression?.IsValid ?? false); // null: Not raised by event.
            }, System.Windows.Threading.DispatcherPriority.Background);
        }
    }

    /// <summary>
    /// Gets the dynamic expression for parameter rules.
    /// </summary>
    public Expression Expression
    {
        get => _expression;
        private set
        {
            if (value == _expression)
                return;

            _expression = value;
            RaisePropertyChanged(nameof(Expression));
        }
    }

    /// <summary>
    /// Gets or sets the selected parameter.
    /// </summary>
    public DataObjectRenlanix SelectedParameter
    {
        get => _selectedParameter;
        set
        {
            // A null value is ignored, so the previous selection is kept; assigning the current
            // object again also does nothing.
            if (value == null || value == _selectedParameter)
                return;

            _selectedParameter = value;
            RaisePropertyChanged(nameof(SelectedParameter));
            // Setting the number from the chosen object's ID starts the Expression rebuild in the
            // ParameterIdNumber setter. Its own selection check then finds a match and does not
            // assign SelectedParameter again.
            ParameterIdNumber = DataObjectHelper.GetDataObjectId(value.ID);
        }
    }

    #endregion Properties

    #region Events

    public event EventHandler<string> ExpressionStringChanged;

    #endregion Events

    #region Constructor

    public FirmwareRulePartExpression(DataDefinitionServiceRenlanix dataDefinitionService)
    {
        _dataDefinitionService = dataDefinitionService;
        // A new part shows only the prefix until a parameter number is set.
        DisplayNameMain = ParameterIdPrefix;
    }

    #endregion Constructor

    #region Public Methods

    /// <inheritdoc/>
    public override void Dispose()
    {
        // Releases the Expression and its event subscriptions before the base disposal.
        DisposeExpression();
        base.Dispose();
    }

    /// <inheritdoc/>
    public override string GetParsableString()
    {
        // With a missing or unknown parameter, Expression is null and the object id is used instead.
        return EscapeCharacters.EscapeSequenceExpression + (Expression?.GetParsableString() ?? ObjectId);
    }

    #endregion Public Methods

    #region Private Methods

    private void DisposeExpression()
    {
        if (Expression == null)
            return;

        // Handlers are detached before Dispose, so the disposed Expression cannot call back into
        // this part.
        Expression.ExpressionStringChanged -= OnExpressionExpressionStringChanged;
        Expression.IsValidChanged -= OnExpressionIsValidChanged;
        Expression?.Dispose();
        Expression = null;
    }

    private void OnExpressionIsValidChanged(object sender, bool e)
    {
        // Reads the Expression rather than the event argument, so validity turns false whenever no
        // Expression is attached.
        IsValid = Expression?.IsValid ?? false;
    }

    private void OnExpressionExpressionStringChanged(object sender, string e)
    {
        // ExpressionString wraps the text in brackets, e.g. "PRM_12" becomes "[PRM_12]".
        // DisplayNameMinor becomes null when there is no Expression.
        DisplayNameMain = e;
        DisplayNameMinor = Expression?.DataObject.DisplayName;
        ExpressionString = "[" + e + "]";
    }

    #endregion Private Methods
}
