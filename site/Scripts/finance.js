/* Client script of the finance pages (CRM/): the functions that their markup and code call. */

// Bank account list: opens the clicked account in the account-info tab.
// An owner's account list (BankAccountList, kept the owner in hidParentID) opens the account's page
// in its place.
function BankAccountEdit(id) {
    var owner = document.getElementById('hidParentID');
    if (owner && !document.getElementById('frmBankAccountInfo')) {
        location.href = 'BankAccountEdit2.aspx?pid=' + encodeURIComponent(owner.value) + '&id=' + id;
        return;
    }
    var frame = document.getElementById('frmBankAccountInfo');
    if (frame) frame.src = 'BankAccountEdit.aspx?id=' + id;
    if (typeof __tabContainerSelect == 'function') __tabContainerSelect('TabContainer1', 1);
}

// Tab shells (ReceiptCreate, PaymentCreate): opens the page's editor for a new document in the
// frmCommon frame under the tab bar.
function frmCommon_Load_Init() {
    if (document.getElementById('frmCommon')) return;
    var editor = location.pathname.indexOf('PaymentCreate') >= 0 ? 'PaymentEdit.aspx' : 'ReceiptEdit.aspx';
    var frame = document.createElement('iframe');
    frame.id = 'frmCommon';
    frame.name = 'frmCommon';
    frame.src = editor;
    frame.width = '100%';
    frame.height = '600';
    frame.frameBorder = '0';
    (document.getElementById('container') || document.body).appendChild(frame);
}

// Finance lists: sets the cursor into the first search field when the page has loaded.
function Load_Init() {
    var field = document.getElementById('txtStartTime');
    if (field) field.focus();
}

// Receipt list: opens the clicked receipt.
function ReceiptEdit(id) {
    location.href = 'ReceiptEdit.aspx?id=' + id;
}

// Receipt and payment pages: the payer/payee picker's OK button closes the picker panel.
function onOK() {
    var panel = document.getElementById('pnlCustomerList');
    if (panel) panel.style.display = 'none';
}

// Payment list: opens the clicked payment.
function PaymentEdit(id) {
    location.href = 'PaymentEdit.aspx?id=' + id;
}

// Cash journal: opens the clicked line in the transaction-detail tab.
function BankStatementEdit(id) {
    var frame = document.getElementById('frmTransactionDetail');
    if (frame) frame.src = 'BankStatementEdit.aspx?id=' + id;
    if (typeof __tabContainerSelect == 'function') __tabContainerSelect('TabContainer1', 1);
}

// Settlement list: opens the clicked month in the settlement-info tab.
function MonthlySettlementEdit(id) {
    var frame = document.getElementById('frmMonthlySettlementInfo');
    if (frame) frame.src = 'MonthlySettlementEdit.aspx?id=' + id;
    if (typeof __tabContainerSelect == 'function') __tabContainerSelect('TabContainer1', 1);
}

// Settlement and account pages: the reopen and delete buttons ask for confirmation (the page's
// hidden title and message), then press the hidden button that does the work.
window.addEventListener('load', function () {
    var pairs = [['btnAntimonthlySettlement', 'btnAntimonthlySettlementTrue'], ['btnDelete', 'btnDeleteTrue']];
    for (var i = 0; i < pairs.length; i++) {
        var button = document.getElementById(pairs[i][0]);
        var confirmed = document.getElementById(pairs[i][1]);
        if (!button || !confirmed) continue;
        button.onclick = (function (target) {
            return function () {
                var title = document.getElementById('hidTitle');
                var message = document.getElementById('hidMessage');
                if (confirm((title ? title.value + '\n' : '') + (message ? message.value : ''))) target.click();
            };
        })(confirmed);
    }
});

// Report: the detail tab's frame gets a usable height as the page opens.
function frmTabContainer_Load_Init() {
    var frame = document.getElementById('frmTabContainer');
    if (frame && !frame.style.height) frame.style.height = '500px';
}

// Report: an amount opens the documents of its sub-category over the report's period (end month
// exclusive) in the detail tab.
function IncomeExpenditureList(id, year1, month1, year2, month2) {
    var url = 'IncomeExpenditureList.aspx?id=' + encodeURIComponent(id) + '&year1=' + year1 + '&month1=' + month1
        + '&year2=' + year2 + '&month2=' + month2;
    var frame = document.getElementById('frmTabContainer');
    if (!frame) { location.href = url; return; }
    frame.src = url;
    if (typeof __tabContainerSelect == 'function') __tabContainerSelect('TabContainer1', 1);
}
