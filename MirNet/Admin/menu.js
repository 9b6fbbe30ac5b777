// The admin menu that MainMenu.aspx writes out while the page loads: a title, then groups of
// links into the main frame; a group's caption opens it and closes the others.
var MenuHeight = 0;
var menuCount = 0;

function SetMenuTitle(title) {
    document.write('<h3>' + title + '</h3>');
}

function BeginNewMenu(caption) {
    menuCount++;
    document.write('<div onclick="SetCurrentMenu(' + menuCount + ')">' + caption + '</div><div id="menu' + menuCount + '">');
}

function AddMenuItem(text, url, icon) {
    document.write('<div><a href="' + url + '" target="main">' + text + '</a></div>');
}

function EndNewMenu() {
    document.write('</div>');
}

function SetCurrentMenu(index) {
    for (var i = 1; i <= menuCount; i++) {
        document.getElementById('menu' + i).style.display = i == index ? '' : 'none';
    }
}
