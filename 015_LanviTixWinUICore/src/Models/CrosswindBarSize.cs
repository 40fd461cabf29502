namespace LanviTix.WinUI.Core.Models;

/// <summary>
/// Height scale of the crosswind bar, as a percentage of its natural size, and the maths used to
/// resize it by dragging.
/// </summary>
public static class CrosswindBarSize
{
	/// <summary>The natural height: 100%.</summary>
	public const int DefaultScalePercent = 100;

	/// <summary>The settings control's floor, equal to <see cref="DefaultScalePercent"/>.</summary>
	public const int MinimumScalePercent = 100;

	/// <summary>The settings control's ceiling.</summary>
	public const int MaximumScalePercent = 400;

	/// <summary>The drag-snap step, in device-independent pixels.</summary>
	public const double StepPixels = 10.0;

	/// <summary>Forces a value into the control's range.</summary>
	public static int Clamp(int percent) => Math.Clamp(percent, MinimumScalePercent, MaximumScalePercent);

	/// <summary>The height multiplier: 1.0 at the default scale.</summary>
	public static double Scale(int percent) => Clamp(percent) / 100.0;

	/// <summary>
	/// The largest scale at which a row of <paramref name="naturalWidth"/> (measured at scale 1.0) still
	/// fits <paramref name="availableWidth"/>, kept within the control's range.
	/// </summary>
	public static int MaximumScalePercentFor(double availableWidth, double naturalWidth)
	{
		// Unmeasured: fall back to the default scale.
		if (naturalWidth <= 0.0 || availableWidth <= 0.0 || double.IsNaN(naturalWidth) || double.IsNaN(availableWidth))
			return DefaultScalePercent;

		// Worked number: 300 available over 120 natural gives floor(250) = 250%; a row wider than
		// the space still gets 100%.
		var percent = (int)Math.Floor((availableWidth / naturalWidth) * DefaultScalePercent);
		return Math.Clamp(percent, DefaultScalePercent, MaximumScalePercent);
	}

	/// <summary>
	/// The percentage change that matches one <see cref="StepPixels"/> drag step for a bar of
	/// <paramref name="naturalHeight"/>; 8 when the height is unknown.
	/// </summary>
	public static int StepPercentFor(double naturalHeight)
	{
		if (naturalHeight <= 0.0 || double.IsNaN(naturalHeight))
			return 8;

		// Worked number: a 125-pixel bar gives 10 / 125 × 100 = 8%; very tall bars never drop
		// below 1%.
		return Math.Max(1, (int)Math.Round(StepPixels / naturalHeight * DefaultScalePercent));
	}
}
