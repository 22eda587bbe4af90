<html><head><title>Pardus - Options</title></head>
<body><h2>Options</h2><p>Nothing new.</p></body></html>
