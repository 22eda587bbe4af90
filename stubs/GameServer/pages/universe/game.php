<!-- A page of the stand-in for the game's web server (stubs/GameServer), not the real game's page. -->
<html><head><title>Pardus</title></head>
<frameset cols="200,*">
<frameset rows="80,*">
<frame name="msgframe" src="msgframe.php">
<frame name="chat" src="http://chat.pardus.at/chat.php">
</frameset>
<frame name="main" src="main.php">
</frameset>
</html>
