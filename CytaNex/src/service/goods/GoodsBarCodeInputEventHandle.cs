/*
 * Declares the handler signature for events carrying frmBarcodeInput.GoodsBarCodeInputEvent data.
 */
namespace CytaNex.service.goods
{
    public delegate void GoodsBarCodeInputEventHandle(object sender, frmBarcodeInput.GoodsBarCodeInputEvent e);
}
