#!/usr/bin/env python3
"""Stand-in for the search engines and sites that CMS_Tool fetches (Baidu, Google, Sogou, 360, Bing, 1688,
and the CMS site www.mysite.test with the other article sites of stubs/corpus.txt).

It answers by the Host header on 127.0.0.1 port 80, and port 443 with TLS (for the sogou names).
Result lists and related words are computed from the corpus: the pages that contain the query, most
occurrences first; related words are the meta keywords of those pages.
Usage: server.py CERT KEY  (setup.sh makes them).  Setting: SOGOU_FREE_REQUESTS, the number of
www.sogou.com/web requests without an SNUID cookie let through before the anti-spider page (default 3).
"""
import gzip
import html
import os
import random
import re
import secrets
import ssl
import sys
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
SOGOU_FREE = int(os.environ.get("SOGOU_FREE_REQUESTS", "3"))


def load_corpus():
    pages = []
    with open(os.path.join(HERE, "corpus.txt"), encoding="utf-8") as f:
        for line in f:
            line = line.strip()
            if not line or line.startswith("#"):
                continue
            if line.startswith("@ "):
                url, title, keywords = [p.strip() for p in line[2:].split("|")]
                parts = urlsplit(url)
                pages.append({"url": url, "host": parts.netloc, "path": parts.path, "title": title,
                              "keywords": keywords.split(","), "paras": []})
            else:
                pages[-1]["paras"].append(line)
    return pages


PAGES = load_corpus()


def search(query):
    """Pages containing the query, ranked by how often it occurs (corpus order on ties)."""
    query = query.strip().strip("“”\"")
    if not query:
        return []
    counted = [(sum(t.count(query) for t in [p["title"]] + p["paras"]), i, p) for i, p in enumerate(PAGES)]
    return [p for n, i, p in sorted(counted, key=lambda c: (-c[0], c[1])) if n > 0]


def related(query):
    words = []
    for p in search(query):
        for k in p["keywords"]:
            if k != query.strip() and k not in words:
                words.append(k)
    return words


def showurl(p):
    return p["host"] + p["path"]


def esc(s):
    return html.escape(s, quote=True)


def article_page(p):
    links = "".join('<li><a href="%s">%s</a></li>\n' % (o["url"], esc(o["title"]))
                    for o in PAGES if o["host"] == p["host"] and o is not p)
    return ('<html><head><meta charset="utf-8"><title>%s</title><meta name="keywords" content="%s"></head><body>\n'
            '%s\n<h1>%s</h1>\n<div class="content">\n%s</div>\n'
            '<div class="related"><h3>相关文章</h3><ul>\n%s</ul></div>\n%s\n</body></html>\n') % (
        esc(p["title"]), esc(",".join(p["keywords"])), nav(p["host"]), esc(p["title"]),
        "".join("<p>%s</p>\n" % esc(t) for t in p["paras"]), links, footer(p["host"]))


def site_index(host):
    links = "".join('<li><a href="%s">%s</a></li>\n' % (o["url"], esc(o["title"])) for o in PAGES if o["host"] == host)
    return '<html><head><meta charset="utf-8"><title>%s</title></head><body>\n%s\n<ul>\n%s</ul>\n%s\n</body></html>\n' % (
        host, nav(host), links, footer(host))


def nav(host):
    return ('<div class="nav"><a href="http://%s/">首页</a> | <a href="http://%s/news/">行业资讯</a> | '
            '<a href="http://%s/about.html">关于我们</a></div>') % (host, host, host)


def footer(host):
    return '<div class="footer">版权所有 2026 %s 备案号 00000000</div>' % host


class Sogou:
    """Anti-spider state of www.sogou.com: SNUID cookies it gave out, the r values and the current code."""
    lock = threading.Lock()
    snuids = set()
    r_values = set()
    code = None
    anonymous = 0

    @classmethod
    def new_snuid(cls):
        with cls.lock:
            token = secrets.token_hex(8).upper()
            cls.snuids.add(token)
            return token

    @classmethod
    def let_through(cls, cookie):
        m = re.search(r"SNUID=([0-9A-F]+)", cookie or "")
        with cls.lock:
            if m and m.group(1) in cls.snuids:
                return True
            cls.anonymous += 1
            return cls.anonymous <= SOGOU_FREE


DIGITS = ["111101101101111", "010110010010111", "111001111100111", "111001111001111", "101101111001001",
          "111100111001111", "111100111101111", "111001010010010", "111101111101111", "111101111001111"]


def code_image(code, scale=6):
    """A 24-bit BMP showing the code's digits (3x5 font)."""
    w, h = (len(code) * 4 + 1) * scale, 7 * scale
    rows = []
    for y in range(h):
        row = bytearray()
        for x in range(w):
            cx, cy = x // scale, 5 - y // scale  # BMP rows go bottom-up
            d, col = divmod(cx - 1, 4) if cx >= 1 else (-1, 0)
            on = 0 <= d < len(code) and col < 3 and 0 <= cy < 5 and DIGITS[int(code[d])][cy * 3 + col] == "1"
            row += b"\x20\x20\x20" if on else b"\xff\xff\xff"
        rows.append(bytes(row) + b"\0" * ((4 - len(row) % 4) % 4))
    pixels = b"".join(rows)
    head = b"BM" + (54 + len(pixels)).to_bytes(4, "little") + b"\0\0\0\0" + (54).to_bytes(4, "little")
    info = (40).to_bytes(4, "little") + w.to_bytes(4, "little") + h.to_bytes(4, "little") + (1).to_bytes(2, "little") \
        + (24).to_bytes(2, "little") + b"\0" * 24
    return head + info + pixels


class Handler(BaseHTTPRequestHandler):
    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (self.headers.get("Host", ""), fmt % args))

    def send(self, body, charset="utf-8", status=200, ctype="text/html", headers=()):
        data = body.encode(charset) if isinstance(body, str) else body
        self.send_response(status)
        self.send_header("Content-Type", ctype + ("; charset=" + charset if isinstance(body, str) else ""))
        for k, v in headers:
            self.send_header(k, v)
        if "gzip" in self.headers.get("Accept-Encoding", ""):
            data = gzip.compress(data)
            self.send_header("Content-Encoding", "gzip")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.route(self.path)

    def do_POST(self):
        n = int(self.headers.get("Content-Length", "0"))
        self.route(self.path, self.rfile.read(n).decode("utf-8"))

    def route(self, target, body=""):
        host = self.headers.get("Host", "").split(":")[0].lower()
        parts = urlsplit(target)
        qs = parts.query
        enc = "utf-8" if re.search(r"(^|&)(ie|oe)=utf-?8", qs, re.I) else "gb2312"
        if host in ("news.baidu.com",):
            enc = "gb2312"
        elif host == "s.1688.com":
            enc = "gbk"
        elif host != "www.baidu.com":
            enc = "utf-8"
        q = {k: v[0] for k, v in parse_qs(qs, encoding=enc).items()}
        handler = ROUTES.get((host, parts.path))
        if handler:
            return handler(self, q, body)
        page = next((p for p in PAGES if p["host"] == host and p["path"] == parts.path), None)
        if page:
            return self.send(article_page(page))
        if parts.path == "/" and any(p["host"] == host for p in PAGES):
            return self.send(site_index(host))
        self.send("<html><body>404</body></html>", status=404)

    # ---- Baidu ----
    def baidu(self, q, body):
        word = q.get("wd", "")
        pn, rn = int(q.get("pn", "0")), int(q.get("rn", "10"))
        found = search(word)
        lines = ['<html><head><meta charset="utf-8"><title>%s_百度搜索</title></head><body>' % esc(word),
                 '<div class="nums"><span class="nums_text">百度为您找到相关结果约%d个</span></div>' % len(found)]
        for i, p in enumerate(found[pn:pn + rn]):
            lines.append('<div class="result c-container" id="%d"><h3 class="t"><a data-click="{}" '
                         'href="http://www.baidu.com/link?url=%s">%s</a></h3><div class="c-abstract">%s</div>'
                         '<span class="c-showurl">%s</span></div>'
                         % (pn + i + 1, quote(p["url"], safe=""), esc(p["title"]), esc(p["paras"][0][:60]), showurl(p)))
        lines += ['<div id="rs"><table><tr>'] + ['<th><a href="/s?wd=%s">%s</a></th>' % (quote(w), esc(w))
                                                for w in related(word)] + ['</tr></table></div></body></html>']
        self.send("\n".join(lines))

    def baidu_link(self, q, body):
        self.send_response(302)
        self.send_header("Location", q.get("url", ""))
        self.send_header("Content-Length", "0")
        self.end_headers()

    def baidu_m(self, q, body):
        pn = int(q.get("pn", "0"))
        lines = ['<div class="result c-result" order="%d" data-log="{\'mu\':\'%s\'}"><h3>%s</h3></div>'
                 % (i + 1, p["url"], esc(p["title"])) for i, p in enumerate(search(q.get("word", ""))[pn:pn + 10])]
        self.send("<html><body>\n%s\n</body></html>" % "\n".join(lines))

    def baidu_news(self, q, body):
        rn = int(q.get("rn", "20"))
        lines = ['<div class="result"><h3 class="c-title"><a href="%s" target="_blank">%s</a></h3></div>'
                 % (p["url"], esc(p["title"])) for p in search(q.get("word", ""))[:rn]]
        self.send('<html><head><meta charset="gb2312"></head><body>\n%s\n</body></html>' % "\n".join(lines), "gb2312")

    def zhidao(self, q, body):
        lines = ['<span><a href="/search?word=%s" data-log="si:%d">%s</a></span>' % (quote(w), i + 1, esc(w))
                 for i, w in enumerate(related(q.get("word", "")))]
        self.send("<html><body>\n%s\n</body></html>" % "\n".join(lines))

    # ---- Google ----
    def google(self, q, body):
        word = q.get("q", "")
        start, num = int(q.get("start", "0")), int(q.get("num", "10"))
        lines = ['<h3 class="r"><a href="%s" onmousedown="return rwt(this,\'\',\'\',\'\',\'%d\',\'x\',\'\',\'y\')">%s</a></h3>'
                 % (p["url"], start + i + 1, esc(p["title"])) for i, p in enumerate(search(word)[start:start + num])]
        lines += ['<p><a href="/search?q=%s">%s</a></p>' % (quote(w), esc(w)) for w in related(word)]
        self.send("<html><body>\n%s\n</body></html>" % "\n".join(lines))

    # ---- Sogou ----
    def sogou_home(self, q, body):
        self.send("<html><body>sogou</body></html>", headers=[
            ("Set-Cookie", "SUID=%s; path=/" % secrets.token_hex(8).upper()),
            ("Set-Cookie", "SNUID=%s; path=/" % Sogou.new_snuid())])

    def sogou_web(self, q, body):
        if not Sogou.let_through(self.headers.get("Cookie")):
            r = secrets.token_hex(6)
            Sogou.r_values.add(r)
            return self.send('<html><body><p>用户您好，您的访问过于频繁，请输入验证码后继续使用。</p>\n'
                             '<form action="thank.php" method="post"><img src="seccode.php?tc=%d">\n'
                             '<input type="text" name="c"><input type="hidden" name="r" value="%s">'
                             '<input type="submit" value="提交"></form></body></html>' % (time.time() * 1000, r))
        word = q.get("query", "")
        num = int(q.get("num", "10"))
        lines = ['<div class="vrwrap"><h3><a href="%s">%s</a></h3><cite id="cacheresult_info_%d">%s</cite></div>'
                 % (p["url"], esc(p["title"]), i, showurl(p)) for i, p in enumerate(search(word)[:num])]
        lines += ['<td><a href="?user_ip=127.0.0.1&query=%s">%s</a></td>' % (quote(w), esc(w)) for w in related(word)]
        self.send("<html><body>\n%s\n</body></html>" % "\n".join(lines))

    def sogou_seccode(self, q, body):
        Sogou.code = "".join(random.choice("0123456789") for _ in range(4))
        sys.stderr.write("seccode %s\n" % Sogou.code)
        self.send(code_image(Sogou.code), ctype="image/bmp")

    def sogou_thank(self, q, body):
        form = {k: v[0] for k, v in parse_qs(body).items()}
        if Sogou.code and form.get("c") == Sogou.code and form.get("r") in Sogou.r_values:
            Sogou.code = None
            Sogou.r_values.discard(form["r"])
            return self.send("<html><body>ok</body></html>",
                             headers=[("Set-Cookie", "SNUID=%s; path=/" % Sogou.new_snuid())])
        self.send("<html><body>验证码错误</body></html>")

    def sogou_wap(self, q, body):
        page = int(q.get("p", "1"))
        lines = ['<div class="resitem">%d.<a href="%s">%s</a></div>' % (i + 1, p["url"], esc(p["title"]))
                 for i, p in enumerate(search(q.get("keyword", ""))[(page - 1) * 10:page * 10])]
        self.send("<html><body>\n%s\n</body></html>" % "\n".join(lines))

    # ---- 360 ----
    def so(self, q, body):
        page = int(q.get("pn", "1"))
        lines = ['<li class="res-list"><h3><a href="%s" data-res=\'{"pos":%d,"m":"x"}\'>%s</a></h3></li>'
                 % (p["url"], i + 1, esc(p["title"])) for i, p in enumerate(search(q.get("q", ""))[(page - 1) * 10:page * 10])]
        self.send("<html><body><ul>\n%s\n</ul></body></html>" % "\n".join(lines))

    def so_m(self, q, body):
        page = int(q.get("pn", "1"))
        lines = ['<div class="res-list"><a href="%s">%s</a></div>' % (p["url"], esc(p["title"]))
                 for p in search(q.get("q", ""))[(page - 1) * 10:page * 10]]
        self.send("<html><body>\n%s\n</body></html>" % "\n".join(lines))

    def haosou(self, q, body):
        lines = ['<th><a href="/s?q=%s" data-type="0">%s</a></th><td></td>' % (quote(w), esc(w))
                 for w in related(q.get("q", ""))]
        self.send("<html><body><table><tr>\n%s\n</tr></table></body></html>" % "\n".join(lines))

    # ---- Bing ----
    def bing(self, q, body):
        lines = ['<li class="b_algo"><h2><a href="%s">%s</a></h2><div class="b_attribution" u="%d|1|1"><cite>%s</cite></div></li>'
                 % (p["url"], esc(p["title"]), i, showurl(p)) for i, p in enumerate(search(q.get("q", ""))[:50])]
        self.send("<html><body><ol>\n%s\n</ol></body></html>" % "\n".join(lines))

    # ---- 1688 ----
    def alibaba(self, q, body):
        words = related(q.get("keywords", ""))
        lines = ['<li class="sm-key" cvalue="%s">%s</li>' % (esc(w), esc(w)) for w in words]
        lines += ['<a ctype="industryKeywords" ctext="%s" href="#">%s</a>' % (esc(w), esc(w)) for w in words]
        self.send('<html><head><meta charset="gbk"></head><body>\n%s\n</body></html>' % "\n".join(lines), "gbk")

    # ---- the CMS site ----
    def softkeys(self, q, body):
        words = []
        for p in PAGES:
            if p["host"] == "www.mysite.test":
                words += [k for k in p["keywords"][:2] if k not in words]
        self.send(",".join(words), ctype="text/plain")


ROUTES = {
    ("www.baidu.com", "/s"): Handler.baidu,
    ("www.baidu.com", "/link"): Handler.baidu_link,
    ("m.baidu.com", "/s"): Handler.baidu_m,
    ("news.baidu.com", "/ns"): Handler.baidu_news,
    ("zhidao.baidu.com", "/search"): Handler.zhidao,
    ("www.google.com.hk", "/search"): Handler.google,
    ("www.sogou.com", "/"): Handler.sogou_home,
    ("www.sogou.com", "/web"): Handler.sogou_web,
    ("www.sogou.com", "/seccode.php"): Handler.sogou_seccode,
    ("www.sogou.com", "/thank.php"): Handler.sogou_thank,
    ("wap.sogou.com", "/"): Handler.sogou_home,
    ("wap.sogou.com", "/web/searchList.jsp"): Handler.sogou_wap,
    ("www.so.com", "/s"): Handler.so,
    ("m.so.com", "/s"): Handler.so_m,
    ("m.so.com", "/nextpage"): Handler.so_m,
    ("www.haosou.com", "/s"): Handler.haosou,
    ("cn.bing.com", "/search"): Handler.bing,
    ("s.1688.com", "/selloffer/offer_search.htm"): Handler.alibaba,
    ("www.mysite.test", "/softkeys.txt"): Handler.softkeys,
}


def main():
    cert, key = sys.argv[1], sys.argv[2]
    plain = ThreadingHTTPServer(("127.0.0.1", 80), Handler)
    tls = ThreadingHTTPServer(("127.0.0.1", 443), Handler)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    ctx.load_cert_chain(cert, key)
    tls.socket = ctx.wrap_socket(tls.socket, server_side=True)
    threading.Thread(target=tls.serve_forever, daemon=True).start()
    plain.serve_forever()


if __name__ == "__main__":
    main()
