using System.Drawing;

namespace grid2
{
    /// <summary>
    /// 描画を行うのに必要な関数を格納するのに使うinterface
    /// </summary>
    public interface IDrawingGrid
    {
        /// <summary>
        /// 描画メソッド
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gridinfo"></param>
        void Draw(Graphics g, GridInfo gridinfo);
    }
}
