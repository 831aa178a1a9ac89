using System.Drawing;

namespace grid2
{
    /// <summary>
    /// セルの情報を管理するクラス
    /// </summary>
    public class GridCellInfo
    {
        /// <summary>
        /// The fields hold values in the same DrawingCellStateType and DrawingCellValueType bit
        /// flags.
        /// </summary>
        private int _state;
        private int _value;
        private Color _color;
        private Rectangle _rc;

        /// <summary>
        /// 状態を取得
        /// </summary>
        public int State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// 値を取得
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 色を取得
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// 四角情報を返す
        /// </summary>
        public Rectangle CellRect
        {
            get { return _rc; }
            set { _rc = value; }
        }

        /// <summary>
        /// 四角情報を設定する
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetCellRect(int left, int top, int width, int height)
        {
            // Each field is written directly into the struct stored in this object; setting them
            // through CellRect would only change a copy.
            _rc.X = left;
            _rc.Y = top;
            _rc.Width = width;
            _rc.Height = height;
        }
    }
}
