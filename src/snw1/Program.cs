/*
 * Runs one firmware tool command from the command line and turns the outcome into the process exit
 * code. Main picks check, download, convert or encrypt by the command name and the exact argument
 * count. Each handler calls MyHTTP, HEXFile or Rc4Cipher and prints results to standard output.
 * Failures go through fail, so 0 is returned only on success.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using FirmwareTool;
using snw1.Properties;

namespace snw1
{
    ///<summary>ファームウエア更新ツールの起動（コマンドごとに各処理を実行する）</summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // This is UTF-8 without a byte order mark, so the Japanese resource texts print
            // correctly and no BOM is written ahead of the output.
            Console.OutputEncoding = new UTF8Encoding(false);

            // A command runs only when both its name and its argument count match; anything else
            // falls through to the usage text and exit code 1.
            if (args.Length == 2 && args[0] == "check")
            {
                return check(args[1]);
            }
            if (args.Length == 3 && args[0] == "download")
            {
                return download(args[1], args[2]);
            }
            if (args.Length == 2 && args[0] == "convert")
            {
                return convert(args[1]);
            }
            if (args.Length == 4 && args[0] == "encrypt")
            {
                return encrypt(args[1], args[2], args[3]);
            }

            Console.WriteLine("usage: snw1.exe check <postData> | download <folder> <postData> | convert <folder> | encrypt <key> <in> <out>");
            return 1;
        }

        ///<summary>更新サーバーへの問い合わせ（バージョン確認）</summary>
        static int check(string postData)
        {
            string reply = new MyHTTP(Path.GetTempPath()).request(postData);

            // A null reply is the only case treated as a connection failure; any other reply is
            // printed unchanged.
            if (reply == null)
            {
                return fail(Resources.ERR_Server_Connect);
            }

            Console.WriteLine(reply);
            return 0;
        }

        ///<summary>ファームウエアのダウンロードとzip展開</summary>
        static int download(string folder, string postData)
        {
            Console.WriteLine(Resources.NOTICE_Firmware_Download_Start);

            int result = 0;
            // The main thread blocks on this event until RunWorkerCompleted sets it, so result is
            // read only after DoWork has written it.
            ManualResetEvent completed = new ManualResetEvent(false);
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            // sender is the worker itself, handed to requestZip so it can report progress, which
            // ProgressChanged prints as a percentage.
            worker.DoWork += (sender, e) => result = new MyHTTP(folder).requestZip(postData, sender);
            worker.ProgressChanged += (sender, e) => Console.WriteLine(e.ProgressPercentage + "%");
            worker.RunWorkerCompleted += (sender, e) => completed.Set();
            worker.RunWorkerAsync();
            completed.WaitOne();

            // requestZip codes are 0 for success, -1 when there is no connection and -2 for a
            // reply without the expected header. Any other value, such as -3 for data that is not
            // a zip, is a data error.
            switch (result)
            {
                case 0:
                    Console.WriteLine(Resources.NOTICE_Firmware_Download_Complete);
                    return 0;
                case -1:
                    return fail(Resources.ERR_Server_Connect);
                case -2:
                    return fail(Resources.ERR_Request);
                default:
                    return fail(Resources.ERR_Data);
            }
        }

        ///<summary>hexファイルをpic24の行形式に変換して表示する</summary>
        static int convert(string folder)
        {
            HEXFile hexFile = new HEXFile(folder);

            // A negative count means the file could not be read. validateHexFile must return
            // exactly 1, because its other results are error codes.
            if (hexFile.readHEXData() < 0)
            {
                return fail(Resources.ERR_Firmware_Read);
            }
            if (hexFile.validateHexFile() != 1)
            {
                return fail(Resources.ERR_Firmware_Wrong);
            }

            // importP24HexFile fills progData with rows made of an address and sixteen bytes, and
            // the row count is printed after them.
            hexFile.importP24HexFile();
            Console.Write(hexFile.progData);
            Console.WriteLine(hexFile.getProgDataLineNum());
            return 0;
        }

        ///<summary>Fwデータの暗号化・復号化 (arcfour)</summary>
        static int encrypt(string key, string inFile, string outFile)
        {
            byte[] keyBytes = Encoding.ASCII.GetBytes(key);
            byte[] src = File.ReadAllBytes(inFile);
            ArcfourContext ctx = new ArcfourContext();
            Rc4Cipher cipher = new Rc4Cipher();

            // The same command also decrypts: arcfour XORs the data with a key-derived stream, so
            // feeding the output back through with the same key restores the input.
            cipher.arcfour_init(ref ctx, ref keyBytes, keyBytes.Length);
            File.WriteAllBytes(outFile, cipher.arcfour_encrypt(ref ctx, ref src, src.Length));
            return 0;
        }

        ///<summary>エラーメッセージを表示して、終了コード1を返す</summary>
        static int fail(string message)
        {
            Console.Error.WriteLine(message);
            return 1;
        }
    }
}
