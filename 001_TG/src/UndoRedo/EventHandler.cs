/*
 * Gives TG.UndoRedo its own EventHandler delegate taking sender and EventArgs.
 */
namespace TG.UndoRedo
{
	public delegate void EventHandler(object sender, System.EventArgs e);
}
