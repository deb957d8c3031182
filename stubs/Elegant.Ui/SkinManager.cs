// Stand-in for the Elegant.Ui library's SkinManager: records the theme loaded (nothing is drawn with it).
namespace Elegant.Ui
{
	public static class SkinManager
	{
		private static EmbeddedTheme mTheme;
		private static Product mProduct;

		/// <summary>Records pTheme as the theme of pProduct's controls.</summary>
		public static void LoadEmbeddedTheme(EmbeddedTheme pTheme, Product pProduct)
		{
			mTheme = pTheme;
			mProduct = pProduct;
		}
	}
}
