using System;
using System.Windows.Forms;

namespace CMS_Tool
{
    /// <summary>
    /// 句子提示：列出 comClass.Juzis 里的句子，选中的句子放入 comClass.Selecttext
    /// </summary>
    public partial class juzi : Form
    {
        public juzi()
        {
            InitializeComponent();
        }

        private void juzi_Load(object sender, EventArgs e)
        {
            comClass.Selecttext = "";
            listBox1.Items.AddRange(comClass.Juzis.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries));
            if (listBox1.Items.Count > 0) listBox1.SelectedIndex = 0;
        }

        private void select_juzi()
        {
            if (listBox1.SelectedItem == null) return;
            comClass.Selecttext = listBox1.SelectedItem.ToString();
            this.Close();
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            select_juzi();
        }

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) select_juzi();
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
