/*
 * Calls two private static methods of EncSecu by reflection to write a print template file and
 * read it back, and checks DataFormat's number display. The template test builds an XML document,
 * saves it to bytes, passes them to wsm with a temp path, then loads the stream rsm opens on that
 * file and compares it with the original. The temp file is deleted in finally, even when an
 * assertion fails.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using ValteZo.Common;
using Xunit;

namespace CytaNex.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// A private static method looked up by name and invoked with no instance; any exception it
        /// throws arrives wrapped in TargetInvocationException.
        /// </summary>
        static object call(string method, params object[] args)
        {
            return typeof(EncSecu).GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }

        /// <summary>
        /// The .rpd file of the print designer's export (Form > FormReport > Grid) is written by wsm
        /// and read back by rsm, as its import does.
        /// </summary>
        [Fact]
        public void PrintTemplateWrittenByWsmReadsBackWhole()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement form = doc.CreateElement("Form");
            XmlElement report = doc.CreateElement("FormReport");
            report.SetAttribute("Caption", "销售出库单");
            report.SetAttribute("IsTempleteBill", "True");
            XmlElement grid = doc.CreateElement("Grid");
            for (int i = 0; i < 40; i++)
            {
                XmlElement cell = doc.CreateElement("Cell");
                cell.SetAttribute("Row", i.ToString());
                cell.SetAttribute("Field", "goodsName");
                cell.InnerText = "商品名称 " + i;
                grid.AppendChild(cell);
            }
            report.AppendChild(grid);
            form.AppendChild(report);
            doc.AppendChild(form);
            MemoryStream xml = new MemoryStream();
            // The declaration names utf-8, so the bytes passed to wsm are UTF-8 XML.
            doc.Save(xml);

            // A fresh GUID name keeps concurrent runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".rpd");
            try
            {
                call("wsm", xml.ToArray(), path);
                // The written file must not hold the element name as UTF-8 text, so its content is
                // not plain XML.
                Assert.DoesNotContain("FormReport", Encoding.UTF8.GetString(File.ReadAllBytes(path)));

                XmlDocument back = new XmlDocument();
                // The returned stream belongs to the caller and is disposed once loaded.
                using (Stream s = (Stream)call("rsm", path))
                {
                    back.Load(s);
                }
                // OuterXml includes the declaration, so the whole document must come back
                // unchanged, all 40 cells included.
                Assert.Equal(doc.OuterXml, back.OuterXml);
                Assert.Equal("销售出库单", back.SelectSingleNode("Form").ChildNodes[0].Attributes["Caption"].Value);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>A number held as text is shown in the number formats; other text as it is.</summary>
        [Fact]
        public void NumberFormatsShowNumbersHeldAsText()
        {
            // Expected values are built with the same format strings, so the test holds whatever
            // those strings are; text that is not a number comes back as it is.
            Assert.Equal(12.5m.ToString(DataFormat.GetFormat("NumAmount")), DataFormat.GetValue("NumAmount", "12.5"));
            Assert.Equal(0.5m.ToString(DataFormat.GetFormat("Percent")), DataFormat.GetValue("Percent", "0.5"));
            Assert.Equal("无", DataFormat.GetValue("NumAmount", "无"));
        }
    }
}
