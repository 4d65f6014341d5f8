/*
 * Drives the program's start-up through its real forms. A script of steps answers each form as it
 * is shown; a step returns false for any form it does not handle. The steps fill in the sign-in
 * dialog, keep and close message boxes, and click main-window menu items. runMain wraps
 * MainService.execute and restores the globals the main window sets. Menu clicks are posted so
 * they run after the current step returns. The menu's routes are checked against the leaves read
 * from module.json and against the services ComponentUtils registers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalteZa.RuntimeCore.Docking;
using Newtonsoft.Json.Linq;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using CytaNex.menus;
using CytaNex.service;
using CytaNex.system;
using Xunit;
using static CytaNex.Tests.PrintTests;

namespace CytaNex.Tests
{
    /// <summary>
    /// The start as Program.Main runs it: the sign-in dialog, then MainService with its main window,
    /// menus and navigation page, and the Start menu's items (sign in again, change password, check
    /// for updates, exit), each answered from a script.
    /// </summary>
    [Collection("StandIn")]
    public class StartTests
    {
        /// <summary>
        /// Shared by every class in the StandIn collection, and xUnit runs those tests one after
        /// another, so one server serves them all in turn.
        /// </summary>
        readonly StandInFixture server;

        public StartTests(StandInFixture server)
        {
            this.server = server;
            // xUnit builds a new instance for each test, so this reset runs before every test and
            // undoes what an earlier test changed on the server.
            server.Reset();
        }

        /// <summary>
        /// Finds a control by Name among those all(f) yields; First throws when none matches, so a
        /// renamed control fails the step instead of being skipped.
        /// </summary>
        static T control<T>(Form f, string name) where T : Control
        {
            return all(f).OfType<T>().First(c => c.Name == name);
        }

        /// <summary>A script step: the sign-in dialog filled in and 登录 clicked.</summary>
        static Func<Form, bool> signIn(string user, string password)
        {
            // Returns false for any form other than frmLogin, so the step acts only on the sign-in
            // dialog.
            return f =>
            {
                if (!(f is frmLogin)) return false;
                control<TextBox>(f, "txtUserName").Text = user;
                control<TextBox>(f, "txtPassword").Text = password;
                click(f, "登录");
                return true;
            };
        }

        /// <summary>A script step: the text of a message box kept and the box answered.</summary>
        static Func<Form, bool> answer(List<string> texts)
        {
            return f =>
            {
                // Message boxes are recognised by their private msgbox_text field, read by
                // reflection; a form without that field gets false and is left alone.
                var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text == null) return false;
                texts.Add((string)text.GetValue(f));
                // Setting DialogResult on a modal form closes it, here with OK.
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>
        /// Walks the menu strip depth first: ComponentMenuItem entries are collected, and any other
        /// ToolStripMenuItem is searched as a submenu through its DropDownItems. Separators and
        /// other items are skipped. The result follows the menu's visual order, which the route
        /// comparison with seeded() relies on.
        /// </summary>
        static List<ComponentMenuItem> menuItems(ToolStripItemCollection items)
        {
            var found = new List<ComponentMenuItem>();
            foreach (ToolStripItem i in items)
            {
                if (i is ComponentMenuItem c) found.Add(c);
                else if (i is ToolStripMenuItem m) found.AddRange(menuItems(m.DropDownItems));
            }
            return found;
        }

        static PageComponentEnum component(ComponentMenuItem item)
        {
            // componentName is non-public, so it is read by reflection; if the property is
            // missing, GetProperty returns null and the call throws.
            return (PageComponentEnum)typeof(ComponentMenuItem).GetProperty("componentName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);
        }

        /// <summary>Clicks the main window's menu item (after the current step returns).</summary>
        static void menu(frmMdiMain main, string title)
        {
            // Matches on the visible caption, so if two items share a title the first one found
            // wins.
            ComponentMenuItem item = menuItems(main.menuStrip1.Items).First(i => i.Text == title);
            // Posted with BeginInvoke so the click runs from the message loop after the step
            // returns, along with any modal dialog it opens, instead of inside the step.
            main.BeginInvoke(new Action(item.PerformClick));
        }

        /// <summary>
        /// Runs MainService.execute (the main window, shown until 退出系统) with the steps, then
        /// puts back the globals the main window set, for the other test classes.
        /// </summary>
        static void runMain(params Func<Form, bool>[] steps)
        {
            // Captured before execute because the main window overwrites these globals; the
            // finally block restores them even when a step or assertion throws.
            Form mdi = CommonUtils.MdiForm, mainForm = SysGlobal.mainForm;
            DockPanel pane = CommonUtils.MdiDockPane;
            try
            {
                // The script stays in effect for the whole of execute, so every form opened from
                // the main window is answered by the same steps.
                using (script(steps)) new MainService().execute();
            }
            finally
            {
                CommonUtils.MdiForm = mdi;
                CommonUtils.MdiDockPane = pane;
                SysGlobal.mainForm = mainForm;
            }
        }

        /// <summary>
        /// Builds a final step that returns false until check accepts the main window, then leaves
        /// through 退出系统 so that runMain can return.
        /// </summary>
        static Func<Form, bool> exit(Func<frmMdiMain, bool> check)
        {
            return f =>
            {
                if (!(f is frmMdiMain main) || !check(main)) return false;
                menu(main, "退出系统");
                return true;
            };
        }

        /// <summary>The components of the stand-in's seeded menu modules, leaves in order.</summary>
        static List<string> seeded()
        {
            var found = new List<string>();
            // Declared null first so that the lambda assigned next can call itself for nested
            // items.
            Action<JArray> leaves = null;
            leaves = items =>
            {
                foreach (JObject m in items)
                {
                    // A node with a non-empty items array is a submenu and is descended into;
                    // anything else, including an empty items array, is a leaf and contributes its
                    // component string.
                    if (m["items"] is JArray sub && sub.Count > 0) leaves(sub);
                    else found.Add((string)m["component"]);
                }
            };
            // Reads module.json from the test output folder; each top-level module contributes its
            // leaves in file order.
            foreach (JObject module in JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "records", "module.json"))))
                leaves((JArray)module["items"]);
            return found;
        }

        [Fact]
        public void SignInRefusesAWrongPasswordThenOpensTheMainWindow()
        {
            // Cleared so the assertion on User.name below can only pass if the sign-in dialog set
            // it.
            SysGlobal.User = null;
            var texts = new List<string>();
            DialogResult result;
            // The steps run in this order: the wrong password, the error box it raises (its text
            // kept), and then the right password, after which the dialog closes with OK.
            using (script(signIn("admin", "wrong"), answer(texts), signIn("admin", "admin")))
            {
                result = new frmLogin().ShowDialog();
            }
            Assert.Equal(new[] { "用户名或密码错误！" }, texts);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("管理员", SysGlobal.User.name);

            frmMdiMain shown = null;
            bool globals = false;
            List<PageComponentEnum> routes = null;
            Form page = null;
            runMain(
                f =>
                {
                    if (!(f is frmMdiMain main)) return false;
                    shown = main;
                    // Checked inside the step, while the main window is still open, because
                    // runMain restores these globals afterwards.
                    globals = SysGlobal.mainForm == main && CommonUtils.MdiForm == main && CommonUtils.MdiDockPane.FindForm() == main;
                    // Captured in menu order for the comparison with seeded() below.
                    routes = menuItems(main.menuStrip1.Items).Select(component).ToList();
                    menu(main, "部门");
                    return true;
                },
                f =>
                {
                    // Only a list page whose MDI parent is this main window counts; any other form
                    // is passed over.
                    if (!(f is frmListBase) || f.MdiParent != shown) return false;
                    page = f;
                    menu(shown, "退出系统");
                    return true;
                });

            Assert.True(globals);
            Assert.Contains("示例商贸有限公司", shown.Text);
            Assert.Contains("管理员", shown.Text);
            // every leaf of the seeded menu modules is a menu item with its route
            Assert.Equal(seeded(), routes.Select(r => r.ToString()).ToList());
            // ComponentUtils keeps its route-to-service map in a private Services field, read here
            // by reflection; every menu route must be a key in it.
            var known = (IDictionary)typeof(ComponentUtils).GetField("Services", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ComponentUtils.getUtils());
            Assert.Empty(routes.Where(r => !known.Contains(r)));
            // the menu item's page opened docked in the main window
            Assert.NotNull(page);
            Assert.Equal("部门", page.Text);
        }

        [Fact]
        public void ReLoginSwitchesToTheSecondUser()
        {
            // Starts signed in as the default user, whom the step through 重新登录 replaces.
            server.SignIn();
            string title = null;
            int items = 0;
            List<string> disabled = null;
            runMain(
                f =>
                {
                    if (!(f is frmMdiMain main)) return false;
                    menu(main, "重新登录");
                    return true;
                },
                signIn("sales", "123456"),
                exit(main =>
                {
                    // Returns false until the title changes to the second user's name, so exit
                    // waits for the window to follow the re-login.
                    if (!main.Text.Contains("张三")) return false;
                    title = main.Text;
                    items = menuItems(main.menuStrip1.Items).Count;
                    // Keeps the components of the disabled items, so the assertion sees exactly
                    // which routes the role blocks.
                    disabled = menuItems(main.menuStrip1.Items).Where(i => !i.Enabled).Select(i => component(i).ToString()).ToList();
                    return true;
                }));
            Assert.Equal("张三", SysGlobal.User.name);
            Assert.Contains("张三", title);
            // Disabled items are still listed, so the count equals every seeded leaf.
            Assert.Equal(seeded().Count, items);
            // the menus follow the role: 业务员 may not view the purchase detail report
            Assert.Equal(new[] { "REPPURCHASEDETAIL" }, disabled);
        }

        [Fact]
        public void ChangedPasswordSignsInAndTheOldOneNoLonger()
        {
            server.SignIn();
            var texts = new List<string>();
            // The steps open 修改密码, fill in and confirm the form, and keep the success box's text.
            // The last step exits only once none of the main window's owned dialogs is visible.
            runMain(
                f =>
                {
                    if (!(f is frmMdiMain main)) return false;
                    menu(main, "修改密码");
                    return true;
                },
                f =>
                {
                    if (!(f is frmModifyPwd)) return false;
                    control<TextBox>(f, "txtOldPassword").Text = "admin";
                    control<TextBox>(f, "txtNewPassword").Text = "n3w";
                    control<TextBox>(f, "txtConfirm").Text = "n3w";
                    click(f, "确定");
                    return true;
                },
                answer(texts),
                exit(main => !main.OwnedForms.Any(o => o.Visible)));
            Assert.Equal(new[] { "密码修改成功，下次登录请使用新密码！" }, texts);
            // login returns null on success and the error text otherwise, as these two assertions
            // expect.
            Assert.Null(frmLogin.login("admin", "n3w", null));
            Assert.Equal("用户名或密码错误！", frmLogin.login("admin", "admin", null));
        }

        /// <summary>A build below the company's minimum version is offered the update and opens no main window.</summary>
        [Fact]
        public void ABuildBelowTheMinimumVersionOpensNoMainWindow()
        {
            // Raising minVer on every company record makes the running build count as too old.
            server.Records("company").ForEach(c => c["minVer"] = "9.999");
            server.SignIn();
            bool offered = false, opened = false;
            runMain(f =>
            {
                // Runs before the type test, so every form offered to this step is checked for
                // being the main window, not just the update dialog.
                opened |= f is frmMdiMain;
                if (!(f is frmUpdate)) return false;
                offered = true;
                // The script has no exit step, so closing the update dialog must be enough for
                // execute to return.
                click(f, "关闭");
                return true;
            });
            Assert.True(offered);
            Assert.False(opened);
        }

        [Fact]
        public void UpdateSaysTheVersionIsCurrent()
        {
            server.SignIn();
            string info = null;
            // Starts as true so the assertion fails if the update dialog was never reached and the
            // button never read.
            bool canUpdate = true;
            runMain(
                f =>
                {
                    if (!(f is frmMdiMain main)) return false;
                    menu(main, "检查更新");
                    return true;
                },
                f =>
                {
                    if (!(f is frmUpdate)) return false;
                    info = control<Label>(f, "lblInfo").Text;
                    canUpdate = control<Button>(f, "btnUpdate").Enabled;
                    click(f, "关闭");
                    return true;
                },
                exit(main => true));
            Assert.Equal("当前已是最新版本！", info);
            Assert.False(canUpdate);
        }
    }
}
