<html><head><title>Pardus - Mission log</title></head>
<body><h2>Mission log</h2><p>Mission "Deliver a package to Sol" completed: 3,000 credits.</p></body></html>
