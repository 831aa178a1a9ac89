using System.Collections.Generic;

namespace grid2
{
    /// <summary>
    /// セルの描画要素を作るクラス
    /// 引数の種類毎に描画要素を作る
    /// </summary>
    public abstract class DrawingCellFactory
    {
        /// <summary>
        /// 　派生クラスによって、描画関数に渡したい引数を元に
        /// 　フラグ用のbit演算をしてくれるクラスを追加する
        ///　引数は、このinterfaceに変更を加えない場合、派生クラスで実装してもらう
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public abstract List<IDrawingCell> Create(int style);
    }
}
