/*
 * Backs the "my images" page of the upload-options blade by holding a photo provider built from
 * the current photo-share service, plus a localized title. Any PropertyChanged event that names
 * PhotoShareService rebuilds the provider. Provider is null while no service is set, so views
 * bound to it get a fresh source after each service change.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using LanviTix.Core.Interfaces;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

public partial class MyPicturesPageVM : UploadOptionsPageVM
{
    public IStringResourceObtainer StringResourceObtainer { get; }
    public IClientSettings ClientSettings { get; }

    public MyPicturesPageVM(IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, IFrameContainer frameContainer, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager)
		:  base(frameContainer, photoShareService, photoShareManager)
    {
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
		PropertyChanged += MyPicturesPageVM_PropertyChanged;
		// The handler is called once by hand because the subscription only catches later changes;
		// this builds the first Provider from the service given to the base constructor.
		MyPicturesPageVM_PropertyChanged(this, new PropertyChangedEventArgs(nameof(PhotoShareService)));
    }

	private void MyPicturesPageVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(PhotoShareService))
		{
			Provider = PhotoShareService != null ? new MyImagesPhotoProvider(PhotoShareService) : null;
		}
	}

	public override string Title
	{
		get{
			var title = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(MyPicturesPage), "Title", "My Images");

			return title;
		}
	}

	/// <summary>
	/// RaiseAndSetIfChanged raises PropertyChanged only when the new provider differs from the
	/// stored one.
	/// </summary>
	public IPhotoProvider? Provider { get; set => this.RaiseAndSetIfChanged(ref field, value); }
}
