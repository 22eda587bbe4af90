<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Nav</title></head>
<body>
<h2>Sol [12,8]</h2>
<table><tr><td>Space</td><td>Space</td><td>Space</td></tr>
<tr><td>Space</td><td><b>Your ship</b></td><td>Starbase</td></tr>
<tr><td>Space</td><td>Asteroids</td><td>Space</td></tr></table>
<p>AP: 3,200 &nbsp; Fuel: 18</p>
</body></html>
