/*
 * Holds the per-cell state, value and color grids plus the selection cursor inherited from
 * GridInfo, and is the one object read by the drawing code and changed by the key handlers. The
 * host sets the cell count and size, then calls Create to allocate all three GridData arrays at
 * XNum by YNum. The cursor movers keep the selection inside the grid, while SetSelectingCell
 * stores whatever it is given. Save writes the three grids in a fixed order and Load reads them
 * back in that same order, so the two must stay in step.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;

namespace grid2
{
    /// <summary>
    /// セルの情報のデータを管理するクラス
    /// </summary>
    class CellsManager:GridInfo,IControlGridData
    {
        /// <summary>
        /// StateDataのラッパー
        /// </summary>
        private GridData<int> _stateData = new GridData<int>();

        /// <summary>
        /// ValueDataのラッパー
        /// </summary>
        private GridData<int> _valueData = new GridData<int>();

        /// <summary>
        /// ColorDataのラッパー
        /// </summary>
        private GridData<Color> _colorData = new GridData<Color>();

        /// <summary>
        /// GetCellInfoの戻り値として共有するセル情報
        /// </summary>
        GridCellInfo _sharedRetValInfo = new GridCellInfo();

        /// <summary>
        /// ロード時に復元を許可する型のみを解決するバインダー
        /// </summary>
        private class GridDataBinder : SerializationBinder
        {
            /// <summary>
            /// Load resolves only these types, and a stream that names any other type ends
            /// deserialization with an exception. The two GridData closings are listed together
            /// with the jagged int and Color arrays that their data field holds.
            /// </summary>
            private static readonly Type[] _allowedTypes = new Type[]
            {
                typeof(GridData<int>),
                typeof(GridData<Color>),
                typeof(int[][]),
                typeof(int[]),
                typeof(Color[][]),
                typeof(Color[]),
                typeof(Color)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Matching uses the full type name only and ignores assemblyName, so a name found
                // in this list maps to the local type whatever assembly the stream names.
                foreach (Type t in _allowedTypes)
                {
                    if (t.FullName == typeName)
                    {
                        return t;
                    }
                }
                throw new SerializationException("許可されていない型です: " + typeName);
            }
        }

        /// <summary>
        /// オブジェクトの作成
        /// </summary>
        public void Create()
        {
            // The sizes are read from XNum and YNum at this moment, so SetCellNum must run first,
            // and a later SetCellNum alone leaves the arrays at their old size.
            _stateData.Create(XNum, YNum);
            _valueData.Create(XNum, YNum);
            _colorData.Create(XNum, YNum);
            // New int arrays already start at zero, but the default Color is empty rather than
            // black, so colors are filled explicitly.
            _colorData.Clear(Color.Black);
        }

        /// <summary>
        /// X方向、Y方向のセルのnumを設定
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetCellNum(int x, int y)
        {
            // Only the counts are stored here, and nothing is reallocated until Create runs.
            _xNum = x;
            _yNum = y;
        }

        /// <summary>
        /// セルのサイズ設定
        /// </summary>
        /// <param name="size"></param>
        public void SetCellSize(int size)
        {
            _cellSize = size;
        }

        /// <summary>
        /// フォントのサイズを設定
        /// </summary>
        /// <param name="size"></param>
        public void SetFontSize(int size)
        {
            _fontSize = size;
        }

        /// <summary>
        /// データを全てクリア
        /// </summary>
        public void Clear()
        {
            // The current array sizes are kept; before Create the stored sizes are zero, so each
            // Clear loops zero times and nothing happens.
            _colorData.Clear(Color.Black);
            _stateData.Clear(0);
            _valueData.Clear(0);
        }
        
        /// <summary>
        /// セルのもつすべての情報を返す
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public GridCellInfo GetCellInfo(int x, int y)
        {
            // The same GridCellInfo instance is refilled on every call, so a caller that keeps the
            // result sees it change at the next call.
            _sharedRetValInfo.State = _stateData.Get(x, y);
            _sharedRetValInfo.Value = _valueData.Get(x, y);
            _sharedRetValInfo.Color = _colorData.Get(x, y);
            // The rectangle is in whole-grid pixels, not view pixels: cell (3, 2) with cell size
            // 20 gives X 60, Y 40, 20 by 20.
            _sharedRetValInfo.SetCellRect(x * _cellSize, y * _cellSize, _cellSize, _cellSize);
            return _sharedRetValInfo;
        }

        /// <summary>
        /// セルのデータをセーブ
        /// </summary>
        /// <param name="fs"></param>
        public void Save(FileStream fs)
        {
            BinaryFormatter bfm = new BinaryFormatter();
            // The order state, value, color is the order Load reads back, and the stream carries
            // no labels to tell them apart.
            bfm.Serialize(fs, _stateData);
            bfm.Serialize(fs, _valueData);
            bfm.Serialize(fs, _colorData);
        }

        /// <summary>
        /// セルのデータをロード
        /// </summary>
        /// <param name="fs"></param>
        public void Load(FileStream fs)
        {
            BinaryFormatter bfm = new BinaryFormatter();
            // The binder is attached before the first Deserialize so that every type named in the
            // stream goes through BindToType.
            bfm.Binder = new GridDataBinder();
            // The fields are replaced by the loaded objects, whose sizes come from the file rather
            // than from the current XNum and YNum.
            _stateData = (GridData<int>)bfm.Deserialize(fs);
            _valueData = (GridData<int>)bfm.Deserialize(fs);
            _colorData = (GridData<Color>)bfm.Deserialize(fs);
        }

        /// <summary>
        /// カーソルを上に移動させる
        /// </summary>
        public void MoveUpSelectingCell()
        {
            // The selection stops at row 0 and the call does nothing there.
            if (_selectingCellY > 0)
            {
                _selectingCellY--;
            }
        }

        /// <summary>
        /// カーソルを下に移動させる
        /// </summary>
        public void MoveDownSelectingCell()
        {
            // The selection stops at the last row, YNum - 1; with YNum zero the test is false and
            // nothing moves.
            if (_selectingCellY < _yNum - 1)
            {
                _selectingCellY++;
            }
        }

        /// <summary>
        /// カーソルを左に移動させる
        /// </summary>
        public void MoveLeftSelectingCell()
        {
            if (_selectingCellX > 0)
            {
                _selectingCellX--;
            }
        }

        /// <summary>
        /// カーソルを右に移動させる
        /// </summary>
        public void MoveRightSelectingCell()
        {
            if (_selectingCellX < _xNum - 1)
            {
                _selectingCellX++;
            }
        }

        /// <summary>
        /// 選択中のセルの値に任意の値を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetValueSelectingCell(int value)
        {
            // The selection is used as-is as the array index, so it must lie within 0..XNum-1 and
            // 0..YNum-1.
            _valueData.Set(_selectingCellX, _selectingCellY, value);
        }

        /// <summary>
        /// 選択中のセルの状態に任意の値を設定する
        /// </summary>
        /// <param name="state"></param>
        public void SetStateSelectingCell(int state)
        {
            _stateData.Set(_selectingCellX, _selectingCellY, state);
        }

        /// <summary>
        /// 選択中のセルの現在のバリューを返す
        /// </summary>
        /// <returns></returns>
        public int GetValueSelectingCell()
        {
            return _valueData.Get(_selectingCellX, _selectingCellY);
        }

        /// <summary>
        /// 選択するセルを設定する
        /// </summary>
        /// <param name="x">選択するセルのx</param>
        /// <param name="y">選択するセルのy</param>
        public void SetSelectingCell(int x, int y)
        {
            // The coordinates are stored without clamping; the mouse path in CustomGrid checks the
            // upper bounds before calling this.
            _selectingCellX = x;
            _selectingCellY = y;
        }
    }
}
