/*
 * Keeps print-server settings (an id, a machine name and a printer list) in a JSON file next to
 * the executable. own lazily loads them into one shared instance, and save writes an instance back
 * to that file.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ValteZo.Utils
{
    public class PrintServer
    {
        private const String fileName = "pntSvr.cfg";
        private static PrintServer _data;

        /// <summary>
        /// Returns null while the file is missing and tries to load it again on each later call.
        /// Once the instance is loaded, later changes to the file are not read back.
        /// </summary>
        public static PrintServer own()
        {
            if (_data == null)
            {
                String path = Path.Combine(Application.StartupPath, fileName);
                if (File.Exists(path))
                {
                    _data = JsonConvert.DeserializeObject<PrintServer>(File.ReadAllText(path));
                }
            }
            return _data;
        }

        /// <summary>
        /// Overwrites the file with this instance's JSON but does not make this instance the one
        /// own returns.
        /// </summary>
        public void save()
        {
            String path = Path.Combine(Application.StartupPath, fileName);
            String json = JsonConvert.SerializeObject(this);
            File.WriteAllText(path, json);
        }

        public String id
        {
            get; set;
        }
        public String machine
        {
            set; get;
        }
        public List<String> printers
        {
            set; get;
        }

        /// <summary>
        /// Uses the machine name as the display text, for example when an instance is shown in a
        /// list.
        /// </summary>
        public override string ToString()
        {
            return machine;
        }
    }
}
