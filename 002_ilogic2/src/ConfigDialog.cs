/*
 * A fixed-size modal dialog, opened by MainForm's New menu, shows the six integer settings of a
 * Config in numeric boxes, one row each. After OK, GetConfig builds a fresh Config from the boxes;
 * the Config passed to the constructor is only read for the starting values.
 */
using System.Windows.Forms;

namespace ilogic2
{
	//
	// Config の入力
	//

	internal class ConfigDialog : Form
	{
		private NumericUpDown _vertX = new NumericUpDown();
		private NumericUpDown _vertY = new NumericUpDown();
		private NumericUpDown _horzX = new NumericUpDown();
		private NumericUpDown _horzY = new NumericUpDown();
		private NumericUpDown _cellSize = new NumericUpDown();
		private NumericUpDown _fontSize = new NumericUpDown();

		public ConfigDialog( Config config )
		{
			Text = "New";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;

			// Rows are 30 pixels apart, so the last row (row 5) sits at y 160 and the buttons at y
			// 190 fit inside the 225-pixel-high client area set below.
			AddField( 0, "Vertical_X", _vertX, config.Vertical_X );
			AddField( 1, "Vertical_Y", _vertY, config.Vertical_Y );
			AddField( 2, "Horizontal_X", _horzX, config.Horizontal_X );
			AddField( 3, "Horizontal_Y", _horzY, config.Horizontal_Y );
			AddField( 4, "CellSize", _cellSize, config.CellSize );
			AddField( 5, "FontSize", _fontSize, config.FontSize );

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds( 30, 190, 75, 25 );
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds( 115, 190, 75, 25 );
			Controls.Add( ok );
			Controls.Add( cancel );
			// Enter and Escape close the dialog with these buttons' DialogResult, which ShowDialog
			// returns.
			AcceptButton = ok;
			CancelButton = cancel;

			ClientSize = new System.Drawing.Size( 220, 225 );
		}

		private void AddField( int row, string name, NumericUpDown field, int value )
		{
			Label label = new Label();
			label.Text = name;
			// The label sits 2 pixels lower than its box (12 versus 10, plus row times 30) so the
			// text lines up with the box.
			label.SetBounds( 10, 12 + row * 30, 100, 20 );
			// 1 未満は受け付けない
			field.Minimum = 1;
			// Minimum is set first because NumericUpDown throws when Value is outside
			// Minimum..Maximum; Maximum keeps the control's default of 100, so a setting above 100
			// also throws here.
			field.Value = value;
			field.SetBounds( 120, 10 + row * 30, 80, 20 );
			Controls.Add( label );
			Controls.Add( field );
		}

		// 入力された値の Config
		internal Config GetConfig()
		{
			// A new Config is made on each call, so a cancelled dialog changes nothing.
			Config config = new Config();
			config.Vertical_X = (int)_vertX.Value;
			config.Vertical_Y = (int)_vertY.Value;
			config.Horizontal_X = (int)_horzX.Value;
			config.Horizontal_Y = (int)_horzY.Value;
			config.CellSize = (int)_cellSize.Value;
			config.FontSize = (int)_fontSize.Value;
			return ( config );
		}
	}
}
