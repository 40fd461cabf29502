/*
 * One span within a segment: start and end ARGB color strings, settable bounds, annotation,
 * description and label text, a settable parent segment, and read-only range and weight.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface ISpan
{
	string Annotation
	{
		get; set;
	}

	string Description
	{
		get; set;
	}

	string EndColorArgb
	{
		get; set;
	}

	string LabelEnum
	{
		get; set;
	}

	double MaxValExclusive
	{
		get;set;
	}

	double MinValInclusive
	{
		get; set;
	}

	ISegment Parent
	{
		get; set;
	}

	double Range
	{
		get;
	}

	string StartColorArgb
	{
		get;set;
	}

	double Weight
	{
		get;
	}
}
