<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Ship construction</title></head>
<body>
<table><tr><td><h2>Starbase Alpha - Ship construction</h2></td></tr></table>
<table><tr><td><a href="starbase_overview.php">Overview</a></td><td><a href="starbase_eq_construction.php">Build equipment</a></td></tr></table>
<table><tr><td>Credits: 1,250,000</td></tr></table>
<table><tr><td>Light ships</td></tr></table>
<table><tr><td>Ships for beginners and traders.</td></tr></table>
<table><tr><td>Available</td><td>Price</td></tr></table>
<table><tr><td>Build time: 1 day</td></tr></table>
<table>
<tr><th></th><th>Ship</th><th>Price</th><th>Resources</th><th>In stock</th></tr>
<tr><td><img src="sabre.png"></td><td>Sabre</td><td>14,000</td><td>metal 20</td><td>2</td></tr>
<tr><td><img src="rustclaw.png"></td><td>Rustclaw</td><td>22,000</td><td>metal 35</td><td>0</td></tr>
<tr><td><img src="interceptor.png"></td><td>Interceptor</td><td>40,000</td><td>metal 60</td><td>1</td></tr>
</table>
<table><tr><td>Heavy ships</td></tr></table>
<table><tr><td>Ships for haulers.</td></tr></table>
<table><tr><td colspan="2">Available</td></tr></table>
<table>
<tr><th></th><th>Ship</th><th>Price</th><th>Resources</th><th>In stock</th></tr>
<tr><td><img src="hercules.png"></td><td>Hercules</td><td>380,000</td><td>metal 400</td><td>1</td></tr>
<tr><td><img src="mercury.png"></td><td>Mercury</td><td>120,000</td><td>metal 150</td><td>3</td></tr>
</table>
</body></html>
