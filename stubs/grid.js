// Stand-in for the grid library's browser part, which can't be had here: draws the model that
// HomeController.Index builds (serialized into the page by Views/Home/Index.aspx) with the npm package
// tabulator-tables. Nothing is sent back to the server.
function grid(el, g) {
    const types = {};
    // Dates come as "/Date(ms)/"; they are kept as "yyyy-MM-dd".
    g.DataSource.forEach(row => Object.keys(row).forEach(f => {
        const ms = /^\/Date\((-?\d+)\)\/$/.exec(row[f]);
        if (ms) {
            const d = new Date(+ms[1]);
            row[f] = new Date(d - d.getTimezoneOffset() * 6e4).toISOString().slice(0, 10);
            types[f] = "date";
        }
    }));
    const columns = g.Columns.map(c => ({
        field: c.Field, title: c.HeaderText, width: c.Width, hozAlign: c.TextAlign == 1 ? "right" : "left",
        headerSort: false, headerWordWrap: g.AllowTextWrap,
        formatter: cell => {
            let text = cell.getValue() == null ? "" : String(cell.getValue());
            if (c.Format && types[c.Field] == "date" && text) {
                const [yyyy, MM, dd] = text.split("-"), parts = { yyyy, MM, dd };
                text = c.Format.replace(/\{0:?([^}]*)\}/, (m, f) => f.replace(/yyyy|MM|dd/g, p => parts[p]));
            }
            if (g.AllowTextWrap) cell.getElement().style.whiteSpace = "normal";
            return c.DisableHtmlEncode ? text : document.createTextNode(text);
        }
    }));
    new Tabulator(el, { data: g.DataSource, columns });
    if (g.ToolbarSettings.ShowToolbar) el.parentNode.insertBefore(document.createElement("div"), el);
}
