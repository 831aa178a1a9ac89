using System.Drawing;

namespace grid2
{   
    /// <summary>
    /// グリッドの背景を描画するクラス
    /// </summary>
    public class DrawingGridBackground:IDrawingGrid
    {
        /// <summary>
        /// 背景の色
        /// </summary>
        Color bkColor;
        /// <summary>
        /// ブラシ
        /// </summary>
        SolidBrush brush = new SolidBrush(Color.White);

        /// <summary>
        /// 色を指定する
        /// </summary>
        /// <param name="c"></param>
        public void SetColor(Color c)
        {
            // The stored color is not read anywhere else in this class; only the brush color has
            // any effect on drawing.
            bkColor = c;
            brush.Color = c;
        }

        /// <summary>
        /// グリッドを描画する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gridinfo"></param>
        public void Draw(Graphics g, GridInfo gridinfo)
        {
            // Fills the whole grid area, not only the visible part; this drawer has to come first
            // in the list or it paints over bands, frame and selection.
            g.FillRectangle(brush, gridinfo.GridPanelRectangle());
        }
    }
}
