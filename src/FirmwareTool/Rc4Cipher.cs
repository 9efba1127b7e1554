/*
 * Implements the arcfour (RC4) stream cipher over the 256-byte table and two indices held in an
 * ArcfourContext. arcfour_init must run first to build the table from the key. arcfour_byte then
 * advances the indices and yields one keystream byte per call, and arcfour_encrypt XORs input
 * bytes with successive keystream bytes. Because XOR is its own inverse, the same call decrypts
 * data that was encrypted with a context initialized from the same key.
 */
namespace FirmwareTool
{
    internal class Rc4Cipher
    {
        ///<summary>
        /// Fwデータの暗号化・復号化 (arcfour)
        /// 鍵を使って Arcfour状態テーブルを初期化する
        ///</summary>      
        public void arcfour_init(ref ArcfourContext ctx,
                                        ref byte[] key,
                                        int key_len)
        {
            ///---====---====---====---====---====
            /// 補助関数:Arcfour状態テーブルの初期化
            ///---====---====---====---====---====

            /// Arcfour状態テーブルの取得
            byte[] tmp_state = ctx.state;

            /// インデックスの初期化
            ctx.IndexX = 0;
            ctx.IndexY = 0;

            // tmp_state refers to the same array as ctx.state, so the table is filled in place.
            for (int i = 0; i < 256; i++)
            {
                tmp_state[i] = (byte)i;
            }

            uint index1 = 0;
            uint index2 = 0;

            for (int i = 0; i < 256; i++)              
            {                                  /// 補助関数:Arcfour状態テーブルの初期化実行
                uint si = tmp_state[i];

                // index1 cycles through the first key_len key bytes, so key_len must not exceed
                // key.Length; e.g. with key_len 5 the bytes used are key[0..4], then key[0..4]
                // again, and so on.
                index2 = (index2 + key[index1] + si) & 0xff; 

                var sj = tmp_state[index2];
                tmp_state[index2] = (byte)si;   /// tmp_state[index2] と tmp_state[i] を入れ替え
                tmp_state[i] = sj;

                ++index1;

                if (index1 >= key_len)          /// index1 が鍵の長さに達した場合
                                                /// 初期化
                {
                    index1 = 0;
                }
            }
            ///---====---====---====---====---====
            /// 補助関数:Arcfour状態テーブルの初期化　終了
            ///---====---====---====---====---=====
        }

        ///<summary>
        ///  Arcfour状態テーブルから、バイトデータ取得
        ///</summary>
        public byte arcfour_byte(ref ArcfourContext ctx)
        {
            ///---====---====---====---====---====
            /// 補助関数:Fwデータの暗号化・復号化 (arcfour) の
            /// ループ内で実行（バイト単位の暗号化・復号化）
            ///---====---====---====---====---====

            byte[] tmp_state = ctx.state;

            // The context keeps advancing across calls, so arcfour_init must run again to restart
            // the keystream.
            var x = (ctx.IndexX + 1) & 0xff;
            var sx = tmp_state[x];
            var y = (sx + ctx.IndexY) & 0xff;
            var sy = tmp_state[y];
            ctx.IndexX = x;
            ctx.IndexY = y;
            tmp_state[y] = sx;
            tmp_state[x] = sy;
            // sx and sy are the values from before the swap; their sum, masked to 0-255, indexes
            // the output byte.
            return tmp_state[(sx + sy) & 0xff];
        }

        ///<summary>Fwデータの暗号化・復号化 (arcfour) 内で実行（暗号化実行）</summary>
        public byte[] arcfour_encrypt(ref ArcfourContext ctx,
                                        ref byte[] src,
                                        int len)
        {
            // Only the first len bytes of src are processed, so len must not exceed src.Length; a
            // len of 0 returns an empty array.
            byte[] dst = new byte[len];

            for (int i = 0; i < len; i++)
            {
                dst[i] = (byte)(src[i] ^ arcfour_byte(ref ctx));
            }

            return dst;
        }
    }
}
