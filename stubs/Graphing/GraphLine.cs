// Stand-in for the outside graph library Fennoro.Components.Graphing, written for this program.
// The real library is not part of this source. A GraphLine is a list of
// points kept in x order; a NaN y breaks the line. Points may be added from a thread other than
// the UI thread, so every access locks the list and the graph draws from a copy.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Fennoro.Components.Graphing
{
	public class GraphLine
	{
		private readonly SingleLineGraph owner;
		private readonly List<PointF> points = new List<PointF>();
		private Color lineColor = Color.Blue;

		internal GraphLine(SingleLineGraph owner)
		{
			this.owner = owner;
		}

		public Color LineColor
		{
			get { return lineColor; }
			set { lineColor = value; owner.Redraw(); }
		}

		/// <summary>Sets the y at x: replaces the point at x, or inserts one in x order.</summary>
		public float this[float x]
		{
			set
			{
				lock (points)
				{
					// First index whose X is greater than x (the points are in x order).
					int low = 0;
					int high = points.Count;
					while (low < high)
					{
						int mid = (low + high) / 2;
						if (points[mid].X > x)
						{
							high = mid;
						}
						else
						{
							low = mid + 1;
						}
					}
					if (low > 0 && points[low - 1].X == x)
					{
						points[low - 1] = new PointF(x, value);
					}
					else
					{
						points.Insert(low, new PointF(x, value));
					}
				}
				owner.Redraw();
			}
		}

		/// <summary>Appends a point after the last one.</summary>
		public void Add(float x, float y)
		{
			lock (points)
			{
				points.Add(new PointF(x, y));
			}
			owner.Redraw();
		}

		public void Clear()
		{
			lock (points)
			{
				points.Clear();
			}
			owner.Redraw();
		}

		internal PointF[] GetPoints()
		{
			lock (points)
			{
				return points.ToArray();
			}
		}
	}

	/// <summary>The graph's lines; Add() makes a new empty line on the graph.</summary>
	public class GraphLineCollection
	{
		private readonly SingleLineGraph owner;
		private readonly List<GraphLine> lines = new List<GraphLine>();

		internal GraphLineCollection(SingleLineGraph owner)
		{
			this.owner = owner;
		}

		public GraphLine Add()
		{
			var line = new GraphLine(owner);
			lock (lines)
			{
				lines.Add(line);
			}
			owner.Redraw();
			return line;
		}

		internal GraphLine[] ToArray()
		{
			lock (lines)
			{
				return lines.ToArray();
			}
		}
	}

	/// <summary>A vertical band on the graph from Left to Right on the X axis; ±∞ reach the axis ends.</summary>
	public class AnnotationLine
	{
		private readonly float left;
		private float right;

		public AnnotationLine(float left, float right)
		{
			this.left = left;
			this.right = right;
		}

		public float Left
		{
			get { return left; }
		}

		public float Right
		{
			get { return right; }
			set { right = value; Redraw(); }
		}

		internal SingleLineGraph Owner { get; set; }

		private void Redraw()
		{
			var graph = Owner;
			if (graph != null)
			{
				graph.Redraw();
			}
		}
	}
}
