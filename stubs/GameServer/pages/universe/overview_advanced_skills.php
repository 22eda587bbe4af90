<html><head><title>Pardus - Advanced skills</title></head>
<body><h2>Advanced skills</h2><p>Nothing new.</p></body></html>
