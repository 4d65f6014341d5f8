/*
 * Dialog for entering the quantity and prices of one goods line. The constructor fills the
 * read-only goods boxes and starting prices from a parent row dictionary, loads price options from
 * a web API into a context menu, and picks one of two pricing modes: tax-inclusive price when
 * defTax is above zero, otherwise unit price with discount. Edits to quantity, price, discount,
 * discount price, tax rate or amount run TextChanged handlers that recompute the other boxes. Four
 * shared handle flags, plus detaching and reattaching handlers, keep one recalculation from
 * setting off another. fillRow copies the results back into a row dictionary.
 */
using ValteZo;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.entity;
using CytaNex.entity.System;
using CytaNex.entity.Vo;
using CytaNex.enums;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.trans {
    public partial class frmInputGoodsQty : Form {
        /// <summary>
        /// Goods row the dialog was opened for. It supplies the display text, the starting and last
        /// prices and the API query, and btOK_Click reads it again to restore prices.
        /// </summary>
        private Dictionary<string, Object> parentRow;
        private Object m_object_id;
        private Object m_object_name;
        private bool hasDiscount;
        private bool hasTax;
        /// <summary>
        /// Any value above zero switches the dialog into tax-inclusive mode, where txtTaxPrice
        /// drives the other prices. Zero or below keeps unit-price mode.
        /// </summary>
        private decimal defTax;
        /// <summary>
        /// Set while txtAmount_TextChanged works back from a typed amount. This makes the
        /// recalculation it triggers leave that amount alone instead of rewriting it from the new
        /// price.
        /// </summary>
        private bool UnHandleAmount;
        private PriceType priceType;
        /// <summary>
        /// Any handler clears all four flags while it writes derived values and sets them again at
        /// its end. Each handler returns early when its own flag is false, which blocks re-entry
        /// from the TextChanged events raised by its own writes.
        /// </summary>
        private bool handleTaxPrice = true;
        private bool handleUnitPrice = true;
        private bool handleDiscountPrice = true;
        private bool handleAmount = true;
        /// <summary>
        /// setPriceInfoContextMenu fills this with one item per price option. Its Enabled value
        /// also decides whether F3 opens it.
        /// </summary>
        private ContextMenuStrip cmsPrice = new ContextMenuStrip();

        public frmInputGoodsQty() {
            InitializeComponent();
            CommonUtils.DecimalHandle(this.txtQty);
            CommonUtils.DecimalHandle(this.txtUnitPrice);
            CommonUtils.DecimalHandle(this.txtDiscount);
            CommonUtils.DecimalHandle(this.txtDiscountPrice);
            CommonUtils.DecimalHandle(this.txtTaxRate);
            CommonUtils.DecimalHandle(this.txtTaxAmt);
        }

        /// <summary>
        /// In tax mode this first rebuilds the unit price from the tax price. A tax price of 113 at
        /// rate 0.13 gives discount price 100, and discount 0.8 then gives unit price 125. Both
        /// paths end by setting discount price to unit price times discount, here 125 × 0.8 = 100.
        /// </summary>
        private void txtDiscount_TextChanged(object sender, EventArgs e) {
            // Detaching these two handlers stops the text writes below from firing them again;
            // they are reattached at the end.
            txtDiscount.TextChanged -= new System.EventHandler(txtDiscount_TextChanged);
            txtDiscountPrice.TextChanged -= new System.EventHandler(txtDiscountPrice_TextChanged);

            decimal amt;
            if (pelTax.Visible) {
                //含税单价
                decimal taxPrice = CommonUtils.cDecimal(txtTaxPrice.Text);
                decimal taxRate = CommonUtils.cDecimal(txtTaxRate.Text);

                //折后价
                decimal discountPrice = taxPrice / (1 + taxRate);

                txtDiscountPrice.Text = discountPrice.ToString();

                // A zero discount skips the division and leaves the unit price as it was.
                if (CommonUtils.cDecimal(txtDiscount.Text) != 0) {
                    txtUnitPrice.Text = DataFormat.getUnitPrice(CommonUtils.cDecimal(txtDiscountPrice.Text) / CommonUtils.cDecimal(txtDiscount.Text));
                    
                }
            }

            amt = CommonUtils.cDecimal(txtUnitPrice.Text) * CommonUtils.cDecimal(txtDiscount.Text);


            txtDiscountPrice.Text = DataFormat.getAmount(amt);

            txtDiscount.TextChanged += new System.EventHandler(txtDiscount_TextChanged);
            txtDiscountPrice.TextChanged += new System.EventHandler(txtDiscountPrice_TextChanged);
        }

        /// <summary>
        /// parentRow is read through its indexer for goodsNum, goodsName, spec, brandName, tax,
        /// taxPrice, unitPrice, discount, goodsId and goodsUnitId. A missing key throws from the
        /// dictionary.
        /// </summary>
        public frmInputGoodsQty(PriceType priceType, Dictionary<string, Object> parentRow, Object object_id, string object_name,
            bool hasDiscount, bool hasTax, decimal defTax, bool priceReadOnly, bool discReadOnly, bool amtVisiable, Object invoiceType) : this() {
            this.defTax = defTax;
            this.m_object_id = object_id;
            this.m_object_name = object_name;
            txtGoodsNum.Text = CommonUtils.cString(parentRow["goodsNum"]);
            txtNameSpec.Text = CommonUtils.cString(parentRow["goodsName"]) + " " + CommonUtils.cString(parentRow["spec"]);
            txtBrand.Text = CommonUtils.cString(parentRow["brandName"]);
            txtQty.Text = "1";


            this.hasDiscount = hasDiscount;
            this.hasTax = hasTax;
            if (defTax > 0) {
                // The row's own tax rate wins over defTax when it is not null.
                txtTaxRate.Text = parentRow["tax"] == null ? defTax.ToString() : CommonUtils.cDecimal(parentRow["tax"]).ToString();
                txtTaxPrice.Text = DataFormat.getUnitPrice(CommonUtils.cDecimal(parentRow["taxPrice"]));
            } else {
                txtUnitPrice.Text = DataFormat.getUnitPrice(CommonUtils.cDecimal(parentRow["unitPrice"]));
                txtTaxRate.Text = defTax.ToString("0.00");
            }
            // Without discounts the factor is fixed at 1, so discount price equals unit price.
            if (hasDiscount) {
                txtDiscount.Text = CommonUtils.cDecimal(parentRow["discount"]).ToString("0.00##############");
            } else {
                txtDiscount.Text = "1";
            }

            if (priceReadOnly) {
                this.txtUnitPrice.ReadOnly = true;
            }
            if (discReadOnly) {
                this.txtDiscount.ReadOnly = true;
                this.txtDiscountPrice.ReadOnly = true;
            }

            // The read-only state of the price and discount boxes comes from these assignments,
            // unless the permission checks further down override it.
            this.txtUnitPrice.ReadOnly = priceReadOnly;
            this.txtDiscountPrice.ReadOnly = discReadOnly;
            this.txtDiscount.ReadOnly = discReadOnly;
            lblPriceInfo.Visible = amtVisiable;
            this.cmsPrice.Enabled = amtVisiable;
            this.pelDiscount.Visible = hasDiscount;
            this.pelAmt.Visible = amtVisiable;

            // This must be set before setPriceInfoContextMenu runs, because that method reads
            // goodsId and goodsUnitId from this field.
            this.parentRow = parentRow;


            this.pelTax.Visible = hasTax;
            setPriceInfoContextMenu(object_id, object_name, priceType, invoiceType);

            // Tax mode puts txtTaxPrice at the same spot as txtUnitPrice and hides the unit and
            // discount price boxes. The direct call computes the derived values once. Its reattach
            // step also attaches TaxPrice_TextChanged to the input boxes, so later edits run
            // through it.
            if (defTax > 0) {
                lblPrice.Text = "含税价";
                txtTaxPrice.Visible = true;
                txtUnitPrice.Visible = false;
                txtDiscountPrice.Visible = false;
                lblDiscountPrice.Visible = false;
                TaxPrice_TextChanged(null, null);
            } else {
                UnitPrice_TextChanged(null, null);
            }

            // For Sales and Purchase, the user's modify permission replaces the read-only flags
            // set above. Sales leaves the discount boxes as discReadOnly set them, while Purchase
            // locks them too. Other skips these checks.
            if (priceType == PriceType.Sales) {
                bool priceModify = MainService.canAccess(FunctionEnum.SellPrice, FunctionPermission.acl.Modify);
                txtUnitPrice.ReadOnly = !priceModify;
                txtTaxRate.ReadOnly = !priceModify;
                txtTaxPrice.ReadOnly = !priceModify;
                txtAmount.ReadOnly = !priceModify;
                if (!priceModify) {
                    this.lblPriceInfo.Enabled = false;
                }
            } else if (priceType == PriceType.Purchase) {
                bool priceModify = MainService.canAccess(FunctionEnum.BuyPrice, FunctionPermission.acl.Modify);
                txtUnitPrice.ReadOnly = !priceModify;
                txtDiscount.ReadOnly = !priceModify;
                txtDiscountPrice.ReadOnly = !priceModify;
                txtTaxRate.ReadOnly = !priceModify;
                txtTaxPrice.ReadOnly = !priceModify;
                txtAmount.ReadOnly = !priceModify;
                if (!priceModify) {
                    this.lblPriceInfo.Enabled = false;
                }
            }
            // F3 follows the label, which the permission check may have disabled.
            this.cmsPrice.Enabled = this.lblPriceInfo.Enabled;
        }

        /// <summary>
        /// When the price panel is hidden the user can only change quantity. Prices are therefore
        /// restored from parentRow and recomputed for the new quantity. The flags stay cleared
        /// while restoring so the writes trigger no handler midway, then are set so the explicit
        /// call passes its guard.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e) {
            if (!pelAmt.Visible) {
                handleAmount = false;
                handleDiscountPrice = false;
                handleUnitPrice = false;
                handleTaxPrice = false;
                if (hasDiscount) {
                    this.txtDiscount.Text = CommonUtils.cDecimal(this.parentRow["discount"]).ToString("0.00##############");
                } else {
                    this.txtDiscount.Text = "1";
                }
                if (defTax > 0) {
                    txtTaxRate.Text = parentRow["tax"] == null ? defTax.ToString() : CommonUtils.cDecimal(parentRow["tax"]).ToString();

                    var taxPrice = DataFormat.getUnitPrice(CommonUtils.cDecimal(this.parentRow["taxPrice"]));
                    txtTaxPrice.Text = taxPrice;
                    handleAmount = true;
                    handleDiscountPrice = true;
                    handleUnitPrice = true;
                    handleTaxPrice = true;
                    TaxPrice_TextChanged(null, null);
                } else {
                    txtUnitPrice.Text = DataFormat.getUnitPrice(CommonUtils.cDecimal(this.parentRow["unitPrice"]));
                    txtTaxRate.Text = defTax.ToString("0.00");

                    handleAmount = true;
                    handleDiscountPrice = true;
                    handleUnitPrice = true;
                    handleTaxPrice = true;
                    UnitPrice_TextChanged(null, null);
                }
            }
            // Setting DialogResult closes a form shown with ShowDialog and returns OK to its
            // caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>Writes the entered quantity and prices into a bill line.</summary>
        public void fillRow(Dictionary<string, Object> row) {
            // Every key is written in both modes; hidden boxes contribute the text last computed
            // into them.
            row["qty"] = CommonUtils.cDecimal(txtQty.Text);
            row["unitPrice"] = CommonUtils.cDecimal(txtUnitPrice.Text);
            row["discount"] = CommonUtils.cDecimal(txtDiscount.Text);
            row["tax"] = CommonUtils.cDecimal(txtTaxRate.Text);
            row["taxPrice"] = CommonUtils.cDecimal(txtTaxPrice.Text);
            row["discountPrice"] = CommonUtils.cDecimal(txtDiscountPrice.Text);
            row["amount"] = CommonUtils.cDecimal(txtAmount.Text);
        }

        /// <summary>
        /// Tax-mode recalculation. With qty 2, tax price 113, rate 0.13 and discount 0.8, it gives
        /// amount 226, discount price 100, unit price 125 and tax amount 2 × 100 × 0.13 = 26.
        /// </summary>
        private void TaxPrice_TextChanged(object sender, EventArgs e) {
            if (!handleTaxPrice) {
                return;
            }
            handleAmount = false;
            handleDiscountPrice = false;
            handleUnitPrice = false;
            handleTaxPrice = false;
            // A freshly created delegate removes the attached one because delegate equality
            // compares target and method. Removing one that is not attached does nothing.
            this.txtQty.TextChanged -= new System.EventHandler(TaxPrice_TextChanged);
            this.txtTaxPrice.TextChanged -= new System.EventHandler(TaxPrice_TextChanged);
            this.txtDiscount.TextChanged -= new System.EventHandler(TaxPrice_TextChanged);
            this.txtTaxRate.TextChanged -= new System.EventHandler(TaxPrice_TextChanged);
            this.txtAmount.TextChanged -= new System.EventHandler(txtAmount_TextChanged);

            // This step is skipped when called from txtAmount_TextChanged, so the typed amount
            // stays.
            if (!UnHandleAmount) {
                decimal amt = CommonUtils.cDecimal(txtQty.Text) * CommonUtils.cDecimal(txtTaxPrice.Text);
                txtAmount.Text = DataFormat.getAmount(amt);
            }

            // With a zero discount, both discount price and unit price keep their old text.
            if (CommonUtils.cDecimal(txtDiscount.Text) != 0) {
                decimal taxPrice = CommonUtils.cDecimal(txtTaxPrice.Text);
                decimal taxRate = CommonUtils.cDecimal(txtTaxRate.Text);

                //折后价
                decimal discountPrice = taxPrice / (1 + taxRate);
                txtDiscountPrice.Text = discountPrice.ToString();

                //不含税单价
                decimal unitPrice = discountPrice / CommonUtils.cDecimal(txtDiscount.Text);
                txtUnitPrice.Text = unitPrice.ToString();
            }

            // Tax amount is computed from the pre-tax discount price, not from the tax-inclusive
            // price.
            this.txtTaxAmt.Text = DataFormat.getAmount(CommonUtils.cDecimal(txtQty.Text) * CommonUtils.cDecimal(txtDiscountPrice.Text) * CommonUtils.cDecimal(txtTaxRate.Text));
            this.txtQty.TextChanged += new System.EventHandler(TaxPrice_TextChanged);
            this.txtTaxPrice.TextChanged += new System.EventHandler(TaxPrice_TextChanged);
            this.txtDiscount.TextChanged += new System.EventHandler(TaxPrice_TextChanged);
            this.txtTaxRate.TextChanged += new System.EventHandler(TaxPrice_TextChanged);
            this.txtAmount.TextChanged += new System.EventHandler(txtAmount_TextChanged);
            handleAmount = true;
            handleDiscountPrice = true;
            handleUnitPrice = true;
            handleTaxPrice = true;
        }

        /// <summary>
        /// Unit-price-mode recalculation. With qty 3, unit price 10 and discount 0.9, it gives
        /// amount 27, discount price 9, tax price 9 and tax rate 0.
        /// </summary>
        private void UnitPrice_TextChanged(object sender, EventArgs e) {
            if (!handleUnitPrice) {
                return;
            }
            handleAmount = false;
            handleDiscountPrice = false;
            handleUnitPrice = false;
            handleTaxPrice = false;

            this.txtQty.TextChanged -= new System.EventHandler(UnitPrice_TextChanged);
            this.txtUnitPrice.TextChanged -= new System.EventHandler(UnitPrice_TextChanged);
            this.txtDiscount.TextChanged -= new System.EventHandler(UnitPrice_TextChanged);
            this.txtDiscountPrice.TextChanged -= new System.EventHandler(txtDiscountPrice_TextChanged);
            this.txtAmount.TextChanged -= new System.EventHandler(txtAmount_TextChanged);

            if (!UnHandleAmount) {
                decimal amt = CommonUtils.cDecimal(txtQty.Text) * CommonUtils.cDecimal(txtUnitPrice.Text) * CommonUtils.cDecimal(txtDiscount.Text);
                txtAmount.Text = DataFormat.getAmount(amt);
            }

            decimal price = CommonUtils.cDecimal(txtDiscount.Text) * CommonUtils.cDecimal(txtUnitPrice.Text);
            txtDiscountPrice.Text = DataFormat.getUnitPrice(price);
            // The tax price mirrors the discount price and the rate is forced to zero, so fillRow
            // stores no tax in this mode.
            txtTaxPrice.Text = txtDiscountPrice.Text;
            txtTaxRate.Text = "0";

            this.txtQty.TextChanged += new System.EventHandler(UnitPrice_TextChanged);
            this.txtUnitPrice.TextChanged += new System.EventHandler(UnitPrice_TextChanged);
            this.txtDiscount.TextChanged += new System.EventHandler(UnitPrice_TextChanged);
            this.txtDiscountPrice.TextChanged += new System.EventHandler(txtDiscountPrice_TextChanged);
            this.txtAmount.TextChanged += new System.EventHandler(txtAmount_TextChanged);
            handleAmount = true;
            handleDiscountPrice = true;
            handleUnitPrice = true;
            handleTaxPrice = true;
        }

        /// <summary>
        /// Derives the discount from a typed discount price. Unit price 10 and discount price 8
        /// give discount 0.8, and qty 5 gives amount 40. A zero unit price or a zero ratio sets the
        /// discount to 1.
        /// </summary>
        private void txtDiscountPrice_TextChanged(object sender, EventArgs e) {
            if (!handleDiscountPrice) {
                return;
            }
            handleAmount = false;
            handleDiscountPrice = false;
            handleUnitPrice = false;
            handleTaxPrice = false;
            this.txtQty.TextChanged -= new System.EventHandler(UnitPrice_TextChanged);
            this.txtUnitPrice.TextChanged -= new System.EventHandler(UnitPrice_TextChanged);
            this.txtDiscount.TextChanged -= new System.EventHandler(UnitPrice_TextChanged);
            // The amount handler stays attached here; the cleared handleAmount flag keeps it from
            // acting on the amount written below.
            this.txtDiscountPrice.TextChanged -= new System.EventHandler(txtDiscountPrice_TextChanged);

            decimal rate;
            rate = 0;
            if (CommonUtils.cDecimal(txtUnitPrice.Text) != 0) {
                rate = CommonUtils.cDecimal(txtDiscountPrice.Text) / CommonUtils.cDecimal(txtUnitPrice.Text);
            }

            if (rate == 0) {
                txtDiscount.Text = "1";
            } else {
                txtDiscount.Text = rate.ToString();
            }

            if (!UnHandleAmount) {
                decimal amt = CommonUtils.cDecimal(txtQty.Text) * CommonUtils.cDecimal(txtDiscountPrice.Text);
                txtAmount.Text = DataFormat.getAmount(amt);
            }
            this.txtDiscountPrice.TextChanged += new System.EventHandler(txtDiscountPrice_TextChanged);
            this.txtQty.TextChanged += new System.EventHandler(UnitPrice_TextChanged);
            this.txtUnitPrice.TextChanged += new System.EventHandler(UnitPrice_TextChanged);
            this.txtDiscount.TextChanged += new System.EventHandler(UnitPrice_TextChanged);
            handleAmount = true;
            handleDiscountPrice = true;
            handleUnitPrice = true;
            handleTaxPrice = true;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
        }

        /// <summary>
        /// Works backwards from a typed amount to a price: amount 100 over qty 4 gives 25. A zero
        /// quantity returns before dividing. The tax branch, taken when a tax rate is set, wins over the
        /// discount branch.
        /// </summary>
        private void txtAmount_TextChanged(object sender, EventArgs e) {
            if (!handleAmount) {
                return;
            }
            if (CommonUtils.cDecimal(txtQty.Text) == 0) {
                return;
            }
            handleAmount = false;
            handleDiscountPrice = false;
            handleUnitPrice = false;
            handleTaxPrice = false;
            txtAmount.TextChanged -= new System.EventHandler(txtAmount_TextChanged);
            // This is set before the price write so the recalculation below keeps the typed
            // amount.
            UnHandleAmount = true;
            if (defTax > 0) {
                this.txtTaxPrice.TextChanged -= new System.EventHandler(TaxPrice_TextChanged);
                txtTaxPrice.Text = DataFormat.getUnitPrice(CommonUtils.cDecimal(txtAmount.Text) / CommonUtils.cDecimal(txtQty.Text));
                this.txtTaxPrice.TextChanged += new System.EventHandler(TaxPrice_TextChanged);
            } else if (hasDiscount) {
                this.txtDiscountPrice.TextChanged -= new System.EventHandler(txtDiscountPrice_TextChanged);
                txtDiscountPrice.Text = DataFormat.getUnitPrice(CommonUtils.cDecimal(txtAmount.Text) / CommonUtils.cDecimal(txtQty.Text));
                // Resetting the discount to 1 makes the unit price equal the derived discount
                // price.
                this.txtDiscount.Text = "1";
                txtUnitPrice.Text = txtDiscountPrice.Text;
                this.txtDiscountPrice.TextChanged += new System.EventHandler(txtDiscountPrice_TextChanged);
            } else {
                this.txtUnitPrice.TextChanged -= new System.EventHandler(UnitPrice_TextChanged);
                txtUnitPrice.Text = DataFormat.getUnitPrice(CommonUtils.cDecimal(txtAmount.Text) / CommonUtils.cDecimal(txtQty.Text));
                this.txtUnitPrice.TextChanged += new System.EventHandler(UnitPrice_TextChanged);
            }
            // Only these two flags must be true for the recalculation below to pass its guard.
            // That call sets all four flags back to true when it finishes.
            handleUnitPrice = true;
            handleTaxPrice = true;
            if (defTax > 0) {
                TaxPrice_TextChanged(null, null);
            } else {
                UnitPrice_TextChanged(null, null);
            }
            // The recalculation above has already subscribed this handler again.
            txtAmount.TextChanged -= new System.EventHandler(txtAmount_TextChanged);
            UnHandleAmount = false;
            txtAmount.TextChanged += new System.EventHandler(txtAmount_TextChanged);
            handleAmount = true;
            handleDiscountPrice = true;
            handleUnitPrice = true;
            handleTaxPrice = true;
        }

        private void btCancel_Click(object sender, EventArgs e) {
            this.Close();

        }

        /// <summary>
        /// Press point in panel coordinates, kept between MouseDown and MouseUp.
        /// </summary>
        int x;
        int y;
        bool isMouseDown = false;
        /// <summary>
        /// The form has no border, so dragging this panel is the way to move it.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e) {
            x = e.X;
            y = e.Y;
            isMouseDown = true;
        }

        /// <summary>
        /// Moves the form once on release, by the distance between the press and release points;
        /// the window does not follow the mouse during the drag. Pressing at 10,10 and releasing at
        /// 40,25 shifts it 30 right and 15 down.
        /// </summary>
        private void panel1_MouseUp(object sender, MouseEventArgs e) {
            if (isMouseDown) {
                if (e.X == x && e.Y == y) {
                    return;
                }
                this.Left += e.X - x;
                this.Top += e.Y - y;
                x = e.X;
                y = e.Y;
            }
            isMouseDown = false;
        }

        /// <summary>
        /// Up and Down move focus backward or forward except in a ComboBox. Enter clicks OK when OK
        /// has focus, else tabs unless the box is multiline. F2 and PageDown click OK, and F3 opens
        /// the price menu.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {

            switch (keyData) {
                case Keys.Up:
                    if (!(this.ActiveControl is ComboBox)) {
                        SendKeys.Send("+{Tab}");
                        break;
                    } else {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                case Keys.Down:
                    if (!(this.ActiveControl is ComboBox)) {
                        SendKeys.Send("{Tab}");
                        break;
                    } else {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                case Keys.Enter:
                    if (btOK.Equals(this.ActiveControl)) {
                        btOK.PerformClick();
                        break;
                    } else {
                        bool inMultiline = false;
                        if (this.ActiveControl is TextBox) {
                            inMultiline = ((TextBox)this.ActiveControl).Multiline;
                        }
                        inMultiline = inMultiline || (this.ActiveControl is RichTextBox);
                        if (!inMultiline) {
                            SendKeys.Send("{Tab}");
                            break;
                        } else {
                            return base.ProcessCmdKey(ref msg, keyData);
                        }
                    }

                case Keys.F2:
                    btOK.PerformClick();
                    break;
                case Keys.PageDown:
                    btOK.PerformClick();
                    break;
                case Keys.F3:
                    if (cmsPrice.Enabled) {
                        cmsPrice.Show(this.lblPriceInfo, new Point(0, lblPriceInfo.Height));
                    }
                    // Returning true marks F3 as handled whether or not the menu opened.
                    return true;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            // Keys handled above reach the base as Keys.None, so base processing does not act on
            // the original key again.
            return base.ProcessCmdKey(ref msg, Keys.None);
        }

        public enum PriceType {
            Sales,
            Purchase,
            Other
        }

        /// <summary>
        /// Posts the goods, unit, optional customer and invoice type to the goodsRelatePrice API.
        /// Type 1 is sent for Sales and 2 for every other price type. The returned list rebuilds
        /// the menu.
        /// </summary>
        private void setPriceInfoContextMenu(Object object_id, string object_name, PriceType priceType, Object invoiceType) {
            this.priceType = priceType;
            GoodsRelatePriceCond cond = new GoodsRelatePriceCond();
            cond.goodsId = this.parentRow["goodsId"].ToString();
            cond.goodsUnitId = this.parentRow["goodsUnitId"].ToString();
            if (object_id != null) {
                cond.customerId = object_id.ToString();
            }
            if (invoiceType != null) {
                cond.invoiceType = invoiceType.ToString();
            }
            if (priceType.Equals(PriceType.Sales)) {
                cond.type = 1;
            } else {
                cond.type = 2;
            }
            // The post runs synchronously inside the constructor, so the dialog appears only after
            // the response arrives.
            ResponseVO<List<JObject>> resVO = HttpUtils.Url(Api.goodsRelatePrice).post<List<JObject>>(cond);
            cmsPrice.Items.Clear();
            foreach (var item in resVO.data) {
                // Each item's Tag holds its whole JSON object, so mnuPriceClick can read all of
                // its prices.
                ToolStripMenuItem mnu = new ToolStripMenuItem((item["title"]).ToString());
                mnu.Tag = item;
                mnu.Click += mnuPriceClick;
                cmsPrice.Items.Add(mnu);
            }
        }
        private void showCustTradeList(object sender, EventArgs e) {
        }

        /// <summary>
        /// Writing these boxes raises TextChanged, so whichever recalculation handlers are attached
        /// rerun.
        /// </summary>
        private void lastSellPrice(object sender, EventArgs e) {
            this.txtUnitPrice.Text = getPrice(this.parentRow["last_sell_price"]);
            this.txtDiscount.Text = CommonUtils.cDecimal(this.parentRow["last_sell_discount"]).ToString("0.00");
        }

        private void lastBuyPrice(object sender, System.EventArgs e) {
            this.txtUnitPrice.Text = getPrice(this.parentRow["last_buy_price"]);
            this.txtDiscount.Text = CommonUtils.cDecimal(this.parentRow["last_buy_discount"]).ToString("0.00");
        }

        /// <summary>
        /// The "0.###" format keeps at most three decimals: 12.3456 becomes "12.346" and 5 becomes
        /// "5".
        /// </summary>
        private string getPrice(object o) {
            return CommonUtils.cDecimal(o).ToString("0.###");
        }

        /// <summary>
        /// The item's Tag is the target box, and item_Click copies part of the item's own text into
        /// it.
        /// </summary>
        private ToolStripMenuItem getPriceItem(string Text, Control txtPrice) {
            ToolStripMenuItem mnu = new ToolStripMenuItem(Text);
            mnu.Tag = txtPrice;
            mnu.Click += item_Click;

            return mnu;
        }

        /// <summary>
        /// Each of the four writes raises TextChanged in turn, so the attached recalculation
        /// handlers rerun after each one. The discount, written last, decides the final derived
        /// values.
        /// </summary>
        private void mnuPriceClick(object sender, System.EventArgs e) {
            JObject obj = (sender as ToolStripMenuItem).Tag as JObject;
            this.txtTaxPrice.Text = obj["taxPrice"].ToString();
            this.txtTaxRate.Text = obj["tax"].ToString();
            this.txtUnitPrice.Text = obj["unitPrice"].ToString();
            this.txtDiscount.Text = obj["discount"].ToString();
        }
        /// <summary>
        /// The text after the first full-width colon goes into the tagged box. With no colon,
        /// IndexOf returns -1, so the whole text is copied.
        /// </summary>
        private void item_Click(object sender, System.EventArgs e) {
            var mnu = sender as ToolStripMenuItem;
            (mnu.Tag as TextBox).Text = mnu.Text.Substring(mnu.Text.IndexOf("：") + 1);
        }

        /// <summary>
        /// A disabled label raises no Click, so the permission lock blocks this path just as it
        /// blocks F3.
        /// </summary>
        private void lblPriceInfo_Click(object sender, EventArgs e) {
            cmsPrice.Show(this.lblPriceInfo, new Point(0, lblPriceInfo.Height));
        }

        private void button1_Click(object sender, EventArgs e) {
            MessageBox.Show(this.txtUnitPrice.Text);
        }
    }
}
