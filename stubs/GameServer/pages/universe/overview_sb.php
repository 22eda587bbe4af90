<html><head><title>Pardus - Starbase</title></head>
<body><h2>Starbase</h2><p>Nothing new.</p></body></html>
