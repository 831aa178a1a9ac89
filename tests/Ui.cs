/*
 * Test helpers that call a control's protected OnKeyDown, OnMouseClick and OnPaint directly, so
 * grids react and paint without a shown window or message loop. They also read cell state and
 * selection through the grid's CellsManager. The assembly attribute makes the tests run one at a
 * time.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Sends keys, clicks and paints to a control as it receives them, and reads its cells.
static class Ui
{
    static void Call(Control c, string name, object e)
    {
        // The method is looked up on Control, but Invoke dispatches virtually, so the grid's own
        // override runs.
        typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new[] { e });
    }

    public static void Key(Control c, params Keys[] keys)
    {
        foreach (Keys k in keys)
        {
            // Each key is a lone KeyDown; no KeyUp or KeyPress follows.
            Call(c, "OnKeyDown", new KeyEventArgs(k));
        }
    }

    public static void Click(Control c, int x, int y)
    {
        Call(c, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
    }

    public static Bitmap Paint(Control c)
    {
        Bitmap bmp = new Bitmap(c.Width, c.Height);
        using (Graphics g = Graphics.FromImage(bmp))
        {
            Call(c, "OnPaint", new PaintEventArgs(g, c.ClientRectangle));
        }
        return bmp;
    }

    // the colours of a painted area, x0..x1 by y0..y1
    public static List<int> Pixels(Bitmap b, int x0, int y0, int x1, int y1)
    {
        List<int> l = new List<int>();
        // x1 and y1 are exclusive, and colours are listed column by column.
        for (int x = x0; x < x1; x++)
        {
            for (int y = y0; y < y1; y++)
            {
                l.Add(b.GetPixel(x, y).ToArgb());
            }
        }
        return l;
    }

    public static grid2.CellsManager Data(grid2.CustomGrid grid)
    {
        // The cast requires the grid's controller to be a CellsManager.
        return (grid2.CellsManager)grid.GetGridDataController();
    }

    // (state, value) of one cell
    public static (int, int) Cell(grid2.CustomGrid grid, int x, int y)
    {
        grid2.GridCellInfo info = Data(grid).GetCellInfo(x, y);
        return (info.State, info.Value);
    }

    public static Point Selection(grid2.CustomGrid grid)
    {
        return new Point(Data(grid).SelectingCellX, Data(grid).SelectingCellY);
    }

    public static bool Is(Color expected, Color actual)
    {
        // ARGB values are compared because Color equality also compares names, and the unnamed
        // colours that GetPixel returns never equal Color.Black.
        return expected.ToArgb() == actual.ToArgb();
    }
}
