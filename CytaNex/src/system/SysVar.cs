/*
 * Holds static build data: the program version string, a client type tag, and a table that maps
 * shipped file names to version strings.
 */
using System.Collections.Generic;

namespace CytaNex.system
{
    public class SysVar
    {
        /*版本号*/
        public static readonly string Ver = "3.616";


        public static readonly string clientType = "PC";


        /*文件标记*/
        public static Dictionary<string, string> FilesVer = new Dictionary<string, string>();
        /// <summary>
        /// The static constructor runs once, before first use of SysVar, and fills FilesVer.
        /// Dictionary.Add throws on a duplicate key, so each file name can appear only once.
        /// </summary>
        static SysVar()
        {
            /*
             * add(file ，ver)
             * CytaNex.dll    主程序
             * ValteZo.dll  底层公用
             * QRCoder.dll 二维码
             * BestStartup.exe 上传更新
             */
            FilesVer.Add("CytaNex.dll", "3.616");
            FilesVer.Add("ValteZo.dll", "3.616");
            FilesVer.Add("QRCoder.dll", "3.581");
            FilesVer.Add("BestStartup.exe", "3.1");

        }
    }
}
