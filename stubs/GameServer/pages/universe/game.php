<html><head><title>Pardus</title></head>
<frameset cols="200,*">
<frameset rows="80,*">
<frame name="msgframe" src="msgframe.php">
<frame name="chat" src="http://chat.pardus.at/chat.php">
</frameset>
<frame name="main" src="main.php">
</frameset>
</html>
