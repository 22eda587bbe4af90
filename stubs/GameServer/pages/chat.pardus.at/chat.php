<html><head><title>Pardus Chat</title></head>
<body><h2>Chat</h2><p>No one has written yet.</p></body></html>
