/* Client script of the start pages: the functions that the pages' markup and code call. */

// Lock screen: the typed password's MD5 (upper-case hex, as the server stores it) must match the
// stored one; then the lock flag is cleared and the main frame comes back.
function UNLockScreen() {
    var typed = document.getElementById('txtPassword').value;
    if (md5(typed).toUpperCase() == document.getElementById('hidPassword').value) {
        document.cookie = 'oalock=0; path=/';
        window.location.href = 'Main.aspx';
    } else {
        alert(document.getElementById('hidWrongPassword').value);
    }
}

// Header: lock the screen.
function LockScreen() {
    document.cookie = 'oalock=1; path=/';
    top.location.href = 'Lock.aspx';
}

// Menu search: open a found row's record in the content frame.
function GQuery(id, gtype) {
    parent.frames['desktopFrame'].location.href = 'Administration/QueryResult.aspx?gtype=' + encodeURIComponent(gtype) + '&gid=' + encodeURIComponent(id) + '&e=1';
}

// Desktop: save the scratch pad through the UpdateScratchPad handler.
function SaveScratchPad() {
    var request = new XMLHttpRequest();
    request.open('POST', 'UpdateScratchPad.ashx', true);
    request.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    request.send('id=' + encodeURIComponent(document.getElementById('txtEndUserID').value)
        + '&memo=' + encodeURIComponent(document.getElementById('txtScratchPad').value));
}

// Header: show the count of unread short messages that FindNewMessage.ashx reports.
function FindNewMessage(userID) {
    var request = new XMLHttpRequest();
    request.onreadystatechange = function () {
        if (request.readyState == 4 && request.status == 200) {
            document.getElementById('spanNewMessage').innerHTML = request.responseText;
        }
    };
    request.open('GET', 'FindNewMessage.ashx?Uid=' + encodeURIComponent(userID), true);
    request.send(null);
}
