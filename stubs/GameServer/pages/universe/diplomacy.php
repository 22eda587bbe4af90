<html><head><title>Pardus - Diplomacy</title></head>
<body><h2>Diplomacy</h2><p>Nothing new.</p></body></html>
