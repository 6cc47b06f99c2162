using System;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex.Multilang
{
    /// <summary>
    /// The base of the program's forms. When a form loads, the text of each control marked
    /// Translatable (menu items and grid column headers of a translatable menu or grid too) is
    /// replaced by the text that Re6Cache holds under it, where there is one.
    /// </summary>
    public class BaseForm : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            Translate(Controls);
            base.OnLoad(e);
        }

        private static void Translate(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                ITranslatable item = control as ITranslatable;
                if (item != null && item.Translatable)
                {
                    control.Text = TextOf(control.Text);

                    if (control is MenuStrip)
                        Translate(((MenuStrip)control).Items);

                    if (control is DataGridView)
                        foreach (DataGridViewColumn column in ((DataGridView)control).Columns)
                            column.HeaderText = TextOf(column.HeaderText);
                }

                Translate(control.Controls);
            }
        }

        private static void Translate(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                item.Text = TextOf(item.Text);
                if (item is ToolStripDropDownItem)
                    Translate(((ToolStripDropDownItem)item).DropDownItems);
            }
        }

        private static string TextOf(string key)
        {
            string text = string.IsNullOrEmpty(key) ? null : Re6Cache.Current.GetTextElement(key);
            return string.IsNullOrEmpty(text) ? key : text;
        }
    }
}
