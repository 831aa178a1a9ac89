using System.Drawing;

namespace grid2
{
    /// <summary>
    /// 描画用クラスのinterface
    /// </summary>
    public interface IDrawingCell
    {
        /// <summary>
        /// 描画を実施する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="info"></param>
        void Draw(Graphics g, GridCellInfo info);
    }
}
