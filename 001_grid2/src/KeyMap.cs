using System.Collections.Generic;
using System.Windows.Forms;

namespace grid2
{
    /// <summary>
    /// キーマップ
    /// どのキーが押された際に、どの関数を実行するのか記憶するもの
    /// </summary>
    public abstract class KeyMap
    {
        /// <summary>
        /// Key情報処理用辞書ハッシュ
        /// </summary>
        protected Dictionary<Keys, KeyProc> _keyMap = new Dictionary<Keys, KeyProc>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected KeyMap()
        {
        }

        /// <summary>
        /// Keyの種類から値の作成
        /// ※継承先で作ってもよい
        /// </summary>
        /// <param name="controler"></param>
        public abstract void Create(IControlGridData controler);

        /// <summary>
        /// キーコードが存在するか確認
        /// </summary>
        /// <param name="keyCode"></param>
        /// <returns></returns>
        public bool IsContain(Keys keyCode)
        {
            // The lookup uses the full key data; a key pressed with a modifier does not match a
            // plain entry.
            if(_keyMap.ContainsKey(keyCode))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// キーコードが存在しているなら、それに値に従った処理を行う
        /// Hash表を使った処理
        /// </summary>
        public CallBackEvent Proc(Keys keyCode)
        {
            // Keys with no entry give null, so the grid does nothing for them.
            if(_keyMap.ContainsKey(keyCode))
            {
                return _keyMap[keyCode].Proc(keyCode);
            }
            return null;
        }
    }
}
