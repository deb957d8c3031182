namespace ElteZo.Properties
{
	/// <summary>
	///     The program's images (Resources.resx), as the resource designer writes them.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
					resourceMan = new global::System.Resources.ResourceManager("ElteZo.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static global::System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static global::System.Drawing.Icon CRS_Sync_Active___16_x_16
		{
			get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("CRS_Sync_Active___16_x_16", resourceCulture))); }
		}

		internal static global::System.Drawing.Icon CRS_Sync_Active___48_x_48
		{
			get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("CRS_Sync_Active___48_x_48", resourceCulture))); }
		}

		internal static global::System.Drawing.Icon CRS_sync_stop_16_x_16
		{
			get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("CRS_sync_stop_16_x_16", resourceCulture))); }
		}

		internal static global::System.Drawing.Icon CRS_sync_stop_48_x_48
		{
			get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("CRS_sync_stop_48_x_48", resourceCulture))); }
		}

		internal static global::System.Drawing.Bitmap logo
		{
			get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("logo", resourceCulture))); }
		}
	}
}
