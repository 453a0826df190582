/*
 * Contract for a form that sets up and exposes a Windows Forms ToolTip.
 */
using System.Windows.Forms;

namespace FenbeVex
{
    public interface IValidate
    {      
        void InitToolTip();

        ToolTip GetToolTip();
    }
}
