/*
 * Draws a diagonal cross from corner to corner of a cell in the cell's color, only when the state
 * has the PICTURE bit and the value has the EMPTY bit. One Pen built over a black brush is reused
 * and recolored on each call.
 */
using System.Drawing;

namespace grid2
{
    /// <summary>
    /// ×型の図形を状態に応じて描画するクラス
    /// </summary>
    public class DrawingCellCross:IDrawingCell
    {
        /// <summary>
        /// ×を描く線
        /// </summary>
        private Pen _pen;

        /// <summary>
        /// 線の元になるブラシ
        /// </summary>
        private SolidBrush _brush = new SolidBrush(Color.Black);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DrawingCellCross()
        {
            _pen = new Pen(_brush);
        }

        /// <summary>
        /// 描画を実施する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="info"></param>
        public void Draw(Graphics g, GridCellInfo info)
        {
            _pen.Color = info.Color;
            // Bit tests let the state or value carry other flags as well, while a value of 0
            // matches neither drawer.
            if (((info.State & DrawingCellStateType.PICTURE) == DrawingCellStateType.PICTURE) &&
                ((info.Value & DrawingCellValueType.EMPTY) == DrawingCellValueType.EMPTY))
            {

                g.DrawLine(_pen, info.CellRect.Left, info.CellRect.Top,
                    info.CellRect.Right, info.CellRect.Bottom);

                g.DrawLine(_pen, info.CellRect.Left, info.CellRect.Bottom,
                    info.CellRect.Right, info.CellRect.Top);
            }
        }
    }
}
