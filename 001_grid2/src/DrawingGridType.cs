namespace grid2
{
    /// <summary>
    /// グリッドを描画する際の『描画フラグ』を作るクラス
    /// </summary>
    public class DrawingGridType
    {
        /// <summary>
        /// システム的に固定される描画機能（背景）を行う
        /// </summary>
        public const int BACKGROUND = 0x01;//背景指定
        /// <summary>
        /// カーソル位置の縦の強調表示機能を行う
        /// </summary>
        public const int SELECTED_VERTICAL_BAND = 0x02;//カーソル位置の縦の帯表示指定
        /// <summary>
        /// カーソル位置の横の強調表示機能を行う
        /// </summary>
        public const int SELECTED_HORIZONTAL_BAND = 0x04;//カーソル位置の横の帯表示指定
        /// <summary>
        /// 枠の描画機能
        /// </summary>
        public const int FRAME = 0x08;//枠指定
        /// <summary>
        /// 選択しているセルを強調の描画機能
        /// </summary>
        public const int SELECTED_CELL = 0x10;//選択セル指定
    }
}
