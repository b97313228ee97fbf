/*
 * A Panel with double buffering turned on at construction. It otherwise behaves as the base
 * control.
 */
namespace GST_Data_Manager
{
    public class UserControlPanel : System.Windows.Forms.Panel
    {
        public UserControlPanel()
        {
            this.DoubleBuffered = true;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
