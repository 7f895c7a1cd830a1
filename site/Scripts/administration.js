// Client script of the Administration pages.

// Shows the content block of a tab (its id starts with "mrc") and marks the tab as the chosen one.
function switchTag(tag, content) {
    var divs = document.getElementsByTagName("div");
    for (var i = 0; i < divs.length; i++) {
        if (divs[i].id && divs[i].id.indexOf("mrc") == 0) {
            divs[i].style.display = (divs[i].id == content) ? "" : "none";
        }
    }
    var lis = document.getElementsByTagName("li");
    for (var j = 0; j < lis.length; j++) {
        if (lis[j].id && lis[j].id.indexOf("tag") == 0) {
            lis[j].className = (lis[j].id == tag) ? "selectli" : "";
        }
    }
}

// Asks the question held in the page's hidTitle/hidMessage fields; on yes, clicks the hidden button
// (by default btnDeleteTrue) that does the work on the server.
function presentConfirm(target) {
    var title = document.getElementById("hidTitle");
    var message = document.getElementById("hidMessage");
    var text = (title ? title.value + "\n" : "") + (message ? message.value : "");
    if (confirm(text)) {
        var button = document.getElementById(typeof target == "string" && document.getElementById(target) ? target : "btnDeleteTrue");
        if (button) button.click();
    }
}

// Opens a role for editing in the role-information tab of RolesPermissions.
function RoleEdit(id) {
    var frame = document.getElementById("frmRole");
    if (frame) {
        frame.src = "RoleEdit.aspx?id=" + encodeURIComponent(id);
        if (typeof __tabContainerSelect == "function") __tabContainerSelect("tcRole", 1);
    } else {
        window.location.href = "RoleEdit.aspx?id=" + encodeURIComponent(id);
    }
}

// Settings shells (PublicSettings, PersonalSettings): sizes the inner frame frmCommon to the window.
function frmCommon_Load_Init() {
    var f = document.getElementById("frmCommon");
    if (f) f.style.height = Math.max(400, (window.innerHeight || document.documentElement.clientHeight) - 60) + "px";
}

// BasicInfoEdit's delete button: asks with the page's hidTitle/hidMessage texts, then has CommonDelete
// remove the value and return to its category's list.
function deleteBasicInfo() {
    var title = document.getElementById("hidTitle");
    var message = document.getElementById("hidMessage");
    if (confirm((title ? title.value + "\n" : "") + (message ? message.value : ""))) {
        window.location.href = "CommonDelete.aspx?Type=datadictionary&id=" + encodeURIComponent(document.getElementById("hidID").value)
            + "&datatype=" + encodeURIComponent(document.getElementById("hidDataType").value);
    }
}

// SubtypeEdit's delete button: asks with the page's hidTitle/hidMessage texts, then has CommonDelete
// remove the sub-type and return to its dictionary value.
function deleteSubtype() {
    var title = document.getElementById("hidTitle");
    var message = document.getElementById("hidMessage");
    if (confirm((title ? title.value + "\n" : "") + (message ? message.value : ""))) {
        window.location.href = "CommonDelete.aspx?Type=subdictionary&id=" + encodeURIComponent(document.getElementById("hidSubtypeID").value)
            + "&ddid=" + encodeURIComponent(document.getElementById("hidDataDictionaryID").value);
    }
}

// Tab shells with an inner frame frmTabContainer (FileTypeManagement): gives the frame its height.
function frmTabContainer_Load_Init() {
    var frames = [document.getElementById("frmTabContainer"), document.getElementById("frmTabContainer2")];
    for (var i = 0; i < frames.length; i++) {
        if (frames[i] && !frames[i].style.height) frames[i].style.height = "500px";
    }
}

// FileTypeManagement: a row opens the file type for editing in the file-type information tab.
function FileTypeEdit(id) {
    var frame = document.getElementById("frmTabContainer");
    if (frame) {
        frame.src = "FileTypeEdit.aspx?id=" + encodeURIComponent(id);
        if (typeof __tabContainerSelect == "function") __tabContainerSelect("TabContainer1", 1);
    } else {
        window.location.href = "FileTypeEdit.aspx?id=" + encodeURIComponent(id);
    }
}

// FileTypeEdit's delete button: asks with the page's hidTitle/hidMessage texts, then has CommonDelete
// remove the file type and reload FileTypeManagement.
function deleteFileType() {
    var title = document.getElementById("hidTitle");
    var message = document.getElementById("hidMessage");
    if (confirm((title ? title.value + "\n" : "") + (message ? message.value : ""))) {
        window.location.href = "CommonDelete.aspx?Type=filetype&id=" + encodeURIComponent(document.getElementById("hidID").value);
    }
}

// Log pages (SystemLog, ErrorLog, CleanupLog), called as the page opens. On CleanupLog it gives the four
// delete buttons their work: after the question in hidTitle/hidMessage, CommonDelete removes the system
// log (buttons 1, 2) or error log (3, 4) rows older than 30 (1, 3) or 180 (2, 4) days.
function Load_Init() {
    var targets = { btnDelete1: "systemlog&id=30", btnDelete2: "systemlog&id=180", btnDelete3: "errorlog&id=30", btnDelete4: "errorlog&id=180" };
    for (var id in targets) {
        var button = document.getElementById(id);
        if (button) {
            button.onclick = (function (query) {
                return function () {
                    var title = document.getElementById("hidTitle");
                    var message = document.getElementById("hidMessage");
                    if (confirm((title ? title.value + "\n" : "") + (message ? message.value : ""))) {
                        window.location.href = "CommonDelete.aspx?Type=" + query;
                    }
                };
            })(targets[id]);
        }
    }
}
