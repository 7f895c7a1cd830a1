/* Client script of the department-affair pages (projects, plans, logs, progress, shared resources). */

// Tab pages: make the frames inside the tab panels fill the window's height.
function frmTabContainer_Load_Init() {
    var frames = document.getElementsByTagName('iframe');
    var height = Math.max((window.innerHeight || document.documentElement.clientHeight) - 80, 300);
    for (var i = 0; i < frames.length; i++) {
        frames[i].style.height = height + 'px';
    }
}

// Shows the tab panel holding the element with this id (tabs of the TabContainer stand-in, whose panels
// sit in the container's body, two levels below it).
function ShowTabOf(id) {
    var element = document.getElementById(id);
    while (element && element.parentNode) {
        var container = element.parentNode.parentNode;
        var tabs = container && container.getAttribute ? container.getAttribute('data-tabs') : null;
        if (tabs) {
            var ids = tabs.split(',');
            for (var i = 0; i < ids.length; i++) {
                if (ids[i] == element.id) {
                    __tabContainerSelect(container.id, i);
                    return;
                }
            }
        }
        element = element.parentNode;
    }
}

// Opens a record's page in the information tab's frame and shows that tab.
function OpenInInformationTab(url) {
    var frame = document.getElementById('frmTabContainer');
    if (!frame) {
        window.location.href = url;
        return;
    }
    frame.src = url;
    ShowTabOf('frmTabContainer');
}

// Project list: open a project.
function ProjectEdit(id) {
    OpenInInformationTab('ProjectEdit.aspx?id=' + encodeURIComponent(id));
}

// Project list: a project named in the address (?id=, e.g. from a message) opens at once.
function LoadProject() {
    var box = document.getElementById('txtProjectID');
    if (box && box.value) {
        ProjectEdit(box.value);
    }
}

// Project page: open one of its plans.
function ProjectPlanEdit(id) {
    window.location.href = 'ProjectPlanEdit.aspx?id=' + encodeURIComponent(id);
}

// Project page: open one of its logs.
function ProjectLogEdit(id) {
    window.location.href = 'ProjectLogEdit.aspx?id=' + encodeURIComponent(id);
}

// Delete buttons: ask with the page's confirmation text, then press the hidden real delete button.
function DeleteConfirm() {
    var message = document.getElementById('hidMessage');
    if (confirm(message ? message.value : '')) {
        document.getElementById('btnDeleteTrue').click();
    }
}

// The project and plan pages build their Delete button without a click (their markup's script gave it one);
// RoleEdit's user picker gets its box.
if (window.addEventListener) {
    window.addEventListener('load', function () {
        var button = document.getElementById('btnDelete');
        if (button && !button.onclick && document.getElementById('btnDeleteTrue')) {
            button.onclick = DeleteConfirm;
        }
        evon_click();
    });
}

// User picker (a hidden box with the department tree): show and hide it.
function EV_modeAlert(id) {
    var box = document.getElementById(id);
    if (box) {
        box.style.display = 'block';
    }
}

function EV_closeAlert() {
    var box = document.getElementById('envon');
    if (box) {
        box.style.display = 'none';
    }
}

// Project page (body onload) and RoleEdit (on load): the user picker's box 'envon' was in the page's markup,
// which is a blank placeholder, so its parts (left inside the customer popup, or after the member panel)
// are put into a closed box of that id beside the leader's box or the member list.
function evon_click() {
    var leader = document.getElementById('txtProjectLeader') || document.getElementById('lstRoleMember');
    var tree = document.getElementById('tvwDepartment');
    if (!leader || !tree || document.getElementById('envon')) {
        return;
    }
    var box = document.createElement('div');
    box.id = 'envon';
    box.style.display = 'none';
    var parts = [document.getElementById('lblSelectStaff'), document.getElementById('lblSelectByDepartment'), tree.parentNode, document.getElementById('btnOK2') || document.getElementById('btnOK')];
    for (var i = 0; i < parts.length; i++) {
        if (parts[i]) {
            box.appendChild(parts[i]);
        }
    }
    leader.parentNode.appendChild(box);
}

// Project page: the customer list popup's OK button; nothing to carry back, the popup only closes.
function onOK() {
    return true;
}

// Department tree: a click on a user (TreeUserClicked, usertree.js) adds the user to the chosen list (project
// users, role members) or makes the user the project leader (project page).
function OnClientTreeNodeChecked(e) {
    var user = TreeUserClicked(e);
    if (!user) {
        return;
    }
    var id = user.id;
    var name = user.name;
    var members = document.getElementById('lstRoleMember');
    if (members) {
        var hid = document.getElementById('hidRoleMember');
        if ((',' + hid.value).indexOf(',' + id + ',') < 0) {
            members.options.add(new Option(name, id));
            hid.value += id + ',';
        }
        return false;
    }
    var leader = document.getElementById('txtProjectLeader');
    if (leader) {
        leader.value = name;
        document.getElementById('txtProjectLeaderHid').value = id;
        EV_closeAlert();
    }
    return false;
}

// Project users, role members: remove the selected user from the chosen list.
function removenode() {
    var members = document.getElementById('lstRoleMember');
    var hid = document.getElementById('hidRoleMember');
    for (var i = members.options.length - 1; i >= 0; i--) {
        if (members.options[i].selected) {
            hid.value = (',' + hid.value).replace(',' + members.options[i].value + ',', ',').substring(1);
            members.remove(i);
        }
    }
}

// Resource list: open a resource.
function ResourceEdit(id) {
    OpenInInformationTab('ResourceEdit.aspx?id=' + encodeURIComponent(id));
}

// Resource page: open one of its lending records (the lending page finds the resource from it;
// with ?rid= it would lend or take back the resource instead).
function ResourceRegistrationEdit(id) {
    window.location.href = 'ResourceBorrowEdit.aspx?id=' + encodeURIComponent(id);
}
