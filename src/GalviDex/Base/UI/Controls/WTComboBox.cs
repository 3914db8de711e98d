using System.Windows.Forms;

namespace GalviDex.Base.UI.Controls
{
    /// <summary>
    /// The combo box of the GalviDex forms.
    /// </summary>
    public class WTComboBox : ComboBox
    {
    }
}
