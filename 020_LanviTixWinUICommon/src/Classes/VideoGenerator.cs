/*
 * Turns a sequence of images into a video by wrapping each image as a timed clip in a Windows
 * MediaComposition and rendering that composition to a file. Bitmaps are first written out as
 * storage files through the injected provider and then passed to the storage-file overload, which
 * the path-based overload also calls. That overload builds the composition and starts the render
 * under a one-slot semaphore, then returns the running operation to the caller. The provider's
 * files are handed back once the operation reaches a final status.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Common.Interfaces.Services;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Media.Editing;
using Windows.Media.MediaProperties;
using Windows.Media.Transcoding;
using Windows.Storage;
using Windows.Storage.Streams;


namespace LanviTix.WinUI.Common.Classes
{





	public class VideoGenerator : IVideoGenerator
	{
		/// <summary>
		/// One slot, so only one call at a time can build a composition and start its render. The
		/// slot is released once RenderToFileAsync returns its operation, not when rendering ends.
		/// </summary>
		private SemaphoreSlim GenerateVideoFromImagesAsyncSemaphoreSlim = new SemaphoreSlim(1, 1);
		private readonly IBitmapIStorageIFileProvider bitmapStorageFileProvider;
		private readonly int imageCountLimit;

		public VideoGenerator(IBitmapIStorageIFileProvider bitmapStorageFileProvider = null, int imageCountLimit = 40)
		{
			if (bitmapStorageFileProvider is null)
			{
				// Falls back to a stream-based provider when the caller passes none.
				bitmapStorageFileProvider = new RandomAccessStreamStorageFileProvider();
			}
			this.bitmapStorageFileProvider = bitmapStorageFileProvider;
			// Values of 2 or less fall back to 40. For example, 2 becomes 40 and 3 stays 3.
			this.imageCountLimit = imageCountLimit > 2 ? imageCountLimit : 40;
		}

		public async Task<IAsyncOperationWithProgress<TranscodeFailureReason, double>> GenerateVideoFromImagesAsync(SoftwareBitmap[] bitmaps,
			string animationOutFileNamePath, TimeSpan frameDuration, Action<string, IAsyncOperationWithProgress<TranscodeFailureReason, double>, AsyncStatus> callback)
		{
			var storageFiles = new List<IStorageFile>();


			// Files are created in array order, and that order becomes the frame order of the
			// video.
			foreach (var bitmap in bitmaps)
			{
				var imageFile = await bitmapStorageFileProvider.GenerateStorageFileAsync(bitmap);
				storageFiles.Add(imageFile);
			}

			IAsyncOperationWithProgress<TranscodeFailureReason, double> result;


			// With the default limit of 40, 39 frames use the default profile, while 40 or more
			// get a WMV profile sized from the first bitmap. The limit is always at least 3, so
			// the array holds at least one bitmap in the else branch.
			if (storageFiles.Count < imageCountLimit)
			{
				var info = await GenerateVideoFromImagesAsync(storageFiles, animationOutFileNamePath, frameDuration);
				result = info;
			}
			else
			{
				var info = await GenerateVideoFromImagesAsync(storageFiles, animationOutFileNamePath, frameDuration, bitmaps.First().PixelWidth, bitmaps.First().PixelHeight);
				result = info;
			}


			// This handler is attached after the render has started. A WinRT async operation that
			// has already finished invokes a newly set Completed handler right away. The callback
			// runs first, and only then are the temporary files released.
			result.Completed = (info, status) =>
			{
				callback.Invoke(animationOutFileNamePath, info, status);

				if (status == AsyncStatus.Completed || status == AsyncStatus.Error || status == AsyncStatus.Canceled)
				{
					bitmapStorageFileProvider.ReleaseIStorageFileCreated(storageFiles);
				}
			}; ;


			return result;
		}

		/// <summary>
		/// Renders a UI element and saves it as a PNG named by filePath in the app's local data
		/// folder. Packaged apps use ApplicationData's LocalFolder. Unpackaged apps use a
		/// LocalState folder under the unpackaged local app data path.
		/// </summary>
		private async Task CaptureControlAsync(UIElement control, string filePath)
		{
			var renderTargetBitmap = new RenderTargetBitmap();
			await renderTargetBitmap.RenderAsync(control);

			// Convertir RenderTargetBitmap a SoftwareBitmap
			var pixelBuffer = (await renderTargetBitmap.GetPixelsAsync()).ToArray();

			StorageFile file;

			if (DeploymentHelper.IsPackaged)
			{
				file = await ApplicationData.Current.LocalFolder.CreateFileAsync(filePath, CreationCollisionOption.ReplaceExisting);
			}
			else
			{
				//https://learn.microsoft.com/fr-fr/windows/apps/design/app-settings/store-and-retrieve-app-data?source=recommendations#accessing-app-data
				var destinationPath = Path.Combine(SystemInformation.UnpackagedLocalAppDataPath, "LocalState");
				// Creates the folder if it is missing, because GetFolderFromPathAsync needs an
				// existing folder. It does nothing if the folder is already there.
				Directory.CreateDirectory(destinationPath);
				var localFolder = await StorageFolder.GetFolderFromPathAsync(destinationPath);
				file = await localFolder.CreateFileAsync(filePath, CreationCollisionOption.ReplaceExisting);
			}


			using (var stream = await file.OpenAsync(FileAccessMode.ReadWrite))
			{
				var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);
				// The pixels are BGRA8 with premultiplied alpha, which is the layout
				// GetPixelsAsync returns. The size comes from the rendered bitmap.
				encoder.SetPixelData(
					BitmapPixelFormat.Bgra8,
					BitmapAlphaMode.Premultiplied,
					(uint)renderTargetBitmap.PixelWidth,
					(uint)renderTargetBitmap.PixelHeight,
					96.0, // DPIX
					96.0, // DPIY
					pixelBuffer);

				await encoder.FlushAsync();
			}
		}

		/// <summary>
		/// Converts each render target to a SoftwareBitmap, writes it through the provider and adds
		/// it as a clip of frameDuration. Unlike the public overloads, this method awaits the
		/// render, so it returns only after the file is written.
		/// </summary>
		private async Task GenerateVideoFromRenderTargetBitmapsAsync(List<RenderTargetBitmap> renderTargetBitmaps, string outputFilePath, int framesPerSecond, TimeSpan frameDuration)
		{
			var composition = new MediaComposition();

			// Convertir cada RenderTargetBitmap a SoftwareBitmap y agregarlo a MediaComposition
			foreach (var renderTargetBitmap in renderTargetBitmaps)
			{
				var softwareBitmap = await ConvertRenderTargetBitmapToSoftwareBitmapAsync(renderTargetBitmap);

				// Crear un archivo de imagen a partir del SoftwareBitmap (necesario para MediaComposition)
				var imageFile = await bitmapStorageFileProvider.GenerateStorageFileAsync(softwareBitmap);

				// Crear un MediaClip a partir del archivo de imagen y establecer su duración
				var mediaClip = await MediaClip.CreateFromImageFileAsync(imageFile, frameDuration);

				// Agregar el MediaClip a la composición
				composition.Clips.Add(mediaClip);
			}

			// Especificar la salida del video
			if (System.IO.File.Exists(outputFilePath))
			{
				System.IO.File.Delete(outputFilePath);
			}

			// outputFilePath must be an absolute path, because GetFolderFromPathAsync works on
			// full folder paths.
			var outputDirectory = Path.GetDirectoryName(outputFilePath);
			var outputFileName = Path.GetFileName(outputFilePath);

			var localFolder = await StorageFolder.GetFolderFromPathAsync(outputDirectory);
			var outputFile = await localFolder.CreateFileAsync(outputFileName, CreationCollisionOption.ReplaceExisting);

			// Renderizar el video a un archivo
			var renderOperation = composition.RenderToFileAsync(outputFile, MediaTrimmingPreference.Precise);
			renderOperation.Progress = (info, progress) => { };
			renderOperation.Completed = (info, status) => { };

			await renderOperation;
		}

		private async Task<SoftwareBitmap> ConvertRenderTargetBitmapToSoftwareBitmapAsync(RenderTargetBitmap renderTargetBitmap)
		{
			var pixelBuffer = (await renderTargetBitmap.GetPixelsAsync()).ToArray();

			// Copies the captured buffer into a new SoftwareBitmap with the same size, format and
			// alpha mode as the capture.
			var softwareBitmap = SoftwareBitmap.CreateCopyFromBuffer(
				pixelBuffer.AsBuffer(),
				BitmapPixelFormat.Bgra8,
				renderTargetBitmap.PixelWidth,
				renderTargetBitmap.PixelHeight,
				BitmapAlphaMode.Premultiplied);

			return softwareBitmap;
		}

		/// <summary>
		/// Each file becomes one clip lasting frameDuration, in list order. Any existing output
		/// file is deleted before rendering. The operation is returned without being awaited, so
		/// the caller tracks progress and completion through it. Exceptions propagate after the
		/// finally block releases the semaphore.
		/// </summary>
		public async Task<IAsyncOperationWithProgress<TranscodeFailureReason, double>> GenerateVideoFromImagesAsync(List<IStorageFile> storageImageFiles, string outputFilePath, TimeSpan frameDuration, int? width = null, int? height = null)
		{
			await GenerateVideoFromImagesAsyncSemaphoreSlim.WaitAsync();
			try
			{
				var composition = new MediaComposition();

				for (var iImageFile = 0; iImageFile < storageImageFiles.Count; iImageFile++)
				{
					var storageImageFile = storageImageFiles[iImageFile];
					var mediaClip = await MediaClip.CreateFromImageFileAsync(storageImageFile, frameDuration);
					composition.Clips.Add(mediaClip);
				}

				if (System.IO.File.Exists(outputFilePath))
				{
					System.IO.File.Delete(outputFilePath);
				}

				var outputDirectory = Path.GetDirectoryName(outputFilePath);
				var outputFileName = Path.GetFileName(outputFilePath);

				var localFolder = await StorageFolder.GetFolderFromPathAsync(outputDirectory);
				var outputFile = await localFolder.CreateFileAsync(outputFileName, CreationCollisionOption.ReplaceExisting);

				IAsyncOperationWithProgress<TranscodeFailureReason, double> renderOperation;

				// A custom profile is used only when both sizes are given. If only one is given,
				// the default rendering path is used.
				if (width.HasValue && height.HasValue)
				{
					var profile = CreateEncodingProfileWmv(width.Value, height.Value);
					renderOperation = composition.RenderToFileAsync(outputFile, MediaTrimmingPreference.Precise, profile);
				}
				else
				{
					renderOperation = composition.RenderToFileAsync(outputFile, MediaTrimmingPreference.Precise);
				}

				return renderOperation;

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				GenerateVideoFromImagesAsyncSemaphoreSlim.Release();
			}



		}

		/// <summary>
		/// Builds on the HD1080p WMV preset, then replaces its frame size and bitrate. Odd sizes
		/// are rounded up to even ones, so 1001x751 becomes 1002x752.
		/// </summary>
		private MediaEncodingProfile CreateEncodingProfileWmv(int width, int height, int bitrate = 3000000)
		{
			var profile = MediaEncodingProfile.CreateWmv(VideoEncodingQuality.HD1080p);

			//Ancho y alto deben ser multiplos de 2
			if (width % 2 != 0) width++;
			if (height % 2 != 0) height++;

			profile.Video.Width = (uint)width;
			profile.Video.Height = (uint)height;
			profile.Video.Bitrate = (uint)bitrate;  // Aumenta el bitrate para mejorar la calidad.

			return profile;
		}

		/// <summary>
		/// Same approach on the AVI preset, with a higher default bitrate and no rounding of odd
		/// sizes.
		/// </summary>
		private MediaEncodingProfile CreateEncodingProfileAvi(int width, int height, int bitrate = 8000000)
		{
			var profile = MediaEncodingProfile.CreateAvi(VideoEncodingQuality.HD1080p);
			profile.Video.Width = (uint)width;
			profile.Video.Height = (uint)height;
			profile.Video.Bitrate = (uint)bitrate;  // Incrementa el bitrate para mejorar la calidad.

			return profile;
		}


		/// <summary>
		/// Resolves each path to a StorageFile in order, then delegates. The semaphore and the
		/// profile rule therefore apply exactly as in the storage-file overload.
		/// </summary>
		public async Task<IAsyncOperationWithProgress<TranscodeFailureReason, double>> GenerateVideoFromImagesAsync(List<string> imagePaths, string outputFilePath, TimeSpan frameDuration, int? width = null, int? height = null)
		{
			var storageImageFiles = new List<IStorageFile>();

			for (var iImageFile = 0; iImageFile < imagePaths.Count; iImageFile++)
			{
				var actualImagePath = imagePaths[iImageFile];
				var actualImage = await StorageFile.GetFileFromPathAsync(actualImagePath);
				storageImageFiles.Add(actualImage);

			}

			return await GenerateVideoFromImagesAsync(storageImageFiles, outputFilePath, frameDuration, width, height);

		}

	}
}
