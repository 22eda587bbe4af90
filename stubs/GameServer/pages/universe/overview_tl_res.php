<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Trade log</title></head>
<body><h2>Trade log</h2>
<table><tr><th>Pilot</th><th>Commodity</th><th>Amount</th><th>Price</th></tr>
<tr><td>Trader Jo</td><td>Ore</td><td>40</td><td>2,400</td></tr></table>
</body></html>
