/*
 * Holds six integer layout settings (two X/Y pairs, a cell size and a font size) behind plain
 * get/set properties; Serializable lets the object be stored and restored.
 */
using System;

namespace ilogic2
{
    //
    // 配置などの設定値(永続化付)
    //

    [Serializable]
	internal class Config
	{
		private int _vertX;
		private int _vertY;
		private int _horzX;
		private int _horzY;
		private int _cellSize;
		private int _fontSize;

		public int Vertical_X { get { return ( _vertX ); } set { _vertX = value; } }
		public int Vertical_Y { get { return ( _vertY ); } set { _vertY = value; } }
		public int Horizontal_X { get { return ( _horzX ); } set { _horzX = value; } }
		public int Horizontal_Y { get { return ( _horzY ); } set { _horzY = value; } }
		/// <summary>
		/// No range check: zero or negative sizes are stored as given.
		/// </summary>
		public int CellSize { get { return ( _cellSize ); } set { _cellSize = value; } }
		public int FontSize { get { return ( _fontSize ); } set { _fontSize = value; } }
	}
}
