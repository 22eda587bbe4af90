<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus - Bulletin board</title></head>
<body><h2>Bulletin board</h2><p>Deliver a package to Sol: 3,000 credits.</p>
<form action="bulletin_board_accept.php" method="get" target="_blank"><input type="hidden" name="id" value="1"><input type="submit" value="Accept"></form></body></html>
