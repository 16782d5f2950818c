/*
 * A printing approach whose Print takes an owner window and job context.
 */
using System.Windows.Forms;

namespace BarcodeAppUI.Printing
{
    internal interface IPrintStrategy
    {
        bool Print(IWin32Window owner, PrintJobContext context);
    }
}
