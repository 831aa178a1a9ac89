namespace grid2
{
    /// <summary>
    /// セルの『状態』を定義
    /// 主にDrawingCell描画メソッド用
    /// </summary>
    public class DrawingCellStateType
    {
        /// <summary>
        /// Bit flags tested with a mask by the cell drawers; zero, which Clear writes, matches none
        /// of them.
        /// </summary>
        public const int CLEAR = 1;//クリアなデフォルト状態
        public const int STRING = 2;//文字列が入力
        public const int PICTURE = 4;//図形が入力
    }
}
