<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Mission accepted</title></head>
<body><p>Mission accepted.</p></body></html>
