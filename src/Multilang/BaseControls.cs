/*
 * Translatable starts false on each control, so BaseForm replaces nothing until it is set. A
 * flagged menu also has its items and submenus translated, and a flagged grid its column headers.
 * The children of an unflagged control are still visited.
 */
using System.Windows.Forms;

namespace TalbeVex.SelvoMex.Multilang
{
    // The program's controls: each is its WinForms control, and BaseForm translates the text of
    // those marked Translatable.

    public class BaseButton : Button, ITranslatable
    {
        public bool Translatable { get; set; }
    }

    public class BaseLabel : Label, ITranslatable
    {
        public bool Translatable { get; set; }
    }

    public class BaseTextBox : TextBox, ITranslatable
    {
        public bool Translatable { get; set; }
    }

    public class BaseRadioButton : RadioButton, ITranslatable
    {
        public bool Translatable { get; set; }
    }

    public class BaseGroupBox : GroupBox, ITranslatable
    {
        public bool Translatable { get; set; }
    }

    public class BaseDataGridView : DataGridView, ITranslatable
    {
        public bool Translatable { get; set; }
    }

    public class BaseCheckBox : CheckBox, ITranslatable
    {
        public bool Translatable { get; set; }
    }

    public class BaseMenuStrip : MenuStrip, ITranslatable
    {
        public bool Translatable { get; set; }
    }

    /// <summary>
    /// Without ITranslatable, a combo box's own text is never translated.
    /// </summary>
    public class BaseComboBox : ComboBox
    {
    }
}
