/*
 * Holds one line of a hex file: its full address, its data bytes as hex text and their count.
 */
namespace FirmwareTool
{
    ///<summary>hexファイル1ライン分のデータ</summary>
    public struct HEXDATA
    {
        public long     address;                // アドレス（拡張アドレス込み）
        public string   data;                   // リアルデータ（16進文字列）
        public int      datlen;                 // リアルデータ数
    }
}
