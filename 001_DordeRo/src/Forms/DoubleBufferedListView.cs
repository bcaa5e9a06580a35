/*
 * A ListView that turns on double buffering at construction, so redraws paint off-screen first and
 * flicker less.
 */
namespace DordeRo.Forms
{
    class DoubleBufferedListView : System.Windows.Forms.ListView
    {
        public DoubleBufferedListView() : base()
        {
            this.DoubleBuffered = true;
        }
    }
}
