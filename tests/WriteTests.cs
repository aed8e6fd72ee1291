using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CMS_Tool;
using Xunit;
using static Tests.Helpers;

namespace Tests
{
    public class WriteTests
    {
        static readonly string[] Sources = { "chk_baidu", "chk_baiduzd", "chk_google", "chk_360", "chk_sogou", "chk_alibaba" };

        static frm_write Lianxiang(string key, bool jingque, params string[] sources)
        {
            frm_write page = Page<frm_write>();
            foreach (string chk in Sources) Field<CheckBox>(page, chk).Checked = sources.Contains(chk);
            Field<CheckBox>(page, "chk_jingque").Checked = jingque;
            Field<TextBox>(page, "lx_key").Text = key;
            Call(page, "createThread_lianxiang");
            return page;
        }

        static string[] Words(frm_write page)
        {
            return Field<RichTextBox>(page, "richTextBox1").Lines.Where(l => l != "").Select(l => l.Substring(l.IndexOf('.') + 1)).ToArray();
        }

        /// <summary>The meta keywords of the corpus pages that contain the word, as the stand-ins give them.</summary>
        static string[] Related(string word)
        {
            return Corpus().Where(p => p.Skip(1).Where((s, j) => j != 1).Any(s => s.Contains(word)))
                .SelectMany(p => p[2].Split(',')).Where(k => k != word).Distinct().ToArray();
        }

        static string Html(string url)
        {
            return Encoding.UTF8.GetString(new WebClient().DownloadData(url));
        }

        [Fact]
        public void LianxiangGivesRelatedWordsTwoLevelsDeep()
        {
            frm_write page = Lianxiang("长尾关键词", false, "chk_baidu", "chk_baiduzd");
            string[] words = Words(page);
            string[] level1 = Related("长尾关键词");
            Assert.Equal(level1.Concat(level1.SelectMany(Related)).Distinct().OrderBy(w => w), words.OrderBy(w => w));
            Assert.Contains("共获取到 " + words.Length + " 个相关词", Field<Label>(page, "lx_status").Text);

            page = Lianxiang("关键词排名", true, "chk_google", "chk_360", "chk_alibaba");
            words = Words(page);
            Assert.NotEmpty(words);
            Assert.All(words, w => Assert.Contains("关键词排名", w));
            Assert.Contains("提升关键词排名", words);

            List<Form> boxes = CloseMessageBoxes();
            page = Lianxiang(" ", false, "chk_baidu");
            Assert.Equal("关键词不能为空！", Field<string>(Assert.Single(boxes), "msgbox_text"));
            Assert.Empty(Words(page));
        }

        [Fact]
        public void SogouCodePageIsAnsweredThroughInputcode()
        {
            comClass.Sogou_cookie = "";
            List<Form> dialogs = WhenShown("inputcode", f =>
            {
                string code = File.ReadAllLines("/var/lib/cms-tool-stubs/server.log").Last(l => l.StartsWith("seccode ")).Substring(8);
                Field<TextBox>(f, "txt_code").Text = code;
                Click(f, "code_ok_Click");
            });
            frm_write page = Lianxiang("外链建设", false, "chk_sogou");
            Assert.Single(dialogs);
            Assert.Contains("SNUID=", comClass.Sogou_cookie);
            string[] level1 = Related("外链建设");
            Assert.Equal(level1.Concat(level1.SelectMany(Related)).Distinct().OrderBy(w => w), Words(page).OrderBy(w => w));
        }

        [Fact]
        public void CollectCachesSentencesOfTheResultPagesWithTheirNumbers()
        {
            frm_write page = Page<frm_write>();
            Field<TextBox>(page, "sj_key").Text = "原创文章";
            Call(page, "createThread_caiji");

            List<string> juzi = Field<List<string>>(page, "juzilist");
            List<int> aid = Field<List<int>>(page, "aidlist"), did = Field<List<int>>(page, "didlist"), isduan = Field<List<int>>(page, "isduanlist");
            //the paragraphs of each corpus page that the stand-ins find for the keyword
            List<string[]> pages = Corpus().Where(p => p[1].Contains("原创文章") || p.Skip(3).Any(s => s.Contains("原创文章"))).Select(p => p.Skip(3).ToArray()).ToList();
            Func<string, int> pageOf = j => pages.FindIndex(p => p.Any(s => s.Contains(j)));
            Assert.NotEmpty(juzi);
            Assert.Equal(juzi.Distinct(), juzi); //a paragraph that starts with a cached sentence adds it no second time
            Assert.DoesNotContain("二、原创文章的写作要点", juzi); //a heading, too short for a sentence
            for (int i = 0; i < juzi.Count; i++)
            {
                Assert.NotEqual(-1, pageOf(juzi[i]));
                Assert.Equal(pages[pageOf(juzi[i])].First(s => s.Contains(juzi[i])).StartsWith(juzi[i]) ? 1 : 0, isduan[i]);
                if (i == 0) continue;
                Assert.Equal(pageOf(juzi[i]) == pageOf(juzi[i - 1]), aid[i] == aid[i - 1]);
                Assert.Equal(did[i - 1] + isduan[i], did[i]);
            }
            Assert.Equal(pages.Count, aid.Distinct().Count());
            Assert.Equal(isduan.Sum(), did.Last());

            Click(page, "sj_show_Click");
            Assert.Equal("缓存库里共有" + juzi.Count + "个句子，来自于" + did.Last() + "个段落。", Field<Label>(page, "sj_status").Text);
            Assert.Contains(juzi[1] + " （isduan:" + isduan[1] + " did:" + did[1] + " aid:" + aid[1] + "）", Field<RichTextBox>(page, "richTextBox2").Text);

            Exception noEngine = Record.Exception(() => Click(page, "sj_alldata_Click"));
            string articles = Field<RichTextBox>(page, "richTextBox2").Text;
            Assert.Equal(pages.Count - 1, Regex.Matches(articles, "={80}").Count);
            Assert.Contains(juzi[0] + juzi[1], Regex.Replace(articles, "[\r\n]", ""));
            Assert.IsType<NullReferenceException>(noEngine);

            List<Form> boxes = CloseMessageBoxes();
            Click(page, "sj_clear_Click");
            Assert.Equal("清空成功！", Field<string>(Assert.Single(boxes), "msgbox_text"));
            Assert.Empty(juzi);
            Assert.Empty(did);
        }

        [Fact]
        public void TextExtractKeepsTheArticleParagraphsOnly()
        {
            string[] article = Corpus().First(p => p[0] == "http://www.mysite.test/news/1.html");
            string[] paragraphs = new TextExtract(Html(article[0]), true).content.Split(new[] { "\n\n" }, StringSplitOptions.None);
            Assert.Equal(article.Skip(3).ToArray(), paragraphs);
            Assert.Equal("未能提取到正文!", new TextExtract(Html("http://www.mysite.test/"), true).content);
        }

        [Fact]
        public void JuziRulesDropWhatIsNoSentence()
        {
            frm_write page = Page<frm_write>();
            Func<string, string> gl = s => (string)Call(page, "juzi_gl", s);
            string good = "内容是网站优化的根本，持续更新对用户有帮助的原创文章";
            Assert.Equal(good, gl(good));
            Assert.Equal("", gl("太短的句子不要"));
            Assert.Equal("", gl(string.Concat(Enumerable.Repeat("很长的句子", 61))));
            Assert.Equal("", gl("首页|新闻|产品|案例|服务|联系方式都在这里"));
            Assert.Equal("", gl("网站 优化 的 方法 有 很多 种 类"));
            Assert.Equal("", gl("版权所有，本站内容未经允许不得转载使用"));
            Assert.Equal("", gl("欢迎访问我们的网站www.example.test了解"));
            Assert.Equal("", gl("SEO tips: use keywords well 关键词"));
        }

        [Fact]
        public void OriginalityIsLowerForCopiedText()
        {
            frm_write page = Page<frm_write>();
            Func<string, double> score = s => double.Parse(Regex.Match(page.yuanchuang(s), "（原创度）：([\\d.]+)%").Groups[1].Value);
            string copied = Corpus()[0][3];
            string own = "今天下午我们在湖边散步，看到一群白鹭从水面飞过，夕阳把整片湖水染成了金色。";
            Assert.True(score(copied) < score(own));
            Assert.Equal(100, score(own));
            Assert.Contains("内容太短", page.yuanchuang("太短了"));
            Assert.Contains("内容太短", page.yuanchuang("天气好，去公园，吃饭了。")); //no clause long enough to search
            WebRequest.RegisterPrefix("http://www.baidu.com/s?wd=", new BaiduDown());
            BaiduDown.On = true;
            try { Assert.StartsWith("Error:", page.yuanchuang(own)); }
            finally { BaiduDown.On = false; }

            RichTextBox text = Field<RichTextBox>(page, "richTextBox3");
            Field<CheckBox>(page, "chk_autotip").Checked = false;
            text.Text = own + copied;
            text.Select(own.Length, copied.Length);
            Field<CheckBox>(page, "chk_onlyselect").Checked = true;
            Call(page, "createThread_text_yc");
            string result = Field<RichTextBox>(page, "richTextBox4").Text;
            Assert.Contains("1、" + copied.Substring(0, copied.IndexOf('，')), result);
            Assert.DoesNotContain("白鹭", result);
        }

        /// <summary>Sends 百度's searches to a closed port while On.</summary>
        class BaiduDown : IWebRequestCreate
        {
            public static bool On;
            public WebRequest Create(Uri uri) { return WebRequest.CreateDefault(On ? new Uri("http://localhost:1/") : uri); }
        }

        [Fact]
        public void AutoTipOffersCachedSentencesWithTheWord()
        {
            frm_write page = Page<frm_write>();
            Field<TabControl>(page, "tabControl1").SelectedIndex = 2;
            Field<List<string>>(page, "juzilist").AddRange(new[] { "外链建设的核心是质量而不是数量", "页面速度也是搜索引擎排序的参考因素之一", "外链建设要循序渐进" });
            RichTextBox text = Field<RichTextBox>(page, "richTextBox3");
            List<string> offered = new List<string>();
            WhenShown("juzi", f =>
            {
                ListBox list = Field<ListBox>(f, "listBox1");
                offered.AddRange(list.Items.Cast<string>());
                list.SelectedIndex = 1;
                Call(f, "listBox1_KeyDown", list, new KeyEventArgs(Keys.Enter));
            });
            text.SelectedText = "我们说，外链建设";
            Assert.Equal(new[] { "外链建设的核心是质量而不是数量", "外链建设要循序渐进" }, offered);
            Assert.Equal("我们说，外链建设外链建设要循序渐进", text.Text);

            text.Select(4, 4);
            Call(page, "richTextBox3_MouseUp", text, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            juzi popup = Application.OpenForms.OfType<juzi>().Single();
            Assert.Equal(new System.Drawing.Point(0, 20), popup.Location);
            Assert.Equal(2, Field<ListBox>(popup, "listBox1").Items.Count);
            popup.Close();
        }

        [Fact]
        public void WritingToolsThatFetchNeedSignIn()
        {
            frm_write page = Page<frm_write>("");
            foreach (string handler in new[] { "lx_start_Click", "sj_start_Click", "write_ycyz_Click" })
            {
                List<Form> boxes = CloseMessageBoxes();
                Click(page, handler);
                Assert.Equal("请先登录！", Field<string>(Assert.Single(boxes), "msgbox_text"));
            }
            Assert.True(Field<Button>(page, "lx_start").Enabled && Field<Button>(page, "sj_start").Enabled && Field<Button>(page, "write_ycyz").Enabled);
        }

        [Fact]
        public void AutoArticleNeedsTwentySentences()
        {
            frm_write page = Page<frm_write>();
            List<Form> boxes = CloseMessageBoxes();
            Click(page, "create_auto_Click");
            Assert.Equal("收集数据太少，请重新收集数据！", Field<string>(Assert.Single(boxes), "msgbox_text"));
            Field<TextBox>(page, "create_num").Text = "二十";
            boxes = CloseMessageBoxes();
            Click(page, "create_auto_Click");
            Assert.Equal("段落数请输入数字！", Field<string>(Assert.Single(boxes), "msgbox_text"));
            Field<TextBox>(page, "create_num").Text = "20";

            for (int i = 1; i <= 20; i++)
            {
                Field<List<string>>(page, "juzilist").Add("第" + i + "句");
                Field<List<int>>(page, "isduanlist").Add(1);
                Field<List<int>>(page, "didlist").Add(i);
                Field<List<int>>(page, "aidlist").Add(1);
            }
            //the article goes into webBrowser2, which has no engine under Mono
            Assert.IsType<NullReferenceException>(Record.Exception(() => Click(page, "create_auto_Click")));
        }
    }
}
