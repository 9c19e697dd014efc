namespace Infragistics.WebUI.UltraWebChart
{
	/// <summary>
	/// Assembly version/PublicKeyToken constants, used internally.
	/// </summary>
	internal class AssemblyRef
	{
		/// <summary>
		/// Appended to each assembly name below to form a full strong name. It must stay in step
		/// with the assemblies actually built.
		/// </summary>
		private const string AssemblyVersionString = "Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		internal const string AssemblyNamePrefix			= "Pelvalio"; 

		/// <summary>
		/// These are full assembly-qualified names, so the design-time types load by strong name.
		/// </summary>
		public const string CommonDesignDll = 
			AssemblyNamePrefix + ".WebUI.Design.v8.3, " + AssemblyVersionString;
		        
		public const string ChartDesignDll = 
			// for Chart, load intelisence logic from the Chart dll.
			//
			AssemblyNamePrefix + ".WebUI.UltraChart.v8.3.Design, " + AssemblyVersionString;
	}
}
