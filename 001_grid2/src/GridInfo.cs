using System.Drawing;

namespace grid2
{
    /// <summary>
    /// グリッドの基本情報を提供するクラス
    /// </summary>
    public class GridInfo
    {
        /// <summary>
        /// セルのサイズ
        /// </summary>
        protected int _cellSize;        
        
        /// <summary>
        /// X方向のセルの数
        /// </summary>
        protected int _xNum;   
        
        /// <summary>
        /// Y方向のセルの数
        /// </summary>
        protected int _yNum;
        
        /// <summary>
        /// フォントのサイズ
        /// </summary>
        protected int _fontSize;
        
        /// <summary>
        /// 現在選択されているセルのX座標
        /// </summary>
        protected int _selectingCellX; 

        /// <summary>
        /// 現在選択されているセルのY座標
        /// </summary>
        protected int _selectingCellY;

        /// <summary>
        /// ユーザーインターフェイス表示可能領域
        /// </summary>
        private Rectangle _viewableRect = new Rectangle();

        /// <summary>
        /// セルのサイズ取得
        /// </summary>
        public int CellSize
        {
            get { return _cellSize; }
        }

        /// <summary>
        /// X方向セルの数取得
        /// </summary>
        public int XNum
        {
            get { return _xNum; }
        }

        /// <summary>
        /// Y方向セルの数の取得
        /// </summary>
        public int YNum
        {
            get { return _yNum; }
        }

        /// <summary>
        /// フォントのサイズ取得
        /// </summary>
        public int FontSize
        {
            get { return _fontSize; }
        }

        /// <summary>
        /// 現在選択されたグリッドセルのX座標取得
        /// </summary>
        public int SelectingCellX
        {
            get { return _selectingCellX; }
        }

        /// <summary>
        /// 現在選択されたグリッドセルのY座標取得
        /// </summary>
        public int SelectingCellY
        {
            get { return _selectingCellY; }
        }

        /// <summary>
        /// グリッド幅の取得
        /// </summary>
        public int Width
        {
            get { return _xNum * _cellSize; }
        }

        /// <summary>
        /// グリッド高さの取得
        /// </summary>
        public int Height
        {
            get { return _yNum * _cellSize; }
        }

        /// <summary>
        /// グリッド全体を表す四角形を返す
        /// </summary>
        /// <returns></returns>
        public Rectangle GridPanelRectangle()
        {
            return new Rectangle(0, 0, _xNum * _cellSize, _yNum * _cellSize);
        }

        /// <summary>
        /// ユーザーインターフェイスで表示される領域
        /// </summary>
        public Rectangle ViewableRect
        {
            get { return _viewableRect; }
        }

        /// <summary>
        /// 『セルが選択されている領域』と『全体の領域』から、viewableRectを計算し更新
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void CalcuViewableRectangle(int width, int height)
        {
            //選択場所を表す四角形
            //この四角形が、ユーザーインターフェイスの中心にくるように設定
            //※しかし、ユーザーインターフェイスの領域の外の四角形とならないように

            int left = _selectingCellX * _cellSize - width / 2;
            // A negative maxLeft means the grid is narrower than the view, so the view stays
            // pinned at zero.
            int maxLeft = _xNum * _cellSize - width;
            if( left< 0 || maxLeft < 0)
            {
                //全画面に納まっている場合、シフトするなし
                left = 0;
            }
            else if (left > maxLeft)
            {
                //表示できないエリアを表示しないよう制限
                left = maxLeft;
            }

            // Same centering and clamping as the horizontal case, done on the vertical axis.
            int top= _selectingCellY * _cellSize - height / 2;
            int maxTop = _yNum * _cellSize - height;
            if( top < 0 || maxTop < 0)
            {
                top = 0;
            }
            else if (top > maxTop)
            {
                //表示できないエリアを表示しないよう制限
                top = maxTop;
            }

            // The width and height are the control size, not the grid size, so the rectangle can
            // reach past the grid when the grid is smaller than the view.
            _viewableRect.X = left;
            _viewableRect.Y = top;
            _viewableRect.Width = width;
            _viewableRect.Height = height;
        }

        
        /// <summary>
        /// 水平方向のスクロール量を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetViewableRectAtHorizon(int value)
        {
            // Value is in pixels; the callers multiply scroll steps by the cell size.
            _viewableRect.X += value;

            // The right edge is clamped first, then the zero floor, so a grid narrower than the
            // view stays at X zero.
            if( _viewableRect.X + _viewableRect.Width > _xNum * _cellSize )
            {
                _viewableRect.X = _xNum * _cellSize - _viewableRect.Width;
            }

            if( _viewableRect.X < 0)
            {
                _viewableRect.X = 0;
            }
        }

        /// <summary>
        /// 垂直方向のスクロール量を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetViewableRectAtVertical(int value)
        {
            // Same clamping order as the horizontal scroll: bottom edge first, then the zero
            // floor.
            _viewableRect.Y += value;

            if (_viewableRect.Y + _viewableRect.Height > _yNum * _cellSize)
            {
                _viewableRect.Y = _yNum * _cellSize - _viewableRect.Height;
            }

            if (_viewableRect.Y < 0)
            {
                _viewableRect.Y = 0;
            }
        }

    }
}
