/*
 * Keeps the off-screen bitmap for the grid control and two caller-supplied lists of drawers:
 * grid-wide ones for layers such as background, bands and frame, and per-cell ones. DrawOffScreen
 * runs the grid list in order and then every cell drawer for every cell, so list order decides
 * what paints over what, and cells always end up on top. Paint only copies a region of the
 * finished bitmap to the screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace grid2
{
    /// <summary>
    /// 描画制御クラス
    /// </summary>
    class DrawingScreen
    {
        /// <summary>
        /// 裏画面のデータ
        /// </summary>
        private Bitmap _offScreen;

        /// <summary>
        /// グリッドの描画に使う描画メソッドのリスト
        /// </summary>
        private List<IDrawingGrid> _drawingGridRoot;

        /// <summary>
        /// セルの描画に使う描画メソッドのリスト
        /// </summary>
        private List<IDrawingCell> _drawingCellRoot;

        /// <summary>
        /// 描画グリッドの要素をセットする
        /// </summary>
        /// <param name="drawingRoot"></param>
        public void SetDrawingGrid(List<IDrawingGrid> drawingRoot)
        {
            // The list is kept by reference, so later changes made by the caller show up at the
            // next draw.
            _drawingGridRoot = drawingRoot;
        }

        /// <summary>
        /// 描画セルの要素をセットする
        /// </summary>
        /// <param name="drawingRoot"></param>
        public void SetDrawingCell(List<IDrawingCell> drawingRoot)
        {
            _drawingCellRoot = drawingRoot;
        }

        /// <summary>
        /// オフスクリーンを作る
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void CreateOffScreen(int width, int height)
        {
            // The old bitmap is released before it is replaced.
            if (_offScreen != null)
            {
                _offScreen.Dispose();
            }

            // A zero side would make the Bitmap constructor throw, so a fixed 200 by 200 size is
            // used instead, as happens before the cell count and size are set.
            if(width == 0 || height == 0)
            {
                //規定値
                height = 200;
                width = 200;
            }

            _offScreen = new Bitmap(width,height);
        }

        /// <summary>
        /// ユーザーインターフェイスに描画する
        /// </summary>
        public void Paint(Graphics g, Rectangle clientRect, Rectangle viewableRect)
        {
            if(_offScreen == null)
            {
                return;
            }

            // The source is viewableRect in bitmap pixels and the destination is the client
            // rectangle, so the chosen region is scaled to fit.
            g.DrawImage(_offScreen,clientRect,viewableRect,GraphicsUnit.Pixel);

        }

        /// <summary>
        /// オフスクリーンに描画
        /// </summary>
        public void DrawOffScreen(CellsManager csManager)
        {
            // Nothing clears the bitmap first, so earlier pixels remain unless a grid drawer such
            // as the background covers them.
            DrawGrid(csManager);
            DrawCells(csManager);      
        }

        /// <summary>
        /// グリッドの描画を行う
        /// </summary>
        private void DrawGrid(CellsManager csManager)
        {
            CheckOffScreen();

            // With no list set, grid drawing is skipped rather than failing, though the bitmap
            // check above still throws.
            if (_drawingGridRoot == null)
            {
                return;
            }

            Graphics g = Graphics.FromImage(_offScreen);

            foreach(IDrawingGrid obj in _drawingGridRoot)
            {
                obj.Draw(g, csManager);
            }
            g.Dispose();
        }

        /// <summary>
        /// セルの描画を行う
        /// </summary>
        private void DrawCells(CellsManager csManager)
        {
            CheckOffScreen();

            if (_drawingCellRoot == null)
            {
                return;
            }

            Graphics g = Graphics.FromImage(_offScreen);
            GridCellInfo info;

            // The outer loop runs over columns and the inner over rows; every cell is drawn
            // whether visible or not, at a cost of XNum × YNum × drawer count.
            for (int x = 0; x < csManager.XNum; x++)
            {
                for (int y = 0; y < csManager.YNum; y++)
                {
                    // info is the shared instance from CellsManager, refilled for each cell, so it
                    // is used at once.
                    info = csManager.GetCellInfo(x, y);

                    foreach(IDrawingCell obj in _drawingCellRoot)
                    {
                        obj.Draw(g,info);
                    }
                }
            }
            g.Dispose();
        }

        /// <summary>
        /// null参照の回避
        /// </summary>
        private void CheckOffScreen()
        {
            if (_offScreen == null)
            {
                throw (new Exception("_offScreenがインスタンス化されていない"));
            }
        }
    }
}
