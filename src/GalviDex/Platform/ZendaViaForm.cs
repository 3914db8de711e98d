using System.Windows.Forms;
using GalviDex.Base;

namespace GalviDex.Platform
{
    /// <summary>
    /// Base of the forms over a model: the form makes its model in InitModel and binds its
    /// controls to it in DataBinding, both called by the form itself.
    /// </summary>
    public class ZendaViaForm : Form
    {
        protected BindingFormat[] BindingFormats { get; set; }

        protected virtual void InitModel()
        {
        }

        protected virtual void DataBinding()
        {
        }

        protected DialogResult ShowYesNoMessageBox(string text)
        {
            return MessageBox.Show(this, text, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        protected void ShowErrorMessageBox(string text)
        {
            MessageBox.Show(this, text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
