<html><head><title>Pardus - News</title></head>
<body><h2>News</h2><p>Nothing new.</p></body></html>
