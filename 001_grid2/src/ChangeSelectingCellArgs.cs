using System;

namespace grid2
{
    /// <summary>
    /// 選択中のセルが変更されたときのイベント引数クラス
    /// </summary>
    public class ChangeSelectingCellArgs : EventArgs
    {
        /// <summary>
        /// 選択しているセルの位置
        /// </summary>
        private int _cellX;

        /// <summary>
        /// 選択しているセルの位置
        /// </summary>
        private int _cellY;

        /// <summary>
        /// 選択しているセルの位置を返す
        /// </summary>
        public int CellX
        {
            // The cell column index, not a pixel position.
            get { return _cellX;}
        }

        /// <summary>
        /// 選択しているセルの位置を返す
        /// </summary>
        public int CellY
        {
            // The cell row index, not a pixel position.
            get { return _cellY;}
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public ChangeSelectingCellArgs(int x, int y)
        {
            // The values are copied once when the event is raised, so they do not follow later
            // cursor moves.
            _cellX = x;
            _cellY = y;
        }

    }
}
