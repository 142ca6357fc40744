// Stand-in for the grid library's server-side attribute, which no registry here serves.
using System.Collections;
using System.Data;
using System.Linq;
using System.Web.Mvc;

namespace Infragistics.Web.Mvc
{
    /// <summary>
    /// Turns the view model of the action's ViewResult into grid JSON: Records and TotalRecordsCount.
    /// </summary>
    public class GridDataSourceActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            ViewResult view = filterContext.Result as ViewResult;
            if (view == null)
                return;
            DataTable table = view.Model as DataTable;
            IEnumerable rows = table == null ? (IEnumerable)view.Model : table.Rows.Cast<DataRow>()
                .Select(dr => table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => dr[c]));
            var records = rows.Cast<object>().ToList();
            filterContext.Result = new JsonResult
            {
                Data = new { Records = records, TotalRecordsCount = records.Count },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }
    }
}
