<html><body>抱歉，没有在本栏目找到与您的关键词相关的企业。</body></html>
