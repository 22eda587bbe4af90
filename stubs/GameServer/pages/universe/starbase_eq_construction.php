<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Equipment construction</title></head>
<body>
<table><tr><td><h2>Starbase Alpha - Equipment construction</h2></td></tr></table>
<table><tr><td><a href="starbase_overview.php">Overview</a></td><td><a href="starbase_ship_construction.php">Build ships</a></td></tr></table>
<table><tr><td>Credits: 1,250,000</td></tr></table>
<table><tr><td>Drives</td></tr></table>
<table><tr><td>Drives move your ship.</td></tr></table>
<table><tr><td>Available</td><td>Price</td></tr></table>
<table><tr><td>Build time: 1 hour</td></tr></table>
<table>
<tr><th></th><th>Equipment</th><th>Price</th><th>Resources</th><th>In stock</th></tr>
<tr><td><img src="nuclear.png"></td><td>Nuclear drive</td><td>1,500</td><td>metal 2</td><td>12</td></tr>
<tr><td><img src="fusion.png"></td><td>Fusion drive</td><td>6,000</td><td>metal 4</td><td>5</td></tr>
</table>
<table><tr><td>Weapons</td></tr></table>
<table><tr><td>Lasers and missiles.</td></tr></table>
<table><tr><td colspan="2">Available</td></tr></table>
<table>
<tr><th></th><th>Equipment</th><th>Price</th><th>Resources</th><th>In stock</th></tr>
<tr><td><img src="impulse.png"></td><td>Impulse laser</td><td>800</td><td>metal 1</td><td>30</td></tr>
<tr><td><img src="gatling.png"></td><td>Gatling laser</td><td>2,500</td><td>metal 2</td><td>8</td></tr>
</table>
</body></html>
