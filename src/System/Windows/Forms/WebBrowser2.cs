/*
 * Sends the mouse-activate and left, right and middle button-down window messages straight to the
 * default window procedure, bypassing WebBrowser's own handling; all other messages go through
 * normally.
 */
using System.Windows.Forms;

namespace System.Windows.Forms
{
    public class WebBrowser2 : WebBrowser
    {
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x021:
                case 0x201:
                case 0x204:
                case 0x207:
                    DefWndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
    }
}
