using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Core.Models.PhotoShare;

namespace LanviTix.WinUI.Core.Interfaces;

/// <summary>
/// Defines the contract for picture information (image) entities.
/// </summary>
public interface IPictureInfo : INotifyPropertyChanged {
    /// <summary>
    /// The identifier of the picture.
    /// </summary>
    string Id { get; }

    /// <summary>
    /// A scaled image of the picture data, for a Thumbnail on screens
    /// where an Image is shown.
    /// </summary>
    ImageSource ThumbnailImageSource { get; set; }

    /// <summary>
    /// The metadata of the Image.
    /// </summary>
    PhotoDataResponse Data { get; set; }

    /// <summary>
    /// Async method to Retrieve the photo metadata.
    /// </summary>
    Task RetrievePhotoDataAsync();

    /// <summary>
    /// Async method to Retrieve the like status.
    /// </summary>
    Task RetrievePhotoLikeVoteAsync();

    /// <summary>
    /// Exeutes Like /Un-Like Vote. 
    /// </summary>
    IAsyncRelayCommand LikeCommand { get; }

    /// <summary>
    /// Enables the Like toggle control.
    /// </summary>
    bool IsEnabledLikeCommand { get; }

    /// <summary>
    /// whether the is like/unlike is set to like for the user or not.
    /// </summary>
    bool IsLikedOn { get; }

    /// <summary>
    /// placeholder for a list of PhotoShareComments
    /// </summary>
    ObservableCollection<PhotoShareCommentResponse> Comments { get; }

    /// <summary>
    /// Executes the show (i.e. hide if already set) comments command.
    /// </summary>
    IAsyncRelayCommand ExecuteCommentsCommand { get; }

    /// <summary>
    /// Enables the commands /list controls.
    /// </summary>
    Visibility CommentsVisibility { get; }

    /// <summary>
    /// Spans the image grid columns when likes and comments are hidden.
    /// </summary>
    int ImageGridColumn { get; }

    /// <summary>
    /// Async method to Add new Photoshare Comment.
    /// </summary>
    Task AddNewCommentAsync(string message);
}
