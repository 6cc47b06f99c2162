using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// Lists the templates of XML\TemplateList.xml; OK gives the chosen one as SelectedItem (null
    /// when none is chosen, which the caller reports).
    /// </summary>
    public partial class SelectTemplateForm : BaseForm
    {
        public List<TemplateDb> Templates { get; set; }

        public TemplateDb SelectedItem { get; private set; }

        public SelectTemplateForm()
        {
            InitializeComponent();

            Load += SelectTemplateForm_Load;
        }

        void SelectTemplateForm_Load(object sender, EventArgs e)
        {
            // Filled on Load, so Templates must be set before the form is shown.
            listViewTemplates.Items.Clear();
            if (Templates == null)
                return;

            foreach (TemplateDb template in Templates)
            {
                ListViewItem item = new ListViewItem(new[] { template.Version, template.Printer, template.FileName });
                item.Tag = template;
                listViewTemplates.Items.Add(item);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            SelectedItem = listViewTemplates.SelectedItems.Count > 0
                ? listViewTemplates.SelectedItems[0].Tag as TemplateDb
                : null;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
