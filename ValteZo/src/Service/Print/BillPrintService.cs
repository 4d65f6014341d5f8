/*
 * Fetches the print templates for one page from an HTTP resource API, marks one of them as the
 * default, and sends insert, update, delete and content changes back through that API. Print,
 * PrintByCloud and ExportExcel share one path: load the list, pick a template id, fetch its
 * content, parse it into a "Grid" XML node stored on the shared report action, then hand that
 * action to a renderer or to the export form. Resources of type "templete_print" go to TblPrinter,
 * and any other type goes to Grid, which gets this class's DrawCellValue handlers. The isSys value
 * is sent as "sys" on every request, and page only scopes the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ValteZo.Enums;
using ValteZo.Entity;
using ValteZo.Print.VelraRen;
using System.Xml;
using ValteZo.Print;
using ValteZo.Http;
using ValteZo.Print.TempletePrint;
using ValteZo.Utils;
using ValteZo.Print.Common;

namespace ValteZo.Service.Print
{
    public class BillPrintService
    {
        /// <summary>
        /// Selects which page's templates are listed, and its string form is the key into the
        /// locally stored default-template map.
        /// </summary>
        PageComponentEnum page;

        /// <summary>
        /// Shared by every print and export call, each of which overwrites ReportNode before the
        /// renderer loads the action.
        /// </summary>
        private IBestReportAction action;

        /// <summary>
        /// Public so callers can set it before any request; its current value is read on each call.
        /// </summary>
        public int isSys = 0;

        NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook = null;
        public BillPrintService(PageComponentEnum _page, IBestReportAction _action)
        {
            page = _page;
            action = _action;
        }

        /// <summary>
        /// Returns an empty list, not null, when the request fails. Otherwise it sets isDefault on
        /// the locally stored default when that id is in the list, or else on the first entry. For
        /// example, with list [a, b], a stored "b" marks b and a stored "z" marks a.
        /// </summary>
        public List<Resource> getList()
        {

            var response = HttpUtils.Url(Api.ResourceList).SetQueryParam("pageId", page).SetQueryParam("sys", isSys).getResp<List<Resource>>();
            if (response.isSuccess())
            {

                if (LocalProfileData.own().DefaultTemplete.ContainsKey(page.ToString()))
                {
                    string id = LocalProfileData.own().DefaultTemplete[page.ToString()];

                    Resource resource = response.data.Find(v => v.id.Equals(id));
                    if (resource != null)
                    {
                        resource.isDefault = true;
                    }
                    else if (response.data.Count > 0)
                    {
                        response.data[0].isDefault = true;
                    }

                }
                else
                {
                    if (response.data.Count > 0)
                    {
                        response.data[0].isDefault = true;
                    }
                }
                return response.data;
            }

            return new List<Resource>();
        }

        /// <summary>
        /// Failures are not rethrown, so the caller learns of them only through the alert.
        /// </summary>
        public void insert(Resource resource)
        {
            try
            {
                HttpUtils.Url(Api.ResourceInsert).SetQueryParam("sys", isSys).post<object>(resource);
            }
            catch (Exception e)
            {
                // The deepest message, two levels down, is shown when present because it carries
                // the server's text.
                if (e.InnerException?.InnerException != null)
                {
                    ValteZo.Common.CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    ValteZo.Common.CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }

            }
        }
        /// <summary>
        /// Posts the whole resource, with the same alert-only error handling as insert.
        /// </summary>
        public void update(Resource resource)
        {
            try
            {
                HttpUtils.Url(Api.ResourceUpdate).SetQueryParam("sys", isSys).post<object>(resource);
            }
            catch (Exception e)
            {
                if (e.InnerException?.InnerException != null)
                {
                    ValteZo.Common.CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    ValteZo.Common.CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }
            }


        }


        /// <summary>
        /// The id travels as a query parameter, and no body is posted.
        /// </summary>
        public void delete(string id)
        {
            try
            {
                HttpUtils.Url(Api.ResourceDelete).SetQueryParam("id", id).SetQueryParam("sys", isSys).post<object>();
            }
            catch (Exception e)
            {
                if (e.InnerException?.InnerException != null)
                {
                    ValteZo.Common.CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    ValteZo.Common.CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }

            }

        }


        /// <summary>
        /// The UTF-8 round trip yields an equivalent string, except that lone surrogate characters
        /// come back as the replacement character. Only id and data are set on a fresh Resource,
        /// which is posted to the update endpoint.
        /// </summary>
        public void upload(string id, string content)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(content);
            string utf8 = System.Text.Encoding.UTF8.GetString(bytes);
            Resource resource = new Resource();
            resource.id = id;
            resource.data = utf8;
            try
            {
                HttpUtils.Url(Api.ResourceUpdate).SetQueryParam("sys", isSys).post<object>(resource);
            }
            catch (Exception e)
            {
                if (e.InnerException?.InnerException != null)
                {
                    ValteZo.Common.CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    ValteZo.Common.CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }

            }
        }

        /// <summary>
        /// Returns the template content, or null after an alert. getNodeByData treats null as
        /// empty.
        /// </summary>
        public string getById(string id)
        {
            try
            {
                return HttpUtils.Url(Api.ResourceGet).SetQueryParam("id", id).SetQueryParam("sys", isSys).post<string>().data;
            }
            catch (Exception e)
            {
                if (e.InnerException?.InnerException != null)
                {
                    ValteZo.Common.CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    ValteZo.Common.CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }

            }
            return null;
        }

        /// <summary>
        /// Empty or null data produces a document holding only an empty "Grid" root, so renderers
        /// still get a node. Malformed XML makes LoadXml throw, and this method does not catch it.
        /// A document whose root is not named "Grid" yields null.
        /// </summary>
        public XmlNode getNodeByData(string data)
        {
            XmlDocument oDoc = new XmlDocument();
            if (string.IsNullOrEmpty(data))
            {
                XmlElement root = oDoc.CreateElement("Grid");
                oDoc.AppendChild(root);
            }
            else
            {
                oDoc.LoadXml(data);
            }
            XmlNode Node = oDoc.SelectSingleNode("Grid");
            return Node;

        }

        /// <summary>
        /// Picks the template the same way Print does, then exports through frmExportWait only if
        /// the user confirms a file name.
        /// </summary>
        public void ExportExcel()
        {

            List<Resource> resources = getList();
            if (resources.Count == 0)
            {
                ValteZo.Common.CommonUtils.alertMessage("未找到打印格式");
                return;
            }
            // The stored default wins over the first entry, but an id missing from the list falls
            // back to the first. For example, with list [a, b] and stored "c", the id becomes a.
            string id = resources[0].id;
            if (LocalProfileData.own().DefaultTemplete.ContainsKey(page.ToString()))
            {
                id = LocalProfileData.own().DefaultTemplete[page.ToString()];
            }
            Resource resource = resources.Find(v => v.id.Equals(id));
            if (resource == null)
            {
                id = resources[0].id;
                resource = resources.Find(v => v.id.Equals(id));
            }
            // ReportNode is replaced before the dialog opens, so it stays changed even if the user
            // cancels.
            action.ReportNode = getNodeByData(this.getById(id));
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "*.xls|*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                frmExportWait f = new frmExportWait(action, dialog.FileName);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// isPrintView true opens a preview, and false prints. No printer name is passed on either
        /// renderer path here.
        /// </summary>
        public void Print(bool isPrintView)
        {
            List<Resource> resources = getList();
            if (resources.Count == 0)
            {
                ValteZo.Common.CommonUtils.alertMessage("未找到打印格式");
                return;
            }
            string id = resources[0].id;
            if (LocalProfileData.own().DefaultTemplete.ContainsKey(page.ToString()))
            {
                id = LocalProfileData.own().DefaultTemplete[page.ToString()];
            }
            Resource resource = resources.Find(v => v.id.Equals(id));
            if (resource == null)
            {
                id = resources[0].id;
                resource = resources.Find(v => v.id.Equals(id));
            }
            action.ReportNode = getNodeByData(this.getById(id));
            // The resource type alone decides which renderer is used.
            if (resource != null && resource.type.Equals("templete_print"))
            {
                TblPrinter report = new TblPrinter();
                report.Load(action);
                if (isPrintView)
                {
                    report.PrintView();
                }
                else
                {
                    report.Print((string)null);
                }
            }
            else
            {
                Grid grid = new Grid();
                grid.Load(action);
                // Inside the class this reads the event's current delegate. Only handlers
                // subscribed before this line reach this grid, and nothing is attached if there
                // are none.
                grid.DrawCellValue += DrawCellValue;
                if (isPrintView)
                {             
                     grid.PrintView();
                }
                else
                {
                    grid.Print(null);
                }
            }
        }

        /// <summary>
        /// Uses the caller's templeteId instead of the local default, falling back to the first
        /// template when that id is not in the list. printerName reaches only the Grid print path,
        /// because TblPrinter is always given null.
        /// </summary>
        public void PrintByCloud(string templeteId,string printerName, bool isPrintView)
        {
            List<Resource> resources = getList();
            if (resources.Count == 0)
            {
                ValteZo.Common.CommonUtils.alertMessage("未找到打印格式");
                return;
            }
            Resource resource = resources.Find(v => v.id.Equals(templeteId));
            if (resource == null)
            {
                templeteId = resources[0].id;
                resource = resources.Find(v => v.id.Equals(templeteId));
            }
            action.ReportNode = getNodeByData(this.getById(templeteId));
            if (resource != null && resource.type.Equals("templete_print"))
            {
                TblPrinter report = new TblPrinter();
                report.Load(action);
                if (isPrintView)
                {
                    report.PrintView();
                }
                else
                {
                    report.Print((string)null);
                }
            }
            else
            {
                Grid grid = new Grid();
                grid.Load(action);
                grid.DrawCellValue += DrawCellValue;
                if (isPrintView)
                {
                    grid.PrintView();
                }
                else
                {
                    grid.Print(printerName);
                }
            }
        }

        /// <summary>
        /// Subscribers must attach before Print or PrintByCloud runs, since each new Grid copies
        /// the handlers present at that moment.
        /// </summary>
        public event GridDrawCellValueHandle DrawCellValue;

    }
}
