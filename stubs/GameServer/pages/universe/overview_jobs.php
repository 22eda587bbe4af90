<html><head><title>Pardus - Jobs</title></head>
<body><h2>Jobs</h2><p>Nothing new.</p></body></html>
