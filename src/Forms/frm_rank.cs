/*
 * Checks where each keyword's target domain ranks on a set of search engines, using background
 * threads that scrape result pages and a pair of UI timers that show their progress. The keyword
 * list holds "keyword|domain" lines. It can be loaded from keywords.txt, from a local file or from
 * a remote softkeys.txt, and rank_start_Click saves it back before splitting it into the parallel
 * lists klist and dlist. start_threads deals the keyword indexes round-robin to up to duoxc worker
 * threads per checked engine. Each worker writes ranks into that engine's array and its progress
 * fraction into prolist, and sends log text to the logtext buffer. timer1 flushes the log to
 * richTextBox2, and timer2 rebuilds the grid from the arrays until the average progress reaches
 * 100%.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using CCWin.SkinClass;
using System.Web;

namespace CMS_Tool
{
    public partial class frm_rank : Form
    {
        /// <summary>
        /// Target domain for each keyword, index-aligned with klist; filled together in
        /// rank_start_Click and used as the regex needle when a worker scans a result page.
        /// </summary>
        List<string> dlist = new List<string>();
        /// <summary>
        /// Keywords to query; a keyword's index here is the id carried in a worker's id string and
        /// the slot it fills in every *_arr rank array.
        /// </summary>
        List<string> klist = new List<string>();
        /// <summary>
        /// One entry per started worker: [engine label, thread index as text, progress fraction as
        /// text from "0" to "1"]; set_prolist updates it by label and index, and show_result and
        /// timer2_Tick average the fractions.
        /// </summary>
        List<List<string>> prolist = new List<List<string>>();
        /// <summary>
        /// Worker threads from the current run; rank_start_Click refuses to start while any of them
        /// is still alive.
        /// </summary>
        List<Thread> thlist = new List<Thread>();
        /// <summary>
        /// Stop flag set by rank_stop_Click and polled by every worker before each keyword and each
        /// page request; reset to false at the start of each run.
        /// </summary>
        bool _stopth = false;
        /// <summary>
        /// Bounds in seconds for the random pause after each keyword in the workers that sleep;
        /// Random.Next excludes the upper bound, so 1 and 3 give 1000 to 2999 ms.
        /// </summary>
        int delaymin = 1;
        int delaymax = 3;
        /// <summary>
        /// Log buffer that worker threads append to under a lock; timer1_Tick moves it into
        /// richTextBox2 on the UI thread and empties it.
        /// </summary>
        StringBuilder logtext = new StringBuilder();
        /// <summary>
        /// Per-engine rank arrays, each sized to klist.Count at start; a slot stays null until its
        /// keyword is processed, then holds the rank as text, or "0" when the domain was not found.
        /// </summary>
        string[] baidurank_arr;
        string[] googlerank_arr;
        string[] sogourank_arr;
        string[] so360rank_arr;
        string[] bingrank_arr;
        string[] baidurank_m_arr;
        string[] sogourank_m_arr;
        string[] so360rank_m_arr;

        public frm_rank()
        {
            // SetStyles runs after InitializeComponent so that its AutoScaleMode change overrides
            // the value the designer code set.
            InitializeComponent();
            SetStyles();
            // Turns off the cross-thread check so the worker threads can set rank_start.Enabled
            // directly instead of marshalling to the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Turns on user painting with double buffering to reduce flicker, then applies the styles
        /// with UpdateStyles.
        /// </summary>
        private void SetStyles()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            //更新样式     
            UpdateStyles();
            // Switches off automatic scaling, so the designer's pixel sizes and positions are used
            // as they are.
            AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>
        /// Downloads a page as a string using a browser user agent and a 20 s connect timeout. On
        /// any exception it returns "Error:" plus the message instead of throwing, so callers must
        /// check that prefix or let their regexes simply fail to match.
        /// </summary>
        private string getHtml(string url, string charSet, bool _ck, bool _gzip)
        {
            HttpWebResponse HttpWResp = null;
            try
            {
                System.Net.HttpWebRequest myReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                // With a null Proxy the request goes out directly and skips the system proxy
                // lookup.
                myReq.Proxy = null;
                myReq.Timeout = 20000;
                myReq.Accept = "*/*";

                if (_gzip) myReq.Headers.Add("Accept-Encoding", "gzip,deflate,sdch");
                myReq.Headers.Add("Accept-Language", "zh-CN,zh;");
                myReq.UserAgent = "Mozilla/5.0 (Windows NT 6.1; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/49.0.2623.110 Safari/537.36";
                // Only the Google worker passes _ck = true, which adds this fixed cookie header.
                if (_ck) myReq.Headers.Add("Cookie", "PREF=ID=5927b7eb73235d69:U=03fa9a3bc2ac3a36:FF=1:LD=zh-CN:NW=1:S=51bSbtuCgB-HmdQL; NID=49=GhtmWYVJPrZzT007RVs6jYKmSjXJfqfQurc5NkEgKGh4l0j8o1MfSyW1iPu2k0v6hMqe7-y4YssanTTZ4w69THlRArq2rSN62BR_flUU54LgZoou-RdCfQZMyuA8qxGL");
                // Requests to the Bing host always get this extra cookie, whatever _ck is.
                if (url.Contains("cn.bing.com")) myReq.Headers.Add("Cookie", "SRCHHPGUSR=NEWWND=1&NRSLT=50&SRCHLANG=");
                HttpWResp = (HttpWebResponse)myReq.GetResponse();
                System.IO.Stream myStream = HttpWResp.GetResponseStream();
                myStream.ReadTimeout = 15000;//读取超时时间

                // When _gzip is set, the body is wrapped for decompression, because
                // Accept-Encoding was sent and the server may answer compressed.
                if (_gzip) myStream = new System.IO.Compression.GZipStream(myStream, System.IO.Compression.CompressionMode.Decompress);
                // An empty charset falls back to gb2312, so callers that pass "" read the body as
                // GB2312.
                if (charSet == "") charSet = "gb2312";
                System.IO.StreamReader sr = new System.IO.StreamReader(myStream, System.Text.Encoding.GetEncoding(charSet));
                string strWebData = sr.ReadToEnd();

                sr.Close(); sr.Dispose();
                myStream.Close(); myStream.Dispose();

                HttpWResp.Close();
                myReq.Abort();

                return strWebData;

            }
            catch (System.Exception ex)
            {
                // Closes the response if it was obtained before the failure, so the connection is
                // not held; the request itself is left to the runtime.
                if (HttpWResp != null) HttpWResp.Close();
                return "Error:" + ex.Message;
            }
        }

        /// <summary>
        /// Same as getHtml, but it sends the caller's cookie string instead of the fixed cookies.
        /// The Sogou workers use it with the cookies they got from getCookies.
        /// </summary>
        private string getHtml_cookies(string url, string charSet, bool _ck, bool _gzip,string cookies)
        {
            HttpWebResponse HttpWResp = null;
            try
            {
                System.Net.HttpWebRequest myReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                myReq.Proxy = null;
                myReq.Timeout = 20000;
                myReq.Accept = "*/*";

                if (_gzip) myReq.Headers.Add("Accept-Encoding", "gzip,deflate,sdch");
                myReq.Headers.Add("Accept-Language", "zh-CN,zh;");
                myReq.UserAgent = "Mozilla/5.0 (Windows NT 6.1; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/49.0.2623.110 Safari/537.36";
                // An empty cookie string means no Cookie header, for example when getCookies
                // failed and returned "".
                if (cookies != "") myReq.Headers.Add("Cookie", cookies);
                HttpWResp = (HttpWebResponse)myReq.GetResponse();
                System.IO.Stream myStream = HttpWResp.GetResponseStream();
                myStream.ReadTimeout = 15000;//读取超时时间

                if (_gzip) myStream = new System.IO.Compression.GZipStream(myStream, System.IO.Compression.CompressionMode.Decompress);
                if (charSet == "") charSet = "gb2312";
                System.IO.StreamReader sr = new System.IO.StreamReader(myStream, System.Text.Encoding.GetEncoding(charSet));
                string strWebData = sr.ReadToEnd();

                sr.Close(); sr.Dispose();
                myStream.Close(); myStream.Dispose();

                HttpWResp.Close();
                myReq.Abort();

                return strWebData;
            }
            catch (System.Exception ex)
            {
                if (HttpWResp != null) HttpWResp.Close();
                return "Error:" + ex.Message;

            }
        }

        /// <summary>
        /// Requests the URL once and builds a "name=value;" cookie string from the cookies set on
        /// that first response. On failure it logs the error and returns "".
        /// </summary>
        public string getCookies(string url)
        {
            string cookies = "";

          CookieContainer  cookieContainer = new CookieContainer();
            try
            {
                System.Net.HttpWebRequest myReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                // Redirects are not followed, so the cookies come only from the first response of
                // this host and not from a later hop.
                myReq.AllowAutoRedirect = false;
                myReq.Proxy = null;
                myReq.Timeout = 20000;
                myReq.Accept = "*/*";
                myReq.Headers.Add("Accept-Encoding", "gzip,deflate,sdch");
                myReq.Headers.Add("Accept-Language", "zh-CN,zh;");
                myReq.UserAgent = "Mozilla/5.0 (Windows NT 6.1; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/49.0.2623.110 Safari/537.36";
                myReq.KeepAlive = true;
                myReq.CookieContainer = cookieContainer;
                HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse();
                foreach (Cookie cook in HttpWResp.Cookies)
                {
                    cookieContainer.Add(cook);
                    // Cookie.ToString gives "name=value", so two cookies give "a=1;b=2;", which is
                    // usable as a Cookie header value.
                    cookies = cookies + cook.ToString() + ";";
                }
                HttpWResp.Close();
                myReq.Abort();
                return cookies;
            }
            catch (System.Exception ex)
            {
                setrichTextBox2("Error:" + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Thread-safe log call used by the workers: it only appends a line to logtext under its
        /// lock, and the text shows up on the next timer1 tick. Any failure, such as a null
        /// argument, is swallowed.
        /// </summary>
        public void setrichTextBox2(object v)
        {
            try
            {
                string tt = v.ToString();
                lock (logtext) logtext.AppendLine(tt);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns milliseconds elapsed since 1970-01-01 00:00 local time; ticks are 100 ns, so
        /// dividing by 10000 gives ms. For example, one second after that local midnight gives
        /// 1000.
        /// </summary>
        public static long ConvertDateTimeInt(System.DateTime time)
        {
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            long t = (time.Ticks - startTime.Ticks) / 10000;   //除10000调整为13位      
            return t;
        }

        /// <summary>
        /// Appends a grid row with a 1-based serial number. The grid keeps its new-row placeholder
        /// at the end (AllowUserToAddRows is not turned off), so Rows.Count already counts it.
        /// Rows.Add inserts before it at index iRow-1: on an empty grid Count is 1, the row lands
        /// at index 0 and gets serial 1.
        /// </summary>
        public void add_row(string key, string rank, string sosuo, string op)
        {
            int iRow = dataGridView1.Rows.Count;
            dataGridView1.Rows.Add();
            dataGridView1.Rows[iRow - 1].Cells[0].Value = iRow;
            dataGridView1.Rows[iRow - 1].Cells[1].Value = key;
            dataGridView1.Rows[iRow - 1].Cells[2].Value = rank;
            dataGridView1.Rows[iRow - 1].Cells[3].Value = sosuo;
            dataGridView1.Rows[iRow - 1].Cells[4].Value = op;
        }

        /// <summary>
        /// Returns a cell's text, or "" when the cell is empty or the indexes are out of range, for
        /// example row -1 for a header click, because every exception is swallowed.
        /// </summary>
        public string getcell(int i, int j)
        {
            string r = "";
            try
            {
                r = dataGridView1.Rows[i].Cells[j].Value.ToString();
            }
            catch (System.Exception) { }
            return r;
        }

        /// <summary>
        /// Writes a cell value and ignores any exception, such as an out-of-range index.
        /// </summary>
        public void setcell(int i, int j, string v)
        {
            try
            {
                dataGridView1.Rows[i].Cells[j].Value = v;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stores a worker's progress fraction in the prolist entry that matches both the engine
        /// label and the thread index. The label must be the same string that start_threads stored,
        /// or the update finds nothing. The inner loop repeats the same check once per element of
        /// the entry.
        /// </summary>
        public void set_prolist(string sosuo, string id, string value)
        {
            try
            {
                for (int i = 0; i < prolist.Count; i++)
                {
                    for (int j = 0; j < prolist[i].Count; j++)
                    {
                        if (prolist[i][0] == sosuo && prolist[i][1] == id) prolist[i][2] = value;
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void frm_rank_Load(object sender, EventArgs e)
        {
            // Raises the per-host connection cap so the worker threads can have many requests open
            // to one engine at once; the default client limit would queue them.
            System.Net.ServicePointManager.DefaultConnectionLimit = 500;
            // Fill mode shares the grid width by FillWeight; the weights 15/30/20/20/15 add up to
            // 100, so the keyword column gets 30% of the width.
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.Columns[0].FillWeight = 15;
            dataGridView1.Columns[1].FillWeight = 30;
            dataGridView1.Columns[2].FillWeight = 20;
            dataGridView1.Columns[3].FillWeight = 20;
            dataGridView1.Columns[4].FillWeight = 15;
            dataGridView1.DefaultCellStyle.SelectionBackColor = Color.YellowGreen;
        }

        /// <summary>
        /// Startup loader, fired about one second after the form is created. It fills the keyword
        /// box from keywords.txt next to the executable and falls back to online_import when that
        /// file is missing or holds only whitespace.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Disabled first so this tick runs only once.
            timer3.Enabled = false;
            if (System.IO.File.Exists(Application.StartupPath + "\\keywords.txt"))
            {
                StreamReader reader = new StreamReader(Application.StartupPath + "\\keywords.txt");
                string txt = reader.ReadToEnd();
                richTextBox1.Text = txt.Trim();
                reader.Close();
                if (txt.Trim() == "")
                {
                    online_import();
                }
            }
            else
            {
                online_import();
            }
        }

        /// <summary>
        /// Replaces the keyword box with the trimmed, non-blank lines of a chosen text file; a
        /// cancelled dialog leaves the path empty and returns before anything is cleared.
        /// </summary>
        private void skinButton1_Click(object sender, EventArgs e)
        {
            var path = "";
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = @"C:\";
            dialog.Filter = "All files (*.*)|*.*|txt files (*.txt)|*.txt";
            dialog.FilterIndex = 2;
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK) path = dialog.FileName;
            if (path == null || path == "") return;

            // The file is read in the system default ANSI code page, not UTF-8.
            var reader = new StreamReader(path, Encoding.Default);
            string myInput = "";

            richTextBox1.Text = "";
            while ((myInput = reader.ReadLine()) != null)
            {
                myInput = myInput.Trim();
                if (myInput != "")
                {
                    richTextBox1.Text += myInput + "\r\n";
                }
            }
            reader.Close();
        }

        private void skinButton2_Click(object sender, EventArgs e)
        {
            online_import();
        }

        private void online_import()
        {
            if (!comClass.Login)
            {
                MessageBox.Show("请先登录！");
                return;
            }
            // Needs comClass.Login to be true (checked above) and uses comClass.Domain for both
            // the URL and the target domain.
            string url = "http://" + comClass.Domain + "/softkeys.txt";
            string domain = comClass.Domain.Replace("www.", "");

            try
            {
                // Starts with a line break so the appended lines do not run into the last line
                // already in the box.
                string res = "\r\n";
                string txt = getHtml(url, "utf-8", false, false);
                // getHtml reports failures as text, so the message is turned back into an
                // exception here and shown by the catch below.
                if (txt.StartsWith("Error:")) throw new Exception(txt.Substring("Error:".Length));
                string[] txtarr = txt.Split(',');

                foreach (string str in txtarr)
                {
                    if (str.Trim() != "") { res += str.Trim() + "|" + domain + "\r\n"; }
                }
                richTextBox1.Text += res;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void skinButton3_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = "";
        }

        /// <summary>
        /// Trims the keyword box, drops blank and duplicate lines (keeping the first one), writes
        /// the result back to the box and overwrites keywords.txt with it. This is the file that
        /// timer3_Tick loads on the next start.
        /// </summary>
        private void save_keylist()
        {
            List<string> keys = new List<string>();
            string text = "";
            foreach (string item in this.richTextBox1.Lines)
            {
                string line = item.Trim();
                if (line != "" && line != null)
                {
                    if (keys.Contains(line) == false)
                    {
                        keys.Add(line);
                        text = text + line + "\r\n";
                    }
                }
            }
            text = text.Trim();
            richTextBox1.Text = text;
            // StreamWriter without an encoding writes UTF-8, while timer3_Tick reads the file back
            // with StreamReader's default detection.
            StreamWriter writer = new StreamWriter(Application.StartupPath + "\\keywords.txt");
            writer.Write(text);
            writer.Close();
        }

        /// <summary>
        /// Starts a run. It saves and splits the keyword box, resizes every rank array, clears the
        /// progress and thread lists, starts the workers for each checked engine and turns on the
        /// grid refresh. Returns early when a previous run's thread is still alive or when nothing
        /// was started.
        /// </summary>
        private void rank_start_Click(object sender, EventArgs e)
        {
            // Any live thread from the previous run would write into arrays that are about to be
            // replaced, so a new run waits until they have all ended.
            if (thlist.Exists(t => t.IsAlive)) return; //上次查询的线程还在运行
            save_keylist();
            klist.Clear();
            dlist.Clear();
            foreach (string item in this.richTextBox1.Lines)
            {
                string[] kd = item.Split('|');
                // Only lines with a non-blank text after the first "|" are queried; "kw" or "kw|"
                // is skipped, and any text after a second "|" is ignored.
                if (kd.Length < 2 || kd[1].Trim() == "") continue;
                klist.Add(kd[0].Trim());
                dlist.Add(kd[1].Trim());
            }
            // All arrays are sized to the new keyword count, even for unchecked engines, because
            // show_result indexes them by klist position.
            baidurank_arr = new string[klist.Count];
            baidurank_m_arr = new string[klist.Count];
            googlerank_arr = new string[klist.Count];
            sogourank_arr = new string[klist.Count];
            sogourank_m_arr = new string[klist.Count];
            so360rank_arr = new string[klist.Count];
            so360rank_m_arr = new string[klist.Count];
            bingrank_arr = new string[klist.Count];
            prolist.Clear();
            thlist.Clear();
            _stopth = false;

            if (chk_baidu.Checked) start_threads("百度", createThread_baidu);
            if (chk_baidu_m.Checked) start_threads("百度移动端", createThread_baidu_m);
            if (chk_google.Checked) start_threads("谷歌", createThread_google);
            // Sogou and Soso both run createThread_sogou and fill the same sogourank_arr, so they
            // differ only in the label passed through the id string.
            if (chk_sogou.Checked) start_threads("Sogou", createThread_sogou);
            if (chk_soso.Checked) start_threads("搜搜", createThread_sogou);
            if (chk_sogou_m.Checked) start_threads("搜狗移动端", createThread_sogou_m);
            // 360 and Youdao likewise share createThread_360 and so360rank_arr; only the label
            // differs.
            if (chk_360.Checked) start_threads("360", createThread_360);
            if (chk_youdao.Checked) start_threads("有道", createThread_360);
            if (chk_360_m.Checked) start_threads("360移动端", createThread_360_m);
            if (chk_bing.Checked) start_threads("必应", createThread_bing);

            // With no keywords, or no engine checked, start_threads added nothing to prolist;
            // returning here keeps timer2 from averaging over zero entries.
            if (prolist.Count == 0) return; //没有要查询的关键词或搜索引擎
            rank_start.Enabled = false;
            // rank_start stays disabled until a worker re-enables it when it finishes or sees the
            // stop flag.
            timer2.Enabled = true;
        }

        //每个线程分到的关键词编号：idp#i|j|...|#sosuo
        private void start_threads(string sosuo, Action<string> worker)
        {
            // With 3 threads and 7 keywords, thread 0 gets "0|3|6|", thread 1 "1|4|" and thread 2
            // "2|5|"; the task string for thread 0 is "0#0|3|6|#百度". Every id ends in "|", which
            // is why the workers loop to len - 1.
            int threads = Convert.ToInt32(duoxc.Value);
            for (int idp = 0; idp < threads; idp++)
            {
                string ids = "";
                for (int i = idp; i < klist.Count; i += threads) ids += i + "|";
                // Once the start index passes the keyword count, every later thread would also be
                // empty, so the loop stops: 2 keywords and 5 threads start only threads 0 and 1,
                // and prolist gets only their entries.
                if (ids == "") break;
                string obj = idp + "#" + ids + "#" + sosuo;
                // The progress entry is added before the thread starts, so set_prolist always
                // finds it.
                prolist.Add(new List<string> { sosuo, idp.ToString(), "0" });
                // obj is declared inside the loop, so each delegate captures its own task string
                // and not the last value of the loop.
                ThreadStart threadStart = delegate() { worker(obj); };
                Thread thd = new Thread(threadStart);
                thd.IsBackground = true;
                thd.Start();
                thlist.Add(thd);
            }
        }
        /// <summary>
        /// Baidu desktop worker. For each assigned keyword it requests up to two 50-result pages
        /// (pn=0 and pn=50) and takes the rank from the id attribute of the first result block that
        /// contains the domain. It stores "0" when neither page matches, then updates its progress.
        /// No pause is taken between keywords.
        /// </summary>
        public void createThread_baidu(string obj)
        {
           
            var checks = obj.Split('#');
            string idp = checks[0];
            string[] ids = checks[1].Split('|');
            int len = ids.Count();
            // The id string ends with "|", so Split leaves a trailing empty element; "0|3|6|"
            // gives 4 parts and 3 iterations, and len - 1 is also the progress denominator.
            for (int j = 0; j < len - 1; j++)
            {
                if (_stopth)
                {
                    rank_start.Enabled = true;
                    // Abort raises ThreadAbortException in this thread, which ends it; the
                    // following break is not reached.
                    Thread.CurrentThread.Abort();
                    break;
                }

                if (ids[j] == null) { continue; }
                if (ids[j] == "") { continue; }
                int id_num = Convert.ToInt32(ids[j]);
                string keyword = klist[id_num];
                string geturl = "";
                setrichTextBox2("[百度线程" + idp + "] " + (id_num + 1) + ") baidu查询:" + keyword);

                bool res = false;
                Random rd = new Random();
                // Two pages at most: i = 0 requests results 1–50 and i = 1 requests results
                // 51–100.
                for (int i = 0; i <= 1; i++)
                {
                    try
                    {
                        int inputt = rd.Next(1, 9000);
                        // A stop between pages only leaves this loop; the keyword is then stored
                        // as "0", and the check at the top of the next keyword ends the thread.
                        if (_stopth)
                        {
                            rank_start.Enabled = true;
                            break;
                        }
                        geturl = "http://www.baidu.com/s?wd=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("GB2312")) + "&pn=" + (i * 50) + "&rn=50&rsv_bp=0&rsv_spt=3&rsv_n=2&inputT=" + inputt;
                        setrichTextBox2((i + 1) + "_当前:" + geturl);
                        string html = getHtml(geturl, "utf-8", false, false);

                        // Matches from an " id=" attribute, without crossing "</span>", another "
                        // id=" or "head_", up to the escaped domain and the next "</span>".
                        // Singleline lets "." span line breaks. The first match is the highest
                        // result on the page that shows the domain.
                        string pattern = "( id=)((?!(</span>| id=|head_)).)*?(" + Regex.Escape(dlist[id_num]) + ")(.*?)?(</span>)";
                        Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        Match m = r.Match(html);
                        string str = m.Groups[0].ToString().Trim();
                        str = Regex.Replace(str, @"\s", "");
                        str = Regex.Replace(str, @"&nbsp;", "");
                        string rank = "";
                        if (str != "")
                        {
                            // The rank is the value of the id attribute as it stands; unlike the
                            // mobile workers, no page offset is added.
                            r = new Regex("(id=\")(.*?)?(\")", RegexOptions.IgnoreCase);
                            m = r.Match(str);
                            rank = m.Groups[2].ToString().Trim();
                            baidurank_arr[id_num] = rank;
                            res = true;
                            break;
                        }

                    }
                    catch (Exception ex) { setrichTextBox2(ex.Message); }
                    if (res) { break; }
                }

                // Not found on either page, or every request failed: "0" marks the keyword as
                // processed but unranked, and show_result skips it.
                if (!res)
                {
                    baidurank_arr[id_num] = "0";
                }

                setrichTextBox2("百度线程"+idp+"-" + (j + 1) + "/" + (len - 1) + "\r\n");
                // Fraction of this thread's keywords done: the second of 3 ids gives 2 / 3 ≈
                // 0.667, stored as text in prolist.
                double show_pro = (j + 1) * 1.0 / (len - 1);
                set_prolist("百度", idp, show_pro.ToString());

            }
            setrichTextBox2("---------\r\n百度批量查询完毕！（线程" + idp + "） \r\n---------");
            rank_start.Enabled = true;
        }

        /// <summary>
        /// Baidu mobile worker: up to two 10-result pages. It finds the first result div whose
        /// opening tag contains the domain and converts its order attribute to an overall position.
        /// Like the desktop worker, it does not pause between keywords.
        /// </summary>
        public void createThread_baidu_m(string obj)
        {
            var checks = obj.Split('#');
            string idp = checks[0];
            string[] ids = checks[1].Split('|');
            int len = ids.Count();
            for (int j = 0; j < len - 1; j++)
            {
                if (_stopth)
                {
                    rank_start.Enabled = true;
                    Thread.CurrentThread.Abort();
                    break;
                }

                if (ids[j] == null) { continue; }
                if (ids[j] == "") { continue; }
                int id_num = Convert.ToInt32(ids[j]);
                string keyword = klist[id_num];
                string geturl = "";
                setrichTextBox2("[百度移动端线程" + idp + "] " + (id_num + 1) + ") baidu查询:" + keyword);

                bool res = false;
                Random rd = new Random();
                for (int i = 0; i <= 1; i++)
                {
                    try
                    {
                        int inputt = rd.Next(1, 9000);
                        if (_stopth)
                        {
                            rank_start.Enabled = true;
                            break;
                        }
                        // The keyword is URL-encoded as UTF-8 here, while the desktop worker
                        // encodes it as GB2312.
                        geturl = "http://m.baidu.com/s?word=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("utf-8")) + "&pn=" + (i * 10) + "&ie=utf-8&inputT=" + inputt;
                        setrichTextBox2((i + 1) + "_当前:" + geturl);
                        string html = getHtml(geturl, "utf-8", false, false);
                        // Matches only inside a single result div's opening tag, from "<div
                        // class=\"result" to the first ">", so the domain must appear in that
                        // tag's attributes.
                        string pattern = "(<div class=\"result)((?!>).)*?(" + Regex.Escape(dlist[id_num]) + ")(.*?)?(>)";
                        Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        Match m = r.Match(html);
                        string str = m.Groups[0].ToString().Trim();
                        str = Regex.Replace(str, @"\s", "");
                        str = Regex.Replace(str, @"&nbsp;", "");
                        string rank = "";
                        if (str != "")
                        {
                            r = new Regex("(order=\")(.*?)?(\")", RegexOptions.IgnoreCase);
                            m = r.Match(str);
                            rank = m.Groups[2].ToString().Trim();
                            // The order value counts within the page, so the page offset is added:
                            // order 3 on the second page (i = 1) gives 13. A non-numeric value
                            // throws, and the catch logs it and tries the next page.
                            rank = (Convert.ToInt32(rank) + i * 10).ToString();
                            baidurank_m_arr[id_num] = rank;
                            res = true;
                            break;
                        }

                    }
                    catch (Exception ex) { setrichTextBox2(ex.Message); }
                    if (res) { break; }
                }

                if (!res)
                {
                    baidurank_m_arr[id_num] = "0";
                }

                setrichTextBox2("百度移动端线程" + idp + "-" + (j + 1) + "/" + (len - 1) + "\r\n");
                double show_pro = (j + 1) * 1.0 / (len - 1);
                set_prolist("百度移动端", idp, show_pro.ToString());

            }
            setrichTextBox2("---------\r\n百度移动端批量查询完毕！（线程" + idp + "） \r\n---------");
            rank_start.Enabled = true;
        }


        /// <summary>
        /// Google worker: one request for up to 100 results with the fixed cookie. The rank is
        /// taken from a quoted field inside the first matching result heading, and the thread
        /// pauses for a random 1–3 s after each keyword.
        /// </summary>
        public void createThread_google(string obj)
        {
            var checks = obj.Split('#'); string idp = checks[0];
            string[] ids = checks[1].Split('|'); int len = ids.Count();
            string u0 = "http://www.google.com.hk/search?oe=utf8&ie=utf8&source=uds&hl=zh-CN&q=";
            for (int j = 0; j < len - 1; j++)
            {
                if (_stopth)
                {
                    rank_start.Enabled = true;
                    Thread.CurrentThread.Abort();
                    break;
                }

                if (ids[j] == "") continue;
                int id_num = Convert.ToInt32(ids[j]);
                string keyword = klist[id_num];
                string geturl = "";
                setrichTextBox2("[谷歌线程" + idp + "] " + (id_num + 1) + ")google查询:" + keyword);
                bool res = false;
                // The loop runs once (i = 0 only), so only the first request of 100 results is
                // checked.
                for (int i = 0; i <= 0; i++)
                {
                    try
                    {
                        if (_stopth)
                        {
                            rank_start.Enabled = true;
                            Thread.CurrentThread.Abort();
                            break;
                        }

                        geturl = u0 + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("utf-8")) + "&start=" + i + "00&num=100";
                        // For i = 0 this replaces the URL built above with start=0, because the
                        // string concatenation there would give "start=000".
                        if (i == 0) geturl = u0 + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("utf-8")) + "&start=0&num=100";
                        setrichTextBox2((i + 1) + "_当前:" + geturl);
                        // The page is lowercased before matching, so the domain in dlist must
                        // already be lowercase to match.
                        string html = getHtml(geturl, "utf-8", true, false).ToLower();
                        string pattern = @"(<h3 class=""r"">)((?!</a>).)*(" + Regex.Escape(dlist[id_num]) + @")(.*?)?(</a>)";
                        Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
                        Match m = r.Match(html);
                        string str = m.Groups[0].ToString().Trim();
                        string rank = "";
                        if (str != "")
                        {
                            // The rank is the text that follows three empty quoted arguments
                            // inside the matched heading's markup.
                            r = new Regex(@"('','','',')(.*?)?(',')", RegexOptions.IgnoreCase);
                            m = r.Match(str);
                            rank = m.Groups[2].ToString().Trim();
                            googlerank_arr[id_num] = rank;
                            res = true;
                            break;
                        }

                    }
                    catch (Exception ex) { setrichTextBox2(ex.Message); }
                }

                //休息时间
                if (res == false) { googlerank_arr[id_num] = "0"; }
                // Random delay between keywords of 1000 to 2999 ms, from delaymin and delaymax,
                // which spaces the requests of each thread.
                Random r2 = new Random();
                int k2 = r2.Next(delaymin * 1000, delaymax * 1000);
                Thread.Sleep(k2);
                setrichTextBox2("谷歌线程" + idp + "-" + (j + 1) + "/" + (len - 1) + "\r\n");
                double show_pro = (j + 1) * 1.0 / (len - 1);
                set_prolist("谷歌", idp, show_pro.ToString());
            }
            setrichTextBox2("---------\r\nGoogle批量查询完毕！（线程" + idp + "） \r\n---------");
            rank_start.Enabled = true;
        }
        /// <summary>
        /// Sogou/Soso worker: it fetches homepage cookies once per thread, then requests one
        /// 50-result page per keyword with those cookies. It converts the zero-based index in a
        /// result's cacheresult_info_ id to a 1-based rank and pauses for 1–3 s between keywords.
        /// </summary>
        public void createThread_sogou(string obj)

        {
            var checks = obj.Split('#'); string idp = checks[0];
            // checks[2] is the label from start_threads ("Sogou" or "搜搜"); it is used for log
            // text, the progress entry and the URL shown in the log.
            string[] ids = checks[1].Split('|'); int len = ids.Count(); string sosuo = checks[2];

            // All keywords of this thread share one cookie string; if getCookies fails it returns
            // "" and the requests go out without cookies.
            string cookies = getCookies("https://www.sogou.com/");

            for (int j = 0; j < len - 1; j++)
            {
                if (_stopth)
                {
                    rank_start.Enabled = true;
                    Thread.CurrentThread.Abort();
                    break;
                }

                if (ids[j] == "") continue;
                int id_num = Convert.ToInt32(ids[j]);
                string keyword = klist[id_num];
                string geturl = "";
                setrichTextBox2("[" + sosuo + "线程" + idp + "] " + (id_num + 1) + ")查询:" + keyword);
                bool res = false;
                for (int i = 0; i <= 0; i++)
                {
                    try
                    {
                        if (_stopth)
                        {
                            rank_start.Enabled = true;
                            Thread.CurrentThread.Abort();
                            break;
                        }
                        geturl = "https://www.sogou.com/web?query=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("utf-8"))+ "&num=50&_asf=www.sogou.com&ie=utf8";

                        string geturl_show = geturl;
                        // Only the logged URL is rewritten for the Soso label; the request still
                        // goes to the Sogou host.
                        if (sosuo != "Sogou") geturl_show = geturl_show.Replace("www.sogou.com", "www.soso.com");

                        setrichTextBox2((i + 1) + "_当前:" + geturl_show);
                        string html = getHtml_cookies(geturl, "utf-8", false, false, cookies).ToLower();
                        // A page with both the seccode.php image and the thank.php form is only
                        // logged as a warning; the regex below then finds no result on it and the
                        // keyword ends as "0".
                        if (html.Contains("<img src=\"seccode.php?") && html.Contains("action=\"thank.php\"")) { setrichTextBox2("线程" + idp + "-" + keyword + "【搜索引擎检测程序出现！】"); }
                        // Takes the first cite tag with a cacheresult_info_ id that contains the
                        // domain before its closing "</cite>".
                        string pattern = "(<cite id=\"cacheresult_info_)((?!</cite>).)*(" + Regex.Escape(dlist[id_num]) + ")(.*?)?(</cite>)";
                        Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
                        Match m = r.Match(html);
                        string str = m.Groups[0].ToString().Trim();
                        str = Regex.Replace(str, @"\s", "");
                        string rank = "";
                        if (str != "")
                        {
                            r = new Regex("info_([\\d]{1,3})", RegexOptions.IgnoreCase);
                            m = r.Match(str);
                            rank = m.Groups[1].ToString().Trim();
                            // The id suffix is zero-based: "info_4" gives rank 5. Up to three
                            // digits are read.
                            rank = (Convert.ToInt32(rank) + 1).ToString();
                            sogourank_arr[id_num] = rank;
                            res = true;
                            break;
                        }

                    }
                    catch (Exception ex) { setrichTextBox2(ex.Message); }
                }

                //休息时间
                if (res == false) { sogourank_arr[id_num] = "0"; }
                Random r2 = new Random();
                int k2 = r2.Next(delaymin * 1000, delaymax * 1000);
                Thread.Sleep(k2);
                setrichTextBox2(sosuo + "线程" + idp + "-" + (j + 1) + "/" + (len - 1) + "\r\n");
                double show_pro = (j + 1) * 1.0 / (len - 1);
                set_prolist(sosuo, idp, show_pro.ToString());
            }
            setrichTextBox2("---------\r\n" + sosuo + "批量查询完毕！（线程" + idp + "） \r\n---------");
            rank_start.Enabled = true;
        }

        /// <summary>
        /// Sogou mobile worker: homepage cookies once per thread, then up to two result pages per
        /// keyword. The rank is the number printed before a result's link plus a 10-per-page
        /// offset, with a 1–3 s pause between keywords.
        /// </summary>
        public void createThread_sogou_m(string obj)

        {
            var checks = obj.Split('#'); string idp = checks[0];
            string[] ids = checks[1].Split('|'); int len = ids.Count(); string sosuo = checks[2];

            // Cookies come from the mobile host so they match the host of the requests below.
            string cookies = getCookies("https://wap.sogou.com/");

            for (int j = 0; j < len - 1; j++)
            {
                if (_stopth)
                {
                    rank_start.Enabled = true;
                    Thread.CurrentThread.Abort();
                    break;
                }

                if (ids[j] == "") continue;
                int id_num = Convert.ToInt32(ids[j]);
                string keyword = klist[id_num];
                string geturl = "";
                setrichTextBox2("[" + sosuo + "线程" + idp + "] " + (id_num + 1) + ")查询:" + keyword);
                bool res = false;
                for (int i = 0; i <= 1; i++)
                {
                    try
                    {
                        if (_stopth)
                        {
                            rank_start.Enabled = true;
                            Thread.CurrentThread.Abort();
                            break;
                        }

                        // The first page has no page parameter; the second request (i = 1) asks
                        // for p=2.
                        if (i == 0) geturl = "https://wap.sogou.com/web/searchList.jsp?pg=webSearchList&keyword=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("utf-8")) + "&ie=utf8";
                        else geturl = "https://wap.sogou.com/web/searchList.jsp?pg=webSearchList&keyword=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("utf-8")) + "&ie=utf8&p=" + (i + 1);

                        string geturl_show = geturl;
                        // The shown URL is rewritten only for labels other than "搜狗移动端";
                        // start_threads passes only that label here.
                        if (sosuo != "搜狗移动端") geturl_show = geturl_show.Replace("wap.sogou.com", "wap.soso.com");
                        setrichTextBox2((i + 1) + "_当前:" + geturl_show);
                        string html = getHtml_cookies(geturl, "utf-8", false, false, cookies).ToLower();
                        if (html.Contains("<img src=\"seccode.php?") && html.Contains("action=\"thank.php\"")) { setrichTextBox2("线程" + idp + "-" + keyword + "【搜索引擎检测程序出现！】"); }
                        string pattern = "(<div class=\"resitem\">)((?!</div>).)*(" + Regex.Escape(dlist[id_num]) + ")(.*?)?(</div>)";
                        Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
                        Match m = r.Match(html);
                        string str = m.Groups[0].ToString().Trim();
                        str = Regex.Replace(str, @"\s", "");
                        string rank = "";
                        if (str != "")
                        {
                            // Reads the one-to-three-digit number between the resitem div and its
                            // link; whitespace was removed above, so the number has to sit right
                            // before one character and "<a".
                            r = new Regex("resitem\">([\\d]{1,3}).<a", RegexOptions.IgnoreCase);
                            m = r.Match(str);
                            rank = m.Groups[1].ToString().Trim();
                            // Adds ten per page: number 4 on the second page (i = 1) gives 14.
                            rank = (Convert.ToInt32(rank) + i * 10).ToString();
                            sogourank_m_arr[id_num] = rank;
                            res = true;
                            break;
                        }

                    }
                    catch (Exception ex) { setrichTextBox2(ex.Message); }
                    if (res == true) { break; }
                }

                //休息时间
                if (res == false) { sogourank_m_arr[id_num] = "0"; }
                Random r2 = new Random();
                int k2 = r2.Next(delaymin * 1000, delaymax * 1000);
                Thread.Sleep(k2);
                setrichTextBox2(sosuo + "线程" + idp + "-" + (j + 1) + "/" + (len - 1) + "\r\n");
                double show_pro = (j + 1) * 1.0 / (len - 1);
                set_prolist(sosuo, idp, show_pro.ToString());
            }
            setrichTextBox2("---------\r\n" + sosuo + "批量查询完毕！（线程" + idp + "） \r\n---------");
            rank_start.Enabled = true;
        }
        
        //360
        public void createThread_360(string obj)
        {

            // 360/Youdao worker: up to two result pages on so.com per keyword. It finds the first
            // res-list item containing the domain and reads its "pos" value plus a 10-per-page
            // offset, pausing for 1–3 s between keywords.
            var checks = obj.Split('#'); string idp = checks[0];
            string[] ids = checks[1].Split('|'); int len = ids.Count(); string sosuo = checks[2];
            for (int j = 0; j < len - 1; j++)
            {
                if (_stopth)
                {
                    rank_start.Enabled = true;
                    Thread.CurrentThread.Abort();
                    break;
                }

                if (ids[j] == "") continue;
                int id_num = Convert.ToInt32(ids[j]);
                string keyword = klist[id_num];
                string geturl = "";
                setrichTextBox2("[" + sosuo + "线程" + idp + "] " + (id_num + 1) + ")查询:" + keyword);
                bool res = false;
                for (int i = 0; i <= 1; i++)
                {
                    try
                    {
                        if (_stopth)
                        {
                            rank_start.Enabled = true;
                            Thread.CurrentThread.Abort();
                            break;
                        }
                        // This URL (pn = i + 1) is used for the second page only; for i = 0 the
                        // next line replaces it with the plain first-page URL.
                        geturl = "http://www.so.com/s?q=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("UTF-8")).ToUpper() + "&ie=utf-8&src=srp_paging&fr=360sou_newhome&pn=" + (i + 1);
                        if (i == 0) geturl = "http://www.so.com/s?ie=utf-8&src=360sou_newhome&q=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("UTF-8")).ToUpper();
                        string geturl_show = geturl;
                        // For the Youdao label only the logged host is changed; the request still
                        // goes to so.com.
                        if (sosuo != "360") geturl_show = geturl_show.Replace("www.so.com", "www.youdao.com");

                        setrichTextBox2((i + 1) + "_当前:" + geturl_show);
                        string html = getHtml(geturl, "UTF-8", false, false).ToLower();
                        // Bold tags are stripped from the lowercased page so a domain split by
                        // <b>…</b> highlighting can still match as one string.
                        html = Regex.Replace(html, @"<b>", "");
                        html = Regex.Replace(html, @"</b>", "");
                        // Matches from a res-list marker, without crossing "</li>", to the domain
                        // and then the rest of that list item; [\s\S] spans line breaks without
                        // Singleline.
                        string pattern = "(class=\"res-list\">)((?!</li>)[\\s\\S])*(" + Regex.Escape(dlist[id_num]) + ")([\\s\\S]+?)?(</li>)";
                        Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
                        Match m = r.Match(html);
                        string str = m.Groups[0].ToString().Trim();
                        str = Regex.Replace(str, @"\s", "");
                        string rank = "";
                        if (str != "")
                        {
                            r = new Regex("\"pos\":([\\d]{1,3}),", RegexOptions.IgnoreCase);
                            m = r.Match(str);
                            rank = m.Groups[1].ToString().Trim();
                            // The pos value counts within the page: pos 2 on the second page (i =
                            // 1) gives 12.
                            rank = (i * 10 + Convert.ToInt32(rank)).ToString();
                            so360rank_arr[id_num] = rank;
                            res = true;
                            break;
                        }

                    }
                    catch (Exception ex) { setrichTextBox2(ex.Message); }
                    if (res == true) { break; }
                }

                //休息时间
                if (res == false) { so360rank_arr[id_num] = "0"; }
                Random r2 = new Random();
                int k2 = r2.Next(delaymin * 1000, delaymax * 1000);
                Thread.Sleep(k2);
                setrichTextBox2(sosuo + "线程" + idp + "-" + (j + 1) + "/" + (len - 1) + "\r\n");
                double show_pro = (j + 1) * 1.0 / (len - 1);
                set_prolist(sosuo, idp, show_pro.ToString());
            }
            setrichTextBox2("---------\r\n" + sosuo + " 批量查询完毕！（线程" + idp + "） \r\n---------");
            rank_start.Enabled = true;
        }

        /// <summary>
        /// 360 mobile worker: it lists every res-list block up to its first "&lt;/a&gt;" on each of
        /// up to two pages and takes the 1-based position of the first block containing the domain,
        /// plus ten per page. It pauses for 1–3 s between keywords.
        /// </summary>
        public void createThread_360_m(string obj)
        {

            var checks = obj.Split('#');
            string idp = checks[0];
            string[] ids = checks[1].Split('|');
            int len = ids.Count();
            string sosuo = checks[2];
    
            for (int j = 0; j < len - 1; j++)
            {
                if (_stopth)
                {
                    rank_start.Enabled = true;
                    Thread.CurrentThread.Abort();
                    break;
                }

                if (ids[j] == "") continue;
                int id_num = Convert.ToInt32(ids[j]);
                string keyword = klist[id_num];
                string geturl = "";
                setrichTextBox2("[" + sosuo + "线程" + idp + "] " + (id_num + 1) + ")查询:" + keyword);
                bool res = false;
                for (int i = 0; i <= 1; i++)
                {
                    try
                    {
                        if (_stopth)
                        {
                            rank_start.Enabled = true;
                            Thread.CurrentThread.Abort();
                            break;
                        }
                        // Second-page request (pn=2) through the nextpage endpoint; for i = 0 the
                        // next line replaces it with the normal search URL.
                        geturl = "http://m.so.com/nextpage?ajax=1&q=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("UTF-8")).ToUpper() + "&ie=utf-8&src=msearch_test&srcg=home_next&pn=" + (i + 1);
                        if (i == 0) geturl = "http://m.so.com/s?ie=utf-8&src=msearch_test&srcg=home_next&q=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("UTF-8")).ToUpper();
                        string geturl_show = geturl;
                        if (sosuo != "360移动端") geturl_show = geturl_show.Replace("m.so.com", "m.youdao.com");
                        setrichTextBox2((i + 1) + "_当前:" + geturl_show);
                        string html = getHtml(geturl, "UTF-8", false, false).ToLower();
                        // Each match runs from a res-list class to the first closing link tag
                        // after it, so one match stands for one result block in page order.
                        string pattern = "class=\"res-list((?!</a>)[\\s\\S])*</a>";
                        Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
                        MatchCollection mc = r.Matches(html);
                        string rank = "";
                        // k counts blocks on the current page and starts again at 1 for each page.
                        int k = 1;
                        foreach (Match m in mc)
                        {
                            string str = m.Groups[0].ToString().Trim();
                            str = Regex.Replace(str, @"\s", "");

                            if (str != "")
                            {
                                r = new Regex(Regex.Escape(dlist[id_num]), RegexOptions.IgnoreCase);
                                if (r.IsMatch(str))
                                {
                                    // The third block on the second page (i = 1, k = 3) gives rank
                                    // 13.
                                    rank = (i * 10 + k).ToString();
                                    so360rank_m_arr[id_num] = rank;
                                    res = true;
                                    break;
                                }
                            }
                            k++;
                        }
                        if (res)
                        {
                            break;
                        }
                    }
                    catch (Exception ex) { setrichTextBox2(ex.Message); }

                }

                //休息时间
                if (res == false) { so360rank_m_arr[id_num] = "0"; }
                Random r2 = new Random();
                int k2 = r2.Next(delaymin * 1000, delaymax * 1000);
                Thread.Sleep(k2);
                setrichTextBox2(sosuo + "线程" + idp + "-" + (j + 1) + "/" + (len - 1) + "\r\n");
                double show_pro = (j + 1) * 1.0 / (len - 1);
                set_prolist(sosuo, idp, show_pro.ToString());
            }
            setrichTextBox2("---------\r\n" + sosuo + " 批量查询完毕！（线程" + idp + "） \r\n---------");
            rank_start.Enabled = true;
        }

        /// <summary>
        /// Bing worker: one request per keyword with the Bing cookie that getHtml adds. The rank
        /// comes from the zero-based number in the matched result's u attribute plus one, with a
        /// 1–3 s pause between keywords.
        /// </summary>
        public void createThread_bing(string obj)
        {

            var checks = obj.Split('#');
            string idp = checks[0];
            string[] ids = checks[1].Split('|');
            int len = ids.Count();
            for (int j = 0; j < len - 1; j++)
            {
                if (_stopth)
                {
                    rank_start.Enabled = true;
                    Thread.CurrentThread.Abort();
                    break;
                }

                if (ids[j] == "") continue;
                int id_num = Convert.ToInt32(ids[j]);
                string keyword = klist[id_num];
                string geturl = "";
                setrichTextBox2("[Bing线程" + idp + "] " + (id_num + 1) + ")Bing查询:" + keyword);
                bool res = false;
                // The loop runs once, so only the page starting at result 1 is checked.
                for (int i = 0; i <= 0; i++)
                {
                    try
                    {
                        if (_stopth)
                        {
                            rank_start.Enabled = true;
                            Thread.CurrentThread.Abort();
                            break;
                        }
                        geturl = "http://cn.bing.com/search?q=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("UTF-8")).ToUpper() + "&first=1&FORM=PORE";
                        setrichTextBox2((i + 1) + "_当前:" + geturl);
                        string html = getHtml(geturl, "UTF-8", false, false).ToLower();
                        // Matches from a b_algo list item, without crossing "<cite", to the domain
                        // and on to the "\"><cite" that follows.
                        string pattern = "(<li class=\"b_algo\">)((?!<cite)[\\s\\S])*(" + Regex.Escape(dlist[id_num]) + ")([\\s\\S]+?)?(\"><cite)";
                        Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
                        Match m = r.Match(html);
                        string str = m.Groups[0].ToString().Trim();
                        str = Regex.Replace(str, @"\s", "");
                        string rank = "";
                        if (str != "")
                        {
                            // Reads the digits between u=" and "|"; they count from zero, so
                            // u="0|…" gives rank 1.
                            r = new Regex("u=\"([\\d]{1,3})\\|", RegexOptions.IgnoreCase);
                            m = r.Match(str);
                            rank = m.Groups[1].ToString().Trim();
                            rank = (Convert.ToInt32(rank) + 1).ToString();
                            bingrank_arr[id_num] = rank;
                            res = true;
                            break;
                        }

                    }
                    catch (Exception ex) { setrichTextBox2(ex.Message); }
                }

                //休息时间
                if (res == false) { bingrank_arr[id_num] = "0"; }
                Random r2 = new Random();
                int k2 = r2.Next(delaymin * 1000, delaymax * 1000);
                Thread.Sleep(k2);
                setrichTextBox2("Bing线程" + idp + "-" + (j + 1) + "/" + (len - 1) + "\r\n");
                double show_pro = (j + 1) * 1.0 / (len - 1);
                set_prolist("必应", idp, show_pro.ToString());
            }
            setrichTextBox2("---------\r\nBing 批量查询完毕！（线程" + idp + "） \r\n---------");
            rank_start.Enabled = true;
        }

        /// <summary>
        /// Called by timer2 on the UI thread. It sets the progress bar from the average fraction in
        /// prolist, then rebuilds the whole grid from the rank arrays of the checked engines,
        /// showing only ranks from 1 to 99. Because the grid is cleared and refilled on each tick,
        /// rows and serial numbers follow the order of the arrays.
        /// </summary>
        private void show_result()
        {
            var sum = 0.0;
            int count = 0;
            for (int i = 0; i < prolist.Count; i++)
            {
                sum += Convert.ToDouble(prolist[i][2]);
                count += 1;
            }
            // Average progress in percent, rounded: fractions 0.5 and 1.0 give 1.5 × 100 / 2 = 75.
            int show_pro = Convert.ToInt32(sum * 100.0 / count);
            // The bar's Maximum is 1000, so 75% becomes 750, and the {0:0.0 %} format shows one
            // decimal place.
            this.progressBar1.Value = (show_pro) * 10;
            // Clearing the grid also drops any sort the user applied; the rows are added again in
            // keyword order.
            dataGridView1.Rows.Clear();

            int k;
            if (this.chk_baidu.Checked)
            {
                for (k = 0; k < baidurank_arr.Length; k++)
                {
                    // Slots not yet filled are null, and Convert.ToInt32 of a null string gives 0,
                    // so unprocessed keywords fall outside the 1–99 filter like the "0" for not
                    // found.
                    if (Convert.ToInt32(baidurank_arr[k]) > 0 && Convert.ToInt32(baidurank_arr[k]) < 100) {
                        add_row(klist[k], baidurank_arr[k], "百度", "查看");
                    }
                }
            }

            if (this.chk_baidu_m.Checked)
            {
                for (k = 0; k < baidurank_m_arr.Length; k++)
                {
                    if (Convert.ToInt32(baidurank_m_arr[k]) > 0 && Convert.ToInt32(baidurank_m_arr[k]) < 100)
                    {
                        add_row(klist[k], baidurank_m_arr[k], "百度移动端", "查看");
                    }
                }
            }

            if (this.chk_google.Checked)
            {
                for (k = 0; k < googlerank_arr.Length; k++)
                {
                    if (Convert.ToInt32(googlerank_arr[k]) > 0 && Convert.ToInt32(googlerank_arr[k]) < 100)
                    {
                        add_row(klist[k], googlerank_arr[k], "谷歌", "查看");
                    }
                }
            }


            if (this.chk_sogou.Checked)
            {
                for (k = 0; k < sogourank_arr.Length; k++)
                {
                    if (Convert.ToInt32(sogourank_arr[k]) > 0 && Convert.ToInt32(sogourank_arr[k]) < 100)
                    {
                        add_row(klist[k], sogourank_arr[k], "搜狗", "查看");
                    }
                }
            }

            if (this.chk_sogou_m.Checked)
            {
                for (k = 0; k < sogourank_m_arr.Length; k++)
                {
                    if (Convert.ToInt32(sogourank_m_arr[k]) > 0 && Convert.ToInt32(sogourank_m_arr[k]) < 100)
                    {
                        add_row(klist[k], sogourank_m_arr[k], "搜狗移动端", "查看");
                    }
                }
            }

            // Soso rows read sogourank_arr, the array createThread_sogou fills for both the Sogou
            // and Soso labels.
            if (this.chk_soso.Checked)
            {
                for (k = 0; k < sogourank_arr.Length; k++)
                {
                    if (Convert.ToInt32(sogourank_arr[k]) > 0 && Convert.ToInt32(sogourank_arr[k]) < 100)
                    {
                        add_row(klist[k], sogourank_arr[k], "搜搜", "查看");
                    }
                }
            }


            if (this.chk_360.Checked)
            {
                for (k = 0; k < so360rank_arr.Length; k++)
                {
                    if (Convert.ToInt32(so360rank_arr[k]) > 0 && Convert.ToInt32(so360rank_arr[k]) < 100)
                    {
                        add_row(klist[k], so360rank_arr[k], "360", "查看");
                    }
                }
            }

            if (this.chk_360_m.Checked)
            {
                for (k = 0; k < so360rank_m_arr.Length; k++)
                {
                    if (Convert.ToInt32(so360rank_m_arr[k]) > 0 && Convert.ToInt32(so360rank_m_arr[k]) < 100)
                    {
                        add_row(klist[k], so360rank_m_arr[k], "360移动端", "查看");
                    }
                }
            }

            // Youdao rows read so360rank_arr, the array createThread_360 fills for both the 360
            // and Youdao labels.
            if (this.chk_youdao.Checked)
            {
                for (k = 0; k < so360rank_arr.Length; k++)
                {
                    if (Convert.ToInt32(so360rank_arr[k]) > 0 && Convert.ToInt32(so360rank_arr[k]) < 100)
                    {
                        add_row(klist[k], so360rank_arr[k], "有道", "查看");
                    }
                }
            }

            if (this.chk_bing.Checked)
            {
                for (k = 0; k < bingrank_arr.Length; k++)
                {
                    if (Convert.ToInt32(bingrank_arr[k]) > 0 && Convert.ToInt32(bingrank_arr[k]) < 100)
                    {
                        add_row(klist[k], bingrank_arr[k], "必应", "查看");
                    }
                }
            }
        }
        /// <summary>
        /// Runs every 5 s on the UI thread: it moves the buffered worker log into richTextBox2 and
        /// empties the buffer, holding the same lock the workers use.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                lock (logtext)
                {
                    richTextBox2.AppendText(logtext.ToString());
                    // Setting Length to 0 empties the builder without replacing it, so the object
                    // that is locked stays the same.
                    logtext.Length = 0;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Refreshes the grid and progress every 4 s during a run and switches itself off when the
        /// rounded average progress reaches 100. It is only started after at least one worker was
        /// added to prolist, so the average never divides by zero.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            show_result();
            var sum = 0.0;
            int count = 0;
            for (int i = 0; i < prolist.Count; i++)
            {
                sum += Convert.ToDouble(prolist[i][2]);
                count += 1;
            }
            int show_pro = Convert.ToInt32(sum * 100.0 / count);
            // Rounding stops the refresh once the average is at least 99.5%, so a thread that is
            // only slightly behind may not show its last update.
            if (show_pro == 100)
            {
                this.timer2.Enabled = false;
            }
        }

        /// <summary>
        /// Sorts the serial number and rank columns as integers; the other columns keep the default
        /// text sort. Text that does not parse counts as 0.
        /// </summary>
        private void dataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index != 0 && e.Column.Index != 2) return; //关键词、搜索引擎按文字排序
            int v1;
            // With text sorting "10" would come before "9"; comparing 9 and 10 as numbers puts 9
            // first.
            int.TryParse(e.CellValue1.ToString().Trim(), out v1);
            int v2;
            int.TryParse(e.CellValue2.ToString().Trim(), out v2);
            if (v1 < v2) e.SortResult = -1;
            else if (v1 == v2) e.SortResult = 0;
            else e.SortResult = 1;
            e.Handled = true;
        }


        /// <summary>
        /// Opens the matching search page for the row's keyword in Internet Explorer when the "查看"
        /// link cell (column 4) is clicked. The engine is chosen by the label text in column 3.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // These reads come before the row check; getcell returns "" for the header row (-1)
            // instead of throwing.
            string key = getcell(e.RowIndex, 1);
            string sosuo = getcell(e.RowIndex, 3);
            // Only the link column of a data row starts a browser; clicks elsewhere, including
            // header clicks, do nothing.
            if (e.ColumnIndex == 4 && e.RowIndex != -1)
            {
                if (sosuo == "百度") System.Diagnostics.Process.Start("iexplore.exe", "http://www.baidu.com/s?wd=" + HttpUtility.UrlEncode(key, Encoding.GetEncoding("GB2312")));
                if (sosuo == "百度移动端") System.Diagnostics.Process.Start("iexplore.exe", "http://m.baidu.com/s?word=" + HttpUtility.UrlEncode(key, Encoding.GetEncoding("utf-8")) + "&ie=utf-8");
                if (sosuo == "搜狗移动端") System.Diagnostics.Process.Start("iexplore.exe", "https://wap.sogou.com/web/searchList.jsp?pg=webSearchList&keyword=" + HttpUtility.UrlEncode(key, Encoding.GetEncoding("utf-8")) + "&ie=utf8");
                if (sosuo == "360移动端") System.Diagnostics.Process.Start("iexplore.exe", "http://m.so.com/s?ie=utf-8&q=" + HttpUtility.UrlEncode(key, Encoding.GetEncoding("utf-8")));
                if (sosuo == "谷歌") System.Diagnostics.Process.Start("iexplore.exe", "http://www.google.com.hk/search?oe=utf8&ie=utf8&source=uds&start=0&hl=zh-CN&q=" + HttpUtility.UrlEncode(key, Encoding.GetEncoding("UTF-8")));
                if (sosuo == "360") System.Diagnostics.Process.Start("iexplore.exe", "http://www.haosou.com/s?ie=utf-8&q=" + HttpUtility.UrlEncode(key, Encoding.GetEncoding("utf-8")));
                if (sosuo == "有道") System.Diagnostics.Process.Start("iexplore.exe", "http://www.youdao.com/search?ue=utf8&q=" + HttpUtility.UrlEncode(key, Encoding.GetEncoding("utf-8")));
                if (sosuo == "搜狗") System.Diagnostics.Process.Start("iexplore.exe", "http://www.sogou.com/web?ie=utf8&query=" + HttpUtility.UrlEncode(key, Encoding.GetEncoding("utf-8")));
                if (sosuo == "搜搜") System.Diagnostics.Process.Start("iexplore.exe", "http://www.soso.com/q?ie=utf8&query=" + HttpUtility.UrlEncode(key, Encoding.GetEncoding("utf-8")));
                if (sosuo == "必应") System.Diagnostics.Process.Start("iexplore.exe", "http://cn.bing.com/search?q=" + HttpUtility.UrlEncode(key, Encoding.GetEncoding("utf-8")));
            }
        }

        /// <summary>
        /// Requests a stop: each worker sees the flag before its next keyword or page and aborts
        /// itself, re-enabling the start button. The grid refresh stops at once, so the grid keeps
        /// the results of the last tick.
        /// </summary>
        private void rank_stop_Click(object sender, EventArgs e)
        {
            _stopth = true;
            this.timer2.Enabled = false;
        }

        /// <summary>
        /// Keeps the log box bounded: once it has more than 20000 lines, the whole log is cleared.
        /// </summary>
        private void richTextBox2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (richTextBox2.Lines.Length > 20000)
                {
                    richTextBox2.Clear();
                }
            }
            catch (Exception) { }
        }

        private void skinGroupBox1_Enter(object sender, EventArgs e)
        {
          
        }

        private void save_excel_Click(object sender, EventArgs e)
        {
          SaveAs();
        }

        /// <summary>
        /// Exports the grid to the chosen file as tab-separated text: a header line from the column
        /// header texts, then one line per data row, written in the system default code page under
        /// an .xls name. Null cells become empty fields.
        /// </summary>
        private void SaveAs()
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = "Execl files (*.xls)|*.xls";

            dlg.FilterIndex = 0;

            dlg.RestoreDirectory = true;

            dlg.CreatePrompt = true;

            dlg.Title = "Export Excel File To";
            dlg.ShowDialog();

            // A cancelled dialog leaves FileName empty, so nothing is opened or written.
            if (dlg.FileName == "") return;
            System.IO.Stream myStream;

            myStream = dlg.OpenFile();

            // Default is the ANSI code page, so the Chinese headers are only readable by programs
            // that use the same code page.
            StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.Default);

            string columnTitle = "";

            DataGridView DGV = this.dataGridView1;

            try

            {

                //写入列标题

                for (int i = 0; i < DGV.ColumnCount; i++)

                {

                    if (i > 0)

                    {

                        columnTitle += "\t";

                    }

                    columnTitle += DGV.Columns[i].HeaderText;

                }

                // The row loop below stops at Rows.Count - 1 to leave out the grid's trailing
                // new-row placeholder.
                sw.WriteLine(columnTitle);



                //写入列内容

                for (int j = 0; j < DGV.Rows.Count - 1; j++)

                {

                    string columnValue = "";

                    for (int k = 0; k < DGV.Columns.Count; k++)

                    {

                        if (k > 0)

                        {

                            columnValue += "\t";

                        }

                        if (DGV.Rows[j].Cells[k].Value != null)

                            columnValue += DGV.Rows[j].Cells[k].Value.ToString();

                        else

                            columnValue += "";

                    }

                    sw.WriteLine(columnValue);

                }

                sw.Close();

                myStream.Close();

            }

            catch (Exception ex)

            {

                // Any write error is shown with its full exception text; the finally block below
                // still closes the writer and the stream.
                MessageBox.Show( ex.ToString());

            }

            finally

            {

                // Runs after both success and failure so the file handle is released; closing
                // again after the close in the try block has no further effect.
                sw.Close();

                myStream.Close();

            }

        }
    }
}
