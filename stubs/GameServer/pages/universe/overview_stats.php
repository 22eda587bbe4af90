<html><head><title>Pardus - Statistics</title></head>
<body><h2>Statistics</h2><p>Nothing new.</p></body></html>
