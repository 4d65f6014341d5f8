/*
 * Holds per-user settings in one shared object that is loaded from profiledata.json in the
 * application's startup folder and saved back as JSON with Json.NET. own() creates the instance on
 * first use and repairs missing parts. Callers such as GridReport then read or change it through
 * its dictionaries and helpers. Each setter that changes a value rewrites the whole file through
 * save(). BillPrintData records are stored under Data, and attiables maps a type key to name/value
 * pairs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ValteZo.Common;
using Newtonsoft.Json;
using ValteZo.Enums;

namespace ValteZo.Print.Common
{
    /// <summary>
    /// Every public property is written to and read from the JSON file, so renaming one changes the
    /// file format.
    /// </summary>
    public class LocalProfileData
    {
        public LocalProfileData()
        {
            Data = new Dictionary<string, BillPrintData>();
            DefaultTemplete = new Dictionary<string, string>();
            attiables = new Dictionary<string, Dictionary<string, string>>();
            Profile = new Dictionary<string, object>();
        }

        const string fileName = "profiledata.json";
        private static LocalProfileData _data;
        
        public Dictionary<string, BillPrintData> Data { get; set; }
        /// <summary>
        /// 单据名称和模版ID的对应
        /// </summary>
        public Dictionary<string,string> DefaultTemplete { get; set; }
        /// <summary>
        /// 用户配置数据
        /// </summary>
        public Dictionary<string, object> Profile { get; set; } 

        /// <summary>
        /// The stored value is compared as text with the enum name, so a value read back from JSON
        /// as a plain string still matches.
        /// </summary>
        public bool isLargeFont()
        {
            if (Profile.ContainsKey("LayoutSize"))
            {
                if (Profile["LayoutSize"].ToString().Equals(LayoutSize.Large.ToString()))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 记录最后窗口信息
        /// </summary>
        /// <param name="frm"></param>
        public void updateWindowProfile(Form frm)
        {
            // A maximized window stores 1241 by 739 as its size for the next load instead of its
            // real size. The profile is saved right away.
            if (frm.WindowState == FormWindowState.Maximized)
            {
                Profile["WindowMax"] = "1";
                Profile["MainWidth"] = 1241;
                Profile["MainHeight"] = 739;
            }
            else
            {
                Profile["WindowMax"] = "0";
                Profile["MainWidth"] = frm.Size.Width;
                Profile["MainHeight"] = frm.Size.Height;
            }
            this.save();
        }
        /// <summary>
        /// 加载窗口配置信息
        /// </summary>
        /// <param name="frm"></param>
        public void loadWindowProfile(Form frm)
        {
            try
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                if (Profile.ContainsKey("MainWidth"))
                {
                    // Stored sizes below 200 are replaced with 1241 or 739, so a broken or tiny
                    // saved size still opens a usable window.
                    frm.Width = CommonUtils.cInt(Profile["MainWidth"]);
                    if (frm.Width < 200)
                    {
                        frm.Width = 1241;
                    }
                }
                if (Profile.ContainsKey("MainHeight"))
                {
                    frm.Height = CommonUtils.cInt(Profile["MainHeight"]);
                    if (frm.Height < 200)
                    {
                        frm.Height = 739;
                    }
                }
                if (Profile.ContainsKey("WindowMax"))
                {
                    if (Profile["WindowMax"].ToString().Equals("1"))
                    {
                        frm.WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        frm.WindowState = FormWindowState.Normal;
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        // Centres the window on the primary screen's working area. Example: a
                        // width of 1920 and a window 1241 wide give Left 339.
                        frm.Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - frm.Width) / 2;
                        frm.Top = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - frm.Height) / 2;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }


        /// <summary>
        /// 试验性代码,准备替换Setting组件
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> attiables { get; set; }

        /// <summary>
        /// Returns an empty string when either the type or the name is missing. GridReport treats
        /// that as "no stored value".
        /// </summary>
        public string getAttribValue(string type, string name)
        {
            if (!attiables.ContainsKey(type) || !attiables[type].ContainsKey(name))
            {
                return string.Empty;
            }
            return attiables[type][name];
        }
        /// <summary>
        /// Creates the inner map the first time a type is used. Each call writes the whole profile
        /// file.
        /// </summary>
        public void setAttribValue(string type, string name,string value)
        {
            if (!attiables.ContainsKey(type))
            {
                attiables[type] = new Dictionary<string, string>();
            }
            attiables[type][name] = value;
            this.save();
        }

        public static LocalProfileData own()
        {
            // The file is read only on the first call. Later calls return the cached object, so
            // changes made to the file afterwards are not seen.
            if (_data == null)
            {
                string path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, fileName);
                if (File.Exists(path))
                {
                _data=JsonConvert.DeserializeObject<LocalProfileData>(File.ReadAllText(path));
                }
                else
                {
                    _data = new LocalProfileData();
                }
            }
            // Covers a file whose JSON reads back as null.
            if (_data == null)
            {
                _data = new LocalProfileData();
            }
            // Covers a file that stores Profile as null. Other properties are not repaired here.
            if(_data.Profile ==null)
            {
                _data.Profile = new Dictionary<string, object>();
            }
            return _data;
        }
        public void save()
        {
            string path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, fileName);
            // The whole object is written, including Data, DefaultTemplete, Profile and attiables.
            // A failed write shows its message and is not rethrown.
            string data = JsonConvert.SerializeObject(this);
            try
            {
                File.WriteAllText(path, data);
            }
            catch (Exception ex)
            {
                CommonUtils.alertMessage(ex.Message);
            }
        }
    }

    /// <summary>
    /// Stored as values of LocalProfileData.Data and saved and loaded with the rest of the profile
    /// file.
    /// </summary>
    public class BillPrintData
    {
        public string id { get; set; }

        public int ver { get; set; }

        public string data { get; set; }
    }

    public class PrintTypeConst
    {
        public const string TYPE_BILL_PRINT = "bill_print";
        public const string TYPE_TEMPLETE_PRINT = "templete_print";
    }
}
