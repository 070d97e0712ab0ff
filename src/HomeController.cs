/*
 * Builds the settings for an editable, paged and sortable Syncfusion grid and passes them to the
 * Index view as its model. Index first fills the order field with sample rows through
 * BindDataSource. It then defines six columns with their validation rules, turns on editing and
 * the toolbar, and binds the filled list as the grid's data source. Orders and Employee are plain
 * nested data classes with settable properties, and only Orders rows reach the grid here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Syncfusion.JavaScript.DataSources;
using Syncfusion.JavaScript.Models;
using Syncfusion.Linq;

namespace EJGrid.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>
        /// Starts empty on each controller instance, and BindDataSource is what fills it, so Index
        /// must call that method before reading it.
        /// </summary>
        List<Orders> order = new List<Orders>();
        List<Employee> employee = new List<Employee>();
        public ActionResult Index()
        {
            // Without this call the grid would be bound to an empty list.
            BindDataSource(); 

            GridProperties grid = new GridProperties();
            List<Column> cols = new List<Column>();

            Dictionary<string, object> itemRenderers = new Dictionary<string, object>();
            itemRenderers.Add("maxlength", 100);

            // OrderID is the primary key that the grid uses to tell rows apart when editing or
            // deleting, and a value is required when a row is saved.
            cols.Add(new Column { Field = "OrderID", IsPrimaryKey = true, HeaderText = "Order ID", TextAlign = TextAlign.Right, Width = 75, ValidationRules = new Dictionary<string, object> { { "required", true } } });
            // CustomerID must be present and at least 3 characters long when a row is added or
            // edited.
            cols.Add(new Column { Field = "CustomerID", DisableHtmlEncode = true, HeaderText = "Customer ID", Width = 80, ValidationRules = new Dictionary<string, object> { { "required", true }, { "minlength", 3 } } });
            cols.Add(new Column { Field = "ShipCountry", HeaderText = "Ship Country", Width = 100 });
            cols.Add(new Column { Field = "ShipCity", HeaderText = "Ship City", Width = 100 });
            // The Format string shows dates as month/day/year, and rows with a null OrderDate have
            // no value to format.
            cols.Add(new Column { Field = "OrderDate", HeaderText = "OrderDate", Format = "{0:MM/dd/yyyy }", Width = 100, ValidationRules = new Dictionary<string, object> { { "required", true } } });
            cols.Add(new Column { Field = "Freight", HeaderText = "Freight", Width = 80, TextAlign = TextAlign.Right});

            grid.Columns = cols;


            grid.AllowTextWrap = true;
            grid.AllowPaging = true;
            grid.AllowSorting = true;
            grid.EditSettings.AllowAdding = true;
            grid.EditSettings.AllowEditing = true;
            grid.EditSettings.AllowDeleting = true;
            // Lets a double-click on a row open it for editing, alongside the toolbar's add, edit
            // and delete actions.
            grid.EditSettings.AllowEditOnDblClick = true;

            grid.ToolbarSettings.ShowToolbar = true;
            // ToList hands the grid a new list built from the current orders.
            grid.DataSource = order.ToList();

            return View(grid);
        }

        private void BindDataSource()
        {
            int k = 10000;
            // The loop runs once, with i = 1, so it adds five orders with IDs 10001, 10002, none,
            // 10004 and none, employee IDs 3, 1, 5, 2 and 4, and freight from 2.3 to 6.3 in steps
            // of 1.
            for (int i = 1; i < 2; i++)
            {
                order.Add(new Orders(k + 1, "ALFKI", i + 2, 2.3 * i, new DateTime(2014, 12, 25, 11, 30, 20), "Berlin", "Germany"));
                order.Add(new Orders(k + 2, "ANATR", i, 3.3 * i, new DateTime(2014, 12, 21, 10, 24, 40), "Madrid", "Spain"));
                order.Add(new Orders(null, "ANTON", i + 4, 4.3 * i, null, "Cholchester", "UK"));
                order.Add(new Orders(k + 4, "BLONP", i + 1, 5.3 * i, null, "Marseille", "France"));
                order.Add(new Orders(null, "BOLID", i + 3, 6.3 * i, new DateTime(2014, 10, 18, 6, 55, 59), "Tsawassen", "Canada"));

                // Moves the key base up by five, so a further pass would start its IDs at 10006.
                k += 5;
            }
        }

        [Serializable]
        public class Orders
        {
            public Orders() { }
            /// <summary>
            /// OrderID and OrderDate are nullable, so a row can have no key or no date, as some of
            /// the sample rows do.
            /// </summary>
            public Orders(long? OrderId, string CustomerId, int EmployeeId, double Freight, DateTime? orderDate, string ShipCity, string ShipCountry)
            {
                this.OrderID = OrderId;
                this.CustomerID = CustomerId;
                this.EmployeeID = EmployeeId;
                this.Freight = Freight;
                this.OrderDate = orderDate;
                this.ShipCity = ShipCity;
                this.ShipCountry = ShipCountry;
            }

            public long? OrderID
            {
                get;
                set;
            }
            public string CustomerID
            {
                get;
                set;
            }

            public int EmployeeID
            {
                get;
                set;
            }
            public double Freight
            {
                get;
                set;
            }
            public DateTime? OrderDate
            {
                get;
                set;
            }
            public string ShipCity
            {
                get;
                set;
            }
            public string ShipCountry
            {
                get;
                set;
            } 
        }
        /// <summary>
        /// Pairs an employee number with a first name.
        /// </summary>
        [Serializable]
        public class Employee
        {
            public Employee() { }
            public Employee(int EmployeeId, string  FirstName)
            {
                this.EmployeeID = EmployeeId;
                this.FirstName = FirstName;
            }
            public int EmployeeID
            {
                get;
                set;
            }
            public string FirstName
            {
                get;
                set;
            }
        }
    }
}
