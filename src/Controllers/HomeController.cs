/*
 * Builds a fixed 20-row in-memory table and serves it to views. Index copies each row into an
 * Objective, puts four numbered rating labels in ViewBag.Rating, and passes the list as a
 * queryable model. GridData gives its view the raw DataRow array instead. Both actions rebuild the
 * table through GetData on every request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Grid_table.Models;
using Infragistics.Web.Mvc;



namespace Grid_table.Controllers
{
    public class HomeController : Controller
    {
        // GET: Home
        public ActionResult Index()
        {

            DataTable table = GetData();
            List<Objective> list = new List<Objective>();
            foreach(DataRow dr in table.Rows)
            {
                // Convert.ToInt32 parses the cell's text, so a non-numeric ID would throw a
                // FormatException; GetData writes only 0 to 19.
                Objective obj = new Objective
                {
                    ID = Convert.ToInt32(dr["ID"].ToString()),
                    Goal1 = dr["Goal1"].ToString(),
                    Goal2 = dr["Goal2"].ToString()

                };

                list.Add(obj);
            }

            List<KeyValuePair<int, string>> ratings = new List<KeyValuePair<int, string>>();
            ratings.Add(new KeyValuePair<int, string>(1, "Fully Achieves Expectations"));
            ratings.Add(new KeyValuePair<int, string>(2, "Consistently Surpasses Expectations"));
            ratings.Add(new KeyValuePair<int, string>(3, "Frequently Exceeds Expectations"));
            ratings.Add(new KeyValuePair<int, string>(4, "Needs Development"));

            // The view finds the ratings as key/label pairs keyed 1 to 4.
            ViewBag.Rating = ratings.AsQueryable();

            return View(list.AsQueryable());
            
        }
        public DataTable GetData()
        {
            
            //Create Datatable
            DataTable dt = new DataTable();

            //Name/Specify Table Columns
            dt.Columns.Add("ID");
            // Columns added without a type hold strings, so the integers assigned below are stored
            // as text, e.g. 1 becomes "1".
            dt.Columns.Add("Goal1");
            dt.Columns.Add("Goal2");

            for (int i = 0; i < 20; i++)
            {
                //Create DataRow
                DataRow dr = dt.NewRow();

                //Set DataRow Values
                dr["ID"] = i;
                dr["Goal1"] = 1;
                dr["Goal2"] = 2;

                //Add DataRow to Table
                dt.Rows.Add(dr);
            }
            return dt;
        }
        [GridDataSourceAction()]
        public ActionResult GridData()
        {
            DataTable table = GetData();
            // Select() with no filter returns all 20 rows in table order.
            var data = table.Select().AsQueryable();
            return View(data);
        }
    }
}
