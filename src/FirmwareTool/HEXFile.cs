/*
 * Reads a text file of Intel HEX records from a working directory, checks each record's checksum,
 * and turns the data records into a text dump of 256-byte rows, each printed as sixteen lines of
 * sixteen hex bytes with a six-digit address prefix. The methods run in order: readHEXData fills
 * hexData and hexLineData, validateHexFile walks hexLineData, importP24HexFile parses hexData and
 * writes progData and progLineData, and getProgDataLineNum counts the lines of progData. Records
 * are placed by full address (extended-address value times 0x10000 plus the 16-bit line address),
 * sorted with quickSortHex, and copied into one reused 256-byte block that is printed only when it
 * holds content.
 */
using System;
using System.Globalization;
using System.IO;

namespace FirmwareTool
{
    ///<summary>hexファイルを、pic24のdsファイルにするCクラス</summary>   
    public class HEXFile
    {
        private const uint maxpacketsize = 261;
        private const int LOWER_WORD_MASK = 0x0000ffff;
        /// <summary>
        /// Clearing the low byte and the top byte leaves the start of the 256-byte row that holds
        /// an address, e.g. 0x0123AB becomes 0x012300.
        /// </summary>
        private const int ROW_START_MASK = 0x00ffff00;
        /// <summary>
        /// Picks out bits 16 to 24, the extended-address part of a full address; e.g. 0x01FE1234
        /// gives 0x1FE after the 16-bit shift used below.
        /// </summary>
        private const int UPPER_BYTE_MASK2 = 0x01ff0000;
        private const int LOWER_BYTE_MASK = 0x000000ff;

        private const uint FLASH_START = 0x000000;
        private const uint FLASH_END = 0x02000000;
        private const uint MODE = 0x01;
        private const uint TYPE = 0x0a;

        /// <summary>
        /// Raw file text from readHEXData; it is null until a read succeeds.
        /// </summary>
        public string hexData;
        public string progData;
        /// <summary>
        /// hexData split on '\n' only, so each entry keeps any trailing '\r'; validateHexFile reads
        /// these entries.
        /// </summary>
        public string[] hexLineData;                     // 1ライン単位のデータ
        /// <summary>
        /// Set from progData at the end of importP24HexFile; when progData ends in a line break the
        /// last entry is an empty string.
        /// </summary>
        public string[] progLineData;                    // 1ライン単位のデータ
        /// <summary>
        /// Directory holding the file named by hexFileName; readHEXData joins the two with a
        /// backslash.
        /// </summary>
        public string tempPath = "";
        const string hexFileName = "Green_10.hex";

        /// <summary>
        /// Only stores the directory; nothing is read until readHEXData is called.
        /// </summary>
        public HEXFile(string tmpdir)
        {
            tempPath = tmpdir;
        }

        ///<summary>ファイルが正しいものか判断する</summary>
        public int validateHexFile()
        {
            // データが存在しないとき
            if (hexData == null)
            {
                // Reached when no text has been read, before hexLineData is touched.
                return -1;
            }

            // Record type of the current line, reset for every line so that blank lines never end
            // the scan.
            int linetype = 0;

            foreach (string readdata in hexLineData)
            {
                linetype = 0;
                // Empty entries, such as the one after a final '\n', are treated as a space so
                // they fall into the skip case.
                char ch = (readdata == "") ? ' ' : readdata.Substring(0, 1)[0];

                switch (ch)
                {
                    // Lines that start with whitespace, including a lone '\r' left from a CRLF
                    // pair, are skipped without any check.
                    case '\t':
                    case '\n':
                    case '\r':
                    case ' ':
                        break;
                    case ':':
                        // Characters 7-8 hold the record type; type 1 ends the scan below. A line
                        // too short for these positions makes Substring throw instead of producing
                        // an error code.
                        linetype = int.Parse(readdata.Substring(7, 2), NumberStyles.HexNumber);

                        int dlen = int.Parse(readdata.Substring(1, 2), NumberStyles.HexNumber);
                        int chksum = 0;

                        // Sums dlen + 5 bytes: the count, two address bytes, the type, dlen data
                        // bytes and the checksum byte itself. A valid record makes the low byte of
                        // the sum zero; e.g. :00000001FF gives 0x00+0x00+0x00+0x01+0xFF = 0x100.
                        for (int loop = 0; loop <= dlen + 4; loop++)
                        {
                            chksum += int.Parse(readdata.Substring(loop * 2 + 1, 2), NumberStyles.HexNumber);
                        }

                        // チェックサムの計算結果がおかしいとき
                        if ((chksum & LOWER_BYTE_MASK) != 0)
                        {
                            return -3;
                        }
                        break;
                    // Any other leading character means the line is not a record, and -4 is
                    // returned at once.
                    default:
                        // 途中に[:]以外の記号があるとき
                        return -4;
                }

                // ファイルの終端まで到達したとき
                if (linetype == 1)
                {
                    // Lines after the end-of-file record are not examined.
                    break;
                }
            }

            // 問題なければ、この関数を抜ける
            return 1;
        }

        ///<summary>
        /// HEXファイルのデータを、アドレス付きの行形式にしてprogDataに書き込む
        ///</summary>
        public int importP24HexFile()
        {
            // Upper 16 address bits from the latest type 4 record; they apply to every following
            // type 0 record until the next type 4.
            long extendedAddress = 0;
            byte byteCount = 0;
            uint hexLineAddr = 0;
            uint recordType = 0;
            // Image of one 256-byte row, reused for every row; a byte's offset in the block is the
            // low byte of its address.
            byte[] block = new byte[256];
            string line = "";
            // Bytes of a record that run past the end of the current row; they are placed at the
            // start of the next row's block when that row is opened.
            byte[] hangingData = new byte[16];
            byte hangingDataLen = 0;

            progData = "";

            // 改行文字で hexData を分割するための配列を作る
            string[] delimiterRn = { "\r\n" };

            // 改行文字で hexData を分割し、1ラインのデータが格納された、
            // 配列stringRowAddrTypeData[n]を作る
            string[] stringRowAddrTypeData = hexData.Substring(0, hexData.Length - 2).Split(delimiterRn, StringSplitOptions.RemoveEmptyEntries);

            // The split above drops the last two characters of hexData and separates lines on CRLF
            // only, removing empty lines. There is one slot per line, but only type 0 records fill
            // address, data and datlen; slots for other record types stay as created.
            HEXDATA[] hexDataFormat = new HEXDATA[stringRowAddrTypeData.Length];

            for (int loop = 0; loop < stringRowAddrTypeData.Length; loop++)
            {
                // string型からバイトに変換
                byteCount = (byte)int.Parse(stringRowAddrTypeData[loop].Substring(1, 2), NumberStyles.HexNumber);

                // string型からアドレスに変換し、ロウアドレスを格納
                hexLineAddr = (uint)(int.Parse(stringRowAddrTypeData[loop].Substring(3, 4), NumberStyles.HexNumber) & LOWER_WORD_MASK);

                // Characters 7-8 give the record type, after the count in characters 1-2 and the
                // 16-bit address in characters 3-6.
                recordType = (byte)int.Parse(stringRowAddrTypeData[loop].Substring(7, 2), NumberStyles.HexNumber);

                // Only data records (0) and extended linear address records (4) are acted on;
                // others, such as end of file (1), are ignored. Example: after a type 4 record
                // carrying 0x0001, a data record at 0x0200 gets address 0x10200.
                switch (recordType)
                {
                    //---====---====---====---====---====
                    // データレコード
                    //---====---====---====---====---====
                    case 0:
                        // リアルデータの拡張アドレス割り当て
                        hexDataFormat[loop].address = extendedAddress * 0x010000 + (hexLineAddr & LOWER_WORD_MASK);

                        // リアルデータ格納
                        hexDataFormat[loop].data = stringRowAddrTypeData[loop].Substring(9, byteCount * 2);

                        // リアルデータ数格納
                        hexDataFormat[loop].datlen = byteCount;
                        break;
                    //---====---====---====---====---====
                       
                    //---====---====---====---====---====
                    // 拡張アドレスレコード
                    //---====---====---====---====---====
                    case 4:
                        // 拡張アドレスの取得
                        extendedAddress = int.Parse(stringRowAddrTypeData[loop].Substring(9, 4), NumberStyles.HexNumber) & LOWER_WORD_MASK;
                        break;
                    //---====---====---====---====---====
                }
            }

            // クイックソートで並び替え
            quickSortHex(hexDataFormat, 0, hexDataFormat.Length - 1);

            // 1ラインブロックの作成
            for (int n = 0; n <= 255; n++)
            {
                // Every fourth byte (index 3, 7, ...) starts as 0x00 and the rest as 0xFF, so an
                // unwritten 4-byte group reads FF FF FF 00.
                if (((n + 1) % 4) == 0)
                {
                    block[n] = 0x00;
                }
                else
                {
                    block[n] = 0xFF;
                }
            }

            // The first row starts at the lowest address after sorting; indexing hexDataFormat[0]
            // needs at least one line.
            long base_address = hexDataFormat[0].address & ROW_START_MASK;
            // Stays true until a byte that is not in a fourth position and differs from 0xFF lands
            // in the block; rows that stay empty are never written to progData.
            bool blnEmpty = true;

            for (int loop = 0; loop < hexDataFormat.Length; loop++)
            {
                // 拡張アドレスの取得
                extendedAddress = ((hexDataFormat[loop].address & UPPER_BYTE_MASK2) >> 16);

                // Addresses whose bits 16-24 exceed 253 are skipped; e.g. 0x00FE0000 gives 254 and
                // is dropped. The >= 0 test always holds after masking.
                if ((extendedAddress >= 0) && (extendedAddress <= 253))
                {
                    // The record starts beyond the current row, so that row is finished: it is
                    // printed if it has content, then replaced by the record's row. Rows in
                    // between that hold no records are never emitted.
                    if ((hexDataFormat[loop].address - base_address) > 0xff)
                    {
                        if (!blnEmpty)
                        {
                            // Prints the block as 16 lines of 16 bytes, each line starting with
                            // the 6-digit address and every byte followed by a space; e.g. base
                            // 0x000100 gives a first line '000100 FF FF FF 00 ...' ending in CRLF.
                            for (int n = 0; n < 256; n++)
                            {
                                if (((n % 16) == 0))
                                {
                                    line = convertDecStringToHexString(base_address, 6) + " ";
                                }

                                line = line + convertDecStringToHexString(block[n], 2) + " ";
                                // Advances one per byte while printing; it is overwritten with the
                                // new row start just after.
                                base_address = base_address + 0x01;

                                if (((n + 1) % 0x10) == 0 && n != 0)
                                {
                                    progData += line + "\r\n";
                                }
                            }

                            blnEmpty = true;
                        }

                        // 256バイトブロックの作成
                        base_address = hexDataFormat[loop].address & ROW_START_MASK;
                        for (int n = 0; n < 256; n++)
                        {
                            if (((n + 1) % 4) == 0)
                            {
                                block[n] = 0x00;
                            }
                            else
                            {
                                block[n] = 0xFF;
                            }
                        }

                        // Bytes held over from a record that crossed the previous row's end go to
                        // the start of the new block and count toward blnEmpty like any other
                        // byte.
                        for (int n = 0; n < hangingDataLen - 1; n++)
                        {
                            block[n] = hangingData[n];

                            if ((((n + 1) % 4) != 0) && (hangingData[n] != 0xff))
                            {
                                blnEmpty = false;
                            }
                        }
                        // Cleared so the held-over bytes are placed only once.
                        hangingDataLen = 0;
                    }

                    // The record runs past the end of the current row. Example: low address byte
                    // 0xF8 with datlen 16 gives 248 + 16 - 256 = 8 held-over bytes; datlen shrinks
                    // to 8, and hangingData is read from data starting at character 16.
                    if ((hexDataFormat[loop].address + hexDataFormat[loop].datlen - base_address) > 0xff)
                    {
                        hangingDataLen = (byte)((LOWER_BYTE_MASK & hexDataFormat[loop].address) + hexDataFormat[loop].datlen - 0x100);
                        hexDataFormat[loop].datlen = hexDataFormat[loop].datlen - hangingDataLen;
                        for (int n = 0; n < hangingDataLen - 1; n++)
                        {
                            hangingData[n] = (byte)int.Parse(hexDataFormat[loop].data.Substring(n * 2 + hexDataFormat[loop].datlen * 2 + 0, 2), NumberStyles.HexNumber);
                        }
                    }
                    // The block offset is the low byte of the record's address; with records in
                    // address order and the split above, the record lands within the current row.
                    int blockP = (int)(hexDataFormat[loop].address & LOWER_BYTE_MASK);

                    for (int n = 0; n < hexDataFormat[loop].datlen - 1; n++)
                    {
                        block[blockP] = (byte)int.Parse(hexDataFormat[loop].data.Substring(n * 2 + 0, 2), NumberStyles.HexNumber);

                        blockP++;

                        // The content test uses the byte's index within the record, which matches
                        // the block's 4-byte grouping only when the record starts at a multiple of
                        // 4.
                        if ((((n + 1) % 4) != 0) && (int.Parse(hexDataFormat[loop].data.Substring(n * 2 + 0, 2), NumberStyles.HexNumber) != 0xff))
                        {
                            blnEmpty = false;
                        }
                    }
                }
            }

            // The last row is printed here, because the loop prints a row only when a later record
            // moves past it.
            if (!blnEmpty)
            {
                for (int n = 0; n < 256; n++)
                {
                    if (((n % 16) == 0))
                    {
                        line = convertDecStringToHexString(base_address, 6) + " ";
                    }
                    line = line + convertDecStringToHexString(block[n], 2) + " ";
                    base_address++;

                    if (((n + 1) % 0x10) == 0 && n != 0)
                    {
                        progData = progData + line + "\r\n";
                    }
                }
            }

            progLineData = progData.Split('\n');

            // Returns 0 whenever it completes; malformed input shows up as exceptions from
            // Substring or int.Parse, not as a return code.
            return 0;
        }

        ///<summary>クイックソート</summary>
        public void quickSortHex(HEXDATA[] hexArray, long inLow, long inHi)
        {
            long pivot;
            long loLd;
            long hiHd;

            loLd = inLow;
            hiHd = inHi;

            // Hoare-style partition around the address of the middle element; equal addresses may
            // end up in either order. Expects inLow <= inHi within the array, so an empty array
            // fails when the pivot is read.
            pivot = hexArray[(inLow + inHi) / 2].address;

            //* 分割
            while (loLd <= hiHd)
            {
                // The bound checks keep both scans inside [inLow, inHi].
                while ((hexArray[loLd].address < pivot) && (loLd < inHi))
                {
                    ++loLd;
                }
                while ((pivot < hexArray[hiHd].address) && (hiHd > inLow))
                {
                    --hiHd;
                }

                if (loLd <= hiHd)
                {
                    HEXDATA wTmp;
                    wTmp = hexArray[loLd];
                    hexArray[loLd] = hexArray[hiHd];
                    hexArray[hiHd] = wTmp;

                    ++loLd;
                    --hiHd;
                }
            }

            /*　再帰呼び出し　*/
            if (inLow < hiHd)
            {
                // Recurses on each side: [inLow, hiHd] holds addresses <= pivot and [loLd, inHi]
                // holds addresses >= pivot.
                quickSortHex(hexArray, inLow, hiHd);
            }
            if (loLd < inHi)
            {
                quickSortHex(hexArray, loLd, inHi);
            }


        }

        ///<summary>
        ///BIN形式から、HEX形式に変換する
        /// integer バイナリデータ
        /// width 変換する桁数
        ///</summary>
        private string convertDecStringToHexString(long integer, long width)
        {
            // Both values are narrowed to int; ToString("X") gives uppercase hex without leading
            // zeros.
            int width_int = (int)width;
            int conversionTarget_int = (int)integer;

            var hexString = conversionTarget_int.ToString("X");

            // With too many digits the rightmost width digits are kept, e.g. 0x1234567 with width
            // 6 gives "234567".
            if (hexString.Length > width_int)
            {
                return hexString.Substring(hexString.Length - width_int, width_int);
            }
            else
            {
                // With too few digits the result is left-padded with '0', e.g. 0xA with width 2
                // gives "0A".
                while (hexString.Length != (width_int))
                {
                    hexString = "0" + hexString;
                }

                return hexString;
            }
        }

        ///<summary>hexファイル読み取り</summary>
        public int readHEXData()
        {
            // Reset first so that a failed read leaves hexData null, which validateHexFile reports
            // as -1.
            hexData = null;

            // 読み込むファイルを指定して、Readerを取得する
            StreamReader sr = null;

            try
            {
                // StreamReader detects a byte order mark and otherwise decodes as UTF-8.
                sr = new StreamReader(tempPath + "\\" + hexFileName);

                hexData = sr.ReadToEnd();
                sr.Close();

                hexLineData = hexData.Split('\n');
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or denied access, is written to the console
                // and reported as -1; the reader is closed if it was opened.
                Console.Write(ex.ToString());

                if (sr != null)
                {
                    sr.Close();
                }

                return -1;
            }

            // On success the result is the number of characters read, so an empty file gives 0
            // rather than an error.
            return hexData.Length;
        }

        /// <summary>
        /// hexファイル行数取得
        /// </summary>		
        /// <returns>行数（エラーの場合、-1）</returns>
        public int getProgDataLineNum()
        {
            // データが存在しないとき
            if (progData == null)
            {
                return -1;
            }

            // Counts the pieces after splitting on '\n', so a trailing line break adds one: 16
            // printed lines give 17, and an empty progData gives 1.
            return progData.Split('\n').Length;
        }
    }
}
