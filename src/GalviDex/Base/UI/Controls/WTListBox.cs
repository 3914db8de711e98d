using System.Windows.Forms;

namespace GalviDex.Base.UI.Controls
{
    /// <summary>
    /// A list box that shows the current items of its data source on Refresh, also of a source
    /// that raises no list-change notices (an ObservableCollection).
    /// </summary>
    public class WTListBox : ListBox
    {
        public override void Refresh()
        {
            if (DataSource != null && BindingContext != null)
                ((CurrencyManager)BindingContext[DataSource]).Refresh();
            base.Refresh();
        }
    }
}
