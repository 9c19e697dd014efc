namespace Infragistics.UltraChart.Resources
{
	using System;
	using System.ComponentModel;
	using System.Resources;

	/// <summary>
	/// Gives the chart's localized strings by key.
	/// </summary>
	public sealed class SR
	{
		private static ResourceManager resources = new ResourceManager(AssemblyRef.BaseResourceName, typeof(SR).Assembly);

		private SR()
		{
		}

		/// <summary>
		/// Returns the text of the given key, or the key itself where none is found.
		/// </summary>
		public static string GetString(string key)
		{
			string text = resources.GetString(key);
			return text == null ? key : text;
		}
	}

	/// <summary>
	/// A description taken from the string resources by key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool localized;

		/// <summary>
		/// Creates the attribute for a resource key.
		/// </summary>
		public LocalizedDescriptionAttribute(string key) : base(key)
		{
		}

		/// <summary>
		/// The localized description.
		/// </summary>
		public override string Description
		{
			get
			{
				if (!this.localized)
				{
					this.localized = true;
					this.DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}

	/// <summary>
	/// A category taken from the string resources by key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Creates the attribute for a resource key.
		/// </summary>
		public LocalizedCategoryAttribute(string key) : base(key)
		{
		}

		/// <summary>
		/// Returns the text of the category key.
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}
}
