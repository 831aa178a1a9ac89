/*
 * Hosts the puzzle editor in a scrolling panel with three grids laid out from a Config: column
 * hints above the picture and row hints to its left. Their selection-change events keep the three
 * selections in step. CreateGrids discards the old grids and builds new ones for each Config,
 * whether it comes from the constructor's defaults, the New dialog or an opened file. Saving
 * writes the Config and then each grid's data to one stream, and opening reads them back in the
 * same order, refusing any serialized type other than Config.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ilogic2
{
	//
	// メイン画面
	//
	// お品書き
	//		列のヒント    ピクチャの上
	//		行のヒント    ピクチャの左
	//		ピクチャ      残りの角
	//

	internal class MainForm : Form
	{
		// 配置などの設定値
		private Config _config;

		// 三つのグリッド
		internal grid2.CustomGrid _columnHint;
		internal grid2.CustomGrid _rowHint;
		internal grid2.CustomGrid _picture;

		// グリッドを載せてスクロールするパネル
		private Panel _panel = new Panel();

		private MenuStrip _menu = new MenuStrip();

		// ファイルから Config の型だけを復元するバインダー
		private class ConfigBinder : SerializationBinder
		{
			public override Type BindToType( string assemblyName, string typeName )
			{
				// Only the type name is compared; a file whose first object is anything else, such
				// as a Point, fails here, before any grid is rebuilt.
				if ( typeName == typeof( Config ).FullName ) {
					return ( typeof( Config ) );
				}
				throw new SerializationException( "許可されていない型です: " + typeName );
			}
		}

		public MainForm()
		{
			Text = "ilogic2";

			_panel.Dock = DockStyle.Fill;
			_panel.AutoScroll = true;
			Controls.Add( _panel );

			ToolStripMenuItem file = new ToolStripMenuItem( "&File" );
			file.DropDownItems.Add( "&New...", null, MenuNew_Click );
			file.DropDownItems.Add( "&Open...", null, MenuOpen_Click );
			file.DropDownItems.Add( "&Save...", null, MenuSave_Click );
			_menu.Items.Add( file );
			Controls.Add( _menu );
			MainMenuStrip = _menu;

			Config config = new Config();
			config.Vertical_X = 20;
			config.Vertical_Y = 10;
			config.Horizontal_X = 10;
			config.Horizontal_Y = 20;
			config.CellSize = 20;
			config.FontSize = 10;
			CreateGrids( config );
		}

		internal Config Config
		{
			get { return ( _config ); }
		}

		// Config から三つのグリッドを作り直す
		internal void CreateGrids( Config config )
		{
			_config = config;
			// Disposing a control removes it from its parent's Controls, so the count drops on
			// each pass and the loop ends once the old grids and their event hookups are gone.
			while ( _panel.Controls.Count > 0 ) {
				_panel.Controls[0].Dispose();
			}

			// The row hints fill a left strip Horizontal_X cells wide and the column hints a top
			// strip Vertical_Y cells tall. The picture takes Vertical_X columns and Horizontal_Y
			// rows. With the defaults, left and top are both 10 × 20 = 200.
			int left = config.Horizontal_X * config.CellSize;
			int top = config.Vertical_Y * config.CellSize;
			_columnHint = CreateGrid( new KeyMapHint(), grid2.DrawingCellStateType.STRING,
				config.Vertical_X, config.Vertical_Y, new Point( left, 0 ) );
			_rowHint = CreateGrid( new KeyMapHint(), grid2.DrawingCellStateType.STRING,
				config.Horizontal_X, config.Horizontal_Y, new Point( 0, top ) );
			_picture = CreateGrid( new KeyMapPicture(), grid2.DrawingCellStateType.PICTURE,
				config.Vertical_X, config.Horizontal_Y, new Point( left, top ) );

			// 選択の連動
			_picture.RaiseChangeSelectingCell += Picture_ChangeSelectingCell;
			_columnHint.RaiseChangeSelectingCell += ColumnHint_ChangeSelectingCell;
			_rowHint.RaiseChangeSelectingCell += RowHint_ChangeSelectingCell;

			// 画面に納まる範囲でグリッド全体を表示
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			// frame is the border and title thickness, so the window never grows past the working
			// area; any part that does not fit is reached by scrolling the panel.
			Size frame = Size - ClientSize;
			ClientSize = new Size(
				Math.Min( left + _picture.Width, area.Width - frame.Width ),
				Math.Min( _menu.Height + top + _picture.Height, area.Height - frame.Height ) );
		}

		private grid2.CustomGrid CreateGrid( grid2.KeyMap keyMap, int cellStyle, int x, int y, Point location )
		{
			grid2.CustomGrid grid = new grid2.CustomGrid();

			keyMap.Create( grid.GetGridDataController() );
			grid.SetKeyMap( keyMap );
			grid.SetDrawingGrid( new DrawingGridFactoryForGrid().Create(
				grid2.DrawingGridType.BACKGROUND | grid2.DrawingGridType.SELECTED_VERTICAL_BAND |
				grid2.DrawingGridType.SELECTED_HORIZONTAL_BAND | grid2.DrawingGridType.FRAME |
				grid2.DrawingGridType.SELECTED_CELL ) );
			grid.SetDrawingCell( new DrawingCellFactoryForCell().Create( cellStyle ) );
			grid.SetCellNum( x, y );
			// Reads _config, so CreateGrids must store the new Config before calling here.
			grid.SetCellSize( _config.CellSize );
			grid.SetFontSize( _config.FontSize );
			grid.Location = location;
			// CreateGrid の前にサイズを決めておく
			grid.Size = grid.GetMaximumGridSize();
			grid.CreateGrid();

			_panel.Controls.Add( grid );
			return ( grid );
		}

		private void Picture_ChangeSelectingCell( object sender, grid2.ChangeSelectingCellArgs e )
		{
			// -1 leaves that axis of the hint selection unchanged: picture cell (3, 4) moves the
			// column hints to column 3 and the row hints to row 4, and each keeps its other
			// coordinate.
			_columnHint.SetSelectingCell( e.CellX, -1 );
			_rowHint.SetSelectingCell( -1, e.CellY );
		}

		private void ColumnHint_ChangeSelectingCell( object sender, grid2.ChangeSelectingCellArgs e )
		{
			_picture.SetSelectingCell( e.CellX, -1 );
		}

		private void RowHint_ChangeSelectingCell( object sender, grid2.ChangeSelectingCellArgs e )
		{
			_picture.SetSelectingCell( -1, e.CellY );
		}

		// Config と三つのグリッドのデータを書く
		internal void SaveFile( string path )
		{
			using ( FileStream fs = new FileStream( path, FileMode.Create ) ) {
				// The order Config, column hints, row hints, picture must match OpenFile, because
				// the four parts follow one another in one stream.
				new BinaryFormatter().Serialize( fs, _config );
				_columnHint.SaveData( fs );
				_rowHint.SaveData( fs );
				_picture.SaveData( fs );
			}
		}

		// Config を読んでグリッドを作り直し、データを読む
		internal void OpenFile( string path )
		{
			using ( FileStream fs = new FileStream( path, FileMode.Open, FileAccess.Read ) ) {
				BinaryFormatter bfm = new BinaryFormatter();
				bfm.Binder = new ConfigBinder();
				// If Deserialize throws, CreateGrids never runs, so the current Config and grids
				// stay as they were; a failure in LoadData comes after the rebuild.
				CreateGrids( (Config)bfm.Deserialize( fs ) );
				_columnHint.LoadData( fs );
				_rowHint.LoadData( fs );
				_picture.LoadData( fs );
			}
		}

		private void MenuNew_Click( object sender, EventArgs e )
		{
			using ( ConfigDialog dlg = new ConfigDialog( _config ) ) {
				if ( dlg.ShowDialog( this ) == DialogResult.OK ) {
					CreateGrids( dlg.GetConfig() );
				}
			}
		}

		private void MenuSave_Click( object sender, EventArgs e )
		{
			using ( SaveFileDialog dlg = new SaveFileDialog() ) {
				if ( dlg.ShowDialog( this ) == DialogResult.OK ) {
					SaveFile( dlg.FileName );
				}
			}
		}

		private void MenuOpen_Click( object sender, EventArgs e )
		{
			using ( OpenFileDialog dlg = new OpenFileDialog() ) {
				if ( dlg.ShowDialog( this ) == DialogResult.OK ) {
					try {
						OpenFile( dlg.FileName );
					}
					catch ( SerializationException ex ) {
						MessageBox.Show( this, ex.Message, Text );
					}
				}
			}
		}
	}
}
