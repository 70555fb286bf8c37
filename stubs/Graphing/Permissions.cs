// Stand-in for the outside graph library Fennoro.Components.Graphing, written for this program.
// The real library is not part of this source. These are the permission
// objects and the mouse mode the form sets; the graph reads WheelZoom, Grid.MouseScroll and each
// axis's Zoom and Pan, and the other flags are only stored.
namespace Fennoro.Components.Graphing
{
	public enum GraphMouseMode
	{
		Normal
	}

	public class UserPermissions
	{
		public UserPermissions()
		{
			Grid = new GridPermissions();
			Graph = new GraphPermissions();
			Menu = new MenuPermissions();
			PrimaryHorizAxis = new AxisPermissions();
			PrimaryVerticalAxis = new AxisPermissions();
			AltYHorizAxis = new AxisPermissions();
			AltYVerticalAxis = new AxisPermissions();
			WheelZoom = true;
			MouseZoom = true;
		}

		public GridPermissions Grid { get; set; }
		public GraphPermissions Graph { get; set; }
		public MenuPermissions Menu { get; set; }
		public AxisPermissions PrimaryHorizAxis { get; set; }
		public AxisPermissions PrimaryVerticalAxis { get; set; }
		public AxisPermissions AltYHorizAxis { get; set; }
		public AxisPermissions AltYVerticalAxis { get; set; }
		public bool WheelZoom { get; set; }
		public bool MouseZoom { get; set; }
	}

	public class AxisPermissions
	{
		public bool Scale { get; set; } = true;
		public bool AutoScale { get; set; } = true;
		public bool ZoomOut { get; set; } = true;
		public bool Zoom { get; set; } = true;
		public bool Pan { get; set; } = true;
	}

	public class GraphPermissions
	{
		public bool Copy { get; set; } = true;
		public bool Print { get; set; } = true;
		public bool SaveImage { get; set; } = true;
		public bool ExportData { get; set; } = true;
		public bool Properties { get; set; } = true;
		public bool Zoom { get; set; } = true;
		public bool Measure { get; set; } = true;
		public bool Annotate { get; set; } = true;
		public bool Cursor { get; set; } = true;
		public bool Legend { get; set; } = true;
	}

	public class GridPermissions
	{
		public bool WheelScroll { get; set; } = true;
		public bool MouseScroll { get; set; } = true;
		public bool Zoom { get; set; } = true;
	}

	public class MenuPermissions
	{
	}
}
