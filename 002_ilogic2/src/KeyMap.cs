using System.Windows.Forms;

namespace ilogic2
{
	// キー操作でちょっと違うやつ
	//
	// お品書き
	//		表示        Hint で使う
	//		ピクチャ    Lookup で使う
	//

	internal class KeyMapHint : grid2.KeyMap
	{
		public override void Create( grid2.IControlGridData controler )
		{
			// Delete, BackSpace で消去
			grid2.KeyProc clear = new grid2.KeyProcSetClear( controler );
			// Both keys share one clear handler instance; it clears the cell whichever was pressed.
			_keyMap.Add( Keys.Delete, clear );
			_keyMap.Add( Keys.Back, clear );

			// 数値入力
			grid2.KeyProcSetNumber number = new grid2.KeyProcSetNumber( controler );
			// Keys.D0 to Keys.D9 are consecutive enum values, so the loop adds all ten digit keys;
			// the numpad loop below relies on the same ordering.
			for ( Keys k = Keys.D0 ; k <= Keys.D9 ; k++ ) {
				_keyMap.Add( k, number );
			}
			for ( Keys k = Keys.NumPad0 ; k <= Keys.NumPad9 ; k++ ) {
				_keyMap.Add( k, number );
			}

			// カーソル移動
			grid2.KeyProcMove move = new grid2.KeyProcMove( controler );
			_keyMap.Add( Keys.Up, move );
			_keyMap.Add( Keys.Down, move );
			_keyMap.Add( Keys.Left, move );
			_keyMap.Add( Keys.Right, move );
		}
	}

	internal class KeyMapPicture : grid2.KeyMap
	{
		public override void Create( grid2.IControlGridData controler )
		{
			// Picture cells take no digits, so X, C and V set a square, clear and set a cross.
			_keyMap.Add( Keys.X, new grid2.KeyProcSetSquare( controler ) );
			_keyMap.Add( Keys.C, new grid2.KeyProcSetClear( controler ) );
			_keyMap.Add( Keys.V, new grid2.KeyProcSetCross( controler ) );

			// カーソル移動
			grid2.KeyProcMove move = new grid2.KeyProcMove( controler );
			_keyMap.Add( Keys.Up, move );
			_keyMap.Add( Keys.Down, move );
			_keyMap.Add( Keys.Left, move );
			_keyMap.Add( Keys.Right, move );
		}
	}
}
