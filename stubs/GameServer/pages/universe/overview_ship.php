<html><head><title>Pardus - Ship</title></head>
<body><h2>Ship</h2><p>Nothing new.</p></body></html>
