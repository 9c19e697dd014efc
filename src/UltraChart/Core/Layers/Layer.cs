namespace Infragistics.UltraChart.Core.Layers
{
	using System;

	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Collections;

	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.UltraChart.Resources.Appearance;

	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Data.Series;

	using Infragistics.UltraChart.Core.ColorModel;
	using Infragistics.UltraChart.Core;
	using Infragistics.UltraChart.Shared;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources;


	#region Pie Row Details
	/// <summary>
	/// Per-row details for pie layout; the fields are internal, so they are filled only within this
	/// assembly.
	/// </summary>
	struct PieRow
	{
		internal double Y;

		internal int Number;

		internal int Index;
	}

	#endregion Pie Row Details

	#region IPointInOthers

	/// <summary>
	/// Exposes the points gathered into a combined 'others' point and that combined point itself.
	/// </summary>
	internal interface IPointsInOthers
	{
		IList PointsInOthers{get;}
		/// <summary>
		/// Settable, unlike PointsInOthers; that list is fixed as a reference but its contents can
		/// still change.
		/// </summary>
		IDataPoint OthersPoint{get;set;}
	}

	#endregion IPointInOthers

	#region IMultipleEmptyStyles
	/// <summary>
	/// Exposes the empty styles a layer has used; the list is read-only as a reference only.
	/// </summary>
	internal interface IMultiEmptyStyles
	{
		ArrayList EmptyStylesUsed{get;}
	}

	#endregion IMultipleEmptyStyles

	#region Bar3DChart


	/// <summary>
	/// Plain, stacked and cylinder forms of the 3D bar and column layouts.
	/// </summary>
	internal enum Bar3DChartType
	{
		Bar,
		Column,
		StackBar,
		StackColumn,
		/// <summary>
		/// The four cylinder members repeat the four plain layouts above in the same order.
		/// </summary>
		CylinderBar,
		CylinderColumn,
		CylinderStackBar,
		CylinderStackColumn
	}

	/// <summary>
	/// Enumerates the coordinate axis. This a lead-in for future 3D charts.
	/// </summary>
	internal enum Axis3DNew
	{
		/// <summary>
		/// X-axis for a 3D-Coordninate system
		/// </summary>
		X,
		/// <summary>
		/// Y-axis for a 3D-Coordninate system
		/// </summary>
		Y,
		/// <summary>
		/// Z-axis for a 3D-Coordninate system
		/// </summary>
		Z
	}

	/// <summary>
	/// Enumerates the three sides of a three dimensional label
	/// </summary>
	internal enum Label3DOrientation
	{
		/// <summary>
		/// Point on the left
		/// </summary>
		Left,
		/// <summary>
		/// Point on the right
		/// </summary>
		Right,
		/// <summary>
		/// Point on the above
		/// </summary>
		Top,
		/// <summary>
		/// Point on the bottom
		/// </summary>
		Bottom,
	}
	#endregion Bar3DChart

	#region Area Line Chart
	/// <summary>
	/// Layouts handled by the area and line family, including the heat map, point shapes and
	/// bubbles.
	/// </summary>
	internal enum AreaLineType
	{
		Area,
		Line,
		HeatMap,
		PointCube,
		PointDiamond,
		PointPyramid,
		PointPyramidDown,
		PointSphere,
		Bubble
	}
	#endregion  Area Line Chart

	#region Pie Chart

	/// <summary>
	/// Pie layouts; the two concentric members pair with the plain pie and doughnut.
	/// </summary>
	internal enum PieType
	{
		Pie,
		Doughnut,
		ConcentricDoughnut,
		ConcentricPie     
	}

	#endregion Pie Chart

	#region Scatter Chart
	/// <summary>
	/// Enum for the expected type of X-Value
	/// </summary>
	public enum LinearAxisType
	{
		/// <summary>
		/// Numeric
		/// </summary>
		NumericData,

		/// <summary>
		/// Row Labels
		/// </summary>
		ItemRowLabeling,
		/// <summary>
		/// Column Labels
		/// </summary>
		ItemColumnLabeling
	}
	#endregion Scatter Chart

	#region Box Chart

	/// <summary>
	/// Enum for the expected type of X-Value
	/// </summary>
	public enum SetLabelAxisType
	{
		/// <summary>
		/// Create a numeric axis
		/// </summary>
		GroupBySeries,

		/// <summary>
		/// Row Labels
		/// </summary>
		ContinuousData,

		/// <summary>
		/// Create a numeric axis
		/// </summary>
		DateData
	}
	#endregion Box Chart

	#region NIC Related

	/// <summary>
	/// An <c>ILayer</c> is a thing that can be asked for, and is by the viewport to apply
	/// changes to the coordinate system.  ILayer's can be queried for there colorModel which
	/// indicates coloring, hotspot information, primitives and chartType.
	/// 
	/// These by-laws normally have important information and can be used to determine what a particular
	/// ILayer is in the data link with.  They are most often used to ascertain a broad type Chart context
	/// and which cell item (though the ordinate/abscissa) resulted in a particular series of primitives.
	/// Other kinds of by-laws are applicable to vectors.
	/// </summary>
	public interface ILayer
	{
		/// <summary>
		/// This method tells the internal ILayer to fill the
		/// passed coordinate system with Primitives according to
		/// it's specific implementation of ILayer.
		/// </summary>
		/// <param name="scene">The coordinate system to fill.</param>
		void FillSceneGraph(SceneGraph scene);

		/// <summary>
		/// Find out what colour should be used for a given data point.
		/// </summary>
		ColorModel.IColorModel ChartColorModel
		{
			// Both get and set are required, so a layer's color model can be swapped after
			// construction.
			get;
			set;
		}

		/// <summary>
		/// Returns the Chart Data used by this layer. Shortcut accessor to 
		/// ChartCore. This should go away, and be replaced by an interface
		/// to get at the data where needed.
		/// </summary>
		IChartData ChartData
		{
			// Both get and set are required; this is the same data a color model receives through
			// SetData.
			get;
			set;
		}

		/// <summary>
		/// This is a hack for this intial implementation.  Since it is quickest for
		/// the interface to (temporarily) return the entire set of data, we need it here.
		/// </summary>
		ChartCore ChartCore
		{
			// Gives the layer the whole chart core; ChartData is described as a shortcut into it.
			get;
			set;
		}

		/// <summary>
		/// This is also a hack for this initial implementation, to provide the
		/// chart with information about IChartResources that may be helpful at
		/// run-time.  Once the data interface better abstracts this concept,
		/// this can move away.
		/// 
		/// In the end, the ideology of abstracting the use of resources should
		/// move deeper into the object layer, probably into viewport and the layers,
		/// so that each one could use whatever resources they need without a
		/// larger api to hang it all on.
		/// </summary>
		IChartComponent ChartComponent
		{
			// Access to chart resources needed at run time, kept separate from the data accessors.
			get;
			set;
		}

		/// <summary>
		/// Sets or gets the outermost boundary in which the ILayer may consider itself
		/// rendered.
		/// </summary>
		Rectangle OuterBound
		{
			// Outer limit for rendering; GetInnerBounds gives the area actually drawn into, inside
			// this one.
			get;
			set;
		}

		/// <summary>
		/// Called by viewport to determine the active rendering boundary drawable by the ILayer.
		/// called by the viewport to determine the boundary rectangle.
		/// </summary>
		Rectangle GetInnerBounds();

		/// <summary>
		/// Gets the message to dislplay when data is invalid. This message comes from
		/// the chart appearance. It's set to a default value, and this method returns
		/// a null string if there are no problems with the data.
		/// </summary>
		/// <returns>The message to be displayed to the user when the data is invalid.</returns>
		string GetDataInvalidMessage();

		/// <summary>
		/// Sets/gets the ID of this layer.
		/// object.
		/// </summary>
		/// <value>A string containing the layer's id.</value>
		string LayerID
		{ set; get;}

		/// <summary>
		/// Sets or Gets the visibility of the Layer.
		/// </summary>
		/// <value><c>bool</c></value>
		bool Visible
		{
			// Both set and get are required, so callers can hide a layer without removing it.
			set;
			get;
		}

		/// <summary>
		/// Sets or gets the Grid object that stores row-column information for items in the Layer.
		/// </summary>
		Hashtable Grid
		{
			// Untyped Hashtable; its keys and values are whatever the implementation uses to
			// record row and column per item.
			get;
			set;
		}

	}

	#endregion NIC Related

	#region EventType
	/// <summary>
	/// Event type enum.
	/// </summary>
	public enum EventType1
	{
		/// <summary>
		/// Mouse hover event.
		/// </summary>
		MouseHover,
		/// <summary>
		/// Mouse out event.
		/// </summary>
		MouseOut,
		/// <summary>
		/// Item selected event.
		/// </summary>
		ItemSelected,
		/// <summary>
		/// Scroll event
		/// </summary>
		Scroll
	};
	#endregion EventType
}
