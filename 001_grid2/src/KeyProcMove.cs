/*
 * Moves the selection one cell for each of the four arrow keys through the controller, which keeps
 * it inside the grid. Any other key returns null, so nothing is redrawn. A move reports both flags
 * set, and the same CallBackEvent instance is returned each time.
 */
using System.Windows.Forms;

namespace grid2
{
    /// <summary>
    /// セルの選択している場所の移動
    /// 選択できる場所を移動させる機能を提供するクラス
    /// </summary>
    public class KeyProcMove:KeyProc
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controler"></param>
        public KeyProcMove(IControlGridData controler) :base(controler)
        {
        }

        /// <summary>
        /// 処理内容オーバーライド
        /// </summary>
        /// <param name="keyCode"></param>
        /// <returns></returns>
        public override CallBackEvent Proc(Keys keyCode)
        {
            switch (keyCode)
            {
                case Keys.Up:
                    _controler.MoveUpSelectingCell();
                    break;

                case Keys.Down:
                    _controler.MoveDownSelectingCell();
                    break;

                case Keys.Left:
                    _controler.MoveLeftSelectingCell();
                    break;

                case Keys.Right:
                    _controler.MoveRightSelectingCell();
                    break;

                default:
                    return null;
            }
            // The flags are set even when the cursor was already at the edge and did not move, so
            // the control still redraws and raises its event.
            _callback.Redrawing = true;
            _callback.Notifing = true;
            return _callback;
        }
    }
}
