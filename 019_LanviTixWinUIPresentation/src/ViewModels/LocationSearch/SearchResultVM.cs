/*
 * Pairs one fuzzy search result with the command its list item runs on click; both properties
 * raise change notification only when a new, different value is set.
 */
using AzureMapsToolkit.Search;
using ReactiveUI;
using System.Windows.Input;

namespace LanviTix.WinUI.Presentation.ViewModels.LocationSearch;

public class SearchResultVM : ReactiveObject
{
    public SearchResultVM(SearchFuzzyResult result, ICommand clickCommand)
    {
        Result = result;
        ClickCommand = clickCommand;
    }

    public SearchFuzzyResult Result
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public ICommand ClickCommand
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
}
