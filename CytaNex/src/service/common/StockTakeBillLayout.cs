/*
 * Handles a stock count bill whose rows come from popup rows and compare counted figures with book
 * figures. getAddDetail builds each row with its counted quantity and price copied from the book
 * quantity and price, and fills an empty header warehouse from the first row. gridValueChanged
 * keeps the difference quantity and difference amount consistent with whichever of counted
 * quantity, counted price or difference quantity was edited. DetailDataChanged locks the header
 * warehouse while live rows exist.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using CytaNex.entity;
using CytaNex.enums;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.common
{
    /// <summary>
    /// Stock count bill. Each row compares the counted quantity and price with the book figures.
    /// </summary>
    public class StockTakeBillLayout : BillLayout<StocktakeDetail>
    {
        /// <summary>
        /// The grid accepts dropped rows and shows a total row.
        /// </summary>
        public StockTakeBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter) : base(dgv, pelHeader, pelFooter)
        {
            dgvHelper.AllowDropRow = true;
            dgvHelper.HasTotalRow = true;
        }

        /// <summary>
        /// The warehouse is locked while any live row exists, because rows are counted against that
        /// warehouse.
        /// </summary>
        public override void DetailDataChanged(bool calcuteRow)
        {
            // Rows marked Delete are ignored, so deleting every row unlocks the warehouse again.
            List<StocktakeDetail> list = entityMain.details.list.FindAll(v => { return v._state != RowState.Delete; });
            setBillMainEnable("warehouseId", list.Count == 0);
        }

        public override object updateData()
        {
            // The cast throws InvalidCastException if the bound header is not a Stocktake.
            return (Stocktake)base.updateData();
        }

        /// <summary>
        /// Editing the difference quantity works backwards: book 10 and a difference of −2 give a
        /// counted quantity of 8, and the difference amount is then recomputed with the counted
        /// price.
        /// </summary>
        protected override void gridValueChanged(DataGridView grid, StocktakeDetail row, string FieldName)
        {
            // The base handling runs first, then the difference fields are derived from the row's
            // current values.
            base.gridValueChanged(grid, row, FieldName);
            // Difference quantity = counted − book. Difference amount = counted value − book
            // value. For example, book 10 @ 5 and counted 8 @ 5 give −2 and −10.
            if (FieldName.Equals("takeQty") || FieldName.Equals("takeUnitPrice"))
            {
                //数量
                row.ykQty = CommonUtils.cDecimal(row.takeQty) - CommonUtils.cDecimal(row.storeQty);
                //金额
                row.ykAmount = CommonUtils.cDecimal(row.takeQty) * CommonUtils.cDecimal(row.takeUnitPrice) - CommonUtils.cDecimal(row.storeQty) * CommonUtils.cDecimal(row.storeUnitPrice);
            }
            else if (FieldName.Equals("ykQty"))
            {
                //实际盘点数量
                row.takeQty = CommonUtils.cDecimal(row.ykQty) + CommonUtils.cDecimal(row.storeQty);
                //金额 = 实际数量×标准价-账面数量×账面价
                row.ykAmount = CommonUtils.cDecimal(row.takeQty) * CommonUtils.cDecimal(row.takeUnitPrice) - CommonUtils.cDecimal(row.storeQty) * CommonUtils.cDecimal(row.storeUnitPrice);
            }
        }

        /// <summary>
        /// No header field has special handling here; every change goes to the base class.
        /// </summary>
        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);
        }

        /// <summary>
        /// The popup's stockQty and stockPrice feed both the book fields and the counted fields, so
        /// the count starts out equal to the book figures.
        /// </summary>
        protected override StocktakeDetail getAddDetail(Dictionary<string, object> dr)
        {
            // An empty header warehouse is filled from the first added row's toWarehouseId.
            if (string.IsNullOrEmpty(((Stocktake)updateData()).warehouseId))
            {
                // The popup row must carry a toWarehouseId key, because the Dictionary indexer
                // throws KeyNotFoundException when a key is missing.
                setBillMainValue("warehouseId", dr["toWarehouseId"]);
            }
            return new StocktakeDetail()
            {
                stocktakeDetailId = Guid.NewGuid().ToString(),
                goodsId = getValueString("goodsId", dr),
                goodsUnitId = getValueString("goodsUnitId", dr),
                goodsNum = getValueString("goodsNum", dr),
                barcode = getValueString("barcode", dr),
                goodsName = getValueString("goodsName", dr),
                spec = getValueString("spec", dr),
                unit = getValueString("unit", dr),
                storeQty = getValueNumber("stockQty", dr),
                storeUnitPrice = getValueNumber("stockPrice", dr),
                takeQty = getValueNumber("stockQty", dr),
                takeUnitPrice = getValueNumber("stockPrice", dr),
                packNum = getValueNumber("packNum", dr),
            };
        }



    }
}
