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
			grid2.KeyProc p0 = new grid2.KeyProcSetClear( controler );
			// Both keys share one clear handler instance; the handler presumably does not need to
			// know which of the two was pressed.
			_keyMap.Add( Keys.Delete, p0 );
			_keyMap.Add( Keys.Back, p0 );

			// 数値入力
			grid2.KeyProcSetNumber p1 = new grid2.KeyProcSetNumber( controler );
			// Keys.D0 to Keys.D9 are consecutive enum values, so the loop adds all ten digit keys;
			// the numpad loop below relies on the same ordering.
			for ( Keys k = Keys.D0 ; k <= Keys.D9 ; k++ ) {
				_keyMap.Add( k, p1 );
			}
			for ( Keys k = Keys.NumPad0 ; k <= Keys.NumPad9 ; k++ ) {
				_keyMap.Add( k, p1 );
			}

			// カーソル移動
			grid2.KeyProcMove p2 = new grid2.KeyProcMove( controler );
			_keyMap.Add( Keys.Up, p2 );
			_keyMap.Add( Keys.Down, p2 );
			_keyMap.Add( Keys.Left, p2 );
			_keyMap.Add( Keys.Right, p2 );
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
			grid2.KeyProcMove p2 = new grid2.KeyProcMove( controler );
			_keyMap.Add( Keys.Up, p2 );
			_keyMap.Add( Keys.Down, p2 );
			_keyMap.Add( Keys.Left, p2 );
			_keyMap.Add( Keys.Right, p2 );
		}
	}
}
