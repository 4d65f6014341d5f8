/*
 * Edit form for one goods record. setRow copies a Goods entity into the controls, and getRow
 * writes the controls back into that same entity, including a positional list of base and
 * auxiliary units. Choosing a group can generate or clear the goods number, but only while a new
 * record is being created. The toolbar buttons, their shortcut keys and the save validation all go
 * through the inherited service object; the form checks the multi-unit fields itself before
 * calling service.save().
 */
using ValteZo.Common;
using ValteZo.Enums;
using CytaNex.entity;
using CytaNex.service.goodsGroup;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.BaseForm;
using CytaNex.service.master.brand;
using CytaNex.enums;
using ValteZo.Service.Base;
using CytaNex.service.supplier;

namespace CytaNex.service.goods {
    public partial class frmGoodsEdit : frmEditBase {
        /// <summary>
        /// Set by setRow and changed in place by getRow, so setRow must run before getRow is
        /// called.
        /// </summary>
        private Goods goods;
        // 新建
        private bool isCreate;

        public frmGoodsEdit() {
            InitializeComponent();
            cmbGroup.setSelectDataList( new GoodsGroupListService(), false);
            cmbBrand.setSelectDataList( new BrandListService(), false);
            cmbSupplier.setSelectDataList( new SupplierListService(), false);
            // The stored costType is the number given to each item, not its position in the list.
            // The codes are not contiguous, so the fourth item stores 4 and the third stores 5.
            cmbCost.setSelectDataList( new ComboxList(new List<ComboxItem>() {
                ComboxItem.parse("移动加权平均价", 0),
                ComboxItem.parse("先进先出", 1),
                ComboxItem.parse("按月加权平均法", 5),
                ComboxItem.parse("固定成本计价法", 4)
            }), false);
            // Attached here rather than in the designer. setRow also calls this handler directly,
            // because isCreate is only updated after cmbGroup.setValue has run.
            cmbGroup.DataValueChanged += CmbGroup_DataValueChanged;
        }


        //快捷键
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Returning true consumes the key, so the focused control never receives it. Ctrl+S
            // and F3 both save.
            if (keyData.Equals(Keys.F2)) {
                tsbNew.PerformClick();
                return true;
            }
            if (keyData.Equals(Keys.Alt | Keys.C)) {
                tsbClose.PerformClick();
                return true;
            }
            if (keyData.Equals(Keys.Control | Keys.S) || keyData.Equals( Keys.F3)) {
                tsbSave.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 分组选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbGroup_DataValueChanged(object sender, EventArgs e) {
            // Starts as true, so a create with no selected group row still takes the auto-number
            // path. In that case txtGoodsNum.ReadOnly is left as it was.
            bool autoNum = true;
            if(cmbGroup.getSelectRow() != null) {
                autoNum = CommonUtils.cBool(cmbGroup.getSelectRow()["autoNum"].ToString());
                txtGoodsNum.ReadOnly = autoNum;
            }
            // When an existing record is edited, changing its group only toggles ReadOnly and
            // never replaces the stored number.
            if (!isCreate) {
                return;
            }
            object groupId = cmbGroup.getValue();
            if (groupId != null && !String.IsNullOrEmpty(groupId.ToString())) {
                // Example: in create mode, a group whose autoNum is false clears the number and
                // leaves the field editable. A group with autoNum true gets a number from
                // generalBillNum for that group and the field is locked.
                if (autoNum) {
                    String goodsNum = generalBillNum(BillTableEnum.Goods.ToString(), groupId.ToString());
                    txtGoodsNum.Text = goodsNum;
                } else {
                    txtGoodsNum.Text = "";
                }
            }
        }

        public override object getRow() {
            // Pack ratio of the base unit. The base entry always holds one base unit.
            int numRatio = 1;
            // A new record gets a GUID on its first getRow. Later calls keep that id.
            if (goods.goodsId == null) {
                goods.goodsId = Guid.NewGuid().ToString();
            }
            goods.goodsGroupId = cmbGroup.getValueString();
            goods.goodsNum = txtGoodsNum.Text;
            goods.goodsName = txtGoodsName.Text;
            goods.spec = txtSpec.Text;
            goods.likeCode = txtLinkCode.Text;
            goods.unit = txtUnit.Text;
            goods.description = txtDesc.Text;
            goods.barcode = txtBarcode.Text;
            goods.brandId = cmbBrand.getValue() == null ? null : cmbBrand.getValue().ToString(); 
            goods.supplierId = cmbSupplier.getValueString();
            // Every optional numeric field maps an empty box to null, not zero. Other text is
            // converted with CommonUtils.cDecimal.
            goods.maxLimitStore = txtMaxStore.Text == string.Empty ? null: (decimal?)
                CommonUtils.cDecimal(txtMaxStore.Text);
            goods.minLimitStore = txtMinStore.Text == string.Empty ? null : (decimal?)
                CommonUtils.cDecimal(txtMinStore.Text);
            goods.disabled = chkDisable.Checked;
            goods.buyPrice = txtBuyPrice.Text == string.Empty ? null : (decimal?)
                CommonUtils.cDecimal(txtBuyPrice.Text);
            goods.costType = cmbCost.getValue() != null ? (int?)
                 CommonUtils.cInt(cmbCost.getValue()) : null;
            goods.sellPrice1 = txtSellPrice1.Text == string.Empty ? null : (decimal?)
                CommonUtils.cDecimal(txtSellPrice1.Text);
            goods.sellPrice2 = txtSellPrice2.Text == string.Empty ? null : (decimal?)
                CommonUtils.cDecimal(txtSellPrice2.Text);
            goods.sellPrice3 = txtSellPrice3.Text == string.Empty ? null : (decimal?)
                CommonUtils.cDecimal(txtSellPrice3.Text);
            goods.sellPrice4 = txtSellPrice4.Text == string.Empty ? null : (decimal?)
                CommonUtils.cDecimal(txtSellPrice4.Text);
            goods.sellPrice5 = txtSellPrice5.Text == string.Empty ? null : (decimal?)
                CommonUtils.cDecimal(txtSellPrice5.Text);
            goods.sellPrice6 = txtSellPrice6.Text == string.Empty ? null : (decimal?)
                CommonUtils.cDecimal(txtSellPrice6.Text);
            goods.sellLimitPrice = txtMinSellPrice.Text == string.Empty ? null : (decimal?)
                CommonUtils.cDecimal(txtMinSellPrice.Text);
            if (goods.goodsUnitList == null) {
                goods.goodsUnitList = new List<GoodsUnit>();
            }
            // Reused below as a cursor over list entries 1 and 2, each of which is matched by
            // position.
            GoodsUnit goodsUnit = new GoodsUnit();
            // The base entry is built only when the list is empty. A loaded list keeps its own
            // entry 0, with its unit and barcode refreshed.
            if (goods.goodsUnitList.Count == 0) {
                goodsUnit.isBase = true;
                goodsUnit.unit = txtUnit.Text;
                goodsUnit.orderNum = 0;
                goodsUnit.packNum = numRatio;
                goodsUnit.barcode = txtBarcode.Text;
                goods.goodsUnitList = new List<GoodsUnit>();
                goods.goodsUnitList.Add(goodsUnit);
            } else {
                goods.goodsUnitList[0].unit = txtUnit.Text;
                goods.goodsUnitList[0].barcode = txtBarcode.Text;
            }
            // Entry 1 holds auxiliary unit 1 with orderNum 2, and entry 2 holds unit 2 with
            // orderNum 3. Example: a list with only the base entry, txtUnit1 "box" and txtPacknum1
            // "12" gains entry 1 with unit "box" and packNum 12.
            if (chkMoreUnit.Checked) {
                if (txtUnit1.Text.Length > 0) {
                    if (goods.goodsUnitList.Count > 1) {
                        goodsUnit = goods.goodsUnitList[1];
                    } else {
                        goodsUnit = new GoodsUnit();
                        goods.goodsUnitList.Add(goodsUnit);
                    }
                    goodsUnit.isBase = false;
                    goodsUnit.unit = txtUnit1.Text;
                    goodsUnit.orderNum = 2;
                    goodsUnit.packNum = CommonUtils.cDecimal( txtPacknum1.Text);
                } else {
                    // If a previously saved unit is cleared, the existing entry stays in the list
                    // with an empty unit, the same marker the unchecked branch uses.
                    if (goods.goodsUnitList.Count > 1) {
                        goodsUnit = goods.goodsUnitList[1];
                        goodsUnit.isBase = false;
                        goodsUnit.unit = txtUnit1.Text;
                        goodsUnit.orderNum = 2;
                        goodsUnit.packNum = CommonUtils.cDecimal( txtPacknum1.Text);
                    }
                }
                // Entry 2 is appended only after entry 1 exists, because tsbSave_Click requires
                // txtUnit1 whenever the checkbox is on.
                if (txtUnit2.Text.Length > 0) {
                    if (goods.goodsUnitList.Count > 2) {
                        goodsUnit = goods.goodsUnitList[2];
                    } else {
                        goodsUnit = new GoodsUnit();
                        goods.goodsUnitList.Add(goodsUnit);
                    }
                    goodsUnit.isBase = false;
                    goodsUnit.unit = txtUnit2.Text;
                    goodsUnit.orderNum = 3;
                    goodsUnit.packNum = CommonUtils.cDecimal( txtPacknum2.Text);
                } else {
                    if (goods.goodsUnitList.Count > 2) {
                        goodsUnit = goods.goodsUnitList[2];
                        goodsUnit.isBase = false;
                        goodsUnit.unit = txtUnit2.Text;
                        goodsUnit.orderNum = 3;
                        goodsUnit.packNum = CommonUtils.cDecimal( txtPacknum2.Text);
                    }
                }
            } else {
                // Entries are never removed from the list. Turning multi-unit off only blanks
                // every non-base unit.
                foreach(GoodsUnit unitTmp in goods.goodsUnitList) {
                    if (!unitTmp.isBase) {
                        //设置为空来删除
                        unitTmp.unit = String.Empty;
                    }
                }
            }
            // The same Goods instance that setRow received is returned, now updated.
            return goods;
        }

        public override void setRow(object row) {
            goods = row as Goods;
            // A new record has no id for images to attach to, so the picture tab is removed from
            // the tab control.
            if (String.IsNullOrEmpty( goods.goodsId)){
                tabControl1.TabPages.Remove(tabPage3);
                cmbCost.Enabled = true;
            }else {
                // Once a record has related transactions (relateTransCount > 0), its cost method
                // is locked.
                if (goods.relateTransCount.HasValue && goods.relateTransCount.Value > 0) {
                    cmbCost.Enabled = false;
                } else {
                    cmbCost.Enabled = true;
                }
                // Each of the four slots is bound to the goods id and first reset with its own
                // index 0–3. The first four photos are then shown in order.
                ucImage1.init(goods.goodsId);
                ucImage2.init(goods.goodsId);
                ucImage3.init(goods.goodsId);
                ucImage4.init(goods.goodsId);
                ucImage1.setNull(0);
                ucImage2.setNull(1);
                ucImage3.setNull(2);
                ucImage4.setNull(3);
                if(goods.photos.Count > 0) {
                    ucImage1.setPhoto(goods.photos[0]);
                    // The preview on the first tab is whatever image slot 1 shows after it is
                    // loaded.
                    picPhoto.Image = ucImage1.BackgroundImage;
                }
                if (goods.photos.Count > 1) {
                    ucImage2.setPhoto(goods.photos[1]);
                }
                if (goods.photos.Count > 2) {
                    ucImage3.setPhoto(goods.photos[2]);
                }
                if (goods.photos.Count > 3) {
                    ucImage4.setPhoto(goods.photos[3]);
                }
            }
            cmbGroup.setValue(goods.goodsGroupId);
            txtGoodsNum.Text = goods.goodsNum;
            txtGoodsName.Text = goods.goodsName;
            txtSpec.Text = goods.spec;
            txtLinkCode.Text = goods.likeCode;
            txtUnit.Text = goods.unit;
            txtDesc.Text = goods.description;
            txtBarcode.Text = goods.barcode;
            cmbBrand.setValue(goods.brandId);
            cmbSupplier.setValue(goods.supplierId);
            txtMinStore.Text = goods.minLimitStore == null ? "" : goods.minLimitStore.ToString();
            txtMaxStore.Text = goods.maxLimitStore == null ? "" : goods.maxLimitStore.ToString();
            // A null disabled flag shows as unchecked.
            chkDisable.Checked = goods.disabled != null && (bool)goods.disabled;
            txtBuyPrice.Text = goods.buyPrice == null ? "" : goods.buyPrice.ToString();
            cmbCost.setValue(goods.costType);
            txtSellPrice1.Text = goods.sellPrice1 == null ? "" : goods.sellPrice1.ToString();
            txtSellPrice2.Text = goods.sellPrice2 == null ? "" : goods.sellPrice2.ToString();
            txtSellPrice3.Text = goods.sellPrice3 == null ? "" : goods.sellPrice3.ToString();
            txtSellPrice4.Text = goods.sellPrice4 == null ? "" : goods.sellPrice4.ToString();
            txtSellPrice5.Text = goods.sellPrice5 == null ? "" : goods.sellPrice5.ToString();
            txtSellPrice6.Text = goods.sellPrice6 == null ? "" : goods.sellPrice6.ToString();
            txtMinSellPrice.Text = goods.sellLimitPrice == null ? "" : goods.sellLimitPrice.ToString();
            // Multi-unit mode is inferred from the list having more than the base entry.
            if (goods.goodsUnitList != null && goods.goodsUnitList.Count > 1) {
                chkMoreUnit.Checked = true;
                // Setting txtBaseUnit fires txtBaseUnit_TextChanged, which also writes the value
                // into txtUnit and refreshes the ratio labels.
                txtBaseUnit.Text = goods.unit;
                txtUnit1.Text = goods.goodsUnitList[1].unit;
                txtPacknum1.Text = goods.goodsUnitList[1].packNum.ToString();
                if (goods.goodsUnitList.Count > 2) {
                    txtUnit2.Text = goods.goodsUnitList[2].unit;
                    txtPacknum2.Text = goods.goodsUnitList[2].packNum.ToString();
                }
            } else {
                chkMoreUnit.Checked = false;
            }
            isCreate = String.IsNullOrEmpty(goods.goodsId);
            // Runs the group handler once isCreate is correct, so a new record with a preset group
            // gets its number straight away.
            if (isCreate && !String.IsNullOrEmpty(goods.goodsGroupId)) {
                CmbGroup_DataValueChanged(null, null);
            }

            // Saving is enabled or disabled per record from that record's actionList.
            tsbSave.Enabled = getSavePermission(goods.actionList);
        }

        //关闭
        private void tsbClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        //保存
        private void tsbSave_Click(object sender, EventArgs e) {
            // Unit 1 and its pack count are required. Unit 2 is optional, but once it is entered
            // it also needs a pack count.
            if (chkMoreUnit.Checked) {
                if(txtUnit1.Text.Length == 0) {
                    CommonUtils.alertMessage("请输入单位");
                    txtUnit1.Focus();
                    return;
                }
                if (txtPacknum1.Text.Length == 0) {
                    CommonUtils.alertMessage("请输入内装数");
                    txtPacknum1.Focus();
                    return;
                }
                if (txtUnit2.Text.Length > 0 && txtPacknum2.Text.Length == 0) {
                    CommonUtils.alertMessage("请输入内装数");
                    txtPacknum2.Focus();
                    return;
                }
            }
            //保存
            if (service.save()) {
                // Setting DialogResult closes the form when it was opened with ShowDialog. After a
                // failed save the form stays open.
                this.DialogResult = DialogResult.OK;
            }
        }

        //启用多单位
        private void chkMoreUnit_CheckedChanged(object sender, EventArgs e) {
            // Hiding the panel leaves its text intact. getRow decides by Checked, not by what is
            // visible.
            pelUnit.Visible = chkMoreUnit.Checked;
        }

        private void txtUnit_DataValueChanged(object sender, EventArgs e) {
            // Copies the main unit into the base-unit box on the second tab, so both fields stay
            // in step.
            txtBaseUnit.Text = txtUnit.getValue().ToString();
        }

        /// <summary>
        /// Wired to txtBaseUnit, txtUnit1 and txtUnit2. Example: base "piece" and unit 1 "box" make
        /// the first label read "piece/box".
        /// </summary>
        private void txtBaseUnit_TextChanged(object sender, EventArgs e) {
            txtUnit.setValue(txtBaseUnit.Text);
            lblBaseUnit1.Text = txtBaseUnit.Text + "/" + txtUnit1.Text;
            lblBaseUnit2.Text = txtBaseUnit.Text + "/" + txtUnit2.Text;
        }

        private void tsbNew_Click(object sender, EventArgs e) {
            // The new row is loaded before the edit mode changes to Insert. setRow sees an empty
            // goodsId and sets isCreate itself.
            setRow(service.createRowByDB<Goods>());
            service.editMode = EditMode.Insert;
        }
    }
}
