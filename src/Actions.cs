/*
 * Lists the image operations, from channel extraction, masking and rotation through thickness
 * evaluation, calibration and filters, plus one worker command that redraws the picture.
 */
namespace Selsanix
{
	public enum Actions
	{
		None,
		ExtractChannel,
		SelectMask,
		FillMask,
		Rotate,
		Straighten,
		Mirror,
		ResizeToMask,
		CustomResize,
		Integrate,
		ThickDirect,
		ThickSmartSeeds,
		ThickSmartPyramid,
		ThickSmartColorPyramid,
		Histogram,
		Extremes,
		ApplyPressureCorrection,
		CalibMono,
		CalibChroma,
		CalibProcess,
		FltCCD,
		FltLeastSquares,
		FltLowHighPass,
		FltGaussian,
		FltMedian,
		FltGetRange,
		FltSetRange,
		FltCustomMatrix
	}

	public enum WorkerCommands
	{
		RedrawPicture
	}
}
