/*
 * Clears the selected cell whatever key arrived: the state becomes CLEAR and the value 0, so no
 * cell drawer matches it, and a redraw without notification is requested.
 */
using System.Windows.Forms;

namespace grid2
{
    /// <summary>
    /// セルをクリアする機能を提供するクラス
    /// </summary>
    public class KeyProcSetClear : KeyProc
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controler"></param>
        public KeyProcSetClear(IControlGridData controler)
            :base(controler)
        {
        }

        /// <summary>
        /// 処理内容オーバーライド
        /// </summary>
        /// <param name="keyCode"></param>
        /// <returns></returns>
        public override CallBackEvent Proc(Keys keyCode)
        {
            _controler.SetStateSelectingCell(DrawingCellStateType.CLEAR);
            _controler.SetValueSelectingCell(0);

            _callback.Notifing = false;
            _callback.Redrawing = true;

            return _callback;
        }
    }
}
