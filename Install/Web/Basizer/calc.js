// Basizer price calculator (c_calculator.html).
// The hidden inputs d<Type> (buy prices) and p<Type> (sell prices) hold "name|price|name|price...";
// Initialize fills the selects e<Slot> (new ship, buy) and o<Slot> (current ship, sell) from them,
// Update writes the summary into the box eReport.
var cSlots = [["Ship", 1], ["Drive", 1], ["Armor", 1], ["Shield", 1], ["Laser", 5], ["Special", 12], ["Missile", 16]];

function Initialize() {
	for (var i = 0; i < cSlots.length; i++)
		for (var n = 0; n < cSlots[i][1]; n++) {
			var id = cSlots[i][0] + (cSlots[i][1] > 1 ? n : "");
			Fill("e" + id, "d" + cSlots[i][0]);
			Fill("o" + id, "p" + cSlots[i][0]);
		}
}

function Fill(selectId, inputId) {
	var s = document.getElementById(selectId), v = document.getElementById(inputId).value.split("|");
	for (var i = 0; i + 1 < v.length; i += 2) s.options[s.options.length] = new Option(v[i], v[i + 1]);
}

function Update() {
	var html = [], buy = Sum("e", html), sell = Sum("o", null);
	if (html.length == 0) html.push("Please select ship and equipment above !");
	html.push("");
	html.push("Total price: <b>" + Price(buy) + "</b> credits");
	if (sell > 0) {
		html.push("Your current ship and equipment: <b>" + Price(sell) + "</b> credits");
		html.push("To pay: <b>" + Price(buy - sell) + "</b> credits");
	}
	document.getElementById("eReport").innerHTML = html.join("<br/>");
}

// Adds up the prices chosen in the selects of one prefix; with a list, names the chosen items.
function Sum(prefix, list) {
	var total = 0;
	for (var i = 0; i < cSlots.length; i++)
		for (var n = 0; n < cSlots[i][1]; n++) {
			var s = document.getElementById(prefix + cSlots[i][0] + (cSlots[i][1] > 1 ? n : ""));
			if (!s || s.selectedIndex <= 0) continue;
			var o = s.options[s.selectedIndex];
			total += parseInt(o.value, 10);
			if (list) list.push(cSlots[i][0] + ": " + o.text.replace(/&/g, "&amp;").replace(/</g, "&lt;") + " (" + Price(parseInt(o.value, 10)) + " credits)");
		}
	return total;
}

// 1234567 gives "1,234,567", as the pages write prices.
function Price(n) {
	var s = String(Math.abs(n)), r = "";
	while (s.length > 3) { r = "," + s.substring(s.length - 3) + r; s = s.substring(0, s.length - 3); }
	return (n < 0 ? "-" : "") + s + r;
}
