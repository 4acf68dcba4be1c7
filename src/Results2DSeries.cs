/*
 * Numbers the series shown in the 2-D plot: RGB, Lab, thickness, comparison and centering.
 */
using System;

namespace Selsanix
{
	public enum Results2DSeries
	{
		RGB = 0,
		Lab = 1,
		Thickness = 2,
		Comparison = 3,
		Centering = 4
	}
}
