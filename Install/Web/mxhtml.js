// Brisavel MX HTML: the script calls written by the page generator (Brisavel.MX.Web.Html).
//   mxbx0(id)         shows or hides the content of box id; its header link (id:0) gets class
//                     mxbx2v (shown) or mxbx2h (hidden).
//   mxbx1(cookie,id)  at page end: restores the box state kept in the session cookie.
//   mxbx2(cookie,id)  after a toggle: keeps the box state in the session cookie.
//   mxtb0(id,col)     sorts the rows of table id by column col; a second call sorts them the
//                     other way round.

function mxbx0(id) {
	var b = document.getElementById(id);
	if (!b) return;
	mxbx3(id, b.style.display == "none");
}

function mxbx1(cookie, id) {
	var v = mxck0(cookie);
	var i = ("|" + v).indexOf("|" + id + "=");
	if (i < 0) return;
	mxbx3(id, v.charAt(i + id.length + 1) == "1");
}

function mxbx2(cookie, id) {
	var b = document.getElementById(id);
	if (!b) return;
	var l = mxck0(cookie).split("|"), r = [];
	for (var i = 0; i < l.length; i++)
		if (l[i] != "" && l[i].indexOf(id + "=") != 0) r.push(l[i]);
	r.push(id + "=" + (b.style.display == "none" ? "0" : "1"));
	document.cookie = cookie + "=" + escape(r.join("|")) + "; path=/";
}

function mxbx3(id, visible) {
	var b = document.getElementById(id);
	var h = document.getElementById(id + ":0");
	if (b) b.style.display = visible ? "" : "none";
	if (h) h.className = h.className.replace(/2[vh]$/, visible ? "2v" : "2h");
}

function mxck0(name) {
	var c = document.cookie.split(";");
	for (var i = 0; i < c.length; i++) {
		var p = c[i].replace(/^\s+/, "");
		if (p.indexOf(name + "=") == 0) return unescape(p.substring(name.length + 1));
	}
	return "";
}

function mxtb0(id, col) {
	var t = document.getElementById(id);
	if (!t) return;
	// Header and footer cells have a class ending in 5; data rows are the others.
	var rows = t.rows, head = rows[0], body = [], foot = [], i;
	for (i = 1; i < rows.length; i++)
		(/5$/.test(rows[i].cells[0].className) ? foot : body).push(rows[i]);
	var link = head.cells[col].getElementsByTagName("A")[0];
	var down = link && /a$/.test(link.className);
	body.sort(function (a, b) {
		var x = mxtb1(a.cells[col]), y = mxtb1(b.cells[col]);
		var r = (typeof x == "number" && typeof y == "number") ? x - y : (x < y ? -1 : (x > y ? 1 : 0));
		return down ? -r : r;
	});
	body = body.concat(foot);
	for (i = 0; i < body.length; i++) body[i].parentNode.appendChild(body[i]);
	var links = head.getElementsByTagName("A");
	for (i = 0; i < links.length; i++) links[i].className = links[i].className.replace(/[ad]$/, "n");
	if (link) link.className = link.className.replace(/n$/, down ? "d" : "a");
}

// A cell's sort key: a number when the text is one (thousands commas allowed), else the text.
function mxtb1(cell) {
	var s = (cell.textContent || cell.innerText || "").replace(/^\s+|\s+$/g, "");
	var n = s.replace(/,/g, "");
	return (n != "" && !isNaN(n)) ? parseFloat(n) : s.toLowerCase();
}
