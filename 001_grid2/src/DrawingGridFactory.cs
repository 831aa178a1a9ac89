using System.Collections.Generic;

namespace grid2
{
    /// <summary>
    /// グリッドを作るクラス
    /// 引数の種類毎にグリッドを作る
    /// </summary>
    public abstract class DrawingGridFactory
    {
        /// <summary>
        /// 　派生クラスによって、描画関数に渡したい引数を元に
        ///　引数は、このinterfaceに変更を加えない場合、派生クラスで実装してもらう
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public abstract List<IDrawingGrid> Create(int style);
    }
}
