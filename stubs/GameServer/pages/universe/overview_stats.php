<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Statistics</title></head>
<body><h2>Statistics</h2><p>Nothing new.</p></body></html>
