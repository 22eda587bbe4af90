// Helpizer calculators: upkeep and production of planets and starbases for a number of
// workers (the page figures are for 100,000), and the monster skill finder.
function clNumber(Text) {
	var n = parseFloat(String(Text).replace(/,/g, ""));
	return isNaN(n) ? 0 : n;
}

// 1234567 gives "1,234,567", as the pages write their figures.
function clFormat(Value) {
	var s = String(Math.round(Math.abs(Value)));
	var r = "";
	while (s.length > 3) {
		r = "," + s.substring(s.length - 3) + r;
		s = s.substring(0, s.length - 3);
	}
	return (Value < 0 ? "-" : "") + s + r;
}

function clValues(Id) {
	var v = document.getElementById(Id).value;
	return v == "" ? [] : v.split("|");
}

function CalcUpkeep() {
	if (!document.getElementById("dUpkeep")) return;
	var w = clNumber(document.getElementById("dUpkeepWorker").value);
	var u = clValues("dUpkeep");
	for (var i = 0; i < u.length; i++)
		document.getElementById("dUpkeep" + i).innerHTML = clFormat(clNumber(u[i]) * w / 100000);
}

// Production falls with the share of the upkeep that is given: the scarcest commodity decides.
function clProductionFactor() {
	var w = clNumber(document.getElementById("dProductionWorker").value);
	var u = clValues("dProductionU");
	var f = w / 100000;
	for (var i = 0; i < u.length; i++) {
		var need = clNumber(u[i]) * w / 100000;
		if (need <= 0) continue;
		var given = clNumber(document.getElementById("dProductionU" + i).value);
		f = Math.min(f, w / 100000 * Math.min(1, given / need));
	}
	return f;
}

function CalcProduction() {
	if (!document.getElementById("dProduction")) return 0;
	var f = clProductionFactor();
	var p = clValues("dProduction");
	for (var i = 0; i < p.length; i++)
		document.getElementById("dProduction" + i).innerHTML = clFormat(clNumber(p[i]) * f);
	return f;
}

// dProductionFields: five values per field (name, commodity name, image, help key, bonus).
function InitProductionSb() {
	var s = document.getElementById("dProductionField");
	if (!s) return;
	var d = clValues("dProductionFields");
	s.options.length = 0;
	for (var i = 0; i + 4 < d.length; i += 5) s.options[s.options.length] = new Option(d[i], i / 5);
}

function CalcProductionSb() {
	var f = CalcProduction();
	var s = document.getElementById("dProductionField");
	var b = document.getElementById("dProductionBonus");
	if (!s || s.selectedIndex < 0) { b.style.display = "none"; return; }
	var d = clValues("dProductionFields");
	var k = s.selectedIndex * 5;
	var bonus = clNumber(d[k + 4]) * f;
	// "resource0" is the default commodity: a field without one gives no bonus.
	if (bonus <= 0 || d[k + 3] == "resource0") { b.style.display = "none"; return; }
	document.getElementById("dProductionBonus0").innerHTML = clFormat(bonus);
	document.getElementById("dProductionBonus1").src = d[k + 2];
	var l = document.getElementById("dProductionBonus2");
	l.href = d[k + 3] + ".html";
	l.innerHTML = " " + d[k + 1] + " (field bonus)";
	b.style.display = "";
}

// dMonsters: eleven values per monster (name, help key, EN, HA, MA, TA, WE, image, XP, traits,
// cloaking field).
var clSkills = [["Tactics (TA)", 5], ["Hit accuracy (HA)", 3], ["Maneuver (MA)", 4], ["Weaponry (WE)", 6], ["Engineering (EN)", 2]];

function InitSkill() {
	var s = document.getElementById("eSkill");
	s.options.length = 0;
	for (var i = 0; i < clSkills.length; i++) s.options[i] = new Option(clSkills[i][0], clSkills[i][1]);
}

// Lists the monsters whose chosen skill is above the given one, the lowest first.
function CalcSkill() {
	var s = document.getElementById("eSkill");
	var k = parseInt(s.options[s.selectedIndex].value);
	var v = clNumber(document.getElementById("eValue").value);
	var d = clValues("dMonsters");
	var m = [];
	for (var i = 0; i + 10 < d.length; i += 11) if (clNumber(d[i + k]) > v) m.push(d.slice(i, i + 11));
	m.sort(function (a, b) { return clNumber(a[k]) - clNumber(b[k]); });
	var t = document.getElementById("eResults");
	while (t.rows.length > 1) t.deleteRow(1);
	for (var i = 0; i < m.length; i++) {
		var r = t.insertRow(t.rows.length);
		var c = [
			"<img src=\"" + m[i][7] + "\" alt=\"\"/>",
			"<a href=\"" + m[i][1] + ".html\">" + m[i][0] + "</a>",
			m[i][5], m[i][3], m[i][4], m[i][6], m[i][2], m[i][8]];
		for (var j = 0; j < c.length; j++) r.insertCell(j).innerHTML = c[j];
	}
	ptTranslateImages();
}
