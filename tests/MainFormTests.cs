/*
 * xUnit tests that build a MainForm with its start-up Config. They check the grid layout, what the
 * picture paints, how the hint and picture grids take keys, and how selection follows between the
 * three grids. They also check that CreateGrids, SaveFile and OpenFile rebuild, store and restore
 * both the Config and the cells, and that a file holding another type leaves the form as it was.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using grid2;
using ilogic2;
using Xunit;

public class MainFormTests
{
    static Config NewConfig(int vx, int vy, int hx, int hy, int cell)
    {
        Config c = new Config();
        c.Vertical_X = vx;
        c.Vertical_Y = vy;
        c.Horizontal_X = hx;
        c.Horizontal_Y = hy;
        c.CellSize = cell;
        c.FontSize = 10;
        return c;
    }

    [Fact]
    public void StartLaysOutThreeGridsAndPaintsAllLayers()
    {
        using (MainForm f = new MainForm())
        {
            // Defaults 20, 10, 10, 20 with 20-pixel cells: left = top = 200; column hints 20 × 10
            // cells = 400 by 200, row hints 200 by 400, picture 400 by 400.
            Assert.Equal(new Rectangle(200, 0, 400, 200), f._columnHint.Bounds);
            Assert.Equal(new Rectangle(0, 200, 200, 400), f._rowHint.Bounds);
            Assert.Equal(new Rectangle(200, 200, 400, 400), f._picture.Bounds);

            Bitmap p = Ui.Paint(f._picture);
            Assert.True(Ui.Is(Color.Violet, p.GetPixel(10, 10)));       // selected cell
            Assert.True(Ui.Is(Color.GreenYellow, p.GetPixel(10, 70)));   // vertical band
            Assert.True(Ui.Is(Color.GreenYellow, p.GetPixel(70, 10)));   // horizontal band
            Assert.True(Ui.Is(Color.White, p.GetPixel(70, 70)));         // background
            // x 100 is the edge after five 20-pixel columns; x 60 is the edge after three.
            Assert.True(Ui.Is(Color.Black, p.GetPixel(100, 70)));        // frame, every fifth line
            Assert.True(Ui.Is(Color.Gray, p.GetPixel(60, 70)));          // frame

            // hint grids draw numbers
            Ui.Key(f._columnHint, Keys.D8);
            // 8 goes into the selected cell (0, 0), and the 1..19 square stays inside that cell,
            // so black there comes from its digit.
            Assert.Contains(Color.Black.ToArgb(), Ui.Pixels(Ui.Paint(f._columnHint), 1, 1, 19, 19));
        }
    }

    [Fact]
    public void HintTakesThreeDigitsAndClears()
    {
        using (MainForm f = new MainForm())
        {
            CustomGrid hint = f._rowHint;
            // Three digits fill the cell, and the fourth key, 4, is dropped, leaving 123.
            Ui.Key(hint, Keys.D1, Keys.D2, Keys.D3, Keys.D4);
            Assert.Equal((DrawingCellStateType.STRING, 123), Ui.Cell(hint, 0, 0));
            Ui.Key(hint, Keys.Delete);
            Assert.Equal((DrawingCellStateType.CLEAR, 0), Ui.Cell(hint, 0, 0));

            // Number-pad digits work the same way, and Back clears like Delete.
            Ui.Key(hint, Keys.Right, Keys.NumPad4, Keys.NumPad2);
            Assert.Equal((DrawingCellStateType.STRING, 42), Ui.Cell(hint, 1, 0));
            Ui.Key(hint, Keys.Back);
            Assert.Equal((DrawingCellStateType.CLEAR, 0), Ui.Cell(hint, 1, 0));
        }
    }

    [Fact]
    public void MovesStopAtTheEdges()
    {
        using (MainForm f = new MainForm())
        {
            CustomGrid hint = f._columnHint;   // 20 by 10
            Ui.Key(hint, Keys.Up, Keys.Left);
            Assert.Equal(new Point(0, 0), Ui.Selection(hint));
            // 25 steps pass both edges of the 20 by 10 grid, so the selection stops at the last
            // indices (19, 9).
            for (int i = 0; i < 25; i++)
            {
                Ui.Key(hint, Keys.Right, Keys.Down);
            }
            Assert.Equal(new Point(19, 9), Ui.Selection(hint));
        }
    }

    [Fact]
    public void PictureKeysMarkSquareCrossAndClear()
    {
        using (MainForm f = new MainForm())
        {
            CustomGrid pic = f._picture;
            Ui.Key(pic, Keys.X, Keys.Right, Keys.V);
            Bitmap b = Ui.Paint(pic);
            Assert.True(Ui.Is(Color.Black, b.GetPixel(5, 15)));    // square in (0,0)
            Assert.True(Ui.Is(Color.Black, b.GetPixel(25, 5)));    // cross in (1,0)
            // (25, 5) lies on the cross's diagonal in cell (1, 0) while (30, 5) does not and shows
            // the selected-cell colour; a filled square would be black at both.
            Assert.True(Ui.Is(Color.Violet, b.GetPixel(30, 5)));   // a cross, not a square
            Ui.Key(pic, Keys.Left, Keys.C);
            Assert.Equal((DrawingCellStateType.CLEAR, 0), Ui.Cell(pic, 0, 0));
        }
    }

    [Fact]
    public void ClickSelectsAndSelectionFollowsAcrossGrids()
    {
        using (MainForm f = new MainForm())
        {
            // With 20-pixel cells, (45, 25) is row-hint cell (2, 1); the picture takes only its
            // row and keeps column 0.
            Ui.Click(f._rowHint, 45, 25);   // row hint (2,1)
            Assert.Equal(new Point(0, 1), Ui.Selection(f._picture));

            Ui.Click(f._picture, 65, 85);   // picture (3,4)
            Assert.Equal(new Point(3, 4), Ui.Selection(f._picture));
            // The column hints take column 3 and keep row 0; the row hints take row 4 and keep
            // column 2 from the earlier click.
            Assert.Equal(new Point(3, 0), Ui.Selection(f._columnHint));
            Assert.Equal(new Point(2, 4), Ui.Selection(f._rowHint));

            Ui.Key(f._picture, Keys.Down);
            Assert.Equal(new Point(2, 5), Ui.Selection(f._rowHint));
            Ui.Key(f._columnHint, Keys.Right);
            // The column hints move from (3, 0) to (4, 0), and the picture takes column 4 while
            // keeping row 5.
            Assert.Equal(new Point(4, 5), Ui.Selection(f._picture));
        }
    }

    [Fact]
    public void NewRebuildsEmptyGridsAtTheConfigSizes()
    {
        using (MainForm f = new MainForm())
        {
            Ui.Key(f._picture, Keys.X);
            f.CreateGrids(NewConfig(5, 3, 4, 6, 10));
            // Config 5, 3, 4, 6 at 10 pixels gives left 40 and top 30: column hints 5 × 3 cells,
            // row hints 4 × 6, picture 5 × 6.
            Assert.Equal(new Rectangle(40, 0, 50, 30), f._columnHint.Bounds);
            Assert.Equal(new Rectangle(0, 30, 40, 60), f._rowHint.Bounds);
            Assert.Equal(new Rectangle(40, 30, 50, 60), f._picture.Bounds);
            // Controls[0] is the panel, so exactly three grids remain after the old ones are
            // disposed, and the new picture starts empty.
            Assert.Equal(3, f.Controls[0].Controls.Count);
            Assert.Equal((0, 0), Ui.Cell(f._picture, 0, 0));
        }
    }

    [Fact]
    public void SaveThenOpenRestoresConfigAndCells()
    {
        string path = Path.GetTempFileName();
        try
        {
            using (MainForm f = new MainForm())
            {
                f.CreateGrids(NewConfig(5, 3, 4, 6, 10));
                Ui.Key(f._columnHint, Keys.Right, Keys.D7);
                Ui.Key(f._rowHint, Keys.Down, Keys.D1, Keys.D2);
                // Right on the column hints and Down on the row hints moved the picture selection
                // to (1, 1) through the linked selection.
                Ui.Key(f._picture, Keys.X, Keys.Right, Keys.V);   // from (1,1)
                f.SaveFile(path);
            }
            using (MainForm f = new MainForm())
            {
                f.OpenFile(path);
                Assert.Equal(5, f.Config.Vertical_X);
                Assert.Equal(6, f.Config.Horizontal_Y);
                Assert.Equal(new Rectangle(40, 30, 50, 60), f._picture.Bounds);
                Assert.Equal((DrawingCellStateType.STRING, 7), Ui.Cell(f._columnHint, 1, 0));
                Assert.Equal((DrawingCellStateType.STRING, 12), Ui.Cell(f._rowHint, 0, 1));
                // X wrote 2 into (1, 1) and V wrote 4 into (2, 1).
                Assert.Equal((DrawingCellStateType.PICTURE, 2), Ui.Cell(f._picture, 1, 1));
                Assert.Equal((DrawingCellStateType.PICTURE, 4), Ui.Cell(f._picture, 2, 1));
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void OpenRefusesAFileOfAnotherType()
    {
        string path = Path.GetTempFileName();
        try
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, new Point(5, 5));
            }
            using (MainForm f = new MainForm())
            {
                Assert.Throws<System.Runtime.Serialization.SerializationException>(() => f.OpenFile(path));
                // The Point fails before CreateGrids, so the default Config and the 400 by 400
                // picture remain.
                Assert.Equal(20, f.Config.Vertical_X);
                Assert.Equal(new Rectangle(200, 200, 400, 400), f._picture.Bounds);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }
}
