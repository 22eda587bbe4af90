<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Mission log</title></head>
<body><h2>Mission log</h2><p>Mission "Deliver a package to Sol" completed: 3,000 credits.</p></body></html>
