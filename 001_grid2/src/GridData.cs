using System;

namespace grid2
{
    /// <summary>
    /// ２次元配列でセルのデータを保持するクラス
    /// </summary>
    [Serializable()]
    class GridData<T>
    {
        /// <summary>
        /// xのサイズ
        /// </summary>
        private int _x;

        /// <summary>
        /// yのサイズ
        /// </summary>
        private int _y;

        /// <summary>
        /// データの入れ物
        /// </summary>
        private T[][] _data;

        /// <summary>
        /// データの入れ物を作成
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void Create(int x, int y)
        {
            // _x and _y are kept for Clear; calling Clear before Create does nothing.
            _x = x;
            _y = y;

            // The array is indexed [x][y]: x picks the column and y the row within it.
            _data = new T[x][];
            for (int i = 0; i < x; i++)
            {
                _data[i] = new T[y];
            }
        }

        /// <summary>
        /// データを全てクリア
        /// </summary>
        public void Clear(T fillingValue)
        {
            // Before Create, _x is zero, so nothing is filled and the null array is never touched.
            for (int i = 0; i < _x; i++)
            {
                for (int j = 0; j < _y; j++)
                {
                    _data[i][j] = fillingValue;
                }
            }
        }

        /// <summary>
        /// set
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="value"></param>
        public void Set(int x, int y, T value)
        {
            // Indexes are not checked; an out-of-range x or y throws IndexOutOfRangeException.
            _data[x][y] = value;
        }

        /// <summary>
        /// get
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public T Get(int x, int y)
        {
            return _data[x][y];
        }
    }
}
