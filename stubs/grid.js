// Stand-in for the grid library's browser part, which can't be had here: draws the model that
// HomeController.Index builds (serialized into the page by Views/Home/Index.aspx) with the npm package
// tabulator-tables. Nothing is sent back to the server.
function grid(el, g) {
    const edit = g.EditSettings, types = {}, rules = { required: "required", minlength: "minLength" };
    let key;
    // Dates come as "/Date(ms)/"; they are kept as "yyyy-MM-dd", as tabulator's date editor takes them.
    g.DataSource.forEach(row => Object.keys(row).forEach(f => {
        const ms = /^\/Date\((-?\d+)\)\/$/.exec(row[f]);
        if (ms) {
            const d = new Date(+ms[1]);
            row[f] = new Date(d - d.getTimezoneOffset() * 6e4).toISOString().slice(0, 10);
            types[f] = "date";
        } else if (typeof row[f] == "number") types[f] = "number";
    }));
    const columns = g.Columns.map(c => {
        const type = types[c.Field] || "input";
        if (c.IsPrimaryKey) key = c.Field;
        return {
            field: c.Field, title: c.HeaderText, width: c.Width, hozAlign: c.TextAlign == 1 ? "right" : "left",
            headerSort: g.AllowSorting, sorter: type == "number" ? "number" : "string",
            headerWordWrap: g.AllowTextWrap, cellEdited: cell => cell.checkHeight(),
            editor: edit.AllowEditing && edit.AllowEditOnDblClick && type,
            validator: Object.entries(c.ValidationRules || {}).map(([r, v]) => rules[r] + (v === true ? "" : ":" + v)),
            formatter: cell => {
                let text = cell.getValue() == null ? "" : String(cell.getValue());
                if (c.Format && type == "date" && text) {
                    const [yyyy, MM, dd] = text.split("-"), parts = { yyyy, MM, dd };
                    text = c.Format.replace(/\{0:?([^}]*)\}/, (m, f) => f.replace(/yyyy|MM|dd/g, p => parts[p]));
                }
                if (g.AllowTextWrap) cell.getElement().style.whiteSpace = "normal";
                return c.DisableHtmlEncode ? text : document.createTextNode(text);
            }
        };
    });
    // Tabulator fits its page size to the table's height.
    const table = new Tabulator(el, {
        data: g.DataSource, index: key, columns, pagination: g.AllowPaging, height: 400,
        editTriggerEvent: "dblclick", selectableRows: edit.AllowDeleting && 1
    });
    if (!g.ToolbarSettings.ShowToolbar) return;
    const toolbar = el.parentNode.insertBefore(document.createElement("div"), el);
    [["Add", edit.AllowAdding, () => table.addRow({}, true).then(row => row.getCell(key).edit())],
     ["Delete", edit.AllowDeleting, () => table.getSelectedRows().forEach(row => row.delete())]
    ].forEach(([text, allowed, onclick]) => {
        if (allowed) Object.assign(toolbar.appendChild(document.createElement("button")), { textContent: text, onclick });
    });
}
