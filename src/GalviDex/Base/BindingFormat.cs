using System.Windows.Forms;

namespace GalviDex.Base
{
    /// <summary>
    /// A model property and the controls that show and edit it (WTForms.BindControls).
    /// </summary>
    public class BindingFormat
    {
        public BindingFormat(string propertyName, params Control[] controls)
        {
            PropertyName = propertyName;
            Controls = controls;
        }

        public string PropertyName { get; private set; }
        public Control[] Controls { get; private set; }
    }
}
