namespace grid2
{
    /// <summary>
    /// セルの『値』を定義
    /// </summary>
    class DrawingCellValueType
    {
        /// <summary>
        /// These are separate bits so the cell drawers can test them with a mask; a new value needs
        /// a free bit.
        /// </summary>
        public const int UNKNOWN = 0x01;//不明
        public const int SQUARE = 0x02;//四角い形状
        public const int EMPTY = 0x04;//なし
    }
}
