using System;
using System.Windows.Forms;

namespace grid2
{
    /// <summary>
    /// keyMapの１エントリー的な
    /// </summary>
    public class KeyProc
    {
        /// <summary>
        /// グリッドデータの制御オブジェクト
        /// </summary>
        protected IControlGridData _controler;

        /// <summary>
        /// 戻り値情報
        /// </summary>
        protected CallBackEvent _callback = new CallBackEvent();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controler"></param>
        public KeyProc(IControlGridData controler)
        {
            // Every subclass acts on the selected cell through this controller.
            _controler = controler;
        }

        /// <summary>
        /// キーの種類から、任意の処理を行いコールバックを返す
        /// 基本何もせず、インターフェイスクラスとして設計
        /// </summary>
        /// <param name="keyCode"></param>
        /// <returns></returns>
        public virtual CallBackEvent Proc(Keys keyCode)
        {
            // The base class only logs the key and returns null, which the grid treats as a
            // request for no redraw.
            Console.WriteLine(string.Format("KEY : {0} が押されました", keyCode));
            return null;
        }
    }
}
