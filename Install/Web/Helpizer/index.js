// Helpizer start page: searches the arrays the page writes. mCats holds "Topic - Title|name",
// mKeys the search words of each item, mDats "category|id|name" for the same item; the item's
// page is name + id + ".html".
function Search() {
	var r = document.getElementById("eResult");
	var w = document.getElementById("eSearch").value.toLowerCase().split(/\s+/);
	var words = [];
	for (var i = 0; i < w.length; i++) if (w[i] != "") words.push(w[i]);
	var h = "";
	var n = 0;
	if (words.length > 0)
		for (var i = 0; i < mKeys.length; i++) {
			if (mKeys[i] == undefined || mDats[i] == undefined) continue;
			var ok = true;
			for (var j = 0; j < words.length && ok; j++) ok = mKeys[i].indexOf(words[j]) >= 0;
			if (!ok) continue;
			var d = mDats[i].split("|");
			var c = mCats[d[0]].split("|");
			h += "<br/>" + c[0] + ": <a href=\"" + c[1] + d[1] + ".html\">" + d.slice(2).join("|") + "</a>";
			n++;
		}
	r.innerHTML = "<br/>" + n + " result(s) found." + h;
}
