/* Client script of the pages whose department tree lists users as links to their ids (the trees that
   Functions.CreateDepartmentUserTree builds for "Role", "SendMessage" and "Meeting"). */

// The user whose link a click on the tree hit, as { id, name }, with the link's own navigation stopped;
// null for a click elsewhere (a department, an expand/collapse link). The picture beside a user's name
// is a link of its own without text, so the name is then read from the user's other link.
function TreeUserClicked(e) {
    e = e || window.event;
    var link = e ? (e.target || e.srcElement) : null;
    while (link && link.tagName != 'A') link = link.parentNode;
    if (!link) return null;
    var id = link.getAttribute('href') || '';
    if (!/^[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}$/.test(id)) return null;
    if (e.preventDefault) e.preventDefault(); else e.returnValue = false;
    var name = link.innerText || link.textContent;
    var links = document.getElementById('tvwDepartment').getElementsByTagName('a');
    for (var i = 0; !name && i < links.length; i++) {
        if (links[i].getAttribute('href') == id) name = links[i].innerText || links[i].textContent;
    }
    return { id: id, name: name };
}
