/*
 * Turns a style bit mask into the ordered list of whole-grid drawers for grid2: background,
 * selected vertical band, selected horizontal band, frame, then selected cell. Each set flag adds
 * one new drawer per call.
 */
using System.Collections.Generic;

namespace ilogic2
{
	//
	// グリッド描画
	//

	// 常時描画
	internal class DrawingGridFactoryForGrid : grid2.DrawingGridFactory
	{
		/// <summary>
		/// Example: style = BACKGROUND | FRAME yields [background, frame]; style = 0 yields an
		/// empty list.
		/// </summary>
		public override List<grid2.IDrawingGrid> Create( int style )
		{
			List<grid2.IDrawingGrid> l = new List<grid2.IDrawingGrid>();

			// The order of these calls sets the list order, which stays the same whatever order
			// the flags were combined in.
			AddBackGround( l, style );
			AddSelectedVerticalBand( l, style );
			AddSelectedHorizontalBand( l, style );
			AddFrame( l, style );
			AddSelectedCell( l, style );

			return ( l );
		}

		private void AddBackGround( List<grid2.IDrawingGrid> list, int style )
		{
			// Compares against the whole constant, so a multi-bit flag matches only when all its
			// bits are set.
			if ( ( style & grid2.DrawingGridType.BACKGROUND ) == grid2.DrawingGridType.BACKGROUND ) {
				list.Add( new grid2.DrawingGridBackground() );
			}
		}

		private void AddSelectedVerticalBand( List<grid2.IDrawingGrid> list, int style )
		{
			if ( ( style & grid2.DrawingGridType.SELECTED_VERTICAL_BAND ) == grid2.DrawingGridType.SELECTED_VERTICAL_BAND ) {
				list.Add( new grid2.DrawingGridSelectedVerticalBand() );
			}
		}

		private void AddSelectedHorizontalBand( List<grid2.IDrawingGrid> list, int style )
		{
			if ( ( style & grid2.DrawingGridType.SELECTED_HORIZONTAL_BAND ) == grid2.DrawingGridType.SELECTED_HORIZONTAL_BAND ) {
				list.Add( new grid2.DrawingGridSelectedHorizontalBand() );
			}
		}

		private void AddFrame( List<grid2.IDrawingGrid> list, int style )
		{
			if ( ( style & grid2.DrawingGridType.FRAME ) == grid2.DrawingGridType.FRAME ) {
				list.Add( new grid2.DrawingGridFrame() );
			}
		}
		
		private void AddSelectedCell( List<grid2.IDrawingGrid> list, int style )
		{
			if ( ( style & grid2.DrawingGridType.SELECTED_CELL ) == grid2.DrawingGridType.SELECTED_CELL ) {
				list.Add( new grid2.DrawingGridSelectedCell() );
			}
		}
	}
}
