<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Starbase</title></head>
<body>
<table><tr><td><h2>Starbase Alpha</h2></td></tr></table>
<table><tr><td><a href="starbase_overview.php">Overview</a></td><td><a href="starbase_ship_construction.php">Build ships</a></td><td><a href="starbase_eq_construction.php">Build equipment</a></td></tr></table>
<table><tr><td>Sector: Sol [12,8]</td><td>Faction: neutral</td></tr></table>
<table><tr><td>Credits: 1,250,000</td></tr></table>
<table><tr><td>Workers: <b>1,250</b> (maximum 2,000)</td></tr></table>
<table>
<tr><th></th><th>Commodity</th><th>Amount</th><th>Balance</th><th>Min</th><th>Max</th><th>Selling</th><th>Buying</th></tr>
<tr><td><img src="food.png"></td><td>Food</td><td>320</td><td>-12</td><td>100</td><td>600</td><td>55</td><td>70</td></tr>
<tr><td><img src="energy.png"></td><td>Energy</td><td>1,200</td><td>+40</td><td>200</td><td>2,000</td><td>20</td><td>28</td></tr>
<tr><td><img src="water.png"></td><td>Water</td><td>540</td><td>-8</td><td>150</td><td>900</td><td>40</td><td>52</td></tr>
<tr><td><img src="ore.png"></td><td>Ore</td><td>75</td><td>0</td><td>50</td><td>400</td><td>60</td><td>75</td></tr>
<tr><td><img src="metal.png"></td><td>Metal</td><td>210</td><td>+5</td><td>100</td><td>500</td><td>150</td><td>180</td></tr>
<tr><td><img src="exotic_matter.png"></td><td>Exotic matter</td><td>3</td><td>0</td><td>0</td><td>20</td><td>9,000</td><td>11,000</td></tr>
</table>
</body></html>
