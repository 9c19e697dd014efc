namespace Infragistics.WebUI.UltraWebChart
{
	#region using

	using System;
	using System.IO;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Drawing.Imaging;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.ComponentModel;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Design;
	using Infragistics.WebUI.Util;
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Core;
	using Infragistics.UltraChart.Shared.Events;
	using Infragistics.UltraChart.Shared.Styles;
	
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Core.Layers;
	using System.Drawing.Drawing2D;

	using Infragistics.UltraChart.Render;
	using Infragistics.UltraChart.Data;

	#endregion

	/// <summary>
	/// The UltraChart control allows you to create a chart under various charting schemes.
	/// </summary>
	public partial class UltraChart : 
		
		DataBoundControl
		,IChartComponent 
		,IPostBackEventHandler
		,IGetClientSideEvents
		,Infragistics.WebUI.Design.IProvideDesignTimeHtml
		,Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization
		,IUltraLicensedComponent
	{
		#region chart appearances settings

		/// <summary>
		/// The designer finds ShouldSerializeX and ResetX by name. Renaming FunnelChart means
		/// renaming this pair too, and the same holds for every chart-type pair in this file.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual  bool ShouldSerializeFunnelChart()
		{
			return this.FunnelChart.ShouldSerialize();
		}

		/// <summary>
		/// Reset FunnelChart to default.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetFunnelChart()
		{
			this.FunnelChart.Reset();
		}

		/// <summary>
		/// Use this property to define the visual appearance of funnel chart (for 2d).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("SR_20062_47")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public FunnelChartAppearance FunnelChart
		{ 
			get 
			{ 
				// Each chart type's appearance sits in chartTypeAppearance at the slot given by
				// its ChartType value. If the slot holds any other appearance type, this cast
				// throws.
				return (FunnelChartAppearance)this.chartTypeAppearance[(int)ChartType.FunnelChart];
			}
			set
			{
				// Assigning null installs a fresh default appearance, so the setter never leaves
				// the slot null and later get or Reset calls do not fail on null.
				if ( null == value )
				{
					value = new FunnelChartAppearance( this );
				}
                
				this.chartTypeAppearance[(int)ChartType.FunnelChart] = value;

				// SetComponent binds the appearance to this chart. Invalidating the layer cache
				// makes the next draw use the new settings rather than cached layers.
				value.SetComponent(this);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}		


		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual  bool ShouldSerializeFunnelChart3D()
		{
			return this.FunnelChart3D.ShouldSerialize();
		}

	
		/// <summary>
		/// Reset FunnelChart3D to default.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetFunnelChart3D()
		{
			this.FunnelChart3D.Reset();
		}

		/// <summary>
		/// Use this property to define the visual appearance of funnel chart (for 3d).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("SR_20062_48")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Funnel3DAppearance FunnelChart3D
		{ 
			get 
			{ 
				return (Funnel3DAppearance)this.chartTypeAppearance[(int)ChartType.FunnelChart3D];
			}
			set
			{
                if (null == value)
				{
					value = new Funnel3DAppearance( this );
				}
                
                this.chartTypeAppearance[(int)ChartType.FunnelChart3D] = value;
								
				this.chartTypeAppearance[(int)ChartType.FunnelChart3D].SetComponent(this);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}


		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual  bool ShouldSerializePyramidChart()
		{
			return this.PyramidChart.ShouldSerialize();
		}

		/// <summary>
		/// Reset PyramidChart to default.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetPyramidChart()
		{
			this.PyramidChart.Reset();
		}

		/// <summary>
		/// Use this property to define the visual appearance of pyramid chart (for 2d).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("SR_20062_49")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public PyramidChartAppearance PyramidChart
		{ 
			get 
			{ 
				return (PyramidChartAppearance)this.chartTypeAppearance[(int)ChartType.PyramidChart];
			}
			set
			{
                if (null == value)
				{
					value = new PyramidChartAppearance( this );
				}
                
                this.chartTypeAppearance[(int)ChartType.PyramidChart] = value;
								
				this.chartTypeAppearance[(int)ChartType.PyramidChart].SetComponent(this);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}		


		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual  bool ShouldSerializePyramidChart3D()
		{
			return this.PyramidChart3D.ShouldSerialize();
		}
		/// <summary>
		/// Reset PyramidChart3D to default.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetPyramidChart3D()
		{
			this.PyramidChart3D.Reset();
		}

		/// <summary>
		/// Use this property to define the visual appearance of pyramid chart (for 3d).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("SR_20062_50")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Pyramid3DAppearance PyramidChart3D
		{ 
			get 
			{ 
				return (Pyramid3DAppearance)this.chartTypeAppearance[(int)ChartType.PyramidChart3D];
			}
			set
			{
				if ( null == value )
				{
					value = new Pyramid3DAppearance( this );
				}
                
				this.chartTypeAppearance[(int)ChartType.PyramidChart3D] = value;
				
				this.chartTypeAppearance[(int)ChartType.PyramidChart3D].SetComponent(this);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}


		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual  bool ShouldSerializeConeChart3D()
		{
			return this.ConeChart3D.ShouldSerialize();
		}
		/// <summary>
		/// Reset ConeChart3D to default.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetConeChart3D()
		{
			this.ConeChart3D.Reset();
		}

		/// <summary>
		/// Use this property to define the visual appearance of cone chart (for 3d).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("SR_20062_51")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Cone3DAppearance ConeChart3D
		{ 
			get 
			{
				return (Cone3DAppearance)this.chartTypeAppearance[(int)ChartType.ConeChart3D];
			}
			set 
			{
				if ( null == value )
				{
					value = new Cone3DAppearance( this );
				}
                
				this.chartTypeAppearance[(int)ChartType.ConeChart3D] = value;

				this.chartTypeAppearance[(int)ChartType.ConeChart3D].SetComponent(this);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}

		/// <summary>
		/// Saves the chart to a file. Calling method must supply the drawing attributes.
		/// </summary>
		/// <param name="stream">Stream to save to.</param>
		/// <param name="format">A <see cref="System.Drawing.Imaging.ImageFormat">System.Drawing.Imaging.ImageFormat</see> to be used to render the image.</param>
		/// <param name="imageSize">Size of the image to be render.</param>
		/// <param name="resolution">Resolution of the image.</param>
		public  virtual void SaveTo ( System.IO.Stream stream, ImageFormat format, Size imageSize, SizeF resolution )
		{
			// && binds before ||. Selection runs when binding is pending through DataSourceID, or
			// whenever DataSource is a data source control, so the export shows current data.
			if ( this.RequiresDataBinding && IsBoundUsingDataSourceID || this.DataSource is System.Web.UI.DataSourceControl)
				PerformSelect();
			// The chart is laid out at the export size for this save only; the lines below put it
			// back at the control's pixel size.
			chartCore.SetSize(imageSize.Width, imageSize.Height);
			chartCore.DrawChart();
            // The resolution is read before the export render, so the restoring render below can
            // reuse the image's previous resolution.
            SizeF originalResolution = new SizeF(this.renderCS.chartImage.HorizontalResolution,
                this.renderCS.chartImage.VerticalResolution);
			renderCS.RenderChart(ChartCore.SceneGraph, imageSize, resolution);
			renderCS.Save(stream, format);
			// The chart is drawn and rendered a second time at the control size so later page
			// output does not keep the export size. For example, a 1200×900 export from a 400×300
			// control is redrawn at 400×300.
			chartCore.SetSize(WidthInPix, HeightInPix);
			chartCore.DrawChart();
            renderCS.RenderChart(ChartCore.SceneGraph, new Size(WidthInPix, HeightInPix), originalResolution);
		}

        /// <summary>
        /// Returns the rendering type
        /// </summary>
        RenderingType IChartComponent.RenderingType
        {
            get
            {
                // Without a deployment scenario the chart is treated as a plain image.
                if (this.DeploymentScenario == null)
                    return RenderingType.Image;
                else
                    return this.DeploymentScenario.RenderingType;
            }
        }

		/// <summary>
		/// Saves the chart to a file. Use the ImageFormat and RenderingType to 
        /// supply the correct drawing attributes. If applicable, the control’s 
        /// properties will be used.
		/// </summary>
        /// <param name="stream">Stream to save to.</param>
        /// <param name="renderingType">Specifies the image type to rendered.</param>
		public  virtual void SaveTo ( System.IO.Stream stream, RenderingType renderingType )
		{
			if ( this.RequiresDataBinding && IsBoundUsingDataSourceID || this.DataSource is System.Web.UI.DataSourceControl)
				PerformSelect();

			// Dirty is restored at the end so that saving does not change whether the next page
			// render redraws.
			bool oldDirty = chartCore.Dirty;
			chartCore.SetSize(WidthInPix, HeightInPix);

			switch(renderingType) 
			{
				case RenderingType.Flash:
                    // The container stays attached to the shared renderer for the whole draw,
                    // render and close sequence. The lock stops another caller that locks renderCS
                    // from swapping or clearing it midway.
                    lock (this.renderCS)
                    {
                        chartCore.DrawChart();
                        renderCS.FlashContainer = new Infragistics.UltraChart.Render.FlashContainer();
                        renderCS.FlashContainer.CreateFile(null/*Html2*/, this, null/*chartListener*/, WidthInPix, HeightInPix, null);
                        renderCS.RenderChart(ChartCore.SceneGraph, WidthInPix, HeightInPix);
                        renderCS.FlashContainer.CloseFile(stream, this, false);
                        // The container is detached so that later renders through renderCS no
                        // longer write into this closed container.
                        renderCS.FlashContainer = null;
                    }
					break;
				case RenderingType.Svg:
                    lock (this.renderCS)
                    {
                        chartCore.DrawChart();
                        renderCS.SvgContainer = new Infragistics.UltraChart.Render.SvgContainer();
                        // Unlike Flash, which receives the stream at CloseFile, the SVG container
                        // is given the stream when it is created.
                        renderCS.SvgContainer.CreateFile(stream, null/*Html2*/, this, null/*chartListener*/, WidthInPix, HeightInPix, null, null);
                        renderCS.RenderChart(ChartCore.SceneGraph, WidthInPix, HeightInPix);
                        renderCS.SvgContainer.CloseFile(false);
                        renderCS.SvgContainer = null;
                    }
					break;
				case RenderingType.Image: 			
				default:
					// Image, and any value not matched above, is saved as a bitmap through the
					// format overload.
					SaveTo(stream, System.Drawing.Imaging.ImageFormat.Bmp);
					break;
			}

			chartCore.Dirty = oldDirty;
		}

		private static Random randomizer = new Random();
		private static object 	_LockableStaticObject = new object();


		#region Splines

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual  bool ShouldSerializeSplineAreaChart3D()
		{
			return this.SplineAreaChart3D.ShouldSerialize();
		}

		/// <summary>
		/// Reset SplineAreaChart3D to default.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetSplineAreaChart3D()
		{
			this.SplineAreaChart3D.Reset();
		}

		/// <summary>
		/// Use this property to define the visual appearance of spline areas (for 3d).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public SplineAreaChart3DAppearance SplineAreaChart3D
		{ 
			get 
			{
				return (SplineAreaChart3DAppearance)this.chartTypeAppearance[(int)ChartType.SplineAreaChart3D];
			}
			set 
			{
				if ( null == value )
				{
					value = new SplineAreaChart3DAppearance( this ); 
				}
                
				this.chartTypeAppearance[(int)ChartType.SplineAreaChart3D] = value;
								
				this.chartTypeAppearance[(int)ChartType.SplineAreaChart3D].SetComponent(this);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual  bool ShouldSerializeSplineChart3D()
		{
			return this.SplineChart3D.ShouldSerialize();
		}

		/// <summary>
		/// Reset SplineChart3D to default.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetSplineChart3D()
		{
			this.SplineChart3D.Reset();
		}

		/// <summary>
		/// Property: Get or set SplineChart appearance
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public SplineChart3DAppearance SplineChart3D
		{ 
			get 
			{
				return (SplineChart3DAppearance)this.chartTypeAppearance[(int)ChartType.SplineChart3D];
			}
			set 
			{
                if (null == value)
				{
					value = new SplineChart3DAppearance( this ); 
				}
                
                this.chartTypeAppearance[(int)ChartType.SplineChart3D] = value;
								
				this.chartTypeAppearance[(int)ChartType.SplineChart3D].SetComponent(this);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}

		#endregion //Splines



		#endregion

		#region Version 8

		#region TreeMap Chart

		[EditorBrowsable( EditorBrowsableState.Never )]
		public System.Boolean ShouldSerializeTreeMapChart() 
		{
			return this.TreeMapChart.ShouldSerialize();
		}

		/// <summary>
		/// Reset TreeMapChart to default.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetTreeMapChart() 
		{
			this.TreeMapChart.Reset();
		}

		/// <summary>
		/// Use this property to display a Tree Map chart.  Each "box" on the chart represents one record from the datasource.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("Win_SR_1")]
		[LocalizedDescription("SR_20061_2")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Infragistics.UltraChart.Resources.Appearance.TreeMapChartAppearance TreeMapChart
		{ 
			get 
			{
				return (TreeMapChartAppearance)this.chartTypeAppearance[(int)ChartType.TreeMapChart]; 
			}
			set 
			{
				if ( null == value )
				{
					value = new TreeMapChartAppearance( this );
				}
				
				this.chartTypeAppearance[(int)ChartType.TreeMapChart] = value;
				
				this.chartTypeAppearance[(int)ChartType.TreeMapChart].SetComponent( this );
				( (IChartComponent)this ).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
	
		#endregion //TreeMap Chart

		#region HistogramChart

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetHistogramChart()
		{
			// Unlike the other Reset methods, this one replaces the appearance: the setter turns
			// null into a new default instance and invalidates the layer cache.
			this.HistogramChart = null;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeHistogramChart()
		{
			return this.HistogramChart.ShouldSerialize();
		}

		/// <summary>
		/// Use this property to display a Histogram style chart.  A histogram can show the frequency at which something happens
		/// in a simple bar chart format.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[LocalizedCategory("Web_SR_1")]
		[LocalizedDescription("Web_SR_21")]
		public HistogramChartAppearance HistogramChart
		{ 
			get 
			{
				return (HistogramChartAppearance)this.chartTypeAppearance[(int)ChartType.HistogramChart]; 
			}
			set 
			{
				if ( null == value )
				{
					value = new Infragistics.UltraChart.Resources.Appearance.HistogramChartAppearance( this );
				}
				
				this.chartTypeAppearance[(int)ChartType.HistogramChart] = value;
				
				this.chartTypeAppearance[(int)ChartType.HistogramChart].SetComponent( this );
				( (IChartComponent)this ).Invalidate( CacheLevel.LayerLevelCache );
			}
		}

		#endregion //HistogramChart

		#endregion // Version 8

		#region AntiAliasing
		/// <summary>
		/// Property: Setting the smoothing mode for all aspects of the control.
		/// </summary>
		[ 
			DefaultValue(SmoothingMode.AntiAlias) 
		]
		public virtual SmoothingMode SmoothingMode
		{
			get { return _SmoothingMode; }
			// Layers are invalidated so the new smoothing mode applies on the next draw.
			set { _SmoothingMode = value; this.InvalidateLayers(); }
		}
		#endregion

		#region Text Rendering

		/// <summary>
		/// Property: Setting the text rendering hint for text created by the control.
		/// </summary>
		[ 
			DefaultValue(TextRenderingHint.SystemDefault) 
		]
		public virtual TextRenderingHint TextRenderingHint
		{
			get { return _TextRenderingHint; }
			// Nothing is invalidated here, so a changed hint shows only once something else causes
			// a redraw.
			set { _TextRenderingHint = value; }

		}

		#endregion

		#region Render PDF

		/// <summary>
		/// This API can be used to render the UltraChart control on the given Graphicsobject.
		/// This API will render the control honoring the Control's Width 
		/// and Height properties. If user doesn't want to honor the width and height properties 
		/// then user should use the overload of this method that takes width and height
		/// parameters.
		/// NOTE: This API will render only PdfFriendly or 3D Rectangle borders.
		/// </summary>
		/// 
		/// <param name="g">The graphics context</param>
		public void RenderPdfFriendlyGraphics( Graphics g )
		{
			// Unit values are truncated to whole pixels; for example, 300.7 becomes 300.
			this.RenderPdfFriendlyGraphics( g, (int)this.Width.Value, (int)this.Height.Value );
		}

		/// <summary>
		/// This API can be used to render the UltraChart control on the given Graphicsobject
		/// preserving the Chart's quality.
		/// NOTE: This API will render only PdfFriendly or 3D Rectangle borders.
		/// </summary>
		/// 
		/// <param name="g">The graphics context</param>
		/// <param name="width">The width of the control</param>
		/// <param name="height">The height of the control</param>
		public void RenderPdfFriendlyGraphics( Graphics g, int width, int height )
		{
			// The control's own size is captured so the core can be set back after rendering at
			// the requested size.
			int actualWidth, actualHeight;

			actualWidth = (int)this.Width.Value;
    		actualHeight = (int)this.Height.Value;

			this.ChartCore.SetSize( width, height );
			this.ChartCore.DrawChart( );

			this.renderPDF.RenderChart( this.ChartCore.SceneGraph, width, height, g );
			// Only the size is restored. The scene graph stays as drawn at width×height until the
			// next DrawChart.
			this.ChartCore.SetSize( actualWidth, actualHeight );
		}
		#endregion
	}
}
