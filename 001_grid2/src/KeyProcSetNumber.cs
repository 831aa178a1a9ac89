/*
 * Appends a typed digit to the selected cell's value, up to Digit decimal digits, and switches the
 * cell to STRING state so that DrawingCellString shows it. Digits come from the top row or the
 * number pad, and the new value is the old one times ten plus the digit.
 */
using System.Windows.Forms;

namespace grid2
{
    /// <summary>
    ///テンキーによる『数字を入力し値を変化』を実現するためのクラス
    /// </summary>
    public class KeyProcSetNumber : KeyProc
    {   
        /// <summary>
        /// 現在のセルの値から、現在のセルに値をセットするさい、
        /// どれくらいの桁数で計算するか 
        /// </summary>
        private int _digit = 3;

        /// <summary>
        /// _digitのget、set
        /// </summary>
        public int Digit
        {
            get { return _digit; }
            set
            {
                // Values of zero or less become 1, so at least one digit is always allowed.
                if (value > 0)
                {
                    _digit = value;
                }
                else
                {
                    _digit = 1;
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controler"></param>
        public KeyProcSetNumber(IControlGridData controler)
            : base(controler)
        {
        }

        /// <summary>
        /// 処理内容オーバーライド
        /// </summary>
        /// <param name="keyCode"></param>
        /// <returns></returns>
        public override CallBackEvent Proc(Keys keyCode)
        {
            // The state is set before the length check, so even a rejected key turns the cell into
            // a text cell.
            _controler.SetStateSelectingCell(DrawingCellStateType.STRING);

            // A key outside both digit ranges leaves 0 here, so it appends a zero.
            int keyNumber = 0;              

            //テンキー処理
            if (Keys.D0 <= keyCode && keyCode <= Keys.D9)
            {
                keyNumber = keyCode - Keys.D0;
            }

            //データパッドからの数値も実装
            if (Keys.NumPad0 <= keyCode && keyCode <= Keys.NumPad9)
            {
                keyNumber = keyCode - Keys.NumPad0;
            }

            int max = 1;

            // max ends as 10 to the power Digit - 1; with Digit 3 it is 100.
            for (int i = 0; i < _digit - 1; i++)
            {
                max *= 10;
            }

            // A value that already has Digit digits is full: 123 / 100 = 1, so null is returned
            // and nothing redraws, while 12 / 100 = 0, so 12 becomes 12 * 10 + the digit.
            if (_controler.GetValueSelectingCell() / max != 0)
            {
                return null;
            }
            else
            {
                _controler.SetValueSelectingCell(_controler.GetValueSelectingCell() * 10 + keyNumber);
        
                _callback.Notifing = false;
                _callback.Redrawing = true;

                return _callback;
            }
        }
    }
}
