using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalviDex.Base
{
    /// <summary>
    /// Message boxes and model binding for the forms of the GalviDex programs.
    /// </summary>
    public static class WTForms
    {
        public static DialogResult ShowMessageBox(string text)
        {
            return MessageBox.Show(text);
        }

        /// <summary>
        /// Binds each control to its model property: a check box by Checked, any other control by
        /// Text; the model takes each change at once. Earlier bindings of the controls go.
        /// </summary>
        public static void BindControls(object model, BindingFormat[] formats)
        {
            foreach (BindingFormat format in formats)
                foreach (Control control in format.Controls)
                {
                    string property = control is CheckBox ? "Checked" : "Text";
                    if (control.DataBindings[property] != null)
                        control.DataBindings.Remove(control.DataBindings[property]);
                    control.DataBindings.Add(new Binding(property, model, format.PropertyName, false, DataSourceUpdateMode.OnPropertyChanged));
                }
            // Mono's bindings do not follow a plain model's PropertyChanged, as .NET's do: there the
            // bindings over the model in the form are read again on each notice.
            if (model is INotifyPropertyChanged notifying && Type.GetType("Mono.Runtime") != null)
            {
                Control form = formats[0].Controls[0].TopLevelControl;
                notifying.PropertyChanged += (sender, e) => ReadBindings(form, model, e.PropertyName);
            }
        }

        static void ReadBindings(Control control, object model, string property)
        {
            foreach (Binding binding in control.DataBindings)
                if (binding.DataSource == model && binding.BindingMemberInfo.BindingField == property)
                    binding.ReadValue();
            foreach (Control child in control.Controls)
                ReadBindings(child, model, property);
        }

        public static void ShowWarningMessageBox(string message, IWin32Window owner)
        {
            MessageBox.Show(owner, message, "GalviDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInfoMessageBox(string message, IWin32Window owner)
        {
            MessageBox.Show(owner, message, "GalviDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowInfoMessageBox(string message)
        {
            ShowInfoMessageBox(message, null);
        }

        public static void ShowErrorMessageBox(string message)
        {
            MessageBox.Show(message, "GalviDex", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
