/*
 * Fills a square inside a cell with the cell's color when the state has the PICTURE bit and the
 * value has the SQUARE bit, reusing one brush for every cell.
 */
using System.Drawing;

namespace grid2
{
    /// <summary>
    /// □型の図形を状態に応じて描画するクラス
    /// </summary>
    public class DrawingCellSquare:IDrawingCell
    {
        /// <summary>
        /// セルの色の描画ブラシ
        /// </summary>
        private SolidBrush _brush = new SolidBrush(Color.Black);

        /// <summary>
        /// 描画を実施する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="info"></param>
        public void Draw(Graphics g, GridCellInfo info)
        {
            _brush.Color = info.Color;
            if (((info.State & DrawingCellStateType.PICTURE) == DrawingCellStateType.PICTURE) &&
                ((info.Value & DrawingCellValueType.SQUARE) == DrawingCellValueType.SQUARE))
            {
                // The inset keeps the frame lines clear: a 20-pixel cell at (40, 60) is filled at
                // (42, 62), 17 by 17, leaving one blank pixel on each side.
                Rectangle rc = new Rectangle(
                    info.CellRect.X + 2,
                    info.CellRect.Y + 2,
                    info.CellRect.Width - 3,
                    info.CellRect.Height - 3);

                g.FillRectangle(_brush, rc);
            }
        }
    }
}
