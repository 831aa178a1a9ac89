using System.Drawing;

namespace grid2
{
    /// <summary>
    /// 選択中のセルを強調表示する機能を提供するクラス
    /// </summary>
    public class DrawingGridSelectedCell:IDrawingGrid
    {
        /// <summary>
        /// 背景の色
        /// </summary>
        Color bkColor;
        /// <summary>
        /// ブラシ
        /// </summary>
        SolidBrush brush = new SolidBrush(Color.Violet);


        /// <summary>
        /// 色を指定する
        /// </summary>
        /// <param name="c"></param>
        public void SetColor(Color c)
        {
            // The stored color is not read elsewhere; the brush color is what gets drawn.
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
            // Insets by one pixel like the bands; it has to come after the bands in the list to be
            // seen over them.
            Rectangle rc = new Rectangle(
                gridinfo.SelectingCellX * gridinfo.CellSize + 1,
                gridinfo.SelectingCellY * gridinfo.CellSize + 1,
                gridinfo.CellSize - 1,
                gridinfo.CellSize - 1);
            g.FillRectangle(brush, rc);
        }
    }
}
