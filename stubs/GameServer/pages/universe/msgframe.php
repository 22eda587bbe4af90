<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Messages</title></head>
<body>
<table width="100%"><tr>
<td>Pilot</td>
<td>Credits: 125,000</td>
<td><font size="2"><b><a href="messages.php?sort=received">: 2</a> <a href="overview_tl_res.php">: 1</a> <a href="overview_missions_log.php">: 1</a></b></font></td>
</tr></table>
</body></html>
