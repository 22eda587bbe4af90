// Helpizer pages: image sources and the image pack setting (config.html).
// "pi:" images come from the Pardus images or from a local image pack, "pv:" from the Pardus
// various folder, "mx:" from the page's own folder.
var ptIpOnline = "http://static.pardus.at/images/";
var ptPvOnline = "http://static.pardus.at/various/";

function ptGetCookie(Name) {
	var a = document.cookie.split(";");
	for (var i = 0; i < a.length; i++) {
		var c = a[i].replace(/^\s+/, "");
		if (c.indexOf(Name + "=") == 0) return unescape(c.substring(Name.length + 1));
	}
	return "";
}

function ptSetCookie(Name, Value) {
	var d = new Date();
	d.setFullYear(d.getFullYear() + 1);
	document.cookie = Name + "=" + escape(Value) + "; expires=" + d.toGMTString() + "; path=/";
}

// The folder "pi:" images are read from: the local image pack when chosen, else the online one.
function ptGetImagesPath() {
	var p = ptGetCookie("ptIpPath");
	if (ptGetCookie("ptIpType") != "1" || p == "") return ptIpOnline;
	p = p.replace(/\\/g, "/");
	if (p.charAt(p.length - 1) != "/") p += "/";
	if (p.indexOf(":") == 1) p = "file:///" + p;
	return p;
}

function ptTranslateImages() {
	var a = document.getElementsByTagName("img");
	var ip = ptGetImagesPath();
	for (var i = 0; i < a.length; i++) {
		var s = a[i].getAttribute("src");
		if (s == null || s.length < 3) continue;
		switch (s.substring(0, 3)) {
			case "pi:": a[i].src = ip + s.substring(3); break;
			case "pv:": a[i].src = ptPvOnline + s.substring(3); break;
			case "mx:": a[i].src = s.substring(3); break;
		}
	}
}

function ptConfigIpInit() {
	var t = document.getElementById("eConfigIpType");
	t.options.length = 0;
	t.options[0] = new Option("Online (static.pardus.at)", "0");
	t.options[1] = new Option("Local image pack", "1");
	t.selectedIndex = ptGetCookie("ptIpType") == "1" ? 1 : 0;
	document.getElementById("eConfigIpPath").value = ptGetCookie("ptIpPath");
}

function ptConfigIpUpdate() {
	var t = document.getElementById("eConfigIpType");
	ptSetCookie("ptIpType", t.options[t.selectedIndex].value);
	ptSetCookie("ptIpPath", document.getElementById("eConfigIpPath").value);
	ptTranslateImages();
	alert("Source for images updated.");
}
