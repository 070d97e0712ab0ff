# Starts the site with ./start and checks that / and /Home/Index serve the order grid that
# HomeController.Index builds, with every script and style the page links.
import json, os, re, signal, subprocess, time, unittest, urllib.request

def get(path):
    with urllib.request.urlopen("http://127.0.0.1:8080" + path, timeout=60) as answer:
        return answer.status, answer.read().decode()

class Site(unittest.TestCase):
    @classmethod
    def setUpClass(cls):
        cls.site = subprocess.Popen(["./start"], start_new_session=True)
        while cls.site.poll() is None:  # the build and the view's first compile take a while
            try:
                return get("/")
            except OSError:
                time.sleep(1)
        raise RuntimeError("./start failed")

    @classmethod
    def tearDownClass(cls):
        os.killpg(cls.site.pid, signal.SIGTERM)
        cls.site.wait()

    def test_index_shows_the_order_grid(self):
        for path in ("/", "/Home/Index"):
            status, page = get(path)
            self.assertEqual(status, 200)
            grid = json.loads(re.search(r"grid\(.*?, (\{.*\})\);", page).group(1))
            self.assertEqual([(o["OrderID"], o["CustomerID"]) for o in grid["DataSource"]], [
                (10001, "ALFKI"), (10002, "ANATR"), (None, "ANTON"), (10004, "BLONP"), (None, "BOLID")])
            self.assertEqual([(c["Field"], c["HeaderText"], c["Width"], c["TextAlign"], c["IsPrimaryKey"],
                               c["DisableHtmlEncode"], c["Format"], c["ValidationRules"]) for c in grid["Columns"]], [
                ("OrderID", "Order ID", 75, 1, True, False, None, {"required": True}),
                ("CustomerID", "Customer ID", 80, 0, False, True, None, {"required": True, "minlength": 3}),
                ("ShipCountry", "Ship Country", 100, 0, False, False, None, None),
                ("ShipCity", "Ship City", 100, 0, False, False, None, None),
                ("OrderDate", "OrderDate", 100, 0, False, False, "{0:MM/dd/yyyy }", {"required": True}),
                ("Freight", "Freight", 80, 1, False, False, None, None)])
            self.assertTrue(grid["AllowPaging"] and grid["AllowSorting"] and grid["AllowTextWrap"])
            self.assertEqual(grid["EditSettings"], dict.fromkeys(
                ("AllowAdding", "AllowEditing", "AllowDeleting", "AllowEditOnDblClick"), True))
            self.assertEqual(grid["ToolbarSettings"], {"ShowToolbar": True})
            for link in re.findall(r'(?:src|href)="([^"]+)"', page):
                self.assertEqual(get(link)[0], 200, link)

if __name__ == "__main__":
    unittest.main()
