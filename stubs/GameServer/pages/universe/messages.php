<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Messages</title></head>
<body><h2>Messages</h2>
<table><tr><th>From</th><th>Subject</th></tr>
<tr><td>Trader Jo</td><td>Ore delivery</td></tr>
<tr><td>Alliance</td><td>Meeting at the starbase</td></tr></table>
</body></html>
