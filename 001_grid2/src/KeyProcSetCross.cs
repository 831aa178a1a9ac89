/*
 * Marks the selected cell for the cross drawer whatever key arrived, setting state PICTURE and
 * value EMPTY, and asks for a redraw without notification.
 */
using System.Windows.Forms;

namespace grid2
{
    /// <summary>
    /// ×型の図形を作成するための機能を提供するクラス
    /// </summary>
    public class KeyProcSetCross:KeyProc
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controler"></param>
        public KeyProcSetCross(IControlGridData controler):base(controler)
        {
        }

        /// <summary>
        /// 処理内容オーバーライド
        /// </summary>
        /// <param name="keyCode"></param>
        /// <returns></returns>
        public override CallBackEvent Proc(Keys keyCode)
        {
            _controler.SetStateSelectingCell(DrawingCellStateType.PICTURE);
            // The whole value is replaced, so any number typed earlier and any SQUARE bit are
            // lost.
            _controler.SetValueSelectingCell(DrawingCellValueType.EMPTY);
            _callback.Notifing = false;
            _callback.Redrawing = true;

            return _callback;
        }     
    }
}
