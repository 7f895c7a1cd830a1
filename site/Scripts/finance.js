/* Client script of the finance pages (CRM/): the functions that their markup and code call. */

// Bank account list: opens the clicked account in the account-info tab.
function BankAccountEdit(id) {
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
