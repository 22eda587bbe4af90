<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus Chat</title></head>
<body><h2>Chat</h2><p>No one has written yet.</p></body></html>
