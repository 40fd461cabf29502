/*
 * Drives the pictures hub page of the upload-options blade: it supplies a localized title and
 * three commands that each switch the shared frame to one picture list (own, top or nearby
 * pictures). The frame, photo-share service and manager go to the base class, and only the string
 * resource lookup is kept here.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

public partial class ImagesPageVM : UploadOptionsPageVM
{
    public IStringResourceObtainer StringResourceObtainer { get; }

    public ImagesPageVM(IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager)
		:  base(frameContainer, photoShareService, photoShareManager)
    {
        StringResourceObtainer = stringResourceObtainer;
    }

	/// <summary>
	/// Looks up the "Title" entry under the ImagesPage key and passes "Pictures" as the fallback
	/// value.
	/// </summary>
	public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(ImagesPage), "Title", "Pictures");

	[RelayCommand]
	public async Task GotoImagesPageAsync()
	{
		FrameContainer.Navigate<MyPicturesPage>();
	}

	[RelayCommand]
	public async Task GotoTopImagesPageAsync()
	{
		FrameContainer.Navigate<TopImagesPage>();
	}

	[RelayCommand]
	public async Task GotoNearybyImagesPageAsync()
	{
		FrameContainer.Navigate<NearByImagesPage>();
	}
}
