// Helpizer skinpacks page: each stylesheet's code is kept escaped in a hidden input named by
// its id; Code shows it in the "eCode" box, Copy puts it on the clipboard.
function spGetCode(Id) {
	return unescape(document.getElementById(Id).value);
}

function Code(Id) {
	var b = document.getElementById("eCode");
	var p = document.createElement("pre");
	p.appendChild(document.createTextNode(spGetCode(Id)));
	b.innerHTML = "<a href=\"javascript:CodeClose()\">Close</a>";
	b.appendChild(p);
	b.style.display = "";
}

function CodeClose() {
	document.getElementById("eCode").style.display = "none";
}

function Copy(Id) {
	var t = document.createElement("textarea");
	t.value = spGetCode(Id);
	document.body.appendChild(t);
	t.select();
	try { document.execCommand("copy"); } catch (e) { }
	document.body.removeChild(t);
}

// Relative image paths in a stylesheet point into the skin's image pack folder "sp_<name>".
function PatchPaths(Id, Name) {
	var e = document.getElementById(Id);
	var s = spGetCode(Id).replace(/url\((['"]?)(?![a-z]+:|\/)/gi, "url($1sp_" + Name + "/");
	e.value = escape(s);
}
