/*
 * Keeps per-user grid column widths in three nested dictionaries: user, then grid key, then field
 * name to width. The whole structure is serialized as JSON to a file in the application's startup
 * directory. own() loads a single shared instance on its first call and falls back to an empty one
 * if the file is missing or yields null. save() writes that whole instance back to the same file.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ValteZo.Common
{
    /// <summary>
    /// 各用户的表格列宽，以 JSON 保存在程序目录的 gridprofile.json 中，经 own() 取共用实例。
    /// </summary>
    public class GridUserProfile
    {
        const string fileName = "gridprofile.json";
        /// <summary>
        /// Cached once set: own() never re-reads the file afterwards, so changes made to the file
        /// while running are not picked up.
        /// </summary>
        private static GridUserProfile _data;

        public GridUserProfile()
        {
            users = new Dictionary<string, FormGridProfile>();
        }

        /// <summary>
        /// 键为用户ID
        /// </summary>
        public Dictionary<String, FormGridProfile> users { get; set; }

        public static GridUserProfile own()
        {
            if (_data == null)
            {
                string path = Path.Combine(Application.StartupPath, fileName);
                if (File.Exists(path))
                {
                    // Text that parses to null, such as empty text or a JSON null, yields null
                    // here and is handled below. Malformed JSON throws out of own().
                    _data = JsonConvert.DeserializeObject<GridUserProfile>(File.ReadAllText(path));
                }
                if (_data == null)
                {
                    _data = new GridUserProfile();
                }
            }
            return _data;
        }

        public void save()
        {
            string path = Path.Combine(Application.StartupPath, fileName);
            // Overwrites the file with every user's settings at once.
            File.WriteAllText(path, JsonConvert.SerializeObject(this));
        }
    }

    /// <summary>
    /// 一个用户的表格配置，键为 "页面-列表类型" 或 "页面-edit"
    /// </summary>
    public class FormGridProfile
    {
        public FormGridProfile()
        {
            ListColumn = new Dictionary<string, GridColumn>();
        }

        public Dictionary<String, GridColumn> ListColumn { get; set; }
    }

    /// <summary>
    /// 一个表格的列宽，键为字段名
    /// </summary>
    public class GridColumn
    {
        public GridColumn()
        {
            columns = new Dictionary<string, int>();
        }

        public Dictionary<String, int> columns { get; set; }
    }
}
