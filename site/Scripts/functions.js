/* Client script of the start pages: the functions that the pages' markup and code call. */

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
