// A small stand-in for Ext.NET 1.x, written from this project's callers: only the types and
// members that src/_Default.aspx.cs and src/Default.aspx use. A grid renders its store's rows as
// an HTML table that the browser pages; a store refresh is an ajax post to the same page, naming
// the store, that is answered with that grid's new rows alone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;

namespace Ext.Net
{
    public static class ExtNet
    {
        /// <summary>True for a store refresh, the only ajax request: it names its store in __extStore.</summary>
        public static bool IsAjaxRequest
        {
            get { return HttpContext.Current.Request.Form["__extStore"] != null; }
        }
    }

    /// <summary>Writes the client script that pages, refreshes and selects the grids' rows.</summary>
    public class ResourceManager : Control
    {
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write(@"<style>tr.x-selected { background: #c8dcf0; }</style>
<script>
function extPage(id, step) {
    var table = document.getElementById(id), rows = table.tBodies[0].rows, size = +table.getAttribute('data-size');
    var pages = Math.max(1, Math.ceil(rows.length / size));
    var page = Math.min(Math.max(1, (+table.getAttribute('data-page') || 1) + step), pages);
    table.setAttribute('data-page', page);
    document.getElementById(id + '_info').innerHTML = 'Page ' + page + ' of ' + pages;
    for (var i = 0; i < rows.length; i++) rows[i].style.display = Math.floor(i / size) + 1 == page ? '' : 'none';
}
function extRefresh(id, store) {
    var request = new XMLHttpRequest();
    request.open('POST', location.href);
    request.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    request.onload = function () { document.getElementById(id).tBodies[0].innerHTML = request.responseText; extPage(id, 0); };
    request.send('__extStore=' + encodeURIComponent(store));
}
function extSelect(e) {
    var row = e.target.closest('tr'), old = row.parentNode.querySelector('tr.x-selected');
    if (old) old.className = '';
    row.className = 'x-selected';
}
</script>
");
        }
    }

    public class StoreRefreshDataEventArgs : EventArgs
    {
    }

    /// <summary>Holds the rows bound from DataSource: object arrays, values in field order.</summary>
    [ParseChildren(true)]
    public class Store : Control
    {
        public event EventHandler<StoreRefreshDataEventArgs> RefreshData;

        public object DataSource { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<ArrayReader> Reader { get; } = new List<ArrayReader>();

        internal object[] Rows { get; private set; }

        public override void DataBind()
        {
            this.Rows = (object[])this.DataSource;
        }

        internal void Refresh()
        {
            if (this.RefreshData != null)
            {
                this.RefreshData(this, new StoreRefreshDataEventArgs());
            }
        }
    }

    public class ArrayReader
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<RecordField> Fields { get; } = new List<RecordField>();
    }

    public enum RecordFieldType
    {
        String,
        Date
    }

    public class RecordField
    {
        public string Name { get; set; }

        public RecordFieldType Type { get; set; }
    }

    public class ColumnModel
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<Column> Columns { get; } = new List<Column>();
    }

    public class Column
    {
        public string Header { get; set; }

        public string DataIndex { get; set; }

        internal virtual string Text(object value)
        {
            return Convert.ToString(value);
        }
    }

    /// <summary>Writes a DateTime with Format, which is a .NET format string in this stand-in.</summary>
    public class DateColumn : Column
    {
        public string Format { get; set; }

        internal override string Text(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString(this.Format) : base.Text(value);
        }
    }

    public class PagingToolbar : Control
    {
        public int PageSize { get; set; }
    }

    public class RowSelectionModel : Control
    {
    }

    /// <summary>
    /// Renders its store as a table with a pager, and answers its store's refresh request with
    /// the rows that the page's refresh handler bound.
    /// </summary>
    [ParseChildren(true)]
    public class GridPanel : Control
    {
        public string Title { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<Store> Store { get; } = new List<Store>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ColumnModel ColumnModel { get; } = new ColumnModel();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<RowSelectionModel> SelectionModel { get; } = new List<RowSelectionModel>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<PagingToolbar> BottomBar { get; } = new List<PagingToolbar>();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.Context.Request.Form["__extStore"] == this.Store[0].ID)
            {
                this.Store[0].Refresh();
                this.Context.Response.Clear();
                this.WriteRows(this.Context.Response.Output);
                this.Context.Response.End();
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<h3>{0}</h3><table id=\"{1}\" data-size=\"{2}\" border=\"1\"><thead><tr>",
                HttpUtility.HtmlEncode(this.Title), this.ClientID, this.BottomBar[0].PageSize);
            foreach (Column column in this.ColumnModel.Columns)
            {
                writer.Write("<th>{0}</th>", HttpUtility.HtmlEncode(column.Header));
            }
            writer.Write("</tr></thead><tbody{0}>", this.SelectionModel.Count > 0 ? " onclick=\"extSelect(event)\"" : "");
            this.WriteRows(writer);
            writer.Write("</tbody></table><div><button type=\"button\" onclick=\"extPage('{0}', -1)\">&lt;</button> " +
                "<span id=\"{0}_info\"></span> <button type=\"button\" onclick=\"extPage('{0}', 1)\">&gt;</button> " +
                "<button type=\"button\" onclick=\"extRefresh('{0}', '{1}')\">Refresh</button></div>" +
                "<script>extPage('{0}', 0);</script>", this.ClientID, this.Store[0].ID);
        }

        private void WriteRows(TextWriter writer)
        {
            List<RecordField> fields = this.Store[0].Reader[0].Fields;
            foreach (object[] row in this.Store[0].Rows)
            {
                writer.Write("<tr>");
                foreach (Column column in this.ColumnModel.Columns)
                {
                    object value = row[fields.FindIndex(field => field.Name == column.DataIndex)];
                    writer.Write("<td>{0}</td>", HttpUtility.HtmlEncode(column.Text(value)));
                }
                writer.Write("</tr>");
            }
        }
    }
}
