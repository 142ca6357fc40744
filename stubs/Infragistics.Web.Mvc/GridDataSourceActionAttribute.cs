// Stand-in for the grid library's server-side attribute, which no registry here serves.
using System.Data;
using System.Linq;
using System.Web.Mvc;

namespace Infragistics.Web.Mvc
{
    /// <summary>
    /// Turns the queryable view model of the action's ViewResult (DataRows as column dictionaries) into grid JSON: Records and TotalRecordsCount.
    /// </summary>
    public class GridDataSourceActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            ViewResult view = filterContext.Result as ViewResult;
            IQueryable rows = view == null ? null : view.Model as IQueryable;
            if (rows == null)
                return;
            var records = rows.Cast<object>().AsEnumerable().Select(r => r is DataRow dr
                ? dr.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => dr[c]) : r).ToList();
            filterContext.Result = new JsonResult
            {
                Data = new { Records = records, TotalRecordsCount = records.Count },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }
    }
}
