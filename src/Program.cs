using System;
using System.Windows.Forms;

namespace CMS_Tool
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数：要登录的站点域名。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0) SignIn.Login(args[0]);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(MainWindow());
        }

        /// <summary>
        /// 主窗口：标签页承载 排名查询 与 写作 两个页面
        /// </summary>
        public static Form MainWindow()
        {
            Form main = new Form();
            main.Text = "CMS_Tool";
            main.ClientSize = new System.Drawing.Size(888, 510);
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            main.Controls.Add(tabs);
            Form[] pages = { new frm_rank(), new frm_write() };
            string[] names = { "排名查询", "辅助写作" };
            for (int i = 0; i < pages.Length; i++)
            {
                TabPage tab = new TabPage(names[i]);
                pages[i].TopLevel = false;
                pages[i].Dock = DockStyle.Fill;
                tab.Controls.Add(pages[i]);
                tabs.TabPages.Add(tab);
                pages[i].Show();
            }
            return main;
        }
    }
}
