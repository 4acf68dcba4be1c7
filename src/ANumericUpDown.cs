/*
 * Extends the numeric spinner with optional wrap-around and a hover tooltip. EnableCycling widens
 * Minimum and Maximum one unit beyond the chosen range, and OnValueChanged turns a step onto
 * either outer bound into a jump to the opposite end. SetValue clamps input to whichever range is
 * active, and OnMouseEnter builds the tooltip on the first qualifying hover.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;

namespace Selsanix
{
    [ToolboxBitmap(typeof(NumericUpDown))]
    public class ANumericUpDown : NumericUpDown
	{
		private bool cycling;
		
		/// <summary>
		/// Logical range, captured from the base bounds at construction and replaced only by
		/// EnableCycling; while cycling, Minimum and Maximum sit one unit outside it.
		/// </summary>
		private decimal min;
		private decimal max;
		
		private ToolTip toolTip;
		
		private ToolTipsTypes toolTipType;
		
		private string toolTipText;
		
		//-----------------------------------------------------------------
		
		[Description("Show item tooltips even for inactive control.")]
		[DefaultValue(ToolTipsTypes.Disabled)]
		public ToolTipsTypes ToolTip
		{
			get 
			{ 
				return toolTipType; 
			}

			set
			{
				toolTipType = value; 
			}
		}

		
		[Description("Tooltip text displayed when mouse hovers above control.")]
		[DefaultValue(null)]
		public string ToolTipText
		{
			get 
			{ 
				return toolTipText; 
			}
			
			set
			{ 
				toolTipText = value; 
			}
		}

		//-----------------------------------------------------------------
		
		public ANumericUpDown(): base()
		{
			min = this.Minimum;
			max = this.Maximum;
			
			cycling = false;
			
            toolTipType = ToolTipsTypes.Disabled;
			toolTipText = null;
		}
  
		protected override void OnKeyPress(KeyPressEventArgs e)  
		{
			if(e.KeyChar == '\r' || e.KeyChar == 0x1b) 
			{
			    //unacceptable ENTER or ESC
				e.KeyChar = '0';
				e.Handled = true;
			}
 
			base.OnKeyPress(e);
		}

		protected override void OnValueChanged(EventArgs e)
		{
			if (cycling)
			{
				// With EnableCycling(0, 59) the bounds are -1 and 60, so stepping up from 59
				// reaches 60 and becomes -1 + 1 = 0, and stepping down from 0 reaches -1 and
				// becomes 60 - 1 = 59; the reassignment re-enters this method with an in-range
				// value, which then reaches base.
				if (this.Value <= this.Minimum) 
				{
					this.Value = this.Maximum - 1;
					return;
				}
				else if (this.Value >= this.Maximum) 
				{
					this.Value = this.Minimum + 1;
					return;
				}
			}

			base.OnValueChanged(e);
		}


		protected override void OnMouseEnter(EventArgs e) 
		{ 
			base.OnMouseEnter(e); 
			
			if (toolTipType == ToolTipsTypes.Disabled || string.IsNullOrEmpty(toolTipText))
			{
				return;
			}

			// Built once; later changes to ToolTip or ToolTipText do not reach a tooltip that
			// already exists.
			if (toolTip == null) 
			{ 
				toolTip = new ToolTip();
				toolTip.ShowAlways = (toolTipType == ToolTipsTypes.Always);
				toolTip.SetToolTip(this, this.toolTipText);
			} 
		}

		//-----------------------------------------------------------------

		public void EnableCycling(decimal aMinimum, decimal aMaximum)
		{
			this.min = aMinimum;
			this.max = aMaximum;
			
			Minimum = min - 1; //requires control not to react
			Maximum = max + 1; //if values less than min or more then max
			
			if (Value < min) 
			{
				Value = min;
			}
			if (Value > max) 
			{
				Value = max;
			}				
			
			cycling = true;
		}


		public void DisableCycling()
		{
			Minimum = min;
			Maximum = max;
			
			cycling = false;
        }

		public void SetValue(object aValue)
		{
			decimal newValue = Convert.ToDecimal(aValue);
			
			// While cycling the clamp uses min and max, not the widened bounds, so with range 0 to
			// 59 an input of 75 gives 59 rather than 60.
			if (newValue < (cycling ? min : Minimum))
			{
				this.Value = cycling ? min : this.Minimum;
			}
			else if (newValue > (cycling ? max : Maximum))
			{
				this.Value = cycling ? max : this.Maximum;
			}
			else if (Value != newValue)
			{
				this.Value = newValue;
			}
		}
	}
}
