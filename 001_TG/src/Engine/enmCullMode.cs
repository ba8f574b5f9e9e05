/*
 * Choice of which faces culling drops: none, back faces or front faces.
 */
namespace TG.Engine
{
	public enum enmCullMode
	{
		numNone,
		numBack,
		numFront
	}
}
