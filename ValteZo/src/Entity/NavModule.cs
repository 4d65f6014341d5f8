/*
 * Navigation page model. NavModule picks a container by layout type and fills it with buttons and
 * groups, NavButton builds an image label at a fixed position, and NavGroupItem opens the page
 * that a menu entry points to. Images are looked up in the ResourceManager handed to LoadLayout or
 * generalControl, by name with any ".png" removed, in the resource culture. Execute parses the
 * component string into a PageComponentEnum and gets its service from the global menu action.
 * Depending on the permission, and on whether it is a list service, it then creates a new form or
 * runs the service.
 */
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Properties;
using CalteZa.RuntimeCore;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace ValteZo.Entity
{
    public class NavModule
    {
        /// <summary>
        /// Created by LoadLayout and null before that call.
        /// </summary>
        public INavContainer container;
        public String title { get; set; }
        public bool isDefault { get; set; }
        public String imageLevel { get; set; }
        public String imageOver { get; set; }
        public NavType navType { get; set; }
        public String backImage { get; set; }

        public List<NavGroup> groups { get; set; }

        public List<NavButton> buttons { get; set; }

        /// <summary>
        /// Set by LoadLayout and read by getImage, so getImage only works after LoadLayout has run.
        /// </summary>
        ResourceManager resourceManager = null;

        /// <summary>
        /// CenterRight selects NavContainer1, CenterBorder selects NavContainer2, and any other
        /// type the default NavContainer. Buttons are loaded before groups. A named background
        /// image is drawn unscaled from the top-left corner.
        /// </summary>
        public void LoadLayout(ResourceManager rm) {
            resourceManager = rm;
            if (navType.Equals(NavType.CenterRight)) {
                container = new NavContainer1();
            }
            else if (navType.Equals(NavType.CenterBorder)) {
                container = new NavContainer2();
            }
            else {
                container = new NavContainer();
            }
            container.LoadButtons(this.buttons, rm);
            container.LoadGroups(groups);
            if (!String.IsNullOrEmpty(backImage)) {
                container.Designer.BackgroundImage = getImage(backImage);
                container.Designer.BackgroundImageLayout = ImageLayout.None;
            }
        }

        /// <summary>
        /// Removing ".png" lets a file name such as "home.png" match the resource key "home". The
        /// cast expects a bitmap resource.
        /// </summary>
        private Image getImage(String id)
        {
            return (Bitmap)resourceManager.GetObject(id.Replace(".png", ""), Resources.Culture);
        }
    }


    public class NavGroup
    {
        /// <summary>
        /// 标题文本，如果为空则没有
        /// </summary>
        public String title
        {
            get;set;
        }

        /// <summary>
        /// 分类里面的项目
        /// </summary>
        public List<NavGroupItem> items
        {
            get;set;
        }

    }

    public class NavGroupItem{

        /// <summary>
        /// 标题文本
        /// </summary>
        public String title { get; set; }

        /// <summary>
        /// 页面组件数据定义id
        /// </summary>
        public String component { get; set; }
        /// <summary>
        /// 编码列
        /// </summary>
        public String code { get; set; }

        /// <summary>
        /// 执行权限新增，编辑或返回
        /// </summary>
        public Permission permission { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool enabled { get; set; }


        /// <summary>
        /// 是否采用模式窗口
        /// </summary>
        public bool isDialog { get; set; }
        /// <summary>
        /// Does nothing when component is empty. Otherwise the name is resolved through
        /// PageComponentEnum, and Enum.Parse throws on a name that is not a member.
        /// </summary>
        public void Execute()
        {
            if (String.IsNullOrEmpty(component))
            {
                return;
            }
            Form form = null;
            foreach (Form sub in CommonUtils.MdiForm.MdiChildren)
            {
            }
            if (form != null)
            {
                if (isDialog)
                {
                    form.ShowDialog();
                }
                else if (CommonUtils.MdiDockPane != null)
                {
                    form.Activate();
                }
                else
                {
                    form.Show();
                    form.WindowState = FormWindowState.Maximized;
                    form.Activate();
                }
            }
            else {
                PageComponentEnum pageComponent = (PageComponentEnum) Enum.Parse(typeof(PageComponentEnum), this.component);
                Service.Base.IServiceBase service = SysGlobal.menuAction.getService(pageComponent);
                // A component with no registered service does nothing.
                if (service != null)
                {
                    // The New permission on a list service opens its edit form for a new record
                    // directly. Every other case runs the service, and list services go through
                    // executeAnsy.
                    if (permission == Permission.New)
                    {
                        if (service is Service.Base.ListServiceBase)
                        {
                            ((Service.Base.ListServiceBase)service).getListAdpter().editService.createForm();
                        }
                        else {
                            service.execute(isDialog);
                        }
                    }
                    else {
                        if (service is Service.Base.ListServiceBase)
                        {
                            ((Service.Base.ListServiceBase)service).executeAnsy(isDialog);
                        }
                        else
                        {
                            service.execute(isDialog);
                        }
                        
                    }
                }
            }
        }

    }

    public class NavButton
    {
        /// <summary>
        /// JsonIgnore keeps the generated label out of JSON. The label is rebuilt by
        /// generalControl.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        DesignLabel Control;

        ResourceManager resourceManager = null;

        public String title { get; set; }

        public String image { get; set; }

       
        public int x { get; set; }

        public int y { get; set; }

        public int width { get; set; }

        public int height { get; set; }

        public String component { get; set; }

        public String code { get; set; }


        public bool isDialog { get; set; }

        public Permission permission { get; set; }

        public bool enabled { get; set; }

        private Image getImage(String id)
        {
            return (Bitmap)resourceManager.GetObject(id.Replace(".png", ""), Resources.Culture);
        }

        /// <summary>
        /// Creates a new DesignLabel on each call and links it back to this button. The caption
        /// sits at the bottom and the image at the top, and the bounds come from x, y, width and
        /// height. Without an image, both the label and its inner label are made transparent.
        /// </summary>
        public DesignLabel generalControl(ResourceManager rm) {
            resourceManager = rm;
            Control = new DesignLabel();
            Control.navButton = this;
            Control.Caption = title;
            Control.TextAlign = ContentAlignment.BottomCenter;
            Control.ImageAlign = ContentAlignment.TopCenter;
            Control.Location = new System.Drawing.Point(x,y);
            Control.Size = new System.Drawing.Size(width,height);
            if (String.IsNullOrEmpty(image))
            {
                Control.BackColor = Color.Transparent;
                Control.lblLabel.BackColor = Color.Transparent;
            }
            else {
                Control.Image = getImage(image);
            }
            return Control;
        }
    }
}
