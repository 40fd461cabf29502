/*
 * Holds the state of a labelled text input and validates its Text. The result is exposed as a
 * border thickness and an IsInvalid flag. Each setter that affects validation re-raises both
 * derived properties, so a bound view redraws the border as the user types.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Core.StaticHelpers;
using ReactiveUI;
using System;
using System.Text.RegularExpressions;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls
{
    public partial class TextInputVM : ReactiveObject
    {
        private string _Title;
        public string Title
        {
            get => _Title;
            set => this.RaiseAndSetIfChanged(ref _Title, value);
        }



        private string _Text;
        public string Text
        {
            get => _Text;
            set => this.RaiseAndSetIfChangedAlso(ref _Text, value, [nameof(RequiredThickness), nameof(IsInvalid)]);
        }




        private string _RegexPattern;
        public string RegexPattern
        {
            get => _RegexPattern;
            set => this.RaiseAndSetIfChangedAlso(ref _RegexPattern, value, [nameof(RequiredThickness), nameof(IsInvalid)]);
        }



        private string _PlaceholderText;
        public string PlaceholderText
        {
            get => _PlaceholderText;
            set => this.RaiseAndSetIfChanged(ref _PlaceholderText, value);
        }



        private bool _AcceptsReturn;
        public bool AcceptsReturn
        {
            get => _AcceptsReturn;
            set => this.RaiseAndSetIfChanged(ref _AcceptsReturn, value);
        }



        private Func<string, (bool, string)> _RequiredFunc;
        public Func<string, (bool, string)> RequiredFunc
        {
            get => _RequiredFunc;
            set => this.RaiseAndSetIfChangedAlso(ref _RequiredFunc, value, [nameof(RequiredThickness), nameof(IsInvalid)]);
        }



        private string _UnsuccessRequiredMessage;
        public string UnsuccessRequiredMessage
        {
            get => _UnsuccessRequiredMessage;
            set => this.RaiseAndSetIfChanged(ref _UnsuccessRequiredMessage, value);
        }



        protected readonly Thickness showThickness = new Thickness(3, 3, 3, 3);
        protected readonly Thickness hideThickness = new Thickness(0, 0, 0, 0);
        /// <summary>
        /// Only the first rule present applies, in this order: RegexPattern, then RequiredFunc,
        /// then non-blank text. Null Text counts as empty. Regex.Match succeeds on a match
        /// anywhere, so the pattern \d accepts "ab1" unless it is anchored. Example: with no
        /// pattern or function, Text of two spaces gives showThickness.
        /// </summary>
        public Thickness RequiredThickness
        {
            get
            {
                if (RegexPattern != null)
                {
                    var match = Regex.Match(Text ?? "", RegexPattern);
                    if (!match.Success) return showThickness;
                    return hideThickness;
                }
                // Reading this property calls RequiredFunc and sets UnsuccessRequiredMessage as a
                // side effect. When a regex is present, the message is left as it was.
                if (RequiredFunc != null)
                {
                    (bool, string) result = RequiredFunc(Text ?? "");
                    if (result.Item1) { UnsuccessRequiredMessage = null; return hideThickness; }
                    UnsuccessRequiredMessage = result.Item2; return showThickness;
                }

                //формула по умолчанию -- не пустая строка
                if (string.IsNullOrWhiteSpace(Text))return showThickness;
                return hideThickness;
            }
        }



        /// <summary>
        /// Evaluates RequiredThickness again, so RequiredFunc runs once more on each read.
        /// </summary>
        public bool IsInvalid => RequiredThickness.Equals(hideThickness) == false;



        private Style _TextBlockStyle;
        public Style TextBlockStyle
        {
            get => _TextBlockStyle;
            set => this.RaiseAndSetIfChanged(ref _TextBlockStyle, value);
        }
    }
}
