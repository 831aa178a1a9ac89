/*
 * A WinForms user control that draws a grid of cells into an off-screen bitmap through
 * DrawingScreen and copies it to the window on Paint. The host must call SetKeyMap before keys
 * arrive and supply the drawing lists. It then calls SetCellNum and SetCellSize followed by
 * CreateGrid, which allocates the cell data and a bitmap of the grid's pixel size. Mouse clicks
 * and mapped keys change the selection inside CellsManager; each change re-centers the visible
 * rectangle, redraws the bitmap, invalidates the control and raises RaiseChangeSelectingCell. The
 * scroll calls shift the visible rectangle without re-centering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace grid2
{
    /// <summary>
    /// グリッドコントロール
    /// </summary>
    public class CustomGrid : UserControl
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// マップ情報
        /// </summary>
        private KeyMap _keyMap;

        /// <summary>
        /// セルの情報を管理するクラス
        /// </summary>
        private CellsManager _csManager = new CellsManager();

        /// <summary>
        /// 描画を管理するクラス
        /// </summary>
        private DrawingScreen _drawingScreen = new DrawingScreen();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomGrid()
        {
            // At construction the cell count and size are zero, so Width and Height are zero and
            // CreateOffScreen falls back to its 200 by 200 size; with no drawing lists set yet,
            // DrawOffScreen draws nothing.
            InitializeComponent();
            _drawingScreen.CreateOffScreen(_csManager.Width, _csManager.Height);
            _drawingScreen.DrawOffScreen(_csManager);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "grid2";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.grid2_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid2_MouseClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid2_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// カーソルを変化させた際のイベント追加
        /// </summary>
        public event EventHandler<ChangeSelectingCellArgs> RaiseChangeSelectingCell;

        /// <summary>
        /// キーマップを設定する
        /// </summary>
        /// <param name="map"></param>
        public void SetKeyMap(KeyMap map)
        {
            // The map is used as given, and its entries act on whatever IControlGridData they were
            // built with.
            _keyMap = map;
        }

        /// <summary>
        /// 描画グリッドの要素をセットする
        /// </summary>
        /// <param name="drawingRoot"></param>
        public void SetDrawingGrid(List<IDrawingGrid> drawingRoot)
        {
            _drawingScreen.SetDrawingGrid(drawingRoot);
        }

        /// <summary>
        /// 描画セルの要素をセットする
        /// </summary>
        /// <param name="drawingRoot"></param>
        public void SetDrawingCell(List<IDrawingCell> drawingRoot)
        {
            _drawingScreen.SetDrawingCell(drawingRoot);
        }

        /// <summary>
        /// X方向、Y方向のセルのnumを設定
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetCellNum(int x, int y)
        {
            // Only the counts are recorded; CreateGrid must follow so that the data arrays and the
            // bitmap match them.
            _csManager.SetCellNum(x, y);
        }

        /// <summary>
        /// セルのサイズ設定
        /// </summary>
        /// <param name="size"></param>
        public void SetCellSize(int size)
        {
            _csManager.SetCellSize(size);
        }

        /// <summary>
        /// フォントのサイズを設定
        /// </summary>
        /// <param name="size"></param>
        public void SetFontSize(int size)
        {
            _csManager.SetFontSize(size);
        }

        /// <summary>
        /// データを全てクリアして再描画
        /// </summary>
        public void Clear()
        {
            // The data is reset in place and the bitmap is redrawn, with the array sizes
            // unchanged.
            _csManager.Clear();
            Redraw();
        }

        /// <summary>
        /// データを作成して裏画面に描画する
        /// </summary>
        public void CreateGrid()
        {
            // The steps run in order: data first, then a bitmap sized from the new Width and
            // Height, then Redraw, which needs both.
            _csManager.Create();
            _drawingScreen.CreateOffScreen(_csManager.Width, _csManager.Height);
            Redraw();
        }

        /// <summary>
        /// このグリッドのオブジェクトを調整するためのハンドルを返す
        /// </summary>
        /// <returns></returns>
        public IControlGridData GetGridDataController()
        {
            // The internal CellsManager itself is returned, so changes made through the handle act
            // on the shown data, but they appear only after the next redraw.
            return _csManager;
        }

        /// <summary>
        /// グリッド全体の最大サイズを返す
        /// </summary>
        /// <returns></returns>
        public Size GetMaximumGridSize()
        {
            // For example, 30 by 20 cells of 16 pixels give 480 by 320.
            return new Size(_csManager.XNum * _csManager.CellSize, _csManager.YNum * _csManager.CellSize);
        }

        /// <summary>
        ///パネルからスクロールへ
        /// </summary>
        /// <param name="scrolledValue"></param>
        public void HScrolled(int scrolledValue)
        {
            // scrolledValue counts cells and is turned into pixels; SetViewableRectAtHorizon adds
            // it to the current X, so it acts as a relative step, clamped to the grid edges.
            _csManager.SetViewableRectAtHorizon(scrolledValue * _csManager.CellSize);
            _drawingScreen.DrawOffScreen(_csManager);
            this.Invalidate();
        }

        /// <summary>
        ///パネルからスクロールへ
        /// </summary>
        /// <param name="scrolledValue"></param>
        public void VScrolled(int scrolledValue)
        {
            _csManager.SetViewableRectAtVertical(scrolledValue * _csManager.CellSize);
            _drawingScreen.DrawOffScreen(_csManager);
            this.Invalidate();
        }

        /// <summary>
        /// 『セルが選択されている領域』と『全体の領域』から、viewableRectを計算して、
        /// 選択されているセルを中心に表示してやる機能。
        /// </summary>
        /// <param name="x">選択するセルのx、負値を入れると、セルのx値をそのまま採用</param>
        /// <param name="y">選択するセルのy、負値を入れると、セルのy値をそのまま採用</param>
        public void SetSelectingCell(int x, int y)
        {
            // A negative argument keeps the current coordinate, so SetSelectingCell(-1, 5) changes
            // only the row.
            if (x < 0)
            {
                x = _csManager.SelectingCellX;
            }

            if (y < 0)
            {
                y = _csManager.SelectingCellY;
            }
            // Values past the grid's end are stored without a check here.
            _csManager.SetSelectingCell(x, y);
            Redraw();
        }

        /// <summary>
        ///　再描画
        /// </summary>
        public void Redraw()
        {
            // The visible rectangle is re-centered on the selection using the control's current
            // size before the bitmap is redrawn and a repaint is queued.
            _csManager.CalcuViewableRectangle(this.Width, this.Height);
            _drawingScreen.DrawOffScreen(_csManager);
            this.Invalidate();
        }

        /// <summary>
        /// データのセーブ
        /// </summary>
        /// <param name="fs"></param>
        public void SaveData(FileStream fs)
        {
            _csManager.Save(fs);
        }
        
        /// <summary>
        /// データのロード
        /// </summary>
        /// <param name="fs"></param>
        public void LoadData(FileStream fs)
        {
            // Unlike CreateGrid, this keeps the bitmap and cell counts, and the drawing loop
            // indexes the loaded grids by the current XNum and YNum.
            _csManager.Load(fs);
            _drawingScreen.DrawOffScreen(_csManager);
            this.Invalidate();
        }
        
        /// <summary>
        /// グリッド内部でキーのフックをかけるために、overrideしたキープロセスを起動
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            // This throws when no key map has been set.
            CheckKeyMap();

            // Returning true for mapped keys makes keys such as the arrows reach KeyDown instead
            // of being taken for focus navigation.
            if (_keyMap.IsContain(keyData))
            {
                
                return true;
            }
            else
            {
                return base.IsInputKey(keyData);
            }
        }

        /// <summary>
        /// マウスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A click in the control area beyond the last row or column selects nothing.
                Point cellIndex = ConvertDispToCellIndex(e.X, e.Y);
                // Only the upper bounds need checking, because the click position and the view
                // offset are both non-negative.
                if (cellIndex.X >= _csManager.XNum || cellIndex.Y >= _csManager.YNum)
                {
                    return;
                }

                _csManager.SetSelectingCell(cellIndex.X, cellIndex.Y);
                Redraw();
                // The event carries the selection read back from the manager after it was set.
                OnRaiseChangeSelectingCell(new ChangeSelectingCellArgs(_csManager.SelectingCellX, _csManager.SelectingCellY));
            }
        }

        /// <summary>
        /// ペイントイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid2_Paint(object sender, PaintEventArgs e)
        {
            // The ViewableRect part of the bitmap is copied into the client area.
            _drawingScreen.Paint(e.Graphics, ClientRectangle, _csManager.ViewableRect);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid2_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyMap();
            // Proc returns null for unmapped keys and for handlers that change nothing, such as
            // KeyProcSetNumber when the value is full.
            CallBackEvent callback = _keyMap.Proc(e.KeyCode);

            if (callback != null)
            {
                // Only Redrawing is checked here, so every redraw also raises the selection event,
                // even for edits that did not move the selection.
                if (callback.Redrawing)
                {
                    Redraw();
                    OnRaiseChangeSelectingCell(new ChangeSelectingCellArgs(_csManager.SelectingCellX, _csManager.SelectingCellY));
                }
            }
        }

        /// <summary>
        /// マップがNULLだったら、例外
        /// </summary>
        private void CheckKeyMap()
        {
            if (_keyMap == null)
            {
                throw new Exception("KeyMapがインスタンス化されていない");
            }
        }

        /// <summary>
        /// ディスプレイ上のポインター位置を、diplay内部のセル座標に変換する
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private Point ConvertDispToCellIndex(int x, int y)
        {
            Point retValue = new Point();
            Rectangle rc = _csManager.ViewableRect;

            // The view offset is added before the integer division: with cell size 20, view X 100
            // and click X 45, the column is (45 + 100) / 20 = 7.
            retValue.X = (x + rc.X) / _csManager.CellSize;
            retValue.Y = (y + rc.Y) / _csManager.CellSize;

            return retValue;
        }

        /// <summary>
        /// イベント呼び出し
        /// </summary>
        /// <param name="e"></param>
        private void OnRaiseChangeSelectingCell(ChangeSelectingCellArgs e)
        {
            // The handler is copied to a local, so removing it between the null check and the call
            // cannot leave a null reference.
            EventHandler<ChangeSelectingCellArgs> handler = RaiseChangeSelectingCell;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
