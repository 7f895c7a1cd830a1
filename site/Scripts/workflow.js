// Client functions of the workflow pages (site/WorkFlow/) and the designers' host pages.

// FormGroup / WorkFlowGroup: open the add pages in the right-hand frame.
function NewGroupClick() {
    if (document.getElementById('frmCommon')) {
        var page = document.getElementById('hidGroupAddPage') ? document.getElementById('hidGroupAddPage').value : 'FormGroupAdd.aspx';
        document.getElementById('frmCommon').src = page;
    }
}

function NewFormClick() {
    if (document.getElementById('frmCommon')) {
        document.getElementById('frmCommon').src = 'FormAdd.aspx';
    }
}

function NewWorkFlowClick() {
    if (document.getElementById('frmCommon')) {
        document.getElementById('frmCommon').src = 'WorkFlowAdd.aspx';
    }
}

// FormEdit / WorkFlowEdit: open the designers in a new window.
function FormDesign(id, lang) {
    window.open('../FormDesignerPage.aspx?id=' + id + '&lang=' + lang, '_blank');
    return false;
}

function WorkFlowDesign(id, lang) {
    window.open('../FlowDesignerPage.aspx?id=' + id + '&lang=' + lang, '_blank');
    return false;
}

// Delete button: confirm with the page's texts (hidTitle, hidMessage), then click the hidden
// server button btnDeleteTrue.
function DeleteConfirm() {
    var title = document.getElementById('hidTitle') ? document.getElementById('hidTitle').value : '';
    var message = document.getElementById('hidMessage') ? document.getElementById('hidMessage').value : '';
    if (window.confirm((title ? title + '\n' : '') + message)) {
        document.getElementById('btnDeleteTrue').click();
    }
    return false;
}

// WorkFlowAdd / WorkFlowEdit: the form list (dropFormName) shows the final forms of the chosen
// form group; dropFormNameHid holds all of them with values "FormID,FormGroupID", and the chosen
// value goes to hidFormName, which the server reads. The form hidFormName already names (the
// flow's own form on WorkFlowEdit) stays selected.
function initDropFormName() {
    var group = document.getElementById('dropFormGroup');
    var names = document.getElementById('dropFormName');
    var all = document.getElementById('dropFormNameHid');
    var hid = document.getElementById('hidFormName');
    if (!group || !names || !all) return;
    var groupId = group.value;
    var formId = hid ? hid.value.split(',')[0] : '';
    names.options.length = 0;
    for (var i = 0; i < all.options.length; i++) {
        var o = all.options[i];
        var parts = o.value.split(',');
        if (i == 0 || parts[1] == groupId) {
            names.options[names.options.length] = new Option(o.text, o.value, false, i > 0 && parts[0] == formId);
        }
    }
    SetFormName();
}

function SetFormName() {
    var names = document.getElementById('dropFormName');
    var hid = document.getElementById('hidFormName');
    if (names && hid && names.selectedIndex >= 0) {
        hid.value = names.options[names.selectedIndex].value;
    }
}

// Work lists (ApprovalWork, MyWork, ApprovedWork): open a work item in the "Work info" tab's
// frame (frmWork); WorkEdit needs the workflow's id to render the form, and the step's id to act.
function WorkEdit(workId, workFlowId, stepId) {
    var url = 'WorkEdit.aspx?id=' + workId + '&workflowid=' + workFlowId;
    if (stepId) {
        url += '&stepid=' + stepId;
    }
    var frame = document.getElementById('frmWork');
    if (frame) {
        frame.src = url;
        if (typeof __tabContainerSelect == 'function') __tabContainerSelect('TabContainer1', 1);
    } else {
        window.location.href = url;
    }
}

// ApprovalWork opened from the Desktop (?id=): open the preselected work item.
(function () {
    var open = function () {
        var work = document.getElementById('txtWorkID');
        var flow = document.getElementById('txtWorkFlowID');
        var step = document.getElementById('txtStepID');
        if (work && work.value && flow && flow.value && step) WorkEdit(work.value, flow.value, step.value);
    };
    if (window.addEventListener) window.addEventListener('load', open, false);
})();

// Designer host pages: close the window.
function CloseWindow() {
    window.close();
}
