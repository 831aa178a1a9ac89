/*
 * Writes the cell's Value as decimal text at the cell's top-left corner in the cell's color
 * whenever the state has the STRING bit. The font is fixed at size 10 from the first installed
 * family and does not use the grid's FontSize.
 */
using System.Drawing;

namespace grid2
{
    /// <summary>
    /// 値を状態に応じて文字列として描画するクラス
    /// </summary>
    public class DrawingCellString:IDrawingCell
    {
        /// <summary>
        /// セルの文字列の描画ブラシ
        /// </summary>
        private SolidBrush _brush = new SolidBrush(Color.Black);

        /// <summary>
        /// stateの『文字列』に従った描画
        /// </summary>
        private Font font = new Font(FontFamily.Families[0], 10, FontStyle.Regular);

        /// <summary>
        /// 描画を実施する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="info"></param>
        public void Draw(Graphics g, GridCellInfo info)
        {
            _brush.Color = info.Color;
            // A state of 0, as left by Create, fails this test and both picture tests, so fresh
            // cells draw nothing.
            if ((info.State & DrawingCellStateType.STRING) == DrawingCellStateType.STRING)
            {
                g.DrawString(info.Value.ToString(),
                font,
                _brush,
                new PointF(info.CellRect.Left, info.CellRect.Top));
            }
        }
    }
}
