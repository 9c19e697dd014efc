namespace Infragistics.UltraChart.Core
{
	using System;
	using System.Drawing;
	
	/// <summary>
	/// Provides measurement functionality for drawing a chart
	/// </summary>
	
	public interface IProvideMeasurements
	{
		/// <summary>	
		/// Converts a Pair of data values to screen measurements
		/// </summary>
		/// <remarks>
		///		The screen space passed in will be interpreted as an x-y plane within
		///		the boundaries of the <P>leftTop</P> and <P>bottomRight</P> points.  
		/// </remarks>
		/// <param name="DataHorzMin">Minimum value along the horizontal axis</param>
		/// <param name="DataHorzMax">Maximum value along the horizontal axis</param>
		/// <param name="DataVertMin">Minimum value along the vertical axis</param>
		/// <param name="DataVertMax">Maximum Value along the vertical axis</param>
		/// <param name="leftTop">Left top measurement of the containing screen space</param>
		/// <param name="bottomRight">Bottom right measurement of the containing screen space</param>
		/// <param name="d_h">The first data coordinate measured from the data horizontal space</param>
		/// <param name="d_v">The second data coordinate measured from the data vertical space</param>
		/// <returns>The mapped points for <P>d_h</P> and <P>d_v</P> the screen space measurements are
		/// in terms of Pixels with their origin in the top left corner of the form and
		/// increasing as you go down.
		/// </returns>
		Point DataToPointPlane ( double DataHorzMin, double DataHorzMax, double DataVertMin, double DataVertMax,
			Point leftTop, Point bottomRight, double d_h, double d_v );

		/// <summary>
		/// Converts a Data point to measureable screen space along a vertical line
		/// </summary>
		/// <param name="DataMin">Minimum value along the vertical axis</param>
		/// <param name="DataMax">Maximum value along the vertical axis</param>
		/// <param name="p1">Point measurement of the endpoint of the drawable space</param>
		/// <param name="p2">Point measurement of the startpoint of the drawable space</param>
		/// <param name="d_i">Data space object to be measured along the vertical line</param>
		/// <returns>The screen space corresponding to the Data space object</returns>
		Point DataToPointVertical ( double DataMin, double DataMax, Point p1, Point p2, double d_i );

		/// <summary>
		/// Converts a Data point to measureable screen space along a horizontal line
		/// </summary>
		/// <param name="DataMin">Minimum value along the horizontal axis</param>
		/// <param name="DataMax">Maximum value along the horizontal axis</param>
		/// <param name="p1">Startpoint measurement of the drawable space</param>
		/// <param name="p2">Endpoint measurement of the drawable space</param>
		/// <param name="d_i">Data space object to be measured along the horizontal line</param>
		Point DataToPointHorizontal ( double DataMin, double DataMax, Point p1, Point p2, double d_i );

		/// <summary>	
		/// Converts a Pair of data values to floating-point screen measurements
		/// </summary>
		/// <remarks>
		///		The screen space passed in will be interpreted as an x-y plane within
		///		the boundaries of the <P>leftTop</P> and <P>bottomRight</P> points.  
		/// </remarks>
		/// <param name="DataHorzMin">Minimum value along the horizontal axis</param>
		/// <param name="DataHorzMax">Maximum value along the horizontal axis</param>
		/// <param name="DataVertMin">Minimum value along the vertical axis</param>
		/// <param name="DataVertMax">Maximum Value along the vertical axis</param>
		/// <param name="leftTop">Left top measurement of the containing screen space</param>
		/// <param name="bottomRight">Bottom right measurement of the containing screen space</param>
		/// <param name="d_h">The first data coordinate measured from the data horizontal space</param>
		/// <param name="d_v">The second data coordinate measured from the data vertical space</param>
		/// <returns>The mapped points for <P>d_h</P> and <P>d_v</P> the screen space measurements are
		/// in terms of Pixels with their origin in the top left corner of the form and
		/// increasing as you go down.
		/// </returns>
		PointF DataToPointPlaneF ( double DataHorzMin, double DataHorzMax, double DataVertMin, double DataVertMax,
			Point leftTop, Point bottomRight, double d_h, double d_v );

		/// <summary>
		/// Converts a Data point to floating-point measureable screen space along a vertical line
		/// </summary>
		/// <param name="DataMin">Minimum value along the vertical axis</param>
		/// <param name="DataMax">Maximum value along the vertical axis</param>
		/// <param name="p1">Point measurement of the endpoint of the drawable space</param>
		/// <param name="p2">Point measurement of the startpoint of the drawable space</param>
		/// <param name="d_i">Data space object to be measured along the vertical line</param>
		/// <returns>The screen space corresponding to the Data space object</returns>
		PointF DataToPointVerticalF ( double DataMin, double DataMax, PointF p1, PointF p2, double d_i );

		/// <summary>
		/// Converts a Data point to floating-point measureable screen space along a horizontal line
		/// </summary>
		/// <param name="DataMin">Minimum value along the horizontal axis</param>
		/// <param name="DataMax">Maximum value along the horizontal axis</param>
		/// <param name="p1">Startpoint measurement of the drawable space</param>
		/// <param name="p2">Endpoint measurement of the drawable space</param>
		/// <param name="d_i">Data space object to be measured along the horizontal line</param>
		PointF DataToPointHorizontalF ( double DataMin, double DataMax, PointF p1, PointF p2, double d_i );

		/// <summary>
		/// Converts data value to double
		/// </summary>
		double DataToDouble(double DataMin, double DataMax, double p1, double p2, double d_i);

		/// <summary>	
		/// Converts a polar coordinate to a cartesian coordinate in screen coordinates
		/// </summary>
		/// <remarks>
		///		The polar origin is located in the upper left corner of the containing rectangle.  It is assumed that
		///		the angular dimension is non-clockwise, assuming a mathematical point of view.
		/// </remarks>
		/// <param name="center">Center of the circular axis</param>
		/// <param name="radius">Radius of the circular axis</param>
		/// <param name="theta">Angular measurement in a mathematical point of view except optimized for unit vectors</param>
		/// <returns>The cartesian point in screen coordinates.</returns>		
		Point angularToCartesian  	( Point center, double radius, double theta );

	    /// <summary>
	    /// Converts a polar coordinate to a cartesian coordinate in screen coordinates (reverse format)
	    /// </summary>
	    Point angularToCartesianReverse(Point center, double radius, double theta);

		/// <summary>
		/// Converts a data point to angle units along a circular axis
		/// </summary>
		/// <param name="DataMin">Minimum value along the vertical axis</param>
		/// <param name="DataMax">Maximum value along the vertical axis</param>
		/// <param name="thetaMin">Minimum angular measurement of the endpoint of the drawable space</param>
		/// <param name="thetaMax">Maximum angular measurement of the startpoint of the drawable space</param>
		/// <param name="d_i">Data space object to be measured along the circular line</param>
		/// <returns>The angular measurement corresponding to the Data space object</returns>
		double DataToAngle ( double DataMin, double DataMax, double thetaMin, double thetaMax, double d_i );	
		
		
		/// <summary>
		/// Calculates the starting x-position of the series taking overlaps and underlaps into account 
		/// </summary>
		int SetDataItem(int itemCount,
			int inSetCount,int interSeriesSpacing,
			int interBarSpacing,int totalWidth,int item_i) ;
		
		/// <summary>
		/// Calculates the starting x-position of the data set taking overlaps and underlaps into account 
		/// </summary>
		int SetDataSet(int itemCount,
			int inSetCount,int interSeriesSpacing,
			int interBarSpacing,int totalWidth,int item_i) ;
		
		/// <summary>
		///  Calculates the width of an in-set object with respect to data set structuring 
		/// </summary>
		double SetDataItemWidth(int itemCount,
			int inSetCount,int interSeriesSpacing,
			int interBarSpacing,int totalWidth);

		/// <summary>
		/// Calculates the date value's position between the given range.
		/// </summary>
		float DateDataDate(DateTime startDate,
			DateTime endDate,float totalWidth,
			DateTime d_i) ;

		/// <summary>
		/// Calculates color from the given range and value.
		/// </summary>
		Color Data2Color(Color startColor,
			Color endColor,double DataMax,
			double DataMin,double val) ;

	}
}
