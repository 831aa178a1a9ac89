using System.Drawing;

namespace grid2
{
    /// <summary>
    /// 選択中の場所の列の縦幅を強調表示する機能を提供するクラス
    /// </summary>
    public class DrawingGridSelectedVerticalBand:IDrawingGrid
    {
        /// <summary>
        /// 背景の色
        /// </summary>
        Color bkColor;
        /// <summary>
        /// ブラシ
        /// </summary>
        SolidBrush brush = new SolidBrush(Color.GreenYellow);


        /// <summary>
        /// 色を指定する
        /// </summary>
        /// <param name="c"></param>
        public void SetColor(Color c)
        {
            // The stored color is not read; only the brush color matters.
            bkColor = c;
            brush.Color = c;
        }

        /// <summary>
        /// 背景描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gridinfo"></param>
        public void Draw(Graphics g, GridInfo gridinfo)
        {
            g.FillRectangle(brush, SelectedVerticalBand(gridinfo));
        }

        /// <summary>
        /// 選択中の場所の列の縦幅を取得
        /// </summary>
        /// <param name="gridinfo"></param>
        /// <returns></returns>
        private Rectangle SelectedVerticalBand(GridInfo gridinfo)
        {
            // Same one-pixel insets as the horizontal band: x + 1 and width CellSize - 1, so the
            // frame lines stay visible.
            return new Rectangle(
                gridinfo.SelectingCellX * gridinfo.CellSize + 1,
                1,
                gridinfo.CellSize - 1,
                gridinfo.CellSize * gridinfo.YNum - 1);
        }
    }
}
