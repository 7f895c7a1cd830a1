/* Client script of the HR pages (staff, résumés, salaries): the functions that their markup and code call. */

// Loads a page into the page's detail frame (frmTabContainer) and shows the tab that holds it;
// without such a frame the window itself goes there.
function HROpenInFrame(url) {
    var frame = document.getElementById('frmTabContainer');
    if (!frame) { window.location.href = url; return; }
    frame.src = url;
    var container = document.getElementById('TabContainer1');
    if (container && typeof __tabContainerSelect == 'function') {
        var ids = (container.getAttribute('data-tabs') || '').split(',');
        for (var i = 0; i < ids.length; i++) {
            var panel = document.getElementById(ids[i]);
            if (panel && panel.contains(frame)) { __tabContainerSelect('TabContainer1', i); break; }
        }
    }
}

// Tab pages: the detail frame gets a usable height as the page opens.
function frmTabContainer_Load_Init() {
    var frame = document.getElementById('frmTabContainer');
    if (frame && !frame.style.height) frame.style.height = '600px';
}

// Staff list: a row opens the employee's record.
function StaffEdit(id) {
    HROpenInFrame('StaffEdit.aspx?id=' + encodeURIComponent(id) + '&nw=1');
}

// Organisational structure: the employee frame gets a usable height as the page opens.
function Department_Load_Init() {
    var frame = document.getElementById('frmDepartment');
    if (frame && !frame.style.height) frame.style.height = '600px';
}

// Asks with the page's hidden title and message (hidTitle, hidMessage), then calls the HR delete
// dispatcher with the record's type and id, and its parent's id or return flag if any.
function HRDelete(type, id, pid, nw) {
    var title = document.getElementById('hidTitle');
    var message = document.getElementById('hidMessage');
    var text = (title ? title.value + '\n' : '') + (message ? message.value : '');
    if (!confirm(text)) return false;
    var url = 'CRMDelete.aspx?type=' + type + '&id=' + encodeURIComponent(id);
    if (pid) url += '&pid=' + encodeURIComponent(pid);
    if (nw) url += '&nw=' + nw;
    window.location.href = url;
    return false;
}

// Employee record: delete the employee; the dispatcher then returns the parent page to the
// organisational structure (nw 1) or the staff list (nw 2).
function StaffDelete() {
    return HRDelete('staff', document.getElementById('hidStaffID').value, null, document.getElementById('hidNw').value);
}

// Salary items: a row opens the item to rename it.
function SalaryItemEdit(id) {
    HROpenInFrame('SalaryItemEdit.aspx?id=' + encodeURIComponent(id));
}

// Salary schemes: a row opens the scheme to choose its items.
function SalarySchemeEdit(id) {
    HROpenInFrame('SalarySchemeEdit.aspx?id=' + encodeURIComponent(id));
}

// Salary scheme: delete the scheme; the dispatcher then returns the parent page to the scheme list.
function SalarySchemeDelete() {
    return HRDelete('salaryscheme', document.getElementById('hidSalarySchemeID').value);
}

// Résumés: a row of the list opens the résumé in the content tab.
function ResumeEdit(id) {
    HROpenInFrame('ResumeEdit.aspx?id=' + encodeURIComponent(id));
}

// Résumé: a row of its education, training, work or interview list opens that entry in place.
function EducationalExperienceEdit(id) {
    window.location.href = 'EducationalExperienceEdit.aspx?id=' + encodeURIComponent(id);
}

function TrainingExperienceEdit(id) {
    window.location.href = 'TrainingExperienceEdit.aspx?id=' + encodeURIComponent(id);
}

function WorkExperienceEdit(id) {
    window.location.href = 'WorkExperienceEdit.aspx?id=' + encodeURIComponent(id);
}

function InterviewAssessmentEdit(id) {
    window.location.href = 'InterviewAssessmentEdit.aspx?id=' + encodeURIComponent(id);
}

// Interview records: a row opens the interview assessment form in the form tab.
function InterviewEdit(id) {
    HROpenInFrame('InterviewAssessmentEdit.aspx?id=' + encodeURIComponent(id));
}

// Résumé and its entry pages: delete the record the page shows. An entry (education, training,
// work, interview) returns to its résumé (pid); a résumé returns the parent page to the list.
function ResumeDelete() {
    var entries = [['hidEducationalExperienceID', 'educationalexperience'], ['hidTrainingExperienceID', 'trainingexperience'],
                   ['hidWorkExperienceID', 'workexperience'], ['hidInterviewAssessmentID', 'interviewassessment']];
    var resume = document.getElementById('hidResumeID');
    for (var i = 0; i < entries.length; i++) {
        var field = document.getElementById(entries[i][0]);
        if (field) return HRDelete(entries[i][1], field.value, resume ? resume.value : null);
    }
    return HRDelete('resume', resume.value);
}

// Pages whose markup is built by their compiled class carry a delete button without a handler:
// it gets the delete of the page's record.
(function () {
    function bind() {
        var button = document.getElementById('btnDelete');
        if (button && !button.onclick && document.getElementById('hidResumeID')) button.onclick = ResumeDelete;
    }
    if (window.addEventListener) window.addEventListener('load', bind, false);
    else if (window.attachEvent) window.attachEvent('onload', bind);
})();

// Staff salaries: a row opens the employee's salary standard; payroll: a row opens the employee's
// salary sheet of the month (the third value). The empty id opens a new one for the employee.
function SalaryEdit(id, staffid, month) {
    var page = /Payroll\.aspx$/i.test(window.location.pathname) ? 'PayrollEdit.aspx' : 'StaffSalaryEdit.aspx';
    var url = page + '?id=' + encodeURIComponent(id) + '&staffid=' + encodeURIComponent(staffid);
    if (page == 'PayrollEdit.aspx') url += '&month=' + encodeURIComponent(month);
    HROpenInFrame(url);
}

// Salary standard: delete it, or (asking with hidMessage1) reset it to the employee's scheme;
// the dispatcher then returns the parent page to the staff salaries.
function SalaryStandardDelete() {
    return HRDelete('salarystandard', document.getElementById('hidSalaryStandardID').value);
}

function SalaryStandardReset() {
    var title = document.getElementById('hidTitle');
    var message = document.getElementById('hidMessage1');
    if (!confirm((title ? title.value + '\n' : '') + (message ? message.value : ''))) return false;
    window.location.href = 'CRMDelete.aspx?type=salarystandardreset&id=' + encodeURIComponent(document.getElementById('hidSalaryStandardID').value);
    return false;
}

// Salary sheet: delete it; the dispatcher then returns the parent page to the payroll.
function PayrollDelete() {
    return HRDelete('salary', document.getElementById('hidSalaryID').value);
}
