/*
 * Turns a plugin's form schema into WinUI input controls, one row per field, and turns the user's
 * input back into a JSON object. The view builds every row first. It then links each field that
 * has a visible-when rule to the row that rule names, so a change of choice or check re-evaluates
 * that field's visibility at once. Each row keeps the control it displays apart from the element
 * it reads, and one reader per field kind produces either a JSON value or an error message.
 * Validate uses that reader to mark errors on visible rows, and Collect uses it to gather values,
 * leaving out fields that have none.
 */
using Acme.Core;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.WinUI.Resources.Controls;
using System.Globalization;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using WinRT;

namespace LanviTix.WinUI.Presentation.Services.PluginForms;

/// <summary>
/// Renders a <see cref="PluginFormSchema"/> as real controls and reads the values back.
/// </summary>
public sealed class PluginFormView
{
    /// <summary>
    /// One row per schema field, in schema order; that order sets both the on-screen order and the
    /// property order Collect produces.
    /// </summary>
    private readonly List<FieldRow> _rows;

    /// <param name="initialValues">An object whose properties match the schema field names (a previously
    /// collected configuration).</param>
    /// <param name="browseForFile">Picks a file, or null when there is no UI to pick one with.</param>
    public PluginFormView(PluginFormSchema schema, JsonNode? initialValues = null, Func<Task<string?>>? browseForFile = null)
    {
        Schema = schema;
        // Initial values are looked up by exact field name; when initialValues is not a JSON
        // object, every row starts from its defaults.
        _rows = schema.Fields.Select(field => new FieldRow(field,
            (initialValues as JsonObject)?[field.Name], browseForFile)).ToList();

        var stack = new StackPanel { Spacing = 12 };
        foreach (FieldRow row in _rows)
        {
            stack.Children.Add(row.Root);
        }
        Root = stack;

        // Wire the selection driver's rows only after every row exists, so a driver is always in hand.
        foreach (FieldRow dependent in _rows.Where(r => r.Field.VisibleWhenField != null))
        {
            // The driver is the first row whose name matches exactly. A rule naming no row leaves
            // the dependent visible, since rows start out visible.
            FieldRow? controller = _rows.FirstOrDefault(r => string.Equals(r.Field.Name, dependent.Field.VisibleWhenField, StringComparison.Ordinal));
            if (controller != null)
            {
                // Compares by exact ordinal match. A Boolean driver reports lowercase "true" or
                // "false", so a rule must spell its value that way. A driver of any other kind
                // reports null and never raises the event, so its dependent is shown only when the
                // required value is also null, and that is decided once here.
                void Apply()
                {
                    dependent.SetVisible(string.Equals(controller.CurrentChoice, dependent.Field.VisibleWhenValue, StringComparison.Ordinal));
                }
                controller.ChoiceChanged += (_, _) => Apply();
                // Run once now so that fields hidden by default start collapsed before the user
                // touches anything.
                Apply();
            }
        }
    }

    public PluginFormSchema Schema { get; }

    /// <summary>
    /// Built once in the constructor; no row is added or removed afterwards.
    /// </summary>
    public FrameworkElement Root { get; }

    /// <summary>Validates every visible field; marks failures inline. Returns true when the form is good.</summary>
    public bool Validate() => _rows.Where(row => row.IsVisible).Select(row => row.Validate()).Aggregate(true, (all, ok) => all && ok);

    /// <summary>The collected values as a JSON object, one property per field that has a value.</summary>
    public JsonObject Collect()
    {
        // Reads every row, hidden ones included, without validating first. A field whose input
        // fails its check yields no value and is simply missing, while a Boolean row always
        // contributes true or false.
        var result = new JsonObject();
        foreach (FieldRow row in _rows)
        {
            JsonNode? value = row.GetValue();
            // Null means empty or invalid; skipping it keeps the property out rather than writing
            // a JSON null.
            if (value != null)
            {
                result[row.Field.Name] = value;
            }
        }
        return result;
    }

    /// <summary>
    /// Owns one field's label, input and optional description, and knows how to read that input
    /// back. Root is the labelled block, _frame wraps the control to show an inline error, and
    /// _input is the element the reader casts. That element can differ from the displayed control,
    /// as in the slider and file-browse layouts.
    /// </summary>
    private sealed class FieldRow
    {
        private readonly ValidatedField _frame;
        private readonly FrameworkElement _input;
        private readonly string? _savedSecret;   // a kept secret, so an untouched field can keep it

        public FieldRow(PluginFormField field, JsonNode? initial, Func<Task<string?>>? browseForFile)
        {
            Field = field;
            // Kept only for Secret fields. When initial holds no string this stays null, and the
            // box then shows no "(unchanged)" placeholder.
            _savedSecret = field.Kind == PluginFormFieldKind.Secret ? TryString(initial) : null;
            // A secret never shows its saved value: it comes back as the mask so the user keeps or replaces it.
            (FrameworkElement control, FrameworkElement input) = BuildControl(field, field.Kind == PluginFormFieldKind.Secret ? null : initial, _savedSecret != null, browseForFile);
            _input = input;
            // The frame hosts the displayed control and carries the error text that Validate sets
            // and SetVisible clears.
            _frame = new ValidatedField { Content = control };

            var rows = new StackPanel { Spacing = 4 };
            rows.Children.Add(new TextBlock
            {
                Text = field.Required ? $"{field.Title} *" : field.Title,
                FontWeight = FontWeights.SemiBold,
            });
            rows.Children.Add(_frame);
            // A description that is empty or whitespace adds no line.
            if (!string.IsNullOrWhiteSpace(field.Description))
            {
                rows.Children.Add(new TextBlock { Text = field.Description, FontSize = 12, Opacity = 0.7, TextWrapping = TextWrapping.Wrap });
            }
            Root = rows;

            // Only the form that holds the rows can wire driver/dependents, once every row exists.
            // A ComboBox driver reveals controls by the choice it holds; a CheckBox driver reveals by Checked/Unchecked.
            if (_input is ComboBox choice && field.Kind == PluginFormFieldKind.SingleSelect)
            {
                // The event only announces the change; the form's handler reads CurrentChoice to
                // decide visibility.
                choice.SelectionChanged += (_, _) => ChoiceChanged?.Invoke(this, EventArgs.Empty);
            }
            else if (_input is CheckBox toggle && field.Kind == PluginFormFieldKind.Boolean)
            {
                // Both transitions must announce, because a dependent may be tied to either "true"
                // or "false".
                toggle.Checked += (_, _) => ChoiceChanged?.Invoke(this, EventArgs.Empty);
                toggle.Unchecked += (_, _) => ChoiceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public PluginFormField Field { get; }

        public FrameworkElement Root { get; }

        /// <summary>Fires when this field's value changes, so a dependent field can recompute visibility.</summary>
        public event EventHandler? ChoiceChanged;

        /// <summary>The current value of a driver field, rendered as a string the dependent rules compare against;
        /// null when the driver field's kind isn't supported as a driver.</summary>
        public string? CurrentChoice => Field.Kind switch
        {
            PluginFormFieldKind.SingleSelect => (_input as ComboBox)?.SelectedItem as string,
            PluginFormFieldKind.Boolean => ((_input as CheckBox)?.IsChecked ?? false) ? "true" : "false",
            _ => null,
        };

        /// <summary>
        /// Reflects the last SetVisible call, so rows with no visibility rule always count as
        /// visible.
        /// </summary>
        public bool IsVisible => Root.Visibility == Visibility.Visible;

        public void SetVisible(bool visible)
        {
            Root.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            if (!visible)
            {
                // A hidden row drops its error so it shows no stale message when revealed again;
                // Validate skips hidden rows in any case.
                _frame.ErrorMessage = null;
            }
        }

        public bool Validate()
        {
            // Validation and reading share one reader, so the check cannot disagree with what
            // Collect later stores.
            string? error = ReadValue().error;
            _frame.ErrorMessage = error;
            return error == null;
        }

        public JsonNode? GetValue() => ReadValue().value;

        /// <summary>
        /// Reads the input according to the field's kind and returns a value or an error, never
        /// both; (null, null) means an empty optional field. Each cast assumes the element that
        /// BuildControl returned as input for the same kind.
        /// </summary>
        private (JsonNode? value, string? error) ReadValue()
        {
            switch (Field.Kind)
            {
                case PluginFormFieldKind.Text:
                case PluginFormFieldKind.MultilineText:
                case PluginFormFieldKind.FilePath:
                    // Trimmed before the empty check and the pattern, so spaces alone count as
                    // empty and the stored text has no outer spaces.
                    string text = ((TextBox)_input).Text.Trim();
                    if (text.Length == 0)
                    {
                        return RequireOrEmpty();
                    }
                    if (Field.Pattern != null)
                    {
                        try
                        {
                            // The pattern can match anywhere in the text unless it anchors itself.
                            // The one-second limit keeps a costly pattern from stalling the UI,
                            // and a timeout is reported as a format error.
                            if (!Regex.IsMatch(text, Field.Pattern, RegexOptions.None, TimeSpan.FromSeconds(1)))
                            {
                                return (null, "This value is not in the expected format.");
                            }
                        }
                        catch (RegexMatchTimeoutException)
                        {
                            return (null, "This value is not in the expected format.");
                        }
                    }
                    return (JsonValue.Create(text), null);

                case PluginFormFieldKind.Url:
                    // Trimmed as for text; the stored value is the typed string, not the parsed
                    // Uri.
                    string url = ((TextBox)_input).Text.Trim();
                    if (url.Length == 0)
                    {
                        return RequireOrEmpty();
                    }
                    // Only absolute addresses pass, so a bare host name with no scheme is
                    // rejected.
                    if (!Uri.TryCreate(url, UriKind.Absolute, out _))
                    {
                        return (null, "Enter a valid URL (for example https://example.com).");
                    }
                    return (JsonValue.Create(url), null);

                case PluginFormFieldKind.Secret:
                    // Unlike text, the password is taken as typed, spaces included.
                    string secret = ((PasswordBox)_input).Password;
                    if (secret.Length == 0)
                    {
                        // an untouched secret keeps what was saved; replacing it on an edit doesn't force a retype
                        if (_savedSecret != null)
                        {
                            return (JsonValue.Create(_savedSecret), null);
                        }
                        return RequireOrEmpty();
                    }
                    return (JsonValue.Create(secret), null);

                case PluginFormFieldKind.Integer:
                    // NumberBox reports NaN when it is empty, which is treated as no value.
                    double whole = ((NumberBox)_input).Value;
                    if (double.IsNaN(whole))
                    {
                        return RequireOrEmpty();
                    }
                    // Any fractional part fails, since double.Epsilon is the smallest positive
                    // double. For example, 3.5 differs from its rounding by 0.5 and is rejected,
                    // while 4.0 differs by 0 and is stored as the long 4.
                    if (Math.Abs(whole - Math.Round(whole)) > double.Epsilon)
                    {
                        return (null, "Enter a whole number.");
                    }
                    return (JsonValue.Create((long)Math.Round(whole)), null);

                case PluginFormFieldKind.Number:
                    double number = ((NumberBox)_input).Value;
                    if (double.IsNaN(number))
                    {
                        return RequireOrEmpty();
                    }
                    // Stored as a double, with no whole-number check.
                    return (JsonValue.Create(number), null);

                case PluginFormFieldKind.Boolean:
                    // Never empty: an unset or indeterminate box counts as false, so a required
                    // flag always passes.
                    return (JsonValue.Create(((CheckBox)_input).IsChecked ?? false), null);

                case PluginFormFieldKind.SingleSelect:
                    // An item that is not a string reads as no selection.
                    string? option = ((ComboBox)_input).SelectedItem as string;
                    if (option == null)
                    {
                        return RequireOrEmpty();
                    }
                    return (JsonValue.Create(option), null);

                case PluginFormFieldKind.MultiSelect:
                    // Checked boxes are read in the order the options were added, and each box's
                    // label becomes one array element.
                    string[] chosen = ((StackPanel)_input).Children.OfType<CheckBox>()
                        .Where(box => box.IsChecked ?? false)
                        .Select(box => (string)box.Content).ToArray();
                    if (chosen.Length == 0)
                    {
                        return RequireOrEmpty();
                    }
                    return (new JsonArray(chosen.Select(p => (JsonNode?)JsonValue.Create(p)).ToArray()), null);

                case PluginFormFieldKind.Date:
                    DateTimeOffset? date = ((CalendarDatePicker)_input).Date;
                    if (date == null)
                    {
                        return RequireOrEmpty();
                    }
                    // Stored as year-month-day with invariant digits; the offset and the time of
                    // day are dropped.
                    return (JsonValue.Create(date.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)), null);

                case PluginFormFieldKind.Time:
                    TimeSpan? time = ((TimePicker)_input).SelectedTime;
                    if (time == null)
                    {
                        return RequireOrEmpty();
                    }
                    // hh here is the hours component of the span, so half past nine is written as
                    // "09:30".
                    return (JsonValue.Create(time.Value.ToString(@"hh\:mm", CultureInfo.InvariantCulture)), null);

                case PluginFormFieldKind.DateTime:
                    var parts = (StackPanel)_input;
                    DateTimeOffset? datePart = ((CalendarDatePicker)parts.Children[0]).Date;
                    TimeSpan? timePart = ((TimePicker)parts.Children[1]).SelectedTime;
                    // Neither part set counts as empty. One part without the other is an error, so
                    // a half-filled pair never becomes a value.
                    if (datePart == null && timePart == null)
                    {
                        return RequireOrEmpty();
                    }
                    if (datePart == null || timePart == null)
                    {
                        return (null, "Pick both a date and a time.");
                    }
                    // Joins the picked calendar day with the picked time. The result carries no
                    // offset, so it is a local wall-clock value.
                    var combined = datePart.Value.Date + timePart.Value;
                    return (JsonValue.Create(combined.ToString("yyyy-MM-dd'T'HH:mm", CultureInfo.InvariantCulture)), null);

                default:
                    // A kind this form doesn't know how to read (added later): no value and no error.
                    return (null, null);
            }
        }

        /// <summary>
        /// Shared by every kind's empty case: a required field turns emptiness into an error, and
        /// an optional one turns it into no value.
        /// </summary>
        private (JsonNode? value, string? error) RequireOrEmpty() => Field.Required ? (null, "This field is required.") : (null, null);

        /// <summary>
        /// Builds the displayed control and names the element ReadValue reads. The two are the same
        /// except in the slider and file-path layouts, where a grid is shown but the NumberBox or
        /// TextBox inside it is read. Start values come from initial and then field.Default, except
        /// that Date, Time, DateTime and MultiSelect use only initial.
        /// </summary>
        private static (FrameworkElement control, FrameworkElement input) BuildControl(PluginFormField field, JsonNode? initial, bool hasSavedSecret, Func<Task<string?>>? browseForFile)
        {
            switch (field.Kind)
            {
                case PluginFormFieldKind.Text:
                case PluginFormFieldKind.Url:
                {
                    // Url shares the plain text box; only ReadValue treats it differently.
                    var box = new TextBox { Text = TryString(initial) ?? TryString(field.Default) ?? string.Empty };
                    return (box, box);
                }
                case PluginFormFieldKind.MultilineText:
                {
                    var box = new TextBox
                    {
                        Text = TryString(initial) ?? TryString(field.Default) ?? string.Empty,
                        AcceptsReturn = true,
                        TextWrapping = TextWrapping.Wrap,
                        Height = 96,
                    };
                    return (box, box);
                }
                case PluginFormFieldKind.Secret:
                {
                    // No text is ever set, so the saved secret never reaches the screen; the
                    // placeholder only signals that leaving the box blank keeps it.
                    var box = new PasswordBox
                    {
                        PlaceholderText = hasSavedSecret ? "(unchanged)" : string.Empty,
                    };
                    return (box, box);
                }
                // Taken only when the schema asks for a slider. Both Minimum and Maximum must be
                // present, since they are read through the null-forgiving Value.
                case PluginFormFieldKind.Integer when field.UseSlider:
                {
                    // A number box and a slider over the same range; editing either moves the other.
                    var box = new NumberBox
                    {
                        SmallChange = field.SliderStep ?? 1,
                        SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
                        Minimum = field.Minimum!.Value,
                        Maximum = field.Maximum!.Value,
                        Value = TryDouble(initial) ?? TryDouble(field.Default) ?? field.Minimum.Value,
                        MinWidth = 120,
                        Margin = new Thickness(12, 0, 0, 0),
                    };
                    // Starts at the box's value, which falls back to Minimum when neither initial
                    // nor default holds a number.
                    var slider = new Slider
                    {
                        Minimum = field.Minimum.Value,
                        Maximum = field.Maximum.Value,
                        StepFrequency = field.SliderStep ?? 1,
                        SnapsTo = SliderSnapsTo.StepValues,
                        Value = box.Value,
                        VerticalAlignment = VerticalAlignment.Center,
                    };
                    // Tick marks appear only for a positive major unit; null, zero or a negative
                    // unit leaves the slider without ticks.
                    if (field.SliderMajorUnit is > 0)
                    {
                        slider.TickFrequency = field.SliderMajorUnit.Value;
                        slider.TickPlacement = TickPlacement.Outside;
                    }
                    // Dragging the slider writes into the box, which is the element ReadValue
                    // reads.
                    slider.ValueChanged += (_, args) => box.Value = args.NewValue;
                    box.ValueChanged += (_, args) =>
                    {
                        // Clearing the box gives NaN; the slider then keeps its last position
                        // instead of taking that value.
                        if (!double.IsNaN(args.NewValue))
                        {
                            slider.Value = args.NewValue;
                        }
                    };

                    var grid = new Grid();
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                    // The slider fills the stretching first column, and the box sits at its
                    // natural width on the right.
                    Grid.SetColumn(box, 1);
                    grid.Children.Add(slider);
                    grid.Children.Add(box);
                    // The grid is shown, but the box is returned as the input, so ReadValue's
                    // NumberBox cast holds.
                    return (grid, box);
                }
                case PluginFormFieldKind.Integer:
                case PluginFormFieldKind.Number:
                {
                    // Missing bounds widen the range to the full double range. With no start
                    // number the box begins empty as NaN, which ReadValue treats as no value.
                    var box = new NumberBox
                    {
                        SmallChange = field.Kind == PluginFormFieldKind.Integer ? 1 : 0.1,
                        SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
                        Minimum = field.Minimum ?? double.MinValue,
                        Maximum = field.Maximum ?? double.MaxValue,
                        Value = TryDouble(initial) ?? TryDouble(field.Default) ?? double.NaN,
                    };
                    return (box, box);
                }
                case PluginFormFieldKind.Boolean:
                {
                    // Falls back to unchecked when neither initial nor default is a Boolean.
                    var box = new CheckBox { IsChecked = TryBool(initial) ?? TryBool(field.Default) ?? false };
                    return (box, box);
                }
                case PluginFormFieldKind.SingleSelect:
                {
                    var combo = new ComboBox { ItemsSource = field.Options, MinWidth = 220 };
                    string? chosen = TryString(initial) ?? TryString(field.Default);
                    // A saved or default choice that is no longer among the options is dropped,
                    // leaving nothing selected.
                    if (chosen != null && field.Options.Contains(chosen))
                    {
                        combo.SelectedItem = chosen;
                    }
                    return (combo, combo);
                }
                case PluginFormFieldKind.MultiSelect:
                {
                    // Only an initial JSON array preselects boxes; non-string elements are
                    // skipped, and field.Default is not consulted.
                    var selected = initial is JsonArray array
                        ? new HashSet<string>(array.Select(TryString).Where(v => v != null)!, StringComparer.Ordinal)
                        : new HashSet<string>();
                    var panel = new StackPanel { Spacing = 2 };
                    foreach (string option in field.Options)
                    {
                        // Each option's text serves as the checkbox content, which ReadValue casts
                        // back to a string.
                        panel.Children.Add(new CheckBox { Content = option, IsChecked = selected.Contains(option) });
                    }
                    return (panel, panel);
                }
                case PluginFormFieldKind.Date:
                {
                    var picker = new CalendarDatePicker();
                    string? saved = TryString(initial);
                    // Only the exact format ReadValue writes is accepted, and AssumeLocal gives
                    // the parsed day the local offset. Any other text leaves the picker empty.
                    if (saved != null && DateTimeOffset.TryParseExact(saved, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTimeOffset date))
                    {
                        picker.Date = date;
                    }
                    return (picker, picker);
                }
                case PluginFormFieldKind.Time:
                {
                    var picker = new TimePicker();
                    string? saved = TryString(initial);
                    // Parses the same hh:mm form ReadValue writes; any other text leaves no time
                    // selected.
                    if (saved != null && TimeSpan.TryParseExact(saved, @"hh\:mm", CultureInfo.InvariantCulture, out TimeSpan parsed))
                    {
                        picker.SelectedTime = parsed;
                    }
                    return (picker, picker);
                }
                case PluginFormFieldKind.DateTime:
                {
                    var date = new CalendarDatePicker();
                    var time = new TimePicker { Margin = new Thickness(8, 0, 0, 0) };
                    string? saved = TryString(initial);
                    // Reads back the combined form ReadValue writes and splits it across the two
                    // pickers.
                    if (saved != null && DateTime.TryParseExact(saved, "yyyy-MM-dd'T'HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsed))
                    {
                        date.Date = new DateTimeOffset(parsed.Date);
                        time.SelectedTime = parsed.TimeOfDay;
                    }
                    // Date first, time second: ReadValue reads them by position, so this order
                    // must be kept.
                    var row = new StackPanel { Orientation = Orientation.Horizontal };
                    row.Children.Add(date);
                    row.Children.Add(time);
                    return (row, row);
                }
                case PluginFormFieldKind.FilePath:
                {
                    var box = new TextBox { Text = TryString(initial) ?? TryString(field.Default) ?? string.Empty };
                    var browse = new Button { Content = "Browse…", Margin = new Thickness(8, 0, 0, 0) };
                    // The handler catches every exception itself, since nothing awaits an async
                    // event handler. A failure is passed to LogException and the text is left as
                    // it was.
                    browse.Click += async (_, _) =>
                    {
                        try
                        {
                            // With no browse callback, the button stays on screen but does
                            // nothing.
                            if (browseForFile == null)
                            {
                                return;
                            }
                            string? picked = await browseForFile();
                            // A null or blank result keeps the current text.
                            if (!string.IsNullOrWhiteSpace(picked))
                            {
                                box.Text = picked;
                            }
                        }
                        catch (Exception ex)
                        {
                            ex.LogException();
                        }
                    };
                    var row = new Grid();
                    row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                    Grid.SetColumn(browse, 1);
                    row.Children.Add(box);
                    row.Children.Add(browse);
                    // The TextBox is the input, so a typed path and a browsed one are read the
                    // same way.
                    return (row, box);
                }
                default:
                {
                    // A kind added later and not handled here: an empty text box.
                    var box = new TextBox();
                    return (box, box);
                }
            }
        }

        /// <summary>
        /// These helpers turn a missing or non-matching node into null, so callers can chain
        /// fallbacks with ??.
        /// </summary>
        private static string? TryString(JsonNode? node) => JsonScalar.TryGetString(node, out string? text) ? text : null;

        private static double? TryDouble(JsonNode? node) => JsonScalar.TryGetDouble(node, out double number) ? number : null;

        private static bool? TryBool(JsonNode? node) => JsonScalar.TryGetBoolean(node, out bool flag) ? flag : null;
    }
}
