/* Client script of the personal-office pages (PersonalOffice/*): the functions their markup and code call. */

// InternalMail: fit the mailbox frame to the window, and let the "write mail" menu open the
// compose page in that frame.
function frmCommon_Load_Init() {
    var frame = document.getElementById('frmCommon');
    if (frame) {
        frame.style.height = Math.max(400, (window.innerHeight || document.documentElement.clientHeight) - 80) + 'px';
    }
    var bar = document.getElementById('bar');
    if (bar) {
        var items = bar.getElementsByTagName('li');
        for (var i = 0; i < items.length; i++) {
            if (items[i].className == 'menu') {
                items[i].style.cursor = 'pointer';
                items[i].onclick = function () { frames['frmCommon'].location.href = 'MailEdit.aspx'; };
            }
        }
    }
}

// MailEdit: the three address lists (1 To, 2 Cc, 3 Bcc): hidden id list, shown names, the Cc/Bcc flag.
// SendMessage has one list: the recipients' ids and their shown names.
function MailFields(n) {
    if (document.getElementById('txtRecipientID')) return { ids: 'txtRecipientID', names: 'txtRecipient', flag: null, tree: 'tvwDepartment' };
    if (document.getElementById('txtMember')) return { ids: 'txtAddressee', names: 'txtMember', flag: null, tree: 'tvwDepartment' };
    if (n == '2') return { ids: 'txtCc', names: 'txtCcMember', flag: 'chkCc', tree: 'tvwDepartment2' };
    if (n == '3') return { ids: 'txtBcc', names: 'txtBccMember', flag: 'chkBcc', tree: 'tvwDepartment3' };
    return { ids: 'txtAddressee', names: 'txtToMember', flag: null, tree: 'tvwDepartment' };
}

// Adds one addressee (a user id, or a workgroup id ending in "-g") to list n, once.
function AddAddressee(n, id, name) {
    var f = MailFields(n);
    var ids = document.getElementById(f.ids);
    var names = document.getElementById(f.names);
    if ((',' + ids.value).indexOf(',' + id + ',') >= 0) return;
    ids.value += id + ',';
    names.value += name + ';';
    if (f.flag) document.getElementById(f.flag).checked = true;
}

// Rebuilds list n's users from the checked user nodes of its department tree (the user nodes' links
// hold the user ids), keeping the workgroups already chosen.
function TreeChecked(n) {
    var f = MailFields(n);
    var ids = document.getElementById(f.ids);
    var names = document.getElementById(f.names);
    var keepIds = '', keepNames = '';
    var oldIds = ids.value.split(','), oldNames = names.value.split(';');
    for (var i = 0; i < oldIds.length; i++) {
        if (/-g$/.test(oldIds[i])) { keepIds += oldIds[i] + ','; keepNames += oldNames[i] + ';'; }
    }
    ids.value = keepIds;
    names.value = keepNames;
    var tree = document.getElementById(f.tree);
    var boxes = tree.getElementsByTagName('input');
    for (var j = 0; j < boxes.length; j++) {
        if (boxes[j].type != 'checkbox' || !boxes[j].checked) continue;
        var link = TreeBoxLink(boxes[j]);
        if (!link) continue;
        var id = link.getAttribute('href') || '';
        if (/^[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}$/.test(id)) {
            AddAddressee(n, id, link.innerText || link.textContent);
        }
    }
}
// The link of a tree node's check box: "tvwX_cs_0_1" names the box of the node whose link is
// "tvwX_0_1_txt" (Mono); "tvwXn3CheckBox" the one of "tvwXt3" (.NET).
function TreeBoxLink(box) {
    if (box.name && /_cs_/.test(box.name)) return document.getElementById(box.name.replace(/_cs_(.*)$/, '_$1_txt'));
    return box.id ? document.getElementById(box.id.replace(/n(\d+)CheckBox$/, 't$1')) : null;
}
function OnClientTreeNodeChecked() {
    if (document.getElementById('txtRecipientID')) { RecipientClicked(window.event); return; }
    TreeChecked('1');
}

// SendMessage's tree has no check boxes: a click on a user (TreeUserClicked, usertree.js) adds that user
// to the recipients instead of following the link.
function RecipientClicked(e) {
    var user = TreeUserClicked(e);
    if (user) AddAddressee('1', user.id, user.name);
}
function OnClientTreeNodeChecked2() { TreeChecked('2'); }
function OnClientTreeNodeChecked3() { TreeChecked('3'); }

// A workgroup row picked in list n's selector.
function workgroupselect(n, name, id) { AddAddressee(n, id + '-g', name); }

// The selectors of the address lists, the Cc and Bcc rows.
function ShowSelect(n) {
    document.getElementById('divSelectAll').style.display = 'block';
    for (var i = 1; i <= 3; i++) {
        var div = document.getElementById('divSelect' + i);
        if (div) div.style.display = (String(i) == n ? 'block' : 'none');
    }
}
function HideSelect(n) { document.getElementById('divSelectAll').style.display = 'none'; }
function ShowCc(show) {
    document.getElementById('trCc').style.display = show ? '' : 'none';
    document.getElementById('chkCc').checked = show;
}
function ShowBcc(show) {
    document.getElementById('trBcc').style.display = show ? '' : 'none';
    document.getElementById('chkBcc').checked = show;
}

// Send: confirm with the page's texts, then post through the hidden send button.
function SendConfirm() {
    if (confirm(document.getElementById('hidTitle').value + '\n' + document.getElementById('hidMessage').value)) {
        document.getElementById('btnSendTrue').click();
    }
}

// Attachments of the mail being written (or read): the FindAttachment handlers list them under
// MailAttachment/<YearMonth>/<MailID>.
function MailAttachmentDirs() {
    var ym = document.getElementById('hidYearMonth');
    var id = document.getElementById('hidMailID');
    return ym && id ? { dir1: ym.value, dir2: id.value } : null;
}
function LoadInto(url, targetId) {
    var request = new XMLHttpRequest();
    request.open('GET', url, true);
    request.onreadystatechange = function () {
        if (request.readyState == 4 && request.status == 200) {
            var target = document.getElementById(targetId);
            if (target) target.innerHTML = request.responseText;
        }
    };
    request.send(null);
}
function findattachment() {
    var d = MailAttachmentDirs();
    if (!d) return;
    var handler = document.getElementById('txtBody') ? 'FindAttachment.ashx' : 'FindAttachment2.ashx';
    LoadInto(handler + '?dir1=' + encodeURIComponent(d.dir1) + '&dir2=' + encodeURIComponent(d.dir2), 'divAttachment');
}
function deleteattachment(dir1, dir2, name) {
    LoadInto('DeleteFindAttachment.ashx?dir1=' + encodeURIComponent(dir1) + '&dir2=' + encodeURIComponent(dir2)
        + '&tfilename=' + encodeURIComponent(name), 'divAttachment');
}

// Upload the chosen file to the mail's attachment folder through Upload.aspx (field FileData),
// within the attachment size limit, then list the attachments again.
function UploadAttachment() {
    var input = document.getElementById('fileAttachment');
    var d = MailAttachmentDirs();
    if (!input || !input.files || input.files.length == 0 || !d) return;
    var limit = parseInt(document.getElementById('hidFileSize').value, 10);
    if (limit > 0 && input.files[0].size > limit) { alert(input.files[0].name + ' > ' + limit); return; }
    var data = new FormData();
    data.append('FileData', input.files[0]);
    var request = new XMLHttpRequest();
    request.open('POST', 'Upload.aspx?folder=' + encodeURIComponent('~/MailAttachment/' + d.dir1 + '/' + d.dir2), true);
    request.onreadystatechange = function () {
        if (request.readyState == 4) { input.value = ''; findattachment(); }
    };
    request.send(data);
}
function CancelUpload() {
    var input = document.getElementById('fileAttachment');
    if (input) input.value = '';
}

// UsefulLinkEdit: open a link row for editing.
function UsefulLinkEdit(id) {
    window.location.href = 'UsefulLinkEdit.aspx?id=' + encodeURIComponent(id);
}

// Short messages (MessageReceivedList, MessageSentList, MessageInfo, SendMessage).
// The header check box of the lists ticks or clears every row's box.
function OnCheckAll() {
    var boxes = document.getElementsByTagName('input');
    var all = null;
    for (var i = 0; i < boxes.length; i++) {
        if (boxes[i].type == 'checkbox' && /chkAll$/.test(boxes[i].id)) all = boxes[i];
    }
    for (var j = 0; all && j < boxes.length; j++) {
        if (boxes[j].type == 'checkbox' && /chkMessage$/.test(boxes[j].id)) boxes[j].checked = all.checked;
    }
}

// Opens a message of a list: the received list passes the message's type and object, the sent list
// only its id. A short message (type 1) opens on MessageInfo; a reminder opens what it reminds of.
function MessageView(id, type, objectID) {
    if (arguments.length < 2) { window.location.href = 'MessageInfo.aspx?id=' + encodeURIComponent(id) + '&deleteobject=s'; return; }
    var url = 'MessageInfo.aspx?id=' + encodeURIComponent(id) + '&deleteobject=r';
    var o = encodeURIComponent(objectID || '');
    if (objectID) {
        if (type == '2') url = 'MailDetails.aspx?id=' + o + '&boxtype=1&isread=0&boxcode=1';
        else if (type == '3') url = 'AffairEdit.aspx?id=' + o;
        else if (type == '5' || type == '6') url = '../DepartmentAffair/ProjectEdit.aspx?id=' + o;
        else if (type == '7' || type == '8' || type == '9') url = '../WorkFlow/ApprovalWork.aspx?id=' + o + '&mid=' + encodeURIComponent(id);
    }
    window.location.href = url;
}

// MessageInfo: delete the message shown, after the page's confirmation.
function MessageDelete() {
    if (confirm(document.getElementById('hidTitle').value + '\n' + document.getElementById('hidMessage').value)) {
        window.location.href = 'MessageDelete.ashx?id=' + encodeURIComponent(document.getElementById('hidMessageID').value)
            + '&deleteobject=' + encodeURIComponent(document.getElementById('hidDeleteObject').value);
    }
}

// SendMessage: the recipient picker (the department tree) opens and closes beside the form.
function EV_modeAlert(id) {
    var tree = document.getElementById('tvwDepartment');
    if (tree) tree.style.display = '';
}
function EV_closeAlert() {
    var tree = document.getElementById('tvwDepartment');
    if (tree) tree.style.display = 'none';
}
function Load_Init() {
    if (document.getElementById('txtRecipientID')) EV_closeAlert();
    if (FileCabinetInput()) FileCabinet_Init();
}

// Schedule, DepartmentSchedule, AddAffair: the affair frame fits the window; a calendar opened
// for one affair (Schedule.aspx?id=, kept in txtAffairID) opens it at once.
function frmTabContainer_Load_Init() {
    var frame = document.getElementById('frmTabContainer');
    if (frame) frame.style.height = Math.max(400, (window.innerHeight || document.documentElement.clientHeight) - 120) + 'px';
    var affair = document.getElementById('txtAffairID');
    if (affair && affair.value) AffairEdit(affair.value);
}

// A calendar's affair link: shows the affair's page in the affair tab's frame, and that tab (the second).
function AffairEdit(id) {
    var frame = document.getElementById('frmTabContainer');
    if (!frame) { window.location.href = 'AffairEdit.aspx?id=' + encodeURIComponent(id); return; }
    frame.src = 'AffairEdit.aspx?id=' + encodeURIComponent(id);
    __tabContainerSelect('TabContainer1', 1);
    var panel = document.getElementById('tpAffairInfo') || document.getElementById('TabContainer1_tpAffairInfo');
    if (panel && panel.scrollIntoView) panel.scrollIntoView();
}

// AffairEdit: the participant picker (the department tree) opens on "select"; delete asks first,
// then posts through the hidden delete button.
function AffairSelectUsers() {
    var list = document.getElementById('divUserList');
    if (list) list.style.display = 'block';
}
function AffairDelete() {
    if (confirm(document.getElementById('hidTitle').value + '\n' + document.getElementById('hidMessage').value)) {
        document.getElementById('btnDeleteTrue').click();
    }
}

// WorkgroupAdd: the page lists a workgroup's members as "id,name;" pairs; they become the member ids
// (txtAddressee, which is saved) and the shown names, and their users are ticked in the tree.
function WorkgroupMemberInit() {
    var ids = document.getElementById('txtAddressee');
    var names = document.getElementById('txtMember');
    if (!ids || !names || ids.value || names.value.indexOf(',') < 0) return;
    var pairs = names.value.split(';');
    ids.value = '';
    names.value = '';
    for (var i = 0; i < pairs.length; i++) {
        var k = pairs[i].indexOf(',');
        if (k < 0) continue;
        ids.value += pairs[i].substring(0, k) + ',';
        names.value += pairs[i].substring(k + 1) + ';';
    }
    var tree = document.getElementById('tvwDepartment');
    var boxes = tree ? tree.getElementsByTagName('input') : [];
    for (var j = 0; j < boxes.length; j++) {
        var link = TreeBoxLink(boxes[j]);
        if (link && (',' + ids.value).indexOf(',' + link.getAttribute('href') + ',') >= 0) boxes[j].checked = true;
    }
}

// WorkgroupAdd: delete the workgroup after the page's confirmation, through the hidden delete button.
function WorkgroupDelete() {
    if (confirm(document.getElementById('hidTitle').value + '\n' + document.getElementById('hidMessage').value)) {
        document.getElementById('btnDeleteTrue').click();
    }
}

// Work log (WorkLog, DepartmentWorkLog, WorkLogInfo). A calendar's log link shows the log's page in the
// info tab's frame, and that tab (the second); a calendar opened for one log (WorkLog.aspx?id=, kept in
// txtWorkLogID) opens it at once.
function WorkLogEdit(id) {
    var frame = document.getElementById('frmTabContainer');
    if (!frame) { window.location.href = 'WorkLogInfo.aspx?id=' + encodeURIComponent(id); return; }
    frame.src = 'WorkLogInfo.aspx?id=' + encodeURIComponent(id);
    __tabContainerSelect('TabContainer1', 1);
    var panel = document.getElementById('tpWorkLogInfo') || document.getElementById('TabContainer1_tpWorkLogInfo');
    if (panel && panel.scrollIntoView) panel.scrollIntoView();
}
function LoadWorkLog() {
    var log = document.getElementById('txtWorkLogID');
    if (log && log.value) WorkLogEdit(log.value);
}

// DepartmentWorkLog's own onload opens a log only when Is_Postback is "Postback", which nothing sets.
var Is_Postback;

// WorkLogInfo: "comment" shows the comment box (divComment, which the page renders hidden) and goes to it;
// the log's delete link (class delete2) and each comment's delete link (attributes xid, xlogid) ask first,
// then delete through CommonDelete.aspx.
function comment() {
    var div = document.getElementById('divComment');
    if (div) { div.style.display = ''; div.style.visibility = 'visible'; }
    var box = document.getElementById('txtComment');
    if (box) { if (box.scrollIntoView) box.scrollIntoView(); box.focus(); }
    return false;
}
function WorkLogInfo_Init() {
    var links = document.getElementsByTagName('a');
    for (var i = 0; i < links.length; i++) {
        var link = links[i];
        if (link.getAttribute('xid')) {
            link.onclick = function () {
                WorkLogDeleteConfirm('CommonDelete.aspx?type=worklogopinion&id=' + encodeURIComponent(this.getAttribute('xid'))
                    + '&logid=' + encodeURIComponent(this.getAttribute('xlogid')));
                return false;
            };
        } else if (/\bdelete2\b/.test(link.className)) {
            link.onclick = function () {
                WorkLogDeleteConfirm('CommonDelete.aspx?type=worklog&id=' + encodeURIComponent(document.getElementById('hidWorkLogID').value));
                return false;
            };
        }
    }
}
function WorkLogDeleteConfirm(url) {
    if (confirm(document.getElementById('hidTitle').value + '\n' + document.getElementById('hidMessage').value)) {
        window.location.href = url;
    }
}

// File cabinets (PersonalFileCabinet, PublicFileCabinet): each file's delete link (class delete, id = the
// file's name) asks first, then deletes through CommonDelete.aspx; the chosen file's name shows in the
// text box "textfield" beside the file input.
function FileCabinet_Init() {
    var type = /PublicFileCabinet/i.test(window.location.pathname) ? 'publicfile' : 'file';
    var links = document.getElementsByTagName('a');
    for (var i = 0; i < links.length; i++) {
        if (!/\bdelete\b/.test(links[i].className)) continue;
        links[i].href = '#';
        links[i].onclick = function () {
            if (confirm(document.getElementById('hidTitle').value + '\n' + document.getElementById('hidMessage').value)) {
                window.location.href = 'CommonDelete.aspx?type=' + type + '&id=' + encodeURIComponent(this.id);
            }
            return false;
        };
    }
    var input = FileCabinetInput();
    if (input && !document.getElementById('textfield')) {
        var shown = document.createElement('input');
        shown.type = 'text';
        shown.id = 'textfield';
        shown.readOnly = true;
        input.parentNode.insertBefore(shown, input);
    }
}
// The cabinet's file input (its id ends in fuFile: the tab panel prefixes it).
function FileCabinetInput() {
    var inputs = document.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++) {
        if (inputs[i].type == 'file' && /fuFile$/.test(inputs[i].id)) return inputs[i];
    }
    return null;
}
function FileBrowse() {
    var input = FileCabinetInput();
    if (input) input.click();
}
function getfilename() {
    var input = FileCabinetInput();
    var shown = document.getElementById('textfield');
    if (input && shown) shown.value = input.value.replace(/^.*[\\\/]/, '');
}
