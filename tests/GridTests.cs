/*
 * xUnit tests for a bare CustomGrid that uses the picture key map and is hosted in a plain Form,
 * driven through Ui without showing a window. They check the selection event and painting, that
 * clicks past the last cell are ignored, that scrolling moves by whole cells within bounds, that
 * Clear empties cells, and that SaveData and LoadData round-trip a cell and refuse a stream
 * holding another type.
 */
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using grid2;
using Xunit;

public class GridTests
{
    // a grid hosted in a form as a host program does
    static CustomGrid Host(Form form, int xNum, int yNum, int cell, Size size)
    {
        CustomGrid grid = new CustomGrid();
        KeyMap map = new ilogic2.KeyMapPicture();
        map.Create(grid.GetGridDataController());
        grid.SetKeyMap(map);
        // Only the background and selected-cell layers are drawn, so no bands or frame lines
        // colour the pixels the tests read.
        grid.SetDrawingGrid(new ilogic2.DrawingGridFactoryForGrid().Create(DrawingGridType.BACKGROUND | DrawingGridType.SELECTED_CELL));
        grid.SetDrawingCell(new ilogic2.DrawingCellFactoryForCell().Create(DrawingCellStateType.PICTURE));
        grid.SetCellNum(xNum, yNum);
        grid.SetCellSize(cell);
        grid.SetFontSize(10);
        // The size comes from the caller, not from the cell count, so a test can make the control
        // larger than its cells.
        grid.Size = size;
        grid.CreateGrid();
        form.Controls.Add(grid);
        return grid;
    }

    [Fact]
    public void HostedGridPaintsAndRaisesSelectionChange()
    {
        using (Form form = new Form())
        {
            CustomGrid grid = Host(form, 4, 3, 10, new Size(40, 30));
            ChangeSelectingCellArgs raised = null;
            grid.RaiseChangeSelectingCell += (s, e) => raised = e;
            // Down moves the selection from (0, 0) to (0, 1) and X marks that cell; its centre (5,
            // 15) paints black while the unmarked (1, 1) stays white.
            Ui.Key(grid, Keys.Down, Keys.X);
            Assert.Equal(0, raised.CellX);
            Assert.Equal(1, raised.CellY);
            Bitmap b = Ui.Paint(grid);
            Assert.True(Ui.Is(Color.Black, b.GetPixel(5, 15)));
            Assert.True(Ui.Is(Color.White, b.GetPixel(15, 15)));

            // a click in the control beyond the last row and column selects nothing
            grid.Size = new Size(100, 100);
            Ui.Click(grid, 80, 80);
            // (80, 80) lies past the 40 by 30 pixels of cells, so the selection is still (0, 1)
            // and V acts on that cell.
            Ui.Key(grid, Keys.V);
            Assert.Equal(new Point(0, 1), Ui.Selection(grid));
            Assert.Equal((DrawingCellStateType.PICTURE, DrawingCellValueType.EMPTY), Ui.Cell(grid, 0, 1));
        }
    }

    [Fact]
    public void ScrollMovesByCellsAndStaysInsideTheGrid()
    {
        using (Form form = new Form())
        {
            CustomGrid grid = Host(form, 30, 30, 10, new Size(100, 100));
            // Scrolling counts cells: 2 and 3 cells of 10 pixels give (20, 30). Then 100 cells
            // right is limited to 300 − 100 = 200 (grid width less view), and 100 cells up stops
            // at 0.
            grid.HScrolled(2);
            grid.VScrolled(3);
            Assert.Equal(new Point(20, 30), Ui.Data(grid).ViewableRect.Location);
            grid.HScrolled(100);
            grid.VScrolled(-100);
            Assert.Equal(new Point(200, 0), Ui.Data(grid).ViewableRect.Location);

            // a grid that fits its view stays at zero
            CustomGrid small = Host(form, 5, 5, 10, new Size(100, 100));
            small.HScrolled(1);
            small.VScrolled(1);
            Assert.Equal(new Point(0, 0), Ui.Data(small).ViewableRect.Location);
        }
    }

    [Fact]
    public void ClearEmptiesEveryCellAndRedraws()
    {
        using (Form form = new Form())
        {
            CustomGrid grid = Host(form, 4, 3, 10, new Size(40, 30));
            // X marks (0, 0) and V marks (1, 0); after Clear both read state 0 and value 0, and
            // the unselected (0, 0) paints white.
            Ui.Key(grid, Keys.X, Keys.Right, Keys.V);
            grid.Clear();
            Assert.Equal((0, 0), Ui.Cell(grid, 0, 0));
            Assert.Equal((0, 0), Ui.Cell(grid, 1, 0));
            Assert.True(Ui.Is(Color.White, Ui.Paint(grid).GetPixel(5, 5)));
        }
    }

    [Fact]
    public void SaveAndLoadRoundTripAndRefuseOtherTypes()
    {
        string path = Path.GetTempFileName();
        try
        {
            using (Form form = new Form())
            {
                CustomGrid grid = Host(form, 4, 3, 10, new Size(40, 30));
                Ui.Key(grid, Keys.Down, Keys.V);
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    grid.SaveData(fs);
                }
                CustomGrid other = Host(form, 4, 3, 10, new Size(40, 30));
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    other.LoadData(fs);
                }
                // The value 4 written by V at (0, 1) survives the file and still paints black at
                // the cell centre (5, 15).
                Assert.Equal((DrawingCellStateType.PICTURE, 4), Ui.Cell(other, 0, 1));
                Assert.True(Ui.Is(Color.Black, Ui.Paint(other).GetPixel(5, 15)));

                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    new BinaryFormatter().Serialize(fs, new Point(1, 2));
                }
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    // LoadData rejects a stream whose object is a Point.
                    Assert.Throws<SerializationException>(() => other.LoadData(fs));
                }
            }
        }
        finally
        {
            File.Delete(path);
        }
    }
}
