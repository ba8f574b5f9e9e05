/*
 * Gives TG.Terrain its own EventHandler delegate taking sender and EventArgs.
 */
namespace TG.Terrain
{
	public delegate void EventHandler(object sender, System.EventArgs e);
}
