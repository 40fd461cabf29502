/*
 * Drives a single photo viewer. Assigning PictureInfo shows the viewer, subscribes to that
 * picture's changes and starts loading its data and like vote. Close hides the viewer and drops
 * the picture. The visibility properties derive from IsSelected and from whether the picture's
 * Data has arrived, with a loading state shown until it does. Comments typed into NewComment are
 * sent through the picture. Logger and StringResourceObtainer are set from outside after
 * construction.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls
{
    public partial class SinglePhotoViewerVM : ReactiveObject, ISinglePhotoViewer
    {
        private IPictureInfo _PictureInfo;
        public IPictureInfo PictureInfo
        {
            get => _PictureInfo;
            set
            {
                // Assigning the same instance again returns here, so it neither resubscribes nor
                // reloads data.
                if (EqualityComparer<IPictureInfo>.Default.Equals(_PictureInfo, value)) return;
                var oldValue = _PictureInfo;
                this.RaisePropertyChanging(nameof(PictureInfo));
                _PictureInfo = value;
                // The change handler runs between PropertyChanging and PropertyChanged. It
                // contains no await, so the event handlers are already swapped by the time
                // PropertyChanged is raised.
                OnPictureInfoChanged(oldValue, value);
                this.RaisePropertyChanged(nameof(PictureInfo));
            }
        }


        /// <summary>
        /// These two are always opposite: no picture or null Data shows loading, otherwise the
        /// content shows.
        /// </summary>
        public Visibility ContentGridVisibility => PictureInfo?.Data != null ? Visibility.Visible : Visibility.Collapsed;
        public Visibility LoadingVisibility => PictureInfo?.Data is null ? Visibility.Visible : Visibility.Collapsed;


        private void OnPictureInfoChanged(IPictureInfo oldValue, IPictureInfo newValue)
        {
            OnPictureInfoChangedAsync(oldValue, newValue).FireAndForget();
        }


        private async Task OnPictureInfoChangedAsync(IPictureInfo oldValue, IPictureInfo newValue)
        {
            // Detaching the old picture stops its later Data changes from updating visibility for
            // a picture that is no longer displayed.
            if (oldValue is not null)
            { oldValue.PropertyChanged -= PictureInfo_PropertyChanged; }

            this.IsSelected = newValue is not null;

            if (newValue is not null)
            {
                // Raised before loading starts, so the view shows the loading state while Data is
                // still null.
                this.RaisePropertyChanged(nameof(ContentGridVisibility));
                this.RaisePropertyChanged(nameof(LoadingVisibility));

                newValue.PropertyChanged += PictureInfo_PropertyChanged;
                // Both retrievals start without being awaited. The arrival of Data is picked up by
                // PictureInfo_PropertyChanged.
                newValue.RetrievePhotoDataAsync().FireAndForget();
                newValue.RetrievePhotoLikeVoteAsync().FireAndForget();
            }
        }


        private void PictureInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IPictureInfo.Data))
            {
                this.RaisePropertyChanged(nameof(ContentGridVisibility));
                this.RaisePropertyChanged(nameof(LoadingVisibility));
            }
        }


        public Visibility SinglePhotoViewerVisibility => IsSelected ? Visibility.Visible : Visibility.Collapsed;


        private bool _IsSelected;
        public bool IsSelected
        {
            get => _IsSelected;
            set => this.RaiseAndSetIfChangedAlso(ref _IsSelected, value, [nameof(SinglePhotoViewerVisibility)]);
        }


        /// <summary>
        /// Generates CloseCommand. Clearing PictureInfo also unsubscribes from the picture.
        /// </summary>
        [RelayCommand]
        public void Close()
        {
            IsSelected = false;
            PictureInfo = null;
        }


        private string _NewComment;
        public string NewComment
        {
            get => _NewComment;
            set => this.RaiseAndSetIfChangedAlso(ref _NewComment, value, [nameof(IsEnabledAddNewCommentButton)]);
        }


        public bool IsEnabledAddNewCommentButton => PictureInfo != null && !string.IsNullOrEmpty(NewComment);


        [RelayCommand]
        public async Task AddNewCommentAsync()
        {
            try
            {
                // NewComment is cleared only after a successful send, so the text stays in place
                // when the call throws and the error is logged.
                await PictureInfo.AddNewCommentAsync(NewComment);
                NewComment = null;
            }
            catch (Exception ex)
            { Logger.LogError(ex, "SinglePhotoViewerVM->AddNewCommentAsync"); }
        }


        private ILanviTixLogger _Logger;
        public ILanviTixLogger Logger
        {
            get => _Logger;
            set => this.RaiseAndSetIfChanged(ref _Logger, value);
        }


        private IStringResourceObtainer _StringResourceObtainer;
        public IStringResourceObtainer StringResourceObtainer
        {
            get => _StringResourceObtainer;
            set => this.RaiseAndSetIfChangedAlso(ref _StringResourceObtainer, value, [nameof(AddACommentPlaceholderText)]);
        }


        /// <summary>
        /// Falls back to the default text both when no obtainer is set and when the lookup returns
        /// null.
        /// </summary>
        public string AddACommentPlaceholderText => StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("SinglePhotoViewer", "AddComment", "Add comment") ?? "Add comment";
    }
}
