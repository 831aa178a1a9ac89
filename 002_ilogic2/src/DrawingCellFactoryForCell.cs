/*
 * Turns a style bit mask into the list of per-cell drawers for grid2: a string drawer first, then,
 * for pictures, a square drawer followed by a cross drawer.
 */
using System.Collections.Generic;

namespace ilogic2
{
	//
	// セル描画
	//

	// グリッド上の各セルの描画
	internal class DrawingCellFactoryForCell : grid2.DrawingCellFactory
	{
		/// <summary>
		/// Builds a fresh list on each call; with neither bit set in style, the list comes back
		/// empty.
		/// </summary>
		public override List<grid2.IDrawingCell> Create( int style )
		{
			List<grid2.IDrawingCell> l = new List<grid2.IDrawingCell>();

			// CLEAR is not checked here, so STRING | PICTURE enables both strings and pictures.
			AddDrawString( l, style );
			AddDrawPicture( l, style );

			return ( l );
		}

		private void AddDrawString( List<grid2.IDrawingCell> list, int style )
		{
			// 文字を描画
			if ( ( style & grid2.DrawingCellStateType.STRING ) == grid2.DrawingCellStateType.STRING ) {
				list.Add( new grid2.DrawingCellString() );
			}
		}

		private void AddDrawPicture( List<grid2.IDrawingCell> list, int style )
		{
			// 図形を描画
			if ( ( style & grid2.DrawingCellStateType.PICTURE ) == grid2.DrawingCellStateType.PICTURE ) {
				// Square goes in before cross, which fixes their order in the list.
				list.Add( new grid2.DrawingCellSquare() );
				list.Add( new grid2.DrawingCellCross() );
			}
		}
	}
}
