/*
 * Draws the grid lines over the whole grid: one vertical line per column boundary and one
 * horizontal line per row boundary, so XNum + 1 and YNum + 1 lines in all. Every fifth line,
 * counting from the zero edge, uses the black brush, and the rest use the settable brush, which
 * starts gray. Both pens are created and disposed within each Draw.
 */
using System.Drawing;

namespace grid2
{
    /// <summary>
    /// グリッドの枠を描画するクラス
    /// </summary>
    public class DrawingGridFrame:IDrawingGrid
    {
        /// <summary>
        /// 枠の色
        /// </summary>
        Color frameColor;
        /// <summary>
        /// ブラシ
        /// </summary>
        SolidBrush brush = new SolidBrush(Color.Gray);
        /// <summary>
        /// ブラシ２
        /// </summary>
        SolidBrush brush2 = new SolidBrush(Color.Black);


        /// <summary>
        /// 色を指定する
        /// </summary>
        /// <param name="c"></param>
        public void SetColor(Color c)
        {
            // frameColor is only stored; drawing reads the brush.
            frameColor = c;
            brush.Color = c;
        }

        /// <summary>
        /// 枠表示メソッド
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gridinfo"></param>
        public void Draw(Graphics g, GridInfo gridinfo)
        {
            int i;
            Point from = new Point();            
            Point to = new Point();
            Pen pen = new Pen(brush);
            Pen pen2 = new Pen(brush2);

            // The <= bound draws the closing right edge: 10 columns of 16 pixels give lines at 0,
            // 16, ..., 160, with 0, 80 and 160 in black.
            for (i = 0; i <= gridinfo.XNum; i++)
            {
                from.X = i * gridinfo.CellSize;
                from.Y = 0;
                to.X = i * gridinfo.CellSize;
                to.Y = gridinfo.YNum * gridinfo.CellSize;

                if (i % 5 == 0)
                {                    
                    g.DrawLine(pen2,from,to);
                }
                else
                {                    
                    g.DrawLine(pen, from, to);
                }


            }

            // The horizontal lines span the full grid width, XNum * CellSize, and follow the same
            // every-fifth rule.
            for (i = 0; i <= gridinfo.YNum; i++)
            {
                from.X = 0;
                from.Y = i * gridinfo.CellSize;
                to.X = gridinfo.XNum * gridinfo.CellSize;
                to.Y = i * gridinfo.CellSize;

                if (i % 5 == 0)
                {                    
                    g.DrawLine(pen2, from, to);
                }
                else
                {                    
                    g.DrawLine(pen, from, to);
                }
            }
            // The pens are disposed here, while the brushes they used stay in the fields for the
            // next call.
            pen.Dispose();
            pen2.Dispose();
        }
    }
}
