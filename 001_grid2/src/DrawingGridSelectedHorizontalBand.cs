using System.Drawing;

namespace grid2
{
    /// <summary>
    /// 選択中の場所の行の横幅を強調表示する機能を提供するクラス
    /// </summary>
    public class DrawingGridSelectedHorizontalBand:IDrawingGrid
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
            // The stored color is unused; the brush alone sets the color drawn.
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
            // Must be drawn after the background and before the frame in the list, or it gets
            // covered or covers the frame.
            g.FillRectangle(brush, SelectedHorizontalBand(gridinfo));
        }

        /// <summary>
        /// 選択中の場所の行の横幅を取得
        /// </summary>
        /// <param name="gridinfo"></param>
        /// <returns></returns>
        private Rectangle SelectedHorizontalBand(GridInfo gridinfo)
        {
            // The one-pixel insets keep the band inside the frame lines; a cell size of 20 gives a
            // band 19 pixels tall starting at y + 1.
            return new Rectangle(
                1,
                gridinfo.SelectingCellY * gridinfo.CellSize + 1,     
                gridinfo.CellSize * gridinfo.XNum - 1,
                gridinfo.CellSize - 1);
        }

    }
}
