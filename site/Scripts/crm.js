// Client script of the CRM pages (customers, suppliers, contacts, products, business events, sales orders).

// A delete button (input btnDelete) asks for confirmation with the page's hidden texts (hidMessage) and then
// presses the hidden server button btnDeleteTrue.
function BindDeleteConfirm() {
    var btn = document.getElementById("btnDelete");
    var btnTrue = document.getElementById("btnDeleteTrue");
    if (!btn || !btnTrue) return;
    btn.onclick = function () {
        var msg = document.getElementById("hidMessage");
        if (confirm(msg && msg.value ? msg.value : "?")) btnTrue.click();
        return false;
    };
}

// The customer-list popup's OK button: nothing to carry back, the popup only closes.
function onOK() {
    return true;
}

// Shell pages with an inner frame frmCommon: the frame opens the first link aimed at it (the tree's root);
// a shell whose markup holds no such frame gets one after its container. The new customer-or-supplier tab
// (CustomerSupplierAdd), which has no such link, opens a blank form of the type in its address (1 customer,
// 2 supplier).
function frmCommon_Load_Init() {
    var f = document.getElementById("frmCommon");
    if (!f) {
        f = document.createElement("iframe");
        f.id = "frmCommon";
        f.name = "frmCommon";
        f.frameBorder = "0";
        f.width = "100%";
        var links = document.getElementsByTagName("a");
        for (var i = 0; i < links.length; i++) {
            if (links[i].target == "frmCommon") { f.src = links[i].href; break; }
        }
        if (!f.src) f.src = "CustomerSupplierEdit.aspx" + location.search;
        var box = document.getElementById("container") || document.body;
        box.appendChild(f);
    }
    f.style.height = Math.max(400, (window.innerHeight || document.documentElement.clientHeight) - 80) + "px";
}

// The customer merger's button (input btnMerger) asks for confirmation with the page's hidden texts
// (hidMessage) and then presses the hidden server button btnMergerTrue.
function BindMergerConfirm() {
    var btn = document.getElementById("btnMerger");
    var btnTrue = document.getElementById("btnMergerTrue");
    if (!btn || !btnTrue) return;
    btn.onclick = function () {
        var msg = document.getElementById("hidMessage");
        if (confirm(msg && msg.value ? msg.value : "?")) btnTrue.click();
        return false;
    };
}

// The business-event list's rows open the event in a window of its own (its save and close buttons
// close that window).
function EventEdit(id) {
    window.open("BusinessEventEdit.aspx?eventid=" + encodeURIComponent(id), "_blank");
}

if (window.addEventListener) window.addEventListener("load", BindDeleteConfirm);
if (window.addEventListener) window.addEventListener("load", BindMergerConfirm);

// The sales-order list's rows open the order in a window of its own.
function OrderEdit(id) {
    window.open("SalesOrderEdit.aspx?id=" + encodeURIComponent(id), "_blank");
}

// The sales order's delivery rows open that delivery of the order.
function DeliveryEdit(id, soid) {
    window.location.href = "SalesDeliveryEdit.aspx?id=" + encodeURIComponent(id) + "&soid=" + encodeURIComponent(soid);
}

// The product list's rows open the product in a window of its own.
function ProductEdit(id) {
    window.open("ProductEdit.aspx?productid=" + encodeURIComponent(id), "_blank");
}

// An order line's amount (read-only) is its quantity times its sales price, worked out as either is typed
// (to as many decimals as the two have together); it stays empty while either is not a number.
function textChanged() {
    var quantity = document.getElementById("txtQuantity").value.trim();
    var price = document.getElementById("txtSalesPrice").value.trim();
    var places = function (s) { return (s.split(".")[1] || "").length; };
    var amount = Number(quantity) * Number(price);
    document.getElementById("txtAmount").value = quantity && price && !isNaN(amount) ? String(Number(amount.toFixed(places(quantity) + places(price)))) : "";
}

// ProductEdit: "Account tip" beside the product code shows the list of recently entered products (the codes
// already taken) and the list's OK button hides it again. The markup gives that list no id of its own: it is
// the block under the buttons that holds the list's heading.
function CrmTipBox(id) {
    var heading = document.getElementById("lblProductList");
    return document.getElementById(id) || (heading ? heading.parentNode.parentNode.parentNode : null);
}
function EV_modeAlert(id) {
    var box = CrmTipBox(id);
    if (!box) return;
    box.style.display = "";
    if (box.scrollIntoView) box.scrollIntoView();
}
function EV_closeAlert() {
    var box = CrmTipBox("envon");
    if (box) box.style.display = "none";
}
