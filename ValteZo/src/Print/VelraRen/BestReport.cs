/*
 * Holds a report definition and copies objects to and from XML attributes by reflection.
 * BestReport keeps a list of BestReportSource data sets, two string dictionaries, company info and
 * a print flag, and getDetailSource picks the detail set from that list. XmlNodeActionHelp reads
 * each public property tagged with NodeAttrib and writes it as an attribute named by the tag,
 * skipping values equal to the tag's default; colors go out as HTML text, rectangles through
 * RectangleConverter and images as base64. The read methods parse attribute text back by property
 * type, and WriteClassForNode falls back to a shared static rename table when an attribute name
 * matches no property.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data;

namespace ValteZo.Print.VelraRen
{
    public class BestReport : IBestReportAction
    {
        /// <summary>
        /// Starting with an empty list lets getDetailSource loop without a null check, unless a
        /// caller later assigns null through ReportSource.
        /// </summary>
        public BestReport()
        {
            _ReportSource = new List<BestReportSource>();
        }

        private XmlNode Node;
        public XmlNode ReportNode
        {
            get { return Node; }
            set { Node = value; }
        }

        private bool _hasChanged;
        public void Save()
        { }

        public bool HasChanged
        {
            get { return _hasChanged; }
            set { _hasChanged = value; }
        }

        private List<BestReportSource> _ReportSource;
        public List<BestReportSource> ReportSource
        {
            get { return _ReportSource; }
            set { _ReportSource = value; }
        }

        /// <summary>
        /// Returns the first non-null source whose IsDetail is true, in list order, and null when
        /// the list is empty or nothing is flagged; a null list makes the foreach throw
        /// NullReferenceException.
        /// </summary>
        public BestReportSource getDetailSource()
        {
            foreach (BestReportSource temp in _ReportSource)
            {
                if (temp != null)
                {
                    if (temp.IsDetail)
                    {
                        return temp;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Both dictionaries start empty, and the setters swap in the caller's instance rather than
        /// copying it.
        /// </summary>
        private Dictionary<string, string> _ReportVariableValue = new Dictionary<string, string>();
        public Dictionary<string, string> ReportVariableValue
        {
            set { _ReportVariableValue = value; }
            get { return _ReportVariableValue; }
        }

        private Dictionary<string, string> _ReportVariableName = new Dictionary<string, string>();
        public Dictionary<string, string> ReportVariableName
        {
            set { _ReportVariableName = value; }
            get { return _ReportVariableName; }
        }

        private CompanyInfo _company;

        public CompanyInfo company
        {
            get { return _company; }
            set { _company = value; }
        }

        /// <summary>
        /// Printing is allowed until a caller sets this to false.
        /// </summary>
        private bool _allowPrint=true;
        /// <summary>
        /// 是否允许打印
        /// </summary>
        public bool AllowPrint
        {
            get { return _allowPrint; }
            set { _allowPrint = value; }
        }
    }

    /// <summary>
    /// One named data set of a report: Columns starts empty, while dataView, Caption and IsDetail
    /// are public fields left for callers to fill.
    /// </summary>
    public class BestReportSource
    {
        public BestReportSource()
        {
            Columns = new Dictionary<string, FieldColumn>();
        }
        /// <summary>
        /// Keys are chosen by callers; nothing here ties a key to the FieldName of its FieldColumn.
        /// </summary>
        public Dictionary<string, FieldColumn> Columns { set; get; }

        public DataView dataView;
        public string Caption;
        /// <summary>
        /// 是否为主从表
        /// </summary>
        public bool IsDetail;
    }

    public class FieldColumn
    {
        public string FieldName { set; get; }

        public string Caption { set; get; }

        public string DisplayFormat { set; get; }
    }

	//格式化Xml 节点信息
	public class XmlNodeActionHelp
	{
		/// <summary>
		/// Keyed by the object's short type name, so any class named Cell in any namespace gets the
		/// Cell entry; built once on the first unmatched attribute and kept for all later calls.
		/// </summary>
		private static Dictionary<string,ClassMap> lsClsMaps;

		/// <summary>
		/// 通过类，新建Node
		/// </summary>
		public static XmlNode WriteNodeForClass(string name,object o,XmlDocument doc)
		{
			// The new element is not inserted into doc; the caller must append it where it
			// belongs.
			XmlNode node = doc.CreateElement(name);

			foreach(System.Reflection.PropertyInfo pi in o.GetType().GetProperties())
			{
				foreach(Attribute attrib in Attribute.GetCustomAttributes(pi))
				{
				        if(attrib is NodeAttrib)
				        {
					        NodeAttrib na = (NodeAttrib)attrib;
					        object ov = pi.GetValue(o,null);

					        // Defaults are compared with boxed Equals, so NodeAttrib("Width", 0)
					        // on an int property holding 0 writes nothing, but the same default on
					        // a float property holding 0f is written because Int32 and Single are
					        // never equal; break skips only the remaining attributes of this
					        // property.
					        if((na.Value == null && ov == null) || (na.Value!=null && na.Value.Equals(ov)))
						        break;

					        XmlAttribute xattr = doc.CreateAttribute(na.NodeName);

					        if(pi.PropertyType.Equals(typeof(System.Drawing.Color)))
					        {
						        // ToHtml keeps only the RGB part, so a color's alpha is not
						        // stored; a default given as the same HTML text suppresses the
						        // attribute.
						        string s = System.Drawing.ColorTranslator.ToHtml((System.Drawing.Color)ov);
						        if(na.Value != null && s.Equals(na.Value.ToString())){
							        break;
						        }
						
						        xattr.Value = s;
					        }
					        else if(pi.PropertyType.Equals(typeof(System.Drawing.Rectangle)))
					        {
						        System.Drawing.RectangleConverter rc = new System.Drawing.RectangleConverter();
						        // ConvertToString joins X, Y, Width and Height with the current
						        // culture's list separator, so the value reads back reliably only
						        // under the same culture.
						        xattr.Value = rc.ConvertToString(ov);
					        }
					        else if(pi.PropertyType.Equals(typeof(System.Drawing.Image)))
					        {
						        // A null image still appends the attribute with an empty value,
						        // which WriteClassForNode treats as no image.
						        System.Drawing.Image img = ov as System.Drawing.Image;
						        if(img!=null)
						        {
							        System.IO.MemoryStream ms = new System.IO.MemoryStream();
							        // Uses whichever encoder the system lists first, so the stored
							        // format depends on that list; quality 100 is passed as the
							        // encoder parameter.
							        System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[0];
							        System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

							        using(System.Drawing.Imaging.EncoderParameter myEncoderParameter=new System.Drawing.Imaging.EncoderParameter(myEncoder,100L)){
								        using(System.Drawing.Imaging.EncoderParameters myEncoderParameters=new System.Drawing.Imaging.EncoderParameters(1)){
									        myEncoderParameters.Param[0]=myEncoderParameter;
									        img.Save(ms,myImageCodecInfo,myEncoderParameters);
								        }
							        }

							        byte[] bt = ms.ToArray();
							        ms.Close();
							        string sImg = System.Convert.ToBase64String(bt);
							        xattr.Value = sImg;
						        }
					        }
					        else
					        {
						        // Any other type is stored through ToString, and a null value
						        // becomes an empty attribute.
						        xattr.Value = ov==null ? "":ov.ToString();
					        }

					        node.Attributes.Append(xattr);
				        }
				}
			}
			return node;			
		}

		/// <summary>
		/// 非Grid独有属性写Node
		/// 因为Grid的属性会引用模板的属性，如缩放比例的值，
		/// </summary>
		public static void WriteClassCustPropertyForNode(object o,XmlNode node)
		{
			// Only writable properties carrying NodeAttrib whose attribute exists on the node are
			// set; properties with no matching attribute keep their current values.
			foreach(System.Reflection.PropertyInfo pi in o.GetType().GetProperties())
			{
				if(pi.CanWrite)
				{
					foreach(Attribute attrib in Attribute.GetCustomAttributes(pi))
					{
						if(attrib is NodeAttrib)
						{
							NodeAttrib na = (NodeAttrib)attrib;
							XmlAttribute xattr = node.Attributes[na.NodeName];
							if(xattr!=null)
							{
								if(pi.PropertyType.Equals(typeof(System.Drawing.Rectangle)))
								{
									System.Drawing.RectangleConverter rc = new System.Drawing.RectangleConverter();
									pi.SetValue(o,rc.ConvertFromString(xattr.Value),null);
								}
								else if(pi.PropertyType.Equals(typeof(int)))
								{
									// Convert and Parse calls throw FormatException on text that
									// does not parse, and that exception ends the whole loop.
									pi.SetValue(o,System.Convert.ToInt32(xattr.Value),null);
								}
								else if(pi.PropertyType.Equals(typeof(float)))
								{
									pi.SetValue(o,System.Convert.ToSingle(xattr.Value),null);
								}
								else if(pi.PropertyType.Equals(typeof(System.Drawing.Color)))
								{
									pi.SetValue(o,System.Drawing.ColorTranslator.FromHtml(xattr.Value),null);
								}
								else if(pi.PropertyType.IsEnum)
								{
									pi.SetValue(o,System.Enum.Parse(pi.PropertyType,xattr.Value),null);
								}
								else if(pi.PropertyType.Equals(typeof(bool)))
								{
									pi.SetValue(o,bool.Parse(xattr.Value),null);
								}
								else if(pi.PropertyType.Equals(typeof(System.Drawing.Image)))
								{
									// An empty attribute value yields an empty stream, and
									// Image.FromStream throws on it.
									System.Drawing.Image img = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.Convert.FromBase64String(xattr.Value)),true,true);
									pi.SetValue(o,img,null);
								}
								else if(pi.PropertyType.Equals(typeof(DateTime)))
								{
									// DateTime.Parse uses the current culture, so dates written
									// under one culture may not read back under another.
									pi.SetValue(o,DateTime.Parse(xattr.Value),null);
								}
								else
								{
									// Covers string properties; for any other unlisted type the
									// string cannot be assigned and SetValue throws.
									pi.SetValue(o,xattr.Value,null);
								}
							}
						}
					}
				}
			}
		}

		
		/// <summary>
		/// 将class属性对应的NodeAttrib写入Node
		/// </summary>
		public static void WriteNodeForClass(object o,XmlNode node)
		{
			((XmlElement)node).RemoveAllAttributes();//移除所有属性

			// All attributes were removed just above, so a property now equal to its default
			// leaves no attribute behind instead of a stale one.
			foreach(System.Reflection.PropertyInfo pi in o.GetType().GetProperties())
			{
				foreach(Attribute attrib in Attribute.GetCustomAttributes(pi))
				{
					if(attrib is NodeAttrib)
					{
						NodeAttrib na = (NodeAttrib)attrib;
						object ov = pi.GetValue(o,null);

						if((na.Value == null && ov == null) || (na.Value!=null && na.Value.Equals(ov)))
							break;

						// After the removal an attribute can exist here only if an earlier
						// property in this loop used the same NodeName, in which case its value is
						// overwritten.
						XmlAttribute xmlatt = node.Attributes[na.NodeName];
						if(xmlatt==null)
						{
							xmlatt = node.OwnerDocument.CreateAttribute(na.NodeName);
							node.Attributes.Append(xmlatt);
						}
						
						if(pi.PropertyType.Equals(typeof(System.Drawing.Color)))
						{
							string s = System.Drawing.ColorTranslator.ToHtml((System.Drawing.Color)ov);
							if(s.Equals(na.Value)){
								break;
							}
						
							xmlatt.Value = s;
						}
						else if(pi.PropertyType.Equals(typeof(System.Drawing.Rectangle)))
						{
							System.Drawing.RectangleConverter rc = new System.Drawing.RectangleConverter();
							// Same culture-dependent text as in the other WriteNodeForClass
							// overload.
							xmlatt.Value = rc.ConvertToString(ov);
						}
						else if(pi.PropertyType.Equals(typeof(System.Drawing.Image)))
						{
							System.Drawing.Image img = ov as System.Drawing.Image;
							if(img!=null)
							{
								System.IO.MemoryStream ms = new System.IO.MemoryStream();
								// Same encoder choice as the overload above, so both write paths
								// produce the same bytes for one image.
								System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[0];
								System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

								using(System.Drawing.Imaging.EncoderParameter myEncoderParameter=new System.Drawing.Imaging.EncoderParameter(myEncoder,100L)){
									using(System.Drawing.Imaging.EncoderParameters myEncoderParameters=new System.Drawing.Imaging.EncoderParameters(1)){
										myEncoderParameters.Param[0]=myEncoderParameter;
										img.Save(ms,myImageCodecInfo,myEncoderParameters);
									}
								}

								byte[] bt = ms.ToArray();
								ms.Close();
								string sImg = System.Convert.ToBase64String(bt);
								xmlatt.Value = sImg;
							}
						}
						else
						{
							// A null value becomes an empty attribute, as in the other overload.
							xmlatt.Value = ov==null ? "":ov.ToString();
						}
					}
				}
			}	
		}


		/// <summary>
		/// 通过Node构建相应类
		/// </summary>
		public static void WriteClassForNode(object o,XmlNode node)
		{
			// Driven by the node's attributes rather than by NodeAttrib tags, so every attribute
			// whose name matches a writable property is applied, tagged or not.
			Type otype = o.GetType();
			foreach(XmlAttribute attr in node.Attributes)
			{
				// GetProperty matches case-sensitively; on a miss the rename table is tried, so on
				// a CommonVarCell object an attribute named CommonVarType sets the VarType
				// property.
				System.Reflection.PropertyInfo pi = otype.GetProperty(attr.Name);

                if (pi == null)
                {
                    ClassMap cm = new ClassMap();
                    // The table is filled only on the first miss, and its entries are fixed after
                    // that.
                    if (lsClsMaps == null)
                    {
                        lsClsMaps = new Dictionary<string, ClassMap>();

                        ClassMap cmtemp = new ClassMap();
                        cmtemp.Items.Add("ColumnDataType", "DataType");
                        lsClsMaps.Add("Cell", cmtemp);

                        cmtemp = new ClassMap();
                        cmtemp.Items.Add("ColumnDataType", "DataType");
                        lsClsMaps.Add("FieldCell", cmtemp);

                        cmtemp = new ClassMap();
                        cmtemp.Items.Add("ColumnDataType", "DataType");
                        lsClsMaps.Add("ReportVarCell", cmtemp);

                        cmtemp = new ClassMap();
                        cmtemp.Items.Add("ColumnDataType", "DataType");
                        cmtemp.Items.Add("CommonVarType", "VarType");
                        lsClsMaps.Add("CommonVarCell", cmtemp);

                        cmtemp = new ClassMap();
                        cmtemp.Items.Add("ColumnDataType", "DataType");
                        lsClsMaps.Add("VariableCell", cmtemp);

                        cmtemp = new ClassMap();
                        cmtemp.Items.Add("CommonVarType", "VarType");
                        lsClsMaps.Add("CellCommonVar", cmtemp);
                    }

                    if (lsClsMaps.ContainsKey(otype.Name))
                    {
                        if (lsClsMaps[otype.Name].Items.ContainsKey(attr.Name))
                        {
                            pi = otype.GetProperty(lsClsMaps[otype.Name].Items[attr.Name]);
                        }
                    }
                }

                // Attributes that match no property, or only a read-only one, are skipped without
                // error.
                if (pi != null && pi.CanWrite)
				{
					if(pi.PropertyType.Equals(typeof(System.Drawing.Rectangle)))
					{
						System.Drawing.RectangleConverter rc = new System.Drawing.RectangleConverter();
						pi.SetValue(o,rc.ConvertFromString(attr.Value),null);
					}
					else if(pi.PropertyType.Equals(typeof(int)))
					{
						pi.SetValue(o,System.Convert.ToInt32(attr.Value),null);
					}
					else if(pi.PropertyType.Equals(typeof(float)))
					{
						pi.SetValue(o,System.Convert.ToSingle(attr.Value),null);
					}
					else if(pi.PropertyType.Equals(typeof(System.Drawing.Color)))
					{
						pi.SetValue(o,System.Drawing.ColorTranslator.FromHtml(attr.Value),null);
					}
					else if(pi.PropertyType.IsEnum)
					{
						pi.SetValue(o,Enum.Parse(pi.PropertyType,attr.Value),null);
					}
					else if(pi.PropertyType.Equals(typeof(bool)))
					{
						pi.SetValue(o,bool.Parse(attr.Value),null);
					}
					else if(pi.PropertyType.Equals(typeof(System.Drawing.Image)))
					{
						byte[] bytes = System.Convert.FromBase64String(attr.Value);
                        // An empty value decodes to zero bytes and leaves the image property
                        // unchanged, matching the empty attribute written for a null image.
                        if (bytes.Length > 0)
                        {
                            System.Drawing.Image img = System.Drawing.Image.FromStream(new System.IO.MemoryStream(bytes), true, true);
                            pi.SetValue(o, img, null);
                        }
					}
                    else if (pi.PropertyType.Equals(typeof(DateTime)))
                    {
                        pi.SetValue(o, DateTime.Parse(attr.Value), null);
                    }
					else
					{
						// The raw text is assigned as is, which fits string properties.
						pi.SetValue(o,attr.Value,null);
					}
				}
			}
		}
	}


	/// <summary>
	/// Inherited = false means an override of a tagged property is not treated as tagged unless it
	/// repeats the attribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, Inherited = false)]
	public class CustomAttrib : Attribute
	{
		public CustomAttrib()
		{

		}	
	}	

	/// <summary>
	/// Marks a property for XML copying: name becomes the attribute name, and value is the default
	/// that suppresses writing when the property equals it.
	/// </summary>
	public class NodeAttrib : CustomAttrib{
		public NodeAttrib(string name,object value):base(){
			_nodeName = name;
			_value = value;
		}

		private string _nodeName;
		public string NodeName{
			set{
				_nodeName = value;
			}
			get{
				return _nodeName;
			}
		}

		/// <summary>
		/// Compared with Equals against the boxed property value, so its runtime type must match
		/// the property's type for the default to apply.
		/// </summary>
		private object _value;
		public object Value{
			set{
				_value = value;
			}
			get{
				return _value;
			}
		}
	}

    /// <summary>
    /// Marker attribute with no data; nothing in these classes reads it.
    /// </summary>
    public class RuntimeFormAttrib : Attribute
    {
        public RuntimeFormAttrib()
        {

        }
    }

    /// <summary>
    /// Carries a single string fixed at construction in the public PixName field.
    /// </summary>
    public class FormAttrib : Attribute
    {
        public string PixName;
        public FormAttrib(string pixName)
        {
            this.PixName = pixName;
        }
    }
}
