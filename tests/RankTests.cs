using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using CMS_Tool;
using Xunit;
using static Tests.Helpers;

namespace Tests
{
    public class RankTests
    {
        static readonly string[] Checks = { "chk_baidu", "chk_baidu_m", "chk_google", "chk_sogou", "chk_sogou_m", "chk_soso", "chk_360", "chk_360_m", "chk_youdao", "chk_bing" };

        /// <summary>Where the stand-ins rank the domain for the keyword: pages that contain it, most occurrences first.</summary>
        static int CorpusRank(string keyword, string domain)
        {
            List<string[]> found = Corpus()
                .Select((p, i) => new { p, i, n = p.Skip(1).Where((s, j) => j != 1).Sum(s => (s.Length - s.Replace(keyword, "").Length) / keyword.Length) })
                .Where(x => x.n > 0).OrderByDescending(x => x.n).ThenBy(x => x.i).Select(x => x.p).ToList();
            return found.FindIndex(p => p[0].Contains(domain)) + 1;
        }

        static List<string[]> Rows(frm_rank page)
        {
            return Field<DataGridView>(page, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
        }

        static string[] Lines(frm_rank page)
        {
            return Field<RichTextBox>(page, "richTextBox1").Lines.Where(l => l.Trim() != "").ToArray();
        }

        static double Progress(frm_rank page)
        {
            return Field<List<List<string>>>(page, "prolist").Average(p => Convert.ToDouble(p[2]));
        }

        [Fact]
        public void RankCheckGivesTheDomainsRankOnEveryCheckedEngine()
        {
            frm_rank page = Page<frm_rank>();
            Field<RichTextBox>(page, "richTextBox1").Text = "网站优化|mysite.test\r\n长尾关键词|mysite.test\r\n网站优化|mysite.test\r\n没有域名的一行";
            foreach (string chk in Checks) Field<CheckBox>(page, chk).Checked = true;
            Field<NumericUpDown>(page, "duoxc").Value = 2;

            Click(page, "rank_start_Click");
            Assert.True(WaitFor(() => !Field<Timer>(page, "timer2").Enabled, 90));

            Assert.Equal(new[] { "网站优化|mysite.test", "长尾关键词|mysite.test", "没有域名的一行" }, Lines(page));
            Assert.Equal(100, Field<ProgressBar>(page, "progressBar1").Value / 10);
            List<string[]> rows = Rows(page);
            Assert.Equal(20, rows.Count);
            foreach (string keyword in new[] { "网站优化", "长尾关键词" })
            {
                string rank = CorpusRank(keyword, "mysite.test").ToString();
                Assert.Equal(new[] { "百度", "百度移动端", "谷歌", "搜狗", "搜狗移动端", "搜搜", "360", "360移动端", "有道", "必应" },
                    rows.Where(r => r[1] == keyword && r[2] == rank).Select(r => r[3]).ToArray());
            }
            Assert.NotEqual(CorpusRank("网站优化", "mysite.test"), CorpusRank("长尾关键词", "mysite.test"));
            Assert.True(WaitFor(() => Field<Button>(page, "rank_start").Enabled, 10));
            Call(page, "timer1_Tick", page, EventArgs.Empty);
            Assert.Contains("百度批量查询完毕", Field<RichTextBox>(page, "richTextBox2").Text);
            Assert.Contains("_当前:https://wap.sogou.com/", Field<RichTextBox>(page, "richTextBox2").Text);
            Assert.DoesNotContain("wap.soso.com", Field<RichTextBox>(page, "richTextBox2").Text);
        }

        [Fact]
        public void StopEndsTheThreadsAndStartWaitsWhileTheyRun()
        {
            frm_rank page = Page<frm_rank>();
            Field<RichTextBox>(page, "richTextBox1").Text = string.Join("\r\n", Enumerable.Range(1, 8).Select(i => "网站优化|site" + i + ".test"));
            Field<CheckBox>(page, "chk_bing").Checked = true;
            Click(page, "rank_start_Click");
            List<List<string>> run = Field<List<List<string>>>(page, "prolist");
            Assert.True(WaitFor(() => run[0][2] == "1" && Field<Button>(page, "rank_start").Enabled, 20)); //百度 is done and gives the button back
            Click(page, "rank_start_Click"); //while 必应 still runs
            Assert.Equal("1", run[0][2]);
            Assert.True(WaitFor(() => Progress(page) > 0.5, 20));

            Click(page, "rank_stop_Click");
            Field<RichTextBox>(page, "richTextBox1").Text = "网站优化|site1.test";
            Click(page, "rank_start_Click"); //必应's thread has not seen the stop yet: a new run would give it a shorter list
            Assert.Equal("1", run[0][2]);
            WaitFor(() => false, 4); //必应 ends the keyword it is on
            double stopped = Progress(page);
            WaitFor(() => false, 4);
            Assert.Equal(stopped, Progress(page));
            Assert.True(stopped < 1);
            Assert.False(Field<Timer>(page, "timer2").Enabled);

            Click(page, "rank_start_Click"); //the threads have ended
            Assert.True(Field<Timer>(page, "timer2").Enabled);
            Click(page, "rank_stop_Click");
        }

        [Fact]
        public void NothingToCheckStartsNothing()
        {
            frm_rank page = Page<frm_rank>();
            Field<RichTextBox>(page, "richTextBox1").Text = "网站优化";
            Click(page, "rank_start_Click");
            Assert.Empty(Field<List<List<string>>>(page, "prolist"));
            Assert.False(Field<Timer>(page, "timer2").Enabled);
            Assert.True(Field<Button>(page, "rank_start").Enabled);
        }

        [Fact]
        public void ResultsSortByRankAsNumbers()
        {
            frm_rank page = Page<frm_rank>();
            foreach (string rank in new[] { "10", "9", "21", "2" }) page.add_row("网站优化", rank, "百度", "查看");
            DataGridView grid = Field<DataGridView>(page, "dataGridView1");
            List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            rows.Sort((a, b) => //as the grid raises SortCompare on .NET (Mono's grid sorts by itself)
            {
                DataGridViewSortCompareEventArgs e = new DataGridViewSortCompareEventArgs(grid.Columns[2], a.Cells[2].Value, b.Cells[2].Value, a.Index, b.Index);
                Call(grid, "OnSortCompare", e);
                Assert.True(e.Handled);
                return e.SortResult;
            });
            Assert.Equal(new[] { "2", "9", "10", "21" }, rows.Select(r => (string)r.Cells[2].Value).ToArray());
        }

        [Fact]
        public void KeywordListLoadsFromTheFileOrOnlineAndClears()
        {
            string[] softkeys = Encoding.UTF8.GetString(new WebClient().DownloadData("http://www.mysite.test/softkeys.txt")).Split(',');
            string file = Application.StartupPath + "\\keywords.txt";
            frm_rank page = Page<frm_rank>();

            File.WriteAllText(file, "百度排名|example.test\r\n搜狗排名|example.test\r\n");
            Call(page, "timer3_Tick", page, EventArgs.Empty);
            Assert.Equal(new[] { "百度排名|example.test", "搜狗排名|example.test" }, Lines(page));

            File.WriteAllText(file, " \r\n");
            Field<RichTextBox>(page, "richTextBox1").Text = "";
            Call(page, "timer3_Tick", page, EventArgs.Empty);
            Assert.Equal(softkeys.Select(k => k + "|mysite.test").ToArray(), Lines(page));
            Assert.False(Field<Timer>(page, "timer3").Enabled);

            Click(page, "skinButton3_Click");
            Assert.Empty(Lines(page));
            File.Delete(file);
        }

        [Fact]
        public void LocalImportFillsTheListWithTheFilesLines()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "网站优化|mysite.test\r\n\r\n   关键词排名|mysite.test  \r\n", Encoding.Default);
            frm_rank page = Page<frm_rank>();
            Field<RichTextBox>(page, "richTextBox1").Text = "旧的一行|old.test";
            ChooseFile(file);
            Click(page, "skinButton1_Click");
            Assert.Equal(new[] { "网站优化|mysite.test", "关键词排名|mysite.test" }, Lines(page));
            File.Delete(file);
        }

        [Fact]
        public void ExportWritesTheGridAsTabSeparatedRows()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            frm_rank page = Page<frm_rank>();
            page.add_row("网站优化", "2", "百度", "查看");
            page.add_row("长尾关键词", "1", "必应", "查看");
            ChooseFile(file);
            WhenShown("MessageBoxForm", f => Field<Button[]>(f, "buttons")[0].PerformClick()); //create the file: OK
            Click(page, "save_excel_Click");
            Assert.Equal(new[] { "序号\t关键词\t排名\t搜索引擎\t操作", "1\t网站优化\t2\t百度\t查看", "2\t长尾关键词\t1\t必应\t查看" },
                File.ReadAllLines(file, Encoding.Default));
            File.Delete(file);
        }

        [Fact]
        public void ViewOpensTheEnginesResultPageInTheBrowser()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "iexplore.exe"), "#!/bin/sh\necho \"$@\" > \"$0.url\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "iexplore.exe")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            frm_rank page = Page<frm_rank>();
            page.add_row("网站优化", "2", "必应", "查看");
            page.add_row("网站优化", "2", "百度", "查看");

            Call(page, "dataGridView1_CellContentClick", page, new DataGridViewCellEventArgs(4, 1));
            string url = Path.Combine(dir, "iexplore.exe.url");
            Assert.True(WaitFor(() => File.Exists(url) && File.ReadAllText(url) != "", 10));
            Assert.Equal("http://www.baidu.com/s?wd=" + System.Web.HttpUtility.UrlEncode("网站优化", Encoding.GetEncoding("GB2312")), File.ReadAllText(url).Trim());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OnlineImportNeedsSignInAndTheSitesList()
        {
            frm_rank page = Page<frm_rank>("");
            List<Form> boxes = CloseMessageBoxes();
            Click(page, "skinButton2_Click");
            Assert.Equal("请先登录！", Field<string>(Assert.Single(boxes), "msgbox_text"));
            Assert.Empty(Lines(page));

            page = Page<frm_rank>("www.seonews.test"); //a site without softkeys.txt
            boxes = CloseMessageBoxes();
            Click(page, "skinButton2_Click");
            Assert.Contains("404", Field<string>(Assert.Single(boxes), "msgbox_text"));
            Assert.Empty(Lines(page));
        }
    }
}
