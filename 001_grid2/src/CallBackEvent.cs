namespace grid2
{
    /// <summary>
    /// callback内容を容れるクラス
    /// </summary>
    public class CallBackEvent
    {
        /// <summary>
        /// 再描画Flag
        /// </summary>
        private bool _redrawing;

        /// <summary>
        /// 通知用Flag
        /// </summary>
        private bool _notifing;

        /// <summary>
        /// 描画フラグ
        /// </summary>
        public bool Redrawing
        {
            // The grid redraws only when this is set.
            get {return _redrawing;}
            set { _redrawing = value; }
        }

        /// <summary>
        /// 通知用フラグ
        /// </summary>
        public bool Notifing
        {
            // Is set by the procs but never read by the grid; notification happens whenever a
            // redraw happens.
            get { return _notifing; }
            set { _notifing = value; }
        }
    }
}
