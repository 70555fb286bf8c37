// Stand-in for the outside graph library Fennoro.Components.Graphing, written for this program.
// The real library is not part of this source. An axis of a SingleLineGraph:
// its range, its caption (Text and UnitText) and how its tick labels are formatted.
using System;
using System.Drawing;
using System.Globalization;

namespace Fennoro.Components.Graphing
{
	public class Axis
	{
		private readonly SingleLineGraph owner;
		private float min;
		private float max = 10f;
		private string text = "";
		private string unitText = "";
		private int precision;
		private bool usesAutoPrecision = true;
		private bool visible = true;
		private Color foreColor = SystemColors.ControlText;

		internal Axis(SingleLineGraph owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Raised only when the user changes the range on the graph (wheel zoom or drag), never
		/// when code sets Min or Max.
		/// </summary>
		public event EventHandler AxisRangeUpdatedManually;

		public float Min
		{
			get { return min; }
			set { min = value; owner.Redraw(); }
		}

		public float Max
		{
			get { return max; }
			set { max = value; owner.Redraw(); }
		}

		public float Range
		{
			get { return max - min; }
		}

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; owner.Redraw(); }
		}

		public string UnitText
		{
			get { return unitText; }
			set { unitText = value ?? ""; owner.Redraw(); }
		}

		/// <summary>Decimals of the tick labels when UsesAutoPrecision is false.</summary>
		public int Precision
		{
			get { return precision; }
			set { precision = value; owner.Redraw(); }
		}

		public bool UsesAutoPrecision
		{
			get { return usesAutoPrecision; }
			set { usesAutoPrecision = value; owner.Redraw(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; owner.Redraw(); }
		}

		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; owner.Redraw(); }
		}

		/// <summary>When set, formats the tick labels instead of Precision.</summary>
		public ICustomFormatter CustomFormatter { get; set; }

		public int Exponent { get; set; }

		public bool ExponentIsAuto { get; set; }

		/// <summary>The caption under (or beside) the axis, e.g. "Time (s)".</summary>
		internal string Caption
		{
			get { return unitText.Length == 0 ? text : text + " (" + unitText + ")"; }
		}

		internal string FormatTick(float value, float step)
		{
			int decimals = precision;
			if (usesAutoPrecision)
			{
				decimals = step > 0f ? Math.Max(0, (int)Math.Ceiling(-Math.Log10(step) - 1e-6)) : 0;
			}
			string format = "F" + Math.Max(0, Math.Min(decimals, 15)).ToString(CultureInfo.InvariantCulture);
			if (CustomFormatter != null)
			{
				return CustomFormatter.Format(format, value, CultureInfo.CurrentCulture);
			}
			return value.ToString(format, CultureInfo.CurrentCulture);
		}

		/// <summary>Sets the range from a user action on the graph and raises AxisRangeUpdatedManually.</summary>
		internal void SetRangeByUser(float newMin, float newMax)
		{
			if (!(newMax > newMin) || float.IsInfinity(newMin) || float.IsInfinity(newMax))
			{
				return;
			}
			min = newMin;
			max = newMax;
			owner.Redraw();
			var handler = AxisRangeUpdatedManually;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
	}
}
