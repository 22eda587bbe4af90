<html><head><title>Pardus - Buildings</title></head>
<body><h2>Buildings</h2><p>Nothing new.</p></body></html>
