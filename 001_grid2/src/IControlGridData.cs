namespace grid2
{
    /// <summary>
    /// グリッドの配置・色付けなどを制御するためのオブジェクトを返すクラスのためのinterface
	/// 内部クラスに隠蔽してしまうとインテリセンスに出てこない関係上困りもの
    /// </summary>
    public interface IControlGridData
    {
        /// <summary>
        /// カーソルを上に移動させる
        /// </summary>
        void MoveUpSelectingCell();

        /// <summary>
        /// カーソルを下に移動させる
        /// </summary>
        void MoveDownSelectingCell();

        /// <summary>
        /// カーソルを左に移動させる
        /// </summary>
        void MoveLeftSelectingCell();

        /// <summary>
        /// カーソルを右に移動させる
        /// </summary>
        void MoveRightSelectingCell();

        /// <summary>
        /// 選択中のセルの値に任意の値を設定する
        /// </summary>
        /// <param name="value"></param>
        void SetValueSelectingCell(int value);

        /// <summary>
        /// 選択中のセルの状態に任意の値を設定する
        /// </summary>
        /// <param name="state"></param>
        void SetStateSelectingCell(int state);

        /// <summary>
        /// 選択中のセルの現在のバリューを返す
        /// </summary>
        /// <returns></returns>
        int GetValueSelectingCell();

        /// <summary>
        /// 選択するセルを設定する
        /// </summary>
        /// <param name="x">選択するセルのx</param>
        /// <param name="y">選択するセルのy</param>
        void SetSelectingCell(int x, int y);
    }
}
