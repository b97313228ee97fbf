/*
 * A SplitContainer with double buffering enabled at construction. It otherwise behaves exactly as
 * the base control.
 */
namespace GST_Data_Manager
{
    public class UserControlSplitContainer : System.Windows.Forms.SplitContainer
    {
        public UserControlSplitContainer()
        {
            this.DoubleBuffered = true;
        }

        protected override void Dispose(bool disposing)
        {
          base.Dispose(disposing);
        }
    }
}
