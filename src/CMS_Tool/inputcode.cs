using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace CMS_Tool
{
    /// <summary>
    /// 搜狗验证码：显示验证码图片，提交后把返回的 Cookie 存入 comClass.Sogou_cookie
    /// </summary>
    public partial class inputcode : Form
    {
        public inputcode()
        {
            InitializeComponent();
        }

        private void inputcode_Load(object sender, EventArgs e)
        {
            try
            {
                HttpWebRequest wqst = (HttpWebRequest)WebRequest.Create("http://www.sogou.com/seccode.php?tc=" + frm_rank.ConvertDateTimeInt(DateTime.Now));
                wqst.Proxy = null;
                wqst.Timeout = 20000;
                wqst.Referer = "http://www.sogou.com/";
                HttpWebResponse wrsp = (HttpWebResponse)wqst.GetResponse();
                MemoryStream ms = new MemoryStream();
                wrsp.GetResponseStream().CopyTo(ms);
                wrsp.Close();
                ms.Position = 0;
                pic_code.Image = Image.FromStream(ms);
            }
            catch (Exception ex)
            {
                code_status.Text = "验证码获取失败：" + ex.Message;
            }
        }

        private void code_ok_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] data = Encoding.UTF8.GetBytes("c=" + Uri.EscapeDataString(txt_code.Text.Trim()) + "&r=" + Uri.EscapeDataString(comClass.Sogou_r_value));
                HttpWebRequest wqst = (HttpWebRequest)WebRequest.Create("http://www.sogou.com/thank.php");
                wqst.Proxy = null;
                wqst.Timeout = 20000;
                wqst.Method = "POST";
                wqst.ContentType = "application/x-www-form-urlencoded";
                wqst.Referer = "http://www.sogou.com/";
                wqst.AllowAutoRedirect = false;
                wqst.CookieContainer = new CookieContainer();
                Stream reqStream = wqst.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();
                HttpWebResponse wrsp = (HttpWebResponse)wqst.GetResponse();
                string cookies = "";
                foreach (Cookie cook in wrsp.Cookies) cookies = cookies + cook.ToString() + ";";
                wrsp.Close();
                if (cookies != "") comClass.Sogou_cookie = cookies;
            }
            catch (Exception ex)
            {
                MessageBox.Show("验证码提交失败：" + ex.Message);
            }
            this.Close();
        }
    }
}
