/*
 * Chooses which detail page the blade's frame shows each time the set of selected map objects
 * changes. Assigning a different collection to MapObjects raises the changing notification, stores
 * the value, starts navigation without awaiting it and then raises the changed notification.
 * Navigation runs on the UI sync provider's queue and reads MapObjects when it actually runs, not
 * when it was queued. IsSelected ends up true when a page was shown and false when nothing is
 * selected. The factory pairs services from the container with a frame container supplied per
 * blade.
 */
using System.Collections;
using System.Diagnostics;

using Microsoft.Extensions.DependencyInjection;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

using ReactiveUI;

using TectonicWinUI.Models.MapObjects;
using Microsoft.Extensions.Logging;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;

[WinRT.GeneratedBindableCustomProperty]
public partial class MapObjectDetailsVM : ReactiveObject
{
	public delegate MapObjectDetailsVM Factory(IFrameContainer frameContainer);

	/// <summary>
	/// ActivatorUtilities resolves every other constructor argument from services on each call,
	/// while the frame container passed to the returned delegate fills the IFrameContainer
	/// parameter.
	/// </summary>
	public static Factory CreateFactory(IServiceProvider services)
	{
		var create = ActivatorUtilities.CreateFactory<MapObjectDetailsVM>([typeof(IFrameContainer)]);
		return (IFrameContainer frameContainer) => create(services, [frameContainer]);
	}

	public MapObjectDetailsVM(ILanviTixLogger logger, IFrameContainer frameContainer, IWinUISyncProvider winUISyncProvider, ITectonicSettings tectonicSettings)
	{
		FrameContainer = frameContainer;
		Logger = logger;
		WinUISyncProvider = winUISyncProvider;
		TectonicSettings = tectonicSettings;
	}


	public ITectonicSettings TectonicSettings { get; }

	ILanviTixLogger _Logger;
	public ILanviTixLogger Logger
	{
		get => _Logger;
		set => this.RaiseAndSetIfChanged(ref _Logger, value);
	}


	IEnumerable<IMapObject>? _MapObjects;
	public IEnumerable<IMapObject>? MapObjects
	{
		get => _MapObjects;
		set
		{
			// The default comparer calls Equals, so assigning the same instance is a no-op, while
			// a new collection holding the same items still triggers navigation unless its type
			// overrides Equals.
			if (EqualityComparer<IEnumerable<IMapObject>?>.Default.Equals(_MapObjects, value))
			{
				return;
			}

			this.RaisePropertyChanging();

			_MapObjects = value;

			// Navigation is only queued here, so subscribers that see the changed notification
			// cannot assume the new page is already shown.
			OnMapObjectsChanged(value);
			this.RaisePropertyChanged();
		}
	}


	bool _IsSelected;
	public bool IsSelected
	{
		get => _IsSelected;
		set => this.RaiseAndSetIfChanged(ref _IsSelected, value);
	}

	public IFrameContainer FrameContainer { get; }
	public IWinUISyncProvider WinUISyncProvider { get; }

	void OnMapObjectsChanged(IEnumerable<IMapObject>? value)
	{
		NavigateToBestPageAsync().FireAndForget();
	}

	async Task NavigateToBestPageAsync()
	{
		await WinUISyncProvider.EnqueueAsync(() =>
		{
			FrameContainer.ClearBackStack();

			// Count() enumerates the sequence, and a null MapObjects gives null here, which is not
			// equal to 1.
			if (MapObjects?.Count() == 1)
			{
				IMapObject mapObject = MapObjects.First();

				// Navigate to URL-backed pages
				if (UrlBackedDetailRouter.TryNavigate(FrameContainer, mapObject, TectonicSettings))
				{
					IsSelected = true;
				}
				else if (mapObject is UserPhotoObjectMapObject && mapObject is not PhotoObjectMapObject)
				{
					FrameContainer.Navigate<MyPicturesPage>();
					IsSelected = true;
				}
				else
				{
					if (MapObjectDetailHelper.NavigateToRelatedPage(FrameContainer, mapObject))
					{
						IsSelected = true;

					}
					else
					{
						// On this path IsSelected keeps its previous value.
						string msg = $"Could not navigate to {MapObjects.First().GetType()} related Page in MapObjectDetailDefaultPageVM";
						Logger.LogInformation(msg);

						if (Debugger.IsAttached)
						{
							Debugger.Break();
						}
					}
				}
			}
			else if (MapObjects is not null && MapObjects.Count() != 0)
			{
				FrameContainer.Navigate(typeof(MapObjectDetailDefaultPage));
				IsSelected = true;
			}
			else
			{
				IsSelected = false;
			}
			// The back stack is cleared before and after navigating, so going back never returns
			// to a previous object's page.
			FrameContainer.ClearBackStack();
		});
	}
}
