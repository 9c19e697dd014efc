namespace Infragistics.WebUI.UltraWebChart
{
	using System;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using System.ComponentModel;
	using System.Text.RegularExpressions;
	using System.Drawing.Imaging;
	using Infragistics.UltraChart.Render;
	using System.IO;
	/// <summary>
	/// This allows the chart engine to manage chart-images and chart HTML files when using the WebChartComposition scenario.
	/// </summary>
	public class WebDeploymentScenario : ChartAppearance
	{
		#region impl
		#region Private Members
		/// <summary>
		/// These defaults must match the field initializers and the DefaultValue attributes, or
		/// ShouldSerialize and Reset disagree with the designer.
		/// </summary>
		internal const string DefFilePath = "ChartImages";
		/// <summary>
		/// #SEQNUM(100) marks where a sequence number goes; 100 is the roll-over count, so
		/// generated names cycle through 0 to 99.
		/// </summary>
		internal const string DefImageURL = "ChartImages/Chart_#SEQNUM(100).png";

		private string filePath = "ChartImages";
		private string imageURL = "ChartImages/Chart_#SEQNUM(100).png";
		/// <summary>
		/// The four resolved values stay empty until UpdateCircularFilenames has run.
		/// </summary>
		private string imageURLResolved1 = "";
		private string imageURLResolved2 = "";
		private string filePathResolved1 = "";
		private string filePathResolved2 = "";
		/// <summary>
		/// Initial value must match DefaultValue(FileSystem) and ResetScenario.
		/// </summary>
		private ImageDeploymentScenario scenario = ImageDeploymentScenario.FileSystem;
		private ImageFormat imageFormat = ImageFormat.Png;
		private RenderingType renderingType = RenderingType.Image;
		#endregion Private Members

		#region Public Interface

		/// <summary>
		/// The 'resolved' URL of the image. Normally this is the same as ImageURL, except when ImageURL is set to file system naming convention ( ie contains '#SEQNUM(500)' ).  In this case ImageURLResolved will represent the dynamic URL of the image most recently produced.
		/// </summary>
		[ LocalizedDescription("Web_SR_53") ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ] 
		[ Browsable(false) ] 
        public string ImageURLResolved1 
		{ 
			get
			{
				return imageURLResolved1;
			} 
		}

		/// <summary>
		/// The 'resolved' URL of the base image, named like ImageURLResolved1 with a 'Base_' prefix.
		/// </summary>
		[ LocalizedDescription("Web_SR_53") ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ] 
		[ Browsable(false) ] 
		public string ImageURLResolved2 
		{ 
			get
			{
				// Same name as ImageURLResolved1 with 'Base_' put in front of the file part; both
				// share one sequence number.
				return imageURLResolved2;
			} 
		}

		/// <summary>
		/// Name given to attribute the links will use for both Images and HTML files.
		/// </summary>
		[ LocalizedDescription("Web_SR_54") ]
		[ DefaultValue(DefImageURL) ]
		[ NotifyParentProperty(true) ]
        public string ImageURL 
		{ 
			get
			{
				return imageURL;
			} 
			// No null check here; a null URL is stored, is then not serialized, and makes
			// UpdateCircularFilenames throw.
			set 
			{
				imageURL = value;
			} 
		}

		/// <summary>
		/// Determines if image URL should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeImageURL()
		{
			// Neither null nor the default is serialized; any other value is.
			return imageURL != null && !imageURL.Equals(DefImageURL);
		}

		/// <summary>
		/// Reset image URL
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetImageURL()
		{
			// Goes through the property setter rather than assigning the field.
			ImageURL = DefImageURL;
		}

		/// <summary>
		/// Name given to attribute the links will use to Store the target image and HTML files.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue(DefFilePath) ]
		[ LocalizedDescription("Web_SR_55") ]
		public string FilePath 
		{ 
			get
			{
				return filePath;
			} 
			// UpdateCircularFilenames does not read this; it takes the directory from its
			// mappedPath argument.
			set 
			{
				filePath = value;
			} 
		}
		/// <summary>
		/// Determines if File path should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeFilePath( )
		{
			return filePath != null && !filePath.Equals(DefFilePath);
		}
		/// <summary>
		/// Reset File path
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetFilePath( )
		{
			FilePath = DefFilePath;
		}
		
		/// <summary>
		/// The 'resolved' FilePath name of where the image files will be written at run time. This value accounts for partially complete path statements.  It is the true mapped 'filesystem' param that the @RenderEngine@ last used to write the image to the file system.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ] 
		[ Browsable(false) ] 
		public string FilePathResolved1 
		{ 
			get
			{
				return filePathResolved1;
			} 
		}

		/// <summary>
		/// The 'resolved' FilePath name of where the image files will be written at run time. This value accounts for partially complete path statements.  It is the true mapped 'filesystem' param that the @RenderEngine@ last used to write the image to the file system.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ] 
		[ Browsable(false) ] 
        public string FilePathResolved2 
		{ 
			get
			{
				return filePathResolved2;
			} 
		}
		/// <summary>
		/// DEPRECATED - Does not have any effect.  Specifies what type of mechanism the chart control will use to access chart images.  When set to the 'ASPWebForm', the Chart will use an ASP.NET Web form to hook into the chart image streams generated at run time.  When set to 'FileSystem', the chart will write target chart images to the file system using the 'FilePath' param to resolve folder locations and generate corresponding URL's.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue(ImageDeploymentScenario.FileSystem) ]
		[ LocalizedDescription("Web_SR_56") ]
		public ImageDeploymentScenario Scenario
		{ 
			get
			{
				return scenario;
			} 
			// In this class the value is read only by ToString and ShouldSerializeScenario.
			set 
			{
				scenario = value;
			} 
		}
		/// <summary>
		/// Determines if scenario should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeScenario( )
		{
			// Serialized only when it differs from FileSystem, the default in the attribute and
			// the field.
			return !(Scenario == ImageDeploymentScenario.FileSystem);
		}
		/// <summary>
		/// Reset scenario
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetScenario( )
		{
			Scenario = ImageDeploymentScenario.FileSystem;
		}
		
		/// <summary>
		/// Determines the file naming convention, and level of compression for the image file that the chart will write at run time.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue(typeof(ImageFormat), "Png") ]
		[ LocalizedDescription("Web_SR_57") ]
		public ImageFormat ImageType
		{ 
			get
			{
				return imageFormat;
			} 
			set 
			{
				imageFormat = value;
			} 
		}
		
		/// <summary>
		/// Used to set the RenderingType of the chart
		/// </summary>
		/// <remarks>
		/// NOTE: If set to any value other then Image, the RenderingType property should set in the InitializeDataBinding or InitializeWebPropertyGid events
		/// Setting RenderingType to other then Image will disable cross-grid selection, highlighting, tooltips and mouse events for the chart
		/// </remarks>
		[ NotifyParentProperty(true) ]
		[ LocalizedDescription("SR_WebDeploymentScenario_RenderingType")]
		[ DefaultValue(RenderingType.Image) ]
		public RenderingType RenderingType
		{
			get 
			{
				return renderingType;
			}
			// Every assignment calls UpdateAll(false,false), even when the value does not change.
			set 
			{
				// Zero means default. 
				// while others SVG, Flash
				renderingType = value;

				// No hook into compositions, so this will have to do.
				UpdateAll(false,false);
			}
		}
		/// <summary>
		/// Determines if image type should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeImageType( )
		{
			return !(ImageType == ImageFormat.Png);
		}
		/// <summary>
		/// Reset image type
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetImageType( )
		{
			ImageType = ImageFormat.Png;
		}
		/// <summary>
		/// Determines if WebDeploymentScenario should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public bool ShouldSerialize()
		{
			// True if any of FilePath, ImageType, ImageURL or Scenario differs from its default.
			return  (	ShouldSerializeFilePath() || 
				ShouldSerializeImageType() || 
				ShouldSerializeImageURL() || 
				ShouldSerializeScenario()
				);
		}

		/// <summary>
		/// Resets WebDeploymentScenario
		/// </summary>
		/// <remarks>
		/// This will reset all values of the object to their constructor defined values
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void Reset( )
		{
			// Resets the same four properties that ShouldSerialize checks.
			ResetFilePath();
			ResetImageType();
			ResetImageURL();
			ResetScenario();
		}
		#endregion Public Interface

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString( )
		{
			// Shows only the scenario name, e.g. in a property grid.
			return scenario.ToString();
		}
		
		#endregion impl

		/// <summary>
		/// Initializes a new instance of the WebDeploymentScenario
		/// </summary>
		public WebDeploymentScenario 
			(): 
			base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the WebDeploymentScenario
		/// </summary>
		public WebDeploymentScenario 
			( IChartComponent component ) 
			: 
			base ( component )
		{
		}

		/// <summary>
		/// This methods should be called from the SetPEs() method
		/// </summary>
		/// <param name="mappedPath"></param>
		public void UpdateCircularFilenames( string mappedPath )
		{
			// -1 means no matching file was found; the increment below then turns it into 0, the
			// first number.
			long newSeqNum = -1;
			// Roll-over count; it is replaced by the number inside #SEQNUM(...) when the marker is
			// present.
			long maxSeqNum = 1;
			// ImageURL must not be null here, since Split would throw a NullReferenceException.
			string inURL = ImageURL;

			// strip out the path -.url, etc, the file name and extension are all we need
			string			path = "";
			// Without any '/', the whole URL is the file name and path stays empty.
			string			file = inURL;
			string[]		segments = inURL.Split('/');
			if ( segments.Length > 1 )
			{
				// Walks backwards and prepends, so the segments keep their order; e.g. "a/b/c.png"
				// gives path "a/b/" and file "c.png".
				for ( int i = segments.Length - 2; i > -1; i-- )
				{
					path = segments[i] + "/" + path;
				}
				file = segments[segments.Length - 1];
			}

			// pair becomes a regex for reading numbers out of existing file names; pair2 becomes
			// the template for the new name.
			string pair = file;
			string pair2 = file;

			// Matches #SEQNUM(n) with optional whitespace around the parentheses; group 1 holds
			// the digits of n.
			string searchPattern = @"#SEQNUM\s*\(\s*(\d+)\s*\)";
			DateTime mostRecentTime = DateTime.MinValue;

			// Only with the marker is mappedPath scanned, so the directory must exist then. E.g.
			// "Chart_#SEQNUM(100).png" gives glob "Chart_*.png*", pattern "Chart_\s*(\d+)\s*.png"
			// and template "Chart_KXRX.png". Without the marker the file name is used unchanged.
			if ( Regex.Match( file, searchPattern ).Success )
			{
				// the image seq nums are search string
				MatchCollection seqNumMatches = Regex.Matches( file, searchPattern );

				// and the max value
				maxSeqNum = Int64.Parse( seqNumMatches[ 0 ].Groups[1].Value );

				// replace group with an wildcard to search for any matches
				file = Regex.Replace( file, searchPattern, "*" );

				// only use assigned extension, default is .png.
				file += "*";

				// our search pair is the contents of group 0, to be replaced with a wider wild card
				pair = Regex.Replace( pair, searchPattern, @"\s*(\d+)\s*" );

				// if they saved as X.png, we foun these as X.png, X1.png, Xe954.papng!
				pair2 = Regex.Replace( pair2, searchPattern, "KXRX" );

				// if they saved as X.png, we foun these as X.png, X1.png, Xe954.papng!
				// let's override this bad decision
				if(RenderingType == RenderingType.Svg)
				{
					// With SVG output, the glob, the pattern and the template all get the SVG
					// extension, so the scan, the match and the new name agree.
					pair  = SvgContainer.SetSvgExtension(pair);
					pair2 = SvgContainer.SetSvgExtension(pair2);
					file =  SvgContainer.SetSvgExtension(file); 
				}

				if(RenderingType == RenderingType.Flash)
				{
					// Same for Flash with the SWF extension; each of the three calls is
					// independent of the others.
					file = FlashContainer.SetSwfExtension(file);
					pair2 = FlashContainer.SetSwfExtension(pair2);
					pair  = FlashContainer.SetSwfExtension(pair);
				}

				// get the image directory
				string[] names = Directory.GetFiles( mappedPath, file );

				// so we can start naming a new file
				// but count our persistant files
				foreach ( string name in names )
				{
					// with out nifty modifed 'pair'!
					MatchCollection nameMatches = Regex.Matches( name, pair );
					// The pattern is applied to the full path that GetFiles returns and is not
					// anchored; files that pass the glob but not the pattern are skipped.
					if ( nameMatches.Count > 0 && nameMatches[ 0 ].Success )
					{
						// extract an persistant sequence number
						long filenum = Int64.Parse( 
							nameMatches[ 0 ].Groups[1].Value );

						// inspect the last write time of the 'latest'
						// 
						DateTime writeTime = File.GetLastWriteTime( name );

						// rolled the dice 
						if ( writeTime.CompareTo( mostRecentTime ) > 0 )
						{
							// latest, so far...
							mostRecentTime = writeTime;
							// The newest file by last write time wins, not the highest number, so
							// numbering carries on across roll-over. E.g. if 99 was written last,
							// the next is 100 % 100 = 0; with no match, -1 + 1 = 0. With equal
							// times the first file seen is kept, because the comparison is strict.
							newSeqNum = filenum;
						}
					}
				}

				// add one, if found
				newSeqNum++;

				// roll over
				newSeqNum %= maxSeqNum;

				// and insert this 'magic' number in the 
				// file name to replace the place holder
				pair2 = pair2.Replace( "KXRX", newSeqNum.ToString() );
			}

			// and use it to construct the image URL for the chart
			imageURLResolved1 = path + pair2;
			// The file name is joined to the mapped directory to give the write location;
			// imageURLResolved1 is the URL path for the same file.
			filePathResolved1 = Path.Combine( mappedPath, pair2 );

			// The Base_ file uses the same number as the main one, so both rotate together.
			imageURLResolved2 = path + "Base_" + pair2;
			filePathResolved2 = Path.Combine( mappedPath, "Base_" + pair2 );
		}

	}
}
