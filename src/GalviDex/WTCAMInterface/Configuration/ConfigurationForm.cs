/*
 * Builds a two-column table with one label and text box per key, each box filled from the file
 * when the form is built and named after its key, so that the OK handler can write each value back
 * under that Name without a separate key list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalviDex.WTCAMInterface.Configuration
{
    /// <summary>
    /// Edits the given keys of a configuration file (WTCAMIO): one text box per key, named after it;
    /// OK saves them all, Cancel none.
    /// </summary>
    public class ConfigurationForm : Form
    {
        private readonly List<TextBox> boxes = new List<TextBox>();

        public ConfigurationForm(string configFilePath, List<string> keys)
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Controls fill the two-column table in the order they are added, so each key's label
            // lands in the left column and its box in the right, one row per key.
            foreach (string key in keys)
            {
                TextBox box = new TextBox { Name = key, Text = WTCAMIO.GetConfigValue(configFilePath, key), Dock = DockStyle.Fill };
                table.Controls.Add(new Label { Text = key, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top });
                table.Controls.Add(box);
                boxes.Add(box);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Cancel has no Click handler, so closing with it or with Esc leaves the file
            // untouched.
            ok.Click += (sender, e) => boxes.ForEach(box => WTCAMIO.SetConfigValue(configFilePath, box.Name, box.Text));
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            // With right-to-left flow, the first control added, Cancel, sits at the far right and
            // OK sits to its left.
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            // The table is added before the bottom-docked button bar, so the filled table takes
            // only the space the bar leaves.
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Width = 600;
            Height = 160;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
