/* Client script of the administrative pages (notices, fixed assets, office supplies, meetings,
   vehicles): the functions that their markup and code call. */

// Loads a page into the page's detail frame (frmTabContainer) and shows the tab that holds it, or
// into the window when there is none.
function AdmOpenInFrame(url) {
    var frame = document.getElementById('frmTabContainer');
    if (frame) {
        frame.src = url;
        var container = document.getElementById('TabContainer1');
        var ids = container ? (container.getAttribute('data-tabs') || '').split(',') : [];
        for (var i = 0; i < ids.length; i++) {
            var panel = document.getElementById(ids[i]);
            if (panel && panel.contains(frame)) __tabContainerSelect('TabContainer1', i);
        }
        if (frame.scrollIntoView) frame.scrollIntoView();
    } else {
        window.location.href = url;
    }
}

// Notice management: the first tab is shown as the page opens.
function frmTabContainer_Load_Init() {
    var frame = document.getElementById('frmTabContainer');
    if (frame && !frame.style.height) frame.style.height = '600px';
}

// Notice management: a row opens the notice for editing, publishing or withdrawing.
function NoticeEdit(id) {
    AdmOpenInFrame('NoticeEdit.aspx?id=' + encodeURIComponent(id));
}

// Notice board: a row opens the notice to read.
function NoticeView(id) {
    AdmOpenInFrame('NoticeView.aspx?ID=' + encodeURIComponent(id));
}

// Notice board: a notice named in the address (NoticeList.aspx?id=, the Desktop's links) opens at once.
function LoadNotice() {
    var box = document.getElementById('txtNoticeID');
    if (box && box.value) NoticeView(box.value);
}

// The delete button of an edit page: asks with the page's hidden title and message, then calls
// the delete dispatcher with the record's type and id (and its parent's id, if any).
function AdmDelete(type, id, pid, win) {
    var title = document.getElementById('hidTitle');
    var message = document.getElementById('hidMessage');
    var text = (title ? title.value + '\n' : '') + (message ? message.value : '');
    if (!confirm(text)) return false;
    var url = 'CommonDelete.aspx?type=' + type + '&id=' + encodeURIComponent(id);
    if (pid) url += '&pid=' + encodeURIComponent(pid);
    if (win) url += '&win=' + win;
    window.location.href = url;
    return false;
}

// Meeting room list: a row opens the room for editing.
function MeetingRoomEdit(id) {
    AdmOpenInFrame('MeetingRoomEdit.aspx?id=' + encodeURIComponent(id));
}

// Meeting list: a row opens the application to read, approve or undo the approval (win=2 brings the
// list back afterwards).
function MeetingEdit(id) {
    AdmOpenInFrame('MeetingApplicationFormEdit.aspx?id=' + encodeURIComponent(id) + '&win=2');
}

// Meeting application: a room row opens a new application for that room (win=1 brings the room
// list back afterwards).
function MeetingAppEdit(roomId) {
    AdmOpenInFrame('MeetingApplicationFormEdit.aspx?meetingroomid=' + encodeURIComponent(roomId) + '&win=1');
}

// Meeting application: a booking on the calendar opens that application.
function MeetingAppEdit2(id) {
    AdmOpenInFrame('MeetingApplicationFormEdit.aspx?id=' + encodeURIComponent(id) + '&win=1');
}

// Meeting application: the attendees (txtAddressee holds "id," per user or "id-g," per workgroup,
// txtToMember "id,name;" for showing). The department tree has no check boxes: a click on a user (a
// link to the user's id) adds that user instead of following the link.
function AdmAttendeeAdd(id, name) {
    var ids = document.getElementById('txtAddressee');
    var names = document.getElementById('txtToMember');
    if (!ids) return;
    if ((',' + ids.value).indexOf(',' + id + ',') >= 0) return;
    ids.value += id + ',';
    if (names) names.value += id + ',' + name + ';';
    dataInit();
}

// Meeting application: the attendee box (divAddressee) lists the attendees by name, from txtToMember's
// "id,name;" pairs, as the page opens (body onload) and as attendees are added; the Delete key removes
// the attendees chosen in the list (the box's onkeydown calls deladd with the list's id).
function dataInit() {
    var box = document.getElementById('divAddressee');
    var names = document.getElementById('txtToMember');
    var list = document.createElement('select');
    list.id = 'addressee1';
    list.multiple = true;
    list.size = 4;
    var pairs = names.value.split(';');
    for (var i = 0; i < pairs.length; i++) {
        var k = pairs[i].indexOf(',');
        if (k > 0) list.options.add(new Option(pairs[i].substring(k + 1), pairs[i].substring(0, k)));
    }
    box.innerHTML = '';
    box.appendChild(list);
}
function deladd(listId) {
    if (window.event.keyCode != 46) return;
    var list = document.getElementById(listId);
    var gone = ',';
    for (var i = 0; i < list.options.length; i++) {
        if (list.options[i].selected) gone += list.options[i].value + ',';
    }
    var ids = document.getElementById('txtAddressee');
    var names = document.getElementById('txtToMember');
    var oldIds = ids.value.split(','), pairs = names.value.split(';');
    ids.value = '';
    names.value = '';
    for (var j = 0; j < oldIds.length; j++) {
        if (oldIds[j] && gone.indexOf(',' + oldIds[j] + ',') < 0) ids.value += oldIds[j] + ',';
    }
    for (var k = 0; k < pairs.length; k++) {
        if (pairs[k] && gone.indexOf(',' + pairs[k].split(',')[0] + ',') < 0) names.value += pairs[k] + ';';
    }
    dataInit();
    document.getElementById(listId).focus();
}
// Meeting application: a user clicked in the department tree joins the attendees (TreeUserClicked, usertree.js).
function OnClientTreeNodeChecked(e) {
    var user = TreeUserClicked(e);
    if (user) AdmAttendeeAdd(user.id, user.name);
}

// Meeting application: a workgroup row picked as attendees.
function workgroupselect(name, id) {
    AdmAttendeeAdd(id + '-g', name);
}

// Meeting application: the attendee selector (the tree and the workgroups) opens from the
// attendees link and closes with its OK button.
function EV_modeAlert(id) {
    var box = document.getElementById(id) || document.getElementById('divAddressee');
    if (box) box.style.display = 'block';
}
function EV_closeAlert() {
    var box = document.getElementById('envon') || document.getElementById('divAddressee');
    if (box) box.style.display = 'none';
}

// Meeting application: the withdraw button (class "delete") asks with the page's hidden title and
// message, then deletes the application through the dispatcher, which returns to the page given
// by win.
function AdmWireWithdraw() {
    var button = document.getElementById('btnWithdraw');
    var id = document.getElementById('hidMeetingApplicationID');
    if (!button || !id || button.onclick) return;
    button.onclick = function () {
        var win = document.getElementById('hidWin');
        return AdmDelete('meetingapplication', id.value, null, win ? win.value : '');
    };
}
if (window.addEventListener) window.addEventListener('load', AdmWireWithdraw);

// Vehicle list: a row opens the vehicle for editing.
function VehicleEdit(id) {
    AdmOpenInFrame('VehicleEdit.aspx?id=' + encodeURIComponent(id));
}

// Edit pages whose delete button (btnDelete, class "delete") stands beside a server button that does
// the delete (btnDeleteTrue): ask with the page's hidden title and message, then press it.
function AdmWireDeleteTrue() {
    var button = document.getElementById('btnDelete');
    var real = document.getElementById('btnDeleteTrue');
    if (!button || !real || button.onclick) return;
    real.style.display = 'none';
    button.onclick = function () {
        var title = document.getElementById('hidTitle');
        var message = document.getElementById('hidMessage');
        if (confirm((title ? title.value + '\n' : '') + (message ? message.value : ''))) real.click();
        return false;
    };
}
if (window.addEventListener) window.addEventListener('load', AdmWireDeleteTrue);

// Fixed asset list: a row opens the asset for editing, auditing or undoing the audit.
function FixedAssetEdit(id) {
    AdmOpenInFrame('FixedAssetEdit.aspx?id=' + encodeURIComponent(id));
}

// Fixed asset: a row of its ancillary equipment, overhaul or transfer grid opens that record of
// the asset (pid).
function AncillaryEquipmentEdit(id, pid) {
    AdmOpenInFrame('AncillaryEquipmentEdit.aspx?id=' + encodeURIComponent(id) + '&pid=' + encodeURIComponent(pid));
}
function OverhaulEdit(id, pid) {
    AdmOpenInFrame('OverhaulEdit.aspx?id=' + encodeURIComponent(id) + '&pid=' + encodeURIComponent(pid));
}
function AssetTransferEdit(id, pid) {
    AdmOpenInFrame('AssetTransferEdit.aspx?id=' + encodeURIComponent(id) + '&pid=' + encodeURIComponent(pid));
}

// Edit pages whose delete button (btnDelete, class "delete") has no server button beside it: ask
// with the page's hidden title and message, then delete through the dispatcher. The record type
// follows from the page's hidden id field (checked in this order) and its parent's, if any.
var AdmDeleteTypes = [
    ['hidAncillaryEquipmentID', 'ancillaryequipment', 'hidFixedAssetID'],
    ['hidOverhaulID', 'overhaul', 'hidFixedAssetID'],
    ['hidFixedAssetID', 'fixedasset', null]
];
function AdmWireDelete() {
    var button = document.getElementById('btnDelete');
    if (!button || button.onclick || document.getElementById('btnDeleteTrue')) return;
    for (var i = 0; i < AdmDeleteTypes.length; i++) {
        var id = document.getElementById(AdmDeleteTypes[i][0]);
        if (!id) continue;
        var type = AdmDeleteTypes[i][1];
        var parent = AdmDeleteTypes[i][2] ? document.getElementById(AdmDeleteTypes[i][2]) : null;
        button.onclick = function () {
            return AdmDelete(type, id.value, parent ? parent.value : null);
        };
        return;
    }
}
if (window.addEventListener) window.addEventListener('load', AdmWireDelete);

// Office supplies: a row of the catalogue opens the item with its history; a row of the stock-in
// list opens that stock-in record; a row of the registration list opens that registration.
function OfficeSuppliesEdit(id) {
    AdmOpenInFrame('OfficeSuppliesEdit.aspx?id=' + encodeURIComponent(id));
}
function OfficeSuppliesStorageEdit(id) {
    AdmOpenInFrame('OfficeSuppliesStorageEdit.aspx?id=' + encodeURIComponent(id));
}
function OfficeSuppliesRegistrationEdit(id) {
    AdmOpenInFrame('OfficeSuppliesRegistrationEdit.aspx?id=' + encodeURIComponent(id));
}

// Vehicle usage list: a row opens the usage record; maintenance list: a row opens the maintenance
// record.
function VehicleUsageEdit(id) {
    AdmOpenInFrame('VehicleUsageEdit.aspx?id=' + encodeURIComponent(id));
}
function VehicleMaintenanceEdit(id) {
    AdmOpenInFrame('VehicleMaintenanceForm.aspx?id=' + encodeURIComponent(id));
}
