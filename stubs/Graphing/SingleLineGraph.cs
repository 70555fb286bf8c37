// Stand-in for the outside graph library Fennoro.Components.Graphing, written for this program.
// The real library is not part of this source. A small chart control: it
// draws the annotation bands, the grid, each GraphLine (a NaN y breaks the line) and the X and Y
// axes with their captions. The alternate axes and the designer flags are only stored. With the
// permissions allowing it, the mouse wheel zooms and a drag pans; only those user changes raise
// Axis.AxisRangeUpdatedManually.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Fennoro.Components.Graphing
{
	public class SingleLineGraph : Control
	{
		private static readonly Color AnnotationColor = Color.FromArgb(40, 70, 130, 180);
		private readonly List<AnnotationLine> annotations = new List<AnnotationLine>();
		private Color graphBackColor = Color.White;
		private Color gridColor = Color.DarkGray;
		private bool gridVisible = true;
		private float gridXSpacing = -1f;
		private float gridYSpacing = -1f;
		private bool annotationsVisible = true;
		private Font drawFont;
		private UserPermissions userPermissions = new UserPermissions();
		private Rectangle plotArea;
		private Point dragStart;
		private bool dragging;

		public SingleLineGraph()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			XAxis = new Axis(this);
			YAxis = new Axis(this);
			AltXAxis = new Axis(this);
			AltYAxis = new Axis(this);
			GraphLines = new GraphLineCollection(this);
		}

		public event EventHandler AutoScaled;

		public Axis XAxis { get; private set; }
		public Axis YAxis { get; private set; }
		public Axis AltXAxis { get; private set; }
		public Axis AltYAxis { get; private set; }
		public GraphLineCollection GraphLines { get; private set; }

		public UserPermissions UserPermissions
		{
			get { return userPermissions; }
			set { userPermissions = value ?? new UserPermissions(); }
		}

		public bool AnnotationsVisible
		{
			get { return annotationsVisible; }
			set { annotationsVisible = value; Redraw(); }
		}

		public Color GraphBackColor
		{
			get { return graphBackColor; }
			set { graphBackColor = value; Redraw(); }
		}

		public Color GridColor
		{
			get { return gridColor; }
			set { gridColor = value; Redraw(); }
		}

		public bool GridVisible
		{
			get { return gridVisible; }
			set { gridVisible = value; Redraw(); }
		}

		/// <summary>Grid step on the X axis in axis units; zero or less picks a step from the range.</summary>
		public float GridXSpacing
		{
			get { return gridXSpacing; }
			set { gridXSpacing = value; Redraw(); }
		}

		/// <summary>Grid step on the Y axis in axis units; zero or less picks a step from the range.</summary>
		public float GridYSpacing
		{
			get { return gridYSpacing; }
			set { gridYSpacing = value; Redraw(); }
		}

		/// <summary>Font of the axis labels; null uses the control's Font.</summary>
		public Font DrawFont
		{
			get { return drawFont; }
			set { drawFont = value; Redraw(); }
		}

		public bool Logarithmic { get; set; }
		public GraphMouseMode MouseMode { get; set; }
		public bool UsesAutoMargins { get; set; }
		public bool XAxisVertical { get; set; }
		public bool ElevationMode { get; set; }
		public bool IsCrossSectGraph { get; set; }
		public bool IsOverlayGraph { get; set; }
		public SizeF DrawAltOffset { get; set; }
		public SizeF DrawPriOffset { get; set; }
		public bool DrawOffsetOverride { get; set; }

		public void AddAnnotation(AnnotationLine annotation)
		{
			if (annotation == null)
			{
				return;
			}
			annotation.Owner = this;
			lock (annotations)
			{
				annotations.Add(annotation);
			}
			Redraw();
		}

		public void ClearAnnotations()
		{
			lock (annotations)
			{
				annotations.Clear();
			}
			Redraw();
		}

		/// <summary>
		/// Fits the X and Y axes to the points of all lines and the finite annotation bounds.
		/// NaN and infinite values are left out; with nothing to fit an axis keeps its range.
		/// Raises AutoScaled.
		/// </summary>
		public void AutoScale()
		{
			float xMin = float.PositiveInfinity, xMax = float.NegativeInfinity;
			float yMin = float.PositiveInfinity, yMax = float.NegativeInfinity;
			foreach (var line in GraphLines.ToArray())
			{
				foreach (var p in line.GetPoints())
				{
					if (IsFinite(p.X) && IsFinite(p.Y))
					{
						xMin = Math.Min(xMin, p.X);
						xMax = Math.Max(xMax, p.X);
						yMin = Math.Min(yMin, p.Y);
						yMax = Math.Max(yMax, p.Y);
					}
				}
			}
			foreach (var annotation in GetAnnotations())
			{
				foreach (var x in new[] { annotation.Left, annotation.Right })
				{
					if (IsFinite(x))
					{
						xMin = Math.Min(xMin, x);
						xMax = Math.Max(xMax, x);
					}
				}
			}
			if (xMin <= xMax)
			{
				if (xMin == xMax)
				{
					xMax = xMin + 1f;
				}
				XAxis.Min = xMin;
				XAxis.Max = xMax;
			}
			if (yMin <= yMax)
			{
				// A little room above and below so the line does not run along the frame.
				float pad = yMin == yMax ? Math.Max(Math.Abs(yMin) * 0.05f, 0.5f) : (yMax - yMin) * 0.05f;
				YAxis.Min = yMin - pad;
				YAxis.Max = yMax + pad;
			}
			var handler = AutoScaled;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>Asks for a repaint; safe to call from any thread.</summary>
		internal void Redraw()
		{
			if (!IsHandleCreated || IsDisposed)
			{
				return;
			}
			if (InvokeRequired)
			{
				try
				{
					BeginInvoke(new MethodInvoker(Invalidate));
				}
				catch (InvalidOperationException)
				{
					// The handle went away between the check and the call.
				}
			}
			else
			{
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var g = e.Graphics;
			var font = drawFont ?? Font;
			int lineHeight = (int)Math.Ceiling(font.GetHeight(g));
			float xStep = TickStep(XAxis, gridXSpacing, Math.Max(1, Width / 90));
			float yStep = TickStep(YAxis, gridYSpacing, Math.Max(1, Height / 45));
			var xTicks = Ticks(XAxis, xStep);
			var yTicks = Ticks(YAxis, yStep);

			// Margins: room for the Y labels and caption on the left, the X labels and caption below.
			float labelWidth = 0f;
			if (YAxis.Visible)
			{
				foreach (var tick in yTicks)
				{
					labelWidth = Math.Max(labelWidth, g.MeasureString(YAxis.FormatTick(tick, yStep), font).Width);
				}
			}
			int left = YAxis.Visible ? (int)labelWidth + lineHeight + 12 : 8;
			int bottom = XAxis.Visible ? 2 * lineHeight + 10 : 8;
			plotArea = new Rectangle(left, 8, Math.Max(1, Width - left - 16), Math.Max(1, Height - bottom - 8));

			using (var back = new SolidBrush(graphBackColor))
			{
				g.FillRectangle(back, plotArea);
			}
			bool drawable = XAxis.Range > 0f && YAxis.Range > 0f && IsFinite(XAxis.Range) && IsFinite(YAxis.Range);
			if (drawable)
			{
				var clip = g.Clip;
				g.SetClip(plotArea);
				if (annotationsVisible)
				{
					DrawAnnotations(g);
				}
				if (gridVisible)
				{
					using (var pen = new Pen(gridColor))
					{
						pen.DashStyle = DashStyle.Dot;
						foreach (var x in xTicks)
						{
							float px = ToPixelX(x);
							g.DrawLine(pen, px, plotArea.Top, px, plotArea.Bottom);
						}
						foreach (var y in yTicks)
						{
							float py = ToPixelY(y);
							g.DrawLine(pen, plotArea.Left, py, plotArea.Right, py);
						}
					}
				}
				DrawLines(g);
				g.Clip = clip;
			}
			using (var frame = new Pen(ForeColor))
			{
				g.DrawRectangle(frame, plotArea);
			}
			if (drawable)
			{
				DrawAxisLabels(g, font, lineHeight, xTicks, xStep, yTicks, yStep);
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!userPermissions.WheelZoom || !plotArea.Contains(e.Location) || e.Delta == 0)
			{
				return;
			}
			// Zoom in (wheel up) or out around the mouse position, on each axis that allows it.
			float factor = e.Delta > 0 ? 0.8f : 1.25f;
			float fx = (e.X - plotArea.Left) / (float)plotArea.Width;
			float fy = (plotArea.Bottom - e.Y) / (float)plotArea.Height;
			ZoomAxis(XAxis, userPermissions.PrimaryHorizAxis, fx, factor);
			ZoomAxis(YAxis, userPermissions.PrimaryVerticalAxis, fy, factor);
			ZoomAxis(AltXAxis, userPermissions.AltYHorizAxis, fx, factor);
			ZoomAxis(AltYAxis, userPermissions.AltYVerticalAxis, fy, factor);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			dragging = e.Button == MouseButtons.Left && plotArea.Contains(e.Location)
				&& userPermissions.Grid != null && userPermissions.Grid.MouseScroll;
			dragStart = e.Location;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!dragging || e.Location == dragStart)
			{
				return;
			}
			// Drag pans each axis that allows it, by the distance the mouse moved.
			float dx = (dragStart.X - e.X) / (float)plotArea.Width;
			float dy = (e.Y - dragStart.Y) / (float)plotArea.Height;
			PanAxis(XAxis, userPermissions.PrimaryHorizAxis, dx);
			PanAxis(YAxis, userPermissions.PrimaryVerticalAxis, dy);
			PanAxis(AltXAxis, userPermissions.AltYHorizAxis, dx);
			PanAxis(AltYAxis, userPermissions.AltYVerticalAxis, dy);
			dragStart = e.Location;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragging = false;
		}

		private static void ZoomAxis(Axis axis, AxisPermissions permissions, float fraction, float factor)
		{
			if (permissions == null || !permissions.Zoom || (factor > 1f && !permissions.ZoomOut))
			{
				return;
			}
			float centre = axis.Min + fraction * axis.Range;
			axis.SetRangeByUser(centre - (centre - axis.Min) * factor, centre + (axis.Max - centre) * factor);
		}

		private static void PanAxis(Axis axis, AxisPermissions permissions, float fraction)
		{
			if (permissions == null || !permissions.Pan || fraction == 0f)
			{
				return;
			}
			float shift = fraction * axis.Range;
			axis.SetRangeByUser(axis.Min + shift, axis.Max + shift);
		}

		private void DrawAnnotations(Graphics g)
		{
			using (var brush = new SolidBrush(AnnotationColor))
			{
				foreach (var annotation in GetAnnotations())
				{
					// ±∞ (and anything past the ends) is clamped to the axis.
					float from = Clamp(annotation.Left, XAxis.Min, XAxis.Max);
					float to = Clamp(annotation.Right, XAxis.Min, XAxis.Max);
					if (float.IsNaN(from) || float.IsNaN(to) || to <= from)
					{
						continue;
					}
					float px = ToPixelX(from);
					g.FillRectangle(brush, px, plotArea.Top, ToPixelX(to) - px, plotArea.Height);
				}
			}
		}

		private void DrawLines(Graphics g)
		{
			var segment = new List<PointF>();
			foreach (var line in GraphLines.ToArray())
			{
				using (var pen = new Pen(line.LineColor, 1.5f))
				{
					foreach (var p in line.GetPoints())
					{
						if (float.IsNaN(p.X) || float.IsNaN(p.Y))
						{
							DrawSegment(g, pen, segment);
							continue;
						}
						segment.Add(new PointF(ToPixelX(p.X), ToPixelY(p.Y)));
					}
					DrawSegment(g, pen, segment);
				}
			}
		}

		private static void DrawSegment(Graphics g, Pen pen, List<PointF> segment)
		{
			if (segment.Count > 1)
			{
				g.DrawLines(pen, segment.ToArray());
			}
			segment.Clear();
		}

		private void DrawAxisLabels(Graphics g, Font font, int lineHeight, List<float> xTicks, float xStep, List<float> yTicks, float yStep)
		{
			if (XAxis.Visible)
			{
				using (var brush = new SolidBrush(XAxis.ForeColor))
				using (var format = new StringFormat { Alignment = StringAlignment.Center })
				{
					foreach (var x in xTicks)
					{
						g.DrawString(XAxis.FormatTick(x, xStep), font, brush, ToPixelX(x), plotArea.Bottom + 3, format);
					}
					g.DrawString(XAxis.Caption, font, brush, plotArea.Left + plotArea.Width / 2f, plotArea.Bottom + 5 + lineHeight, format);
				}
			}
			if (YAxis.Visible)
			{
				using (var brush = new SolidBrush(YAxis.ForeColor))
				using (var format = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
				{
					foreach (var y in yTicks)
					{
						g.DrawString(YAxis.FormatTick(y, yStep), font, brush, plotArea.Left - 3, ToPixelY(y), format);
					}
					var state = g.Save();
					g.TranslateTransform(4, plotArea.Top + plotArea.Height / 2f);
					g.RotateTransform(-90f);
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Near;
					g.DrawString(YAxis.Caption, font, brush, 0, 0, format);
					g.Restore(state);
				}
			}
		}

		private List<AnnotationLine> GetAnnotations()
		{
			lock (annotations)
			{
				return new List<AnnotationLine>(annotations);
			}
		}

		private float ToPixelX(float x)
		{
			return ClampPixel(plotArea.Left + (x - XAxis.Min) / XAxis.Range * plotArea.Width);
		}

		private float ToPixelY(float y)
		{
			return ClampPixel(plotArea.Bottom - (y - YAxis.Min) / YAxis.Range * plotArea.Height);
		}

		/// <summary>Keeps far-off points inside what the drawing code can take; the clip hides them.</summary>
		private static float ClampPixel(float value)
		{
			return Math.Max(-100000f, Math.Min(100000f, value));
		}

		private static float Clamp(float value, float low, float high)
		{
			return Math.Max(low, Math.Min(high, value));
		}

		private static bool IsFinite(float value)
		{
			return !float.IsNaN(value) && !float.IsInfinity(value);
		}

		/// <summary>The given spacing if positive, else a 1-2-5 step giving about maxTicks ticks.</summary>
		private static float TickStep(Axis axis, float spacing, int maxTicks)
		{
			float range = axis.Range;
			if (!(range > 0f) || !IsFinite(range))
			{
				return 1f;
			}
			if (spacing > 0f && range / spacing <= 1000f)
			{
				return spacing;
			}
			double rough = range / Math.Max(1, maxTicks);
			double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
			double step = power;
			if (rough > 5 * power)
			{
				step = 10 * power;
			}
			else if (rough > 2 * power)
			{
				step = 5 * power;
			}
			else if (rough > power)
			{
				step = 2 * power;
			}
			return (float)step;
		}

		private static List<float> Ticks(Axis axis, float step)
		{
			var ticks = new List<float>();
			if (!(axis.Range > 0f) || !IsFinite(axis.Range))
			{
				return ticks;
			}
			double first = Math.Ceiling(axis.Min / (double)step) * step;
			for (int i = 0; i < 1000; i++)
			{
				double value = first + i * (double)step;
				if (value > axis.Max + step * 1e-4)
				{
					break;
				}
				ticks.Add((float)value);
			}
			return ticks;
		}
	}
}
