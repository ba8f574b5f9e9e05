/*
 * Texture filters; clsTextures indexes its minifying and magnifying filter tables in this order.
 */
namespace TG.Engine
{
	public enum enmTextureFilter
	{
		numNearest,
		numLinear,
		numMipNearest,
		numMipLinear,
		numMipBilinear,
		numMipTrilinear,
		numMipIsotropic,
		/// <summary>
		/// SwitchFilteringMode refuses this one, returning false, without the anisotropic
		/// extension.
		/// </summary>
		numMipAnisotropic
	}
}
