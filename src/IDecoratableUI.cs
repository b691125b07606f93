/*
 * Contract for a UI whose background image and colour can be set, exposing its control.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System.Windows.Forms;
    using System.Drawing;

    public interface IDecoratableUI
    {
        Image BackgroundImage { get; set; }
        Color BackColor { get; set; }
        Control Control { get; }
    }
}
