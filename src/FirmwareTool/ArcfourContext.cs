namespace FirmwareTool
{
    ///<summary>
    /// Fwデータの暗号化・復号化 (arcfour) クラス
    ///</summary>                 
    class ArcfourContext
    {
        ///<summary>変数の初期化</summary>
        public ArcfourContext()
        {
            // Arcfour状態テーブルのサイズ：256バイト
            state = new byte[256];              
         }

        /// <summary>
        /// IndexX and IndexY carry the two stream indices between calls. arcfour_init resets both
        /// to zero.
        /// </summary>
        public uint     IndexX;                 // Arcfour状態テーブル:index_i
        public uint     IndexY;                 // Arcfour状態テーブル:index_j
        public byte[]   state;                  // Arcfour状態テーブル
    }
}
