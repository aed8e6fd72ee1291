using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;

namespace CMS_Tool
{
    /// <summary>
    /// 网页正文提取：去掉脚本、样式、注释和标签，以链接为主的行（导航、链接列表）不计，
    /// 取文字最密集的连续行（每行字数减去 lineWeight 之和最大）为正文
    /// </summary>
    public class TextExtract
    {
        public string content = "未能提取到正文!";

        private const int lineWeight = 30;   //短于此的行拉低密度
        private const int minScore = 30;     //正文的最低密度

        /// <param name="html">网页源码</param>
        /// <param name="_isparagraph">是否保留段落（段落之间以空行分隔）</param>
        public TextExtract(string html, bool _isparagraph)
        {
            List<string> lines = getTextLines(html);
            int best = 0, bestStart = 0, bestEnd = -1, sum = 0, start = 0;
            for (int i = 0; i < lines.Count; i++)
            {
                if (sum <= 0) { sum = 0; start = i; }
                sum += lines[i].Length - lineWeight;
                if (sum > best) { best = sum; bestStart = start; bestEnd = i; }
            }
            if (best < minScore) return;
            List<string> part = new List<string>();
            for (int i = bestStart; i <= bestEnd; i++) if (lines[i] != "") part.Add(lines[i]);
            content = string.Join(_isparagraph ? "\n\n" : "\n", part.ToArray());
        }

        private static List<string> getTextLines(string html)
        {
            html = Regex.Replace(html, "<!--.*?-->", "", RegexOptions.Singleline);
            html = Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "(\\s*</?(p|div|br|li|ul|ol|h[1-6]|tr|table|section|article|header|footer|nav)\\b[^>]*>\\s*)+", "\n", RegexOptions.IgnoreCase);
            List<string> lines = new List<string>();
            foreach (string line in html.Split('\n'))
            {
                string text = textOf(line);
                string linktext = "";
                foreach (Match m in Regex.Matches(line, "<a\\b[^>]*>(.*?)</a>", RegexOptions.IgnoreCase)) linktext += textOf(m.Groups[1].Value);
                lines.Add(linktext.Length * 2 > text.Length ? "" : text);
            }
            return lines;
        }

        private static string textOf(string html)
        {
            return HttpUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", "")).Trim();
        }
    }
}
