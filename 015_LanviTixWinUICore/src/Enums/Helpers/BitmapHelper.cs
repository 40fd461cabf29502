/*
 * Stitches SoftwareBitmaps into one opaque BGRA8 image, either stacked top to bottom or laid side
 * by side, with a gap of the given number of pixels. It also builds per-frame sequences of such
 * images from several lists of bitmaps. GenerateCombinedBitmapsFromBitmapBitampList walks the
 * frame indexes of the longest list and passes each set to GenerateCombinedBitmapFromBitmaps,
 * which picks the portrait or the landscape stitcher. The two normalize methods stretch or thin
 * the lists to a common length. The returned bitmaps are new objects, and the inputs are left
 * undisposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Graphics.Imaging;

namespace LanviTix.WinUI.Core.Enums.Helpers;

public static class BitmapHelper
{
    /// <summary>
    /// isLandscape chooses the axis. True places bitmaps left to right with separator as a column
    /// gap, and false stacks them with separator as a row gap.
    /// </summary>
    public static SoftwareBitmap GenerateCombinedBitmapFromBitmaps(SoftwareBitmap[] bitmaps, bool isLandscape, int separator = 1)
    {
        if (isLandscape)
            return GenerateCombinedBitmapFromBitmapsLandscape(bitmaps, separator);
        else
            return GenerateCombinedBitmapFromBitmapsPortrait(bitmaps, separator);
    }

  #region Bitmap
    /// <summary>
    /// Stacks bitmaps top to bottom, each aligned to the left edge. horizontalHeightSeparator is
    /// the number of blank rows between neighbours.
    /// </summary>
    public static SoftwareBitmap GenerateCombinedBitmapFromBitmapsPortrait(
    SoftwareBitmap[] bitmaps,
    int horizontalHeightSeparator = 1)
    {
        // Arguments are checked before any conversion, so a null array, an empty array, a negative
        // separator or a null entry throws without creating intermediates.
        ArgumentNullException.ThrowIfNull(bitmaps);

        if (bitmaps.Length == 0)
        {
            throw new ArgumentException("At least one bitmap is required.", nameof(bitmaps));
        }

        if (horizontalHeightSeparator < 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(horizontalHeightSeparator),
                "Separator height cannot be negative.");
        }

        if (bitmaps.Any(bitmap => bitmap is null))
        {
            throw new ArgumentException("Bitmap list cannot contain null values.", nameof(bitmaps));
        }

        // Ensure every bitmap is BGRA8 with premultiplied alpha for byte copying.
        // Track any intermediates we created so we can dispose them after use.
        var intermediates = new List<SoftwareBitmap>();
        var preparedBitmaps = new SoftwareBitmap[bitmaps.Length];

        for (int i = 0; i < bitmaps.Length; i++)
        {
            var bitmap = bitmaps[i];

            // A bitmap already in BGRA8 premultiplied is used as it is and is not disposed here.
            // Every other bitmap is converted to that format so each row can be copied as 4 bytes
            // per pixel.
            if (bitmap.BitmapPixelFormat == BitmapPixelFormat.Bgra8 &&
                bitmap.BitmapAlphaMode == BitmapAlphaMode.Premultiplied)
            {
                preparedBitmaps[i] = bitmap;
                continue;
            }

            var converted = SoftwareBitmap.Convert(bitmap, BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied);
            preparedBitmaps[i] = converted;
            // Converted copies belong to this method and are disposed in the finally block once
            // their pixels are in the combined buffer.
            intermediates.Add(converted);
        }

        try
        {
            // The output is as wide as the widest input and as tall as all inputs plus one gap
            // between each pair. Example: 100x50 and 80x30 with separator 1 give 100x81.
            int outputWidth = preparedBitmaps.Max(bitmap => bitmap.PixelWidth);
            int totalGapHeight = horizontalHeightSeparator > 0 ? (preparedBitmaps.Length - 1) * horizontalHeightSeparator : 0;
            int outputHeight = preparedBitmaps.Sum(bitmap => bitmap.PixelHeight) + totalGapHeight;

            var combinedBitmap = new SoftwareBitmap(
                BitmapPixelFormat.Bgra8,
                outputWidth,
                outputHeight,
                BitmapAlphaMode.Premultiplied);

            int outputRowBytes = outputWidth * 4;

            byte[] combinedBuffer = new byte[outputHeight * outputRowBytes];
            int outputPixelCount = outputWidth * outputHeight;
            // The buffer starts zeroed. Setting only the alpha byte of each pixel makes the gaps,
            // and the area right of narrower bitmaps, opaque black, because premultiplied black is
            // 0,0,0,255.
            for (int i = 0; i < outputPixelCount; i++)
            {
                combinedBuffer[i * 4 + 3] = 255;
            }

            int targetRowOffset = 0;

            for (int bitmapIndex = 0; bitmapIndex < preparedBitmaps.Length; bitmapIndex++)
            {
                var bitmap = preparedBitmaps[bitmapIndex];

                int sourceRowBytes = bitmap.PixelWidth * 4;

                // The source array holds PixelWidth * 4 bytes per row, the same row length used
                // for each copy below.
                byte[] sourceBuffer = new byte[bitmap.PixelHeight * sourceRowBytes];

                bitmap.CopyToBuffer(sourceBuffer.AsBuffer());

                for (int row = 0; row < bitmap.PixelHeight; row++)
                {
                    int sourceOffset = row * sourceRowBytes;
                    // Each source row lands at the left edge of output row targetRowOffset + row,
                    // so only the first PixelWidth * 4 bytes of that row are overwritten.
                    int targetOffset = (targetRowOffset + row) * outputRowBytes;

                    Array.Copy(
                        sourceBuffer,
                        sourceOffset,
                        combinedBuffer,
                        targetOffset,
                        sourceRowBytes);
                }

                // The next bitmap starts after this one's rows plus the gap, and no gap follows
                // the last one. In the example above, the second bitmap starts at row 51.
                targetRowOffset = targetRowOffset + bitmap.PixelHeight;

                if (horizontalHeightSeparator > 0 && bitmapIndex < preparedBitmaps.Length - 1)
                {
                    targetRowOffset = targetRowOffset + horizontalHeightSeparator;
                }
            }

            // The whole buffer, background included, is written into the new bitmap in one call.
            combinedBitmap.CopyFromBuffer(combinedBuffer.AsBuffer());

            return combinedBitmap;
        }
        finally
        {
            // Only the bitmaps converted above are disposed; the caller's inputs are left alone.
            foreach (var intermediate in intermediates)
            {
                intermediate.Dispose();
            }
        }
    }

    /// <summary>
    /// Places bitmaps left to right, each aligned to the top edge, with the same validation and
    /// BGRA8 preparation as the portrait stitcher. verticalWidthSeparator is the number of blank
    /// columns between neighbours.
    /// </summary>
    public static SoftwareBitmap GenerateCombinedBitmapFromBitmapsLandscape(
    SoftwareBitmap[] bitmaps,
    int verticalWidthSeparator = 1)
    {
        ArgumentNullException.ThrowIfNull(bitmaps);

        if (bitmaps.Length == 0)
        {
            throw new ArgumentException("At least one bitmap is required.", nameof(bitmaps));
        }

        if (verticalWidthSeparator < 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(verticalWidthSeparator),
                "Separator width cannot be negative.");
        }

        if (bitmaps.Any(bitmap => bitmap is null))
        {
            throw new ArgumentException("Bitmap list cannot contain null values.", nameof(bitmaps));
        }

        // Ensure every bitmap is BGRA8 with premultiplied alpha for byte copying.
        // Track any intermediates we created so we can dispose them after use.
        var intermediates = new List<SoftwareBitmap>();
        var preparedBitmaps = new SoftwareBitmap[bitmaps.Length];

        for (int i = 0; i < bitmaps.Length; i++)
        {
            var bitmap = bitmaps[i];

            if (bitmap.BitmapPixelFormat == BitmapPixelFormat.Bgra8 &&
                bitmap.BitmapAlphaMode == BitmapAlphaMode.Premultiplied)
            {
                preparedBitmaps[i] = bitmap;
                continue;
            }

            var converted = SoftwareBitmap.Convert(bitmap, BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied);
            preparedBitmaps[i] = converted;
            intermediates.Add(converted);
        }

        try
        {
            // Output height is that of the tallest input, and output width is all widths plus one
            // gap between each pair. Example: 100x50 and 80x30 with separator 1 give 181x50.
            int outputHeight = preparedBitmaps.Max(bitmap => bitmap.PixelHeight);
            int totalGapWidth = verticalWidthSeparator > 0 ? (preparedBitmaps.Length - 1) * verticalWidthSeparator : 0;
            int outputWidth = preparedBitmaps.Sum(bitmap => bitmap.PixelWidth) + totalGapWidth;

            var combinedBitmap = new SoftwareBitmap(
                BitmapPixelFormat.Bgra8,
                outputWidth,
                outputHeight,
                BitmapAlphaMode.Premultiplied);

            int outputRowBytes = outputWidth * 4;

            byte[] combinedBuffer = new byte[outputHeight * outputRowBytes];
            int outputPixelCount = outputWidth * outputHeight;
            // Every pixel's alpha is set first, so the area below a shorter bitmap, and each gap
            // column, stay opaque black.
            for (int i = 0; i < outputPixelCount; i++)
            {
                combinedBuffer[i * 4 + 3] = 255;
            }

            int targetColumnOffset = 0;

            for (int bitmapIndex = 0; bitmapIndex < preparedBitmaps.Length; bitmapIndex++)
            {
                var bitmap = preparedBitmaps[bitmapIndex];

                int sourceRowBytes = bitmap.PixelWidth * 4;

                byte[] sourceBuffer = new byte[bitmap.PixelHeight * sourceRowBytes];

                bitmap.CopyToBuffer(sourceBuffer.AsBuffer());

                for (int row = 0; row < bitmap.PixelHeight; row++)
                {
                    int sourceOffset = row * sourceRowBytes;
                    // Each source row goes into the same output row, shifted right by
                    // targetColumnOffset pixels of 4 bytes each. In the example, the second bitmap
                    // starts at column 101, which is byte 404 of each row.
                    int targetOffset = row * outputRowBytes + targetColumnOffset * 4;

                    Array.Copy(
                        sourceBuffer,
                        sourceOffset,
                        combinedBuffer,
                        targetOffset,
                        sourceRowBytes);
                }

                // Moves past this bitmap's width and, except after the last bitmap, past the gap.
                targetColumnOffset = targetColumnOffset + bitmap.PixelWidth;

                if (verticalWidthSeparator > 0 && bitmapIndex < preparedBitmaps.Length - 1)
                {
                    targetColumnOffset = targetColumnOffset + verticalWidthSeparator;
                }
            }

            combinedBitmap.CopyFromBuffer(combinedBuffer.AsBuffer());

            return combinedBitmap;
        }
        finally
        {
            foreach (var intermediate in intermediates)
            {
                intermediate.Dispose();
            }
        }
    }

    /// <summary>
    /// Produces one combined bitmap per index, up to the length of the longest list, and a shorter
    /// list repeats its last bitmap for the remaining frames. Example: lists of lengths 3 and 1
    /// give 3 combined bitmaps, each pairing a frame of the first list with the single bitmap of
    /// the second. widthSeparator becomes the gap on whichever axis isLandscape selects.
    /// </summary>
    public static SoftwareBitmap[] GenerateCombinedBitmapsFromBitmapBitampList(SoftwareBitmap[][] allBitmapsPerMapList, bool isLandscape, int widthSeparator = 1)
    {
        int currentIndex = 0;
        // The result length is that of the longest inner array. An empty outer array makes Max
        // throw InvalidOperationException.
        var bitmaps = new SoftwareBitmap[allBitmapsPerMapList.Max(e => e.Length)];

        while (bitmaps.Length > currentIndex)
        {
            var mapArray = new SoftwareBitmap[allBitmapsPerMapList.Length];

            for (int i = 0; i < allBitmapsPerMapList.Length; i++)
            {
                // List i supplies position i in the combined image, so list order sets the
                // left-to-right or top-to-bottom order.
                var bitmap = allBitmapsPerMapList[i].Length > currentIndex ? allBitmapsPerMapList[i][currentIndex] : allBitmapsPerMapList[i][allBitmapsPerMapList[i].Length - 1];
                mapArray[i] = bitmap;
            }

            var combinedBitmap = GenerateCombinedBitmapFromBitmaps(mapArray, isLandscape, widthSeparator);
            bitmaps[currentIndex] = combinedBitmap;
            currentIndex++;
        }

        return bitmaps;
    }

    /// <summary>
    /// Calculates SoftwareBitmap[][] whose elements all have the same length. 
    /// The item with the most elements is the source which all other items will try to match.
    /// Matched by repeating the same bitmap the required amount of times, evenly spread across the array.
    /// It adds bitmaps to the start and end of the arrays fist then fills the inside
    /// </summary>
    /// <param name="allBitmapsPerMapList"></param>
    /// <returns></returns>
    public static SoftwareBitmap[][] NormalizeBitmapArraysLengthToMaximum(SoftwareBitmap[][] allBitmapsPerMapList)
    {
        // Each shorter set's bitmaps are repeated in their original order. Each bitmap fills
        // multiple consecutive slots, and the first extraAmount bitmaps get one more. Example:
        // maxLength 5 with two bitmaps a and b gives multiple 2 and extra 1, so the new array is
        // a, a, a, b, b.
        var normalized = new SoftwareBitmap[allBitmapsPerMapList.Length][];
        int maxLength = allBitmapsPerMapList.Max(e => e.Length);

        for (int i = 0; i < allBitmapsPerMapList.Length; i++)
        {
            var originalSet = allBitmapsPerMapList[i];

            // A set that already has the maximum length is reused by reference, not copied.
            if (maxLength == originalSet.Length)
            {
                normalized[i] = originalSet;
                continue;
            }

            var multiple = Math.DivRem(maxLength, originalSet.Length, out int extraAmount);

            var newArray = normalized[i] = new SoftwareBitmap[maxLength];

            int currentlyFilled = 0;
            for (int j = 0; j < originalSet.Length; j++)
            {
                for (int k = 0; k < multiple; k++)
                {
                    newArray[currentlyFilled + k] = originalSet[j];
                }

                if (j < extraAmount)
                {
                    // The extra copy goes right after this bitmap's repeats. currentlyFilled moves
                    // one further so that the next bitmap starts after it.
                    newArray[currentlyFilled + multiple] = originalSet[j];

                    currentlyFilled++;
                }
                currentlyFilled += multiple;
            }

            normalized[i] = newArray;
        }

        return normalized;
    }

    /// <summary>
    /// Thins each longer set to the shortest length by sampling at evenly spaced indices, and
    /// always keeps the set's last bitmap as the final element. Example: minLength 3 from seven
    /// bitmaps gives an interval of 7/3, so indices 0, 2 and 6 are kept.
    /// </summary>
    public static SoftwareBitmap[][] NormalizeBitmapArraysLengthToMinimum(SoftwareBitmap[][] allBitmapsPerMapList)
    {
        var normalized = new SoftwareBitmap[allBitmapsPerMapList.Length][];
        int minLength = allBitmapsPerMapList.Min(e => e.Length);

        for (int i = 0; i < allBitmapsPerMapList.Length; i++)
        {
            var originalSet = allBitmapsPerMapList[i];

            // A set that already has the minimum length is reused by reference.
            if (originalSet.Length == minLength)
            {
                normalized[i] = originalSet;
                continue;
            }

            SoftwareBitmap[] newArray = normalized[i] = new SoftwareBitmap[minLength];
            newArray[minLength - 1] = originalSet[originalSet.Length - 1];

            // The sample index is j times the length ratio, truncated, so the first slot always
            // takes index 0.
            var interval = originalSet.Length / (double)minLength;

            for (int j = 0; j < minLength - 1; j++)
            {
                newArray[j] = originalSet[(int)(j * interval)];
            }

            normalized[i] = newArray;
        }

        return normalized;
    }

    #endregion
}
