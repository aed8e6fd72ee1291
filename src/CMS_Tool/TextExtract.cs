using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;

namespace CMS_Tool
{
    /// <summary>
    /// 网页正文提取：按行统计文字密度，取文字最密集的连续行块为正文
    /// </summary>
    public class TextExtract
    {
        public string content = "未能提取到正文!";

        private const int blocksWidth = 3;   //行块宽度
        private const int threshold = 60;    //行块字数阈值

        /// <param name="html">网页源码</param>
        /// <param name="_isparagraph">是否保留段落（段落之间以空行分隔）</param>
        public TextExtract(string html, bool _isparagraph)
        {
            List<string> lines = getTextLines(html);
            int[] blocks = new int[lines.Count];
            for (int i = 0; i < lines.Count; i++)
            {
                for (int j = i; j < i + blocksWidth && j < lines.Count; j++) blocks[i] += lines[j].Length;
            }

            string best = "";
            int i1 = 0;
            while (i1 < lines.Count)
            {
                if (blocks[i1] <= threshold) { i1++; continue; }
                //正文开始，遇到连续两个空行块为止
                List<string> part = new List<string>();
                int len = 0;
                while (i1 < lines.Count && !(blocks[i1] == 0 && (i1 + 1 >= lines.Count || blocks[i1 + 1] == 0)))
                {
                    if (lines[i1] != "") { part.Add(lines[i1]); len += lines[i1].Length; }
                    i1++;
                }
                string text = string.Join(_isparagraph ? "\n\n" : "\n", part.ToArray());
                if (len > best.Replace("\n", "").Length) best = text;
            }
            if (best != "") content = best;
        }

        //去掉脚本、样式、注释与标签，链接为主的行（导航、链接列表）清空
        private static List<string> getTextLines(string html)
        {
            html = Regex.Replace(html, "<!--.*?-->", "", RegexOptions.Singleline);
            html = Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "</?(p|div|br|li|ul|h[1-6]|tr|table|section|article|header|footer|nav)\\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            List<string> lines = new List<string>();
            foreach (string line in html.Replace("\r", "").Split('\n'))
            {
                string text = textOf(line);
                string linktext = "";
                foreach (Match m in Regex.Matches(line, "<a\\b[^>]*>(.*?)</a>", RegexOptions.IgnoreCase)) linktext += textOf(m.Groups[1].Value);
                if (linktext.Length * 2 > text.Length) text = "";
                lines.Add(text);
            }
            return lines;
        }

        private static string textOf(string html)
        {
            return HttpUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", "")).Trim();
        }
    }
}
