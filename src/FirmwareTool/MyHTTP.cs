/*
 * Downloads firmware data from a fixed update URL with a form-encoded POST and unpacks it. Both
 * request and requestZip send the post data as ASCII. Each then requires the response body to
 * start with a three-byte signature before reading on. request returns the next 256 bytes or fewer
 * as text. requestZip saves the rest of the body as download.zip under tempPath and extracts it
 * there, while zip_ExtractProgress reports a percentage to the BackgroundWorker that requestZip
 * stored in zipSender, using the counters requestZip set.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Diagnostics;
using Ionic.Zip;
using System.ComponentModel;

namespace FirmwareTool
{
    /// <summary>
    /// requestZip writes zipSender and the zip counters as instance fields, and the progress
    /// handler reads them, so concurrent requestZip calls on one instance share them.
    /// </summary>
    class MyHTTP
    {
        /// <summary>SN-W1ファームウエア更新サイトURL</summary>
        const String uploadURL = "http://update.example/w1fw/index.php";
        /// <summary>
        /// Under tempPath, this name is both where the download is written and the archive opened
        /// for extraction.
        /// </summary>
        const String downZipFile = "download.zip"; 

        /// <summary>zip解凍時の参照用sender</summary>
        private Object zipSender;
        /// <summary>zip解凍済みFile数</summary>
        private int zipExtractFiles;
        /// <summary>zip解凍対象File数</summary>
        private int zipTotalFiles;
        /// <summary>テンポラリフォルダ</summary>
        public String tempPath = "";

        public MyHTTP(String tmpdir)
        {
            // requestZip uses tempPath verbatim as the root for the zip file and the extracted
            // files, appending backslash-separated parts to it.
            tempPath = tmpdir;
            // Each construction adds one more listener to the process-wide Debug.Listeners
            // collection, so Debug output also goes to the console.
            Debug.Listeners.Add(new TextWriterTraceListener(Console.Out));
        }

        /// <summary>
        /// リクエストの実行
        /// </summary>
        /// <param name="postData">ポストデータ</param>
        /// <returns>レスポンス</returns>
        public String request(String postData)
        {
            // request returns null on any exception, whether a network error, a wrong or short
            // signature, or another failure.
            HttpWebRequest webreq = null;
            HttpWebResponse webres = null;
            Stream resStream = null;
            BinaryReader br = null;
            // head ends up holding at most 256 bytes after the signature. A shorter body yields
            // fewer, and ASCII decoding turns bytes above 0x7F into question marks.
            byte[] head;

            try
            {
                //送信するPOSTデータをバイト型配列に変換
                byte[] postDataBytes = System.Text.Encoding.ASCII.GetBytes(postData);
                //WebRequestの作成
                webreq = (HttpWebRequest)HttpWebRequest.Create(uploadURL);
                //メソッドにPOSTを指定
                webreq.Method = "POST";
                //ContentTypeを"application/x-www-form-urlencoded"にする
                webreq.ContentType = "application/x-www-form-urlencoded";
                //送信するDataの長さを指定
                webreq.ContentLength = postDataBytes.Length;
                //データをPOST送信するためのStreamを取得
                Stream reqStream = webreq.GetRequestStream();
                //送信するデータを書き込む
                reqStream.Write(postDataBytes, 0, postDataBytes.Length);
                // Closing the stream completes the body of ContentLength bytes before GetResponse
                // waits for the reply.
                reqStream.Close();
                //WebResponseを取得
                webres = (HttpWebResponse)webreq.GetResponse();
                //応答データを受信するためのStreamを取得
                resStream = webres.GetResponseStream();
                //レスポンスボディの読み込み
                br = new BinaryReader(resStream);
                //  ヘッダー先頭3バイトが"SN\0"でない場合はエラー
                head = br.ReadBytes(3);
                // If the body has fewer than three bytes, ReadBytes returns a shorter array, the
                // indexing throws, and the general catch turns that into null.
                if ((head[0] != 0x53) || (head[1] != 0x4E) || (head[2] != 0x00))
                {
                    throw new System.ApplicationException();
                }
                //  256Byteを読み出し
                head = br.ReadBytes(256);
            }
            catch (System.Net.WebException)
            {
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
            finally
            {
                if (resStream != null)
                {
                    resStream.Close();
                }
                if (webres != null)
                {
                    webres.Close();
                }
            }

            //受信したデータを返す
            return System.Text.Encoding.ASCII.GetString(head);
        }

        /// <summary>
        /// リクエストの実行(ダウンロード処理用)
        /// </summary>
        /// <param name="postData">リクエストパラメータ</param>
        /// <param name="sender">送信者(BackgroundWorker)</param>
        /// <returns>0:正常終了、-1:webReq失敗:-2:webRes失敗、-3:ZIP展開失敗</returns>
        public int requestZip(String postData, Object sender)
        {
            // The sender is stored first so that zip_ExtractProgress can cast it to
            // BackgroundWorker during extraction.
            zipSender = sender;

            HttpWebRequest webreq = null;
            HttpWebResponse webres = null;
            Stream resStream = null;
            BinaryReader brSource = null;
            FileStream fileStream = null;
            BinaryWriter brDist = null;

            // テンポラリファイルフォルダ生成
            System.IO.Directory.CreateDirectory(tempPath);
            // Directory creation runs outside the try blocks, so an IO failure here reaches the
            // caller as an exception rather than a return code.
            System.IO.Directory.CreateDirectory(tempPath + @"\data");
            // For a tempPath of C:\tmp this gives C:\tmp\download.zip.
            String filePath = tempPath + @"\" + downZipFile;

            try
            {
                //送信するPOSTデータをバイト型配列に変換
                byte[] postDataBytes = System.Text.Encoding.ASCII.GetBytes(postData);
                //WebRequestの作成
                webreq = (HttpWebRequest)HttpWebRequest.Create(uploadURL);
                //メソッドにPOSTを指定
                webreq.Method = "POST";
                //ContentTypeを"application/x-www-form-urlencoded"にする
                webreq.ContentType = "application/x-www-form-urlencoded";
                //送信するDataの長さを指定
                webreq.ContentLength = postDataBytes.Length;

                //データをPOST送信するためのStreamを取得
                Stream reqStream = webreq.GetRequestStream();
                //送信するデータを書き込む
                reqStream.Write(postDataBytes, 0, postDataBytes.Length);
                reqStream.Close();

                //WebResponseを取得
                webres = (HttpWebResponse)webreq.GetResponse();
                //応答データを受信するためのStreamを取得
                resStream = webres.GetResponseStream();
                //レスポンスボディの読み込み
                brSource = new BinaryReader(resStream);
                // ファイル出力用Stream型+BinaryReader型作成
                fileStream = new FileStream(filePath, FileMode.Create);
                // The FileStream above uses FileMode.Create, so an existing download.zip is
                // overwritten from the start.
                brDist = new BinaryWriter(fileStream);

                //  ヘッダー先頭3バイトが"SN\0"でない場合はエラー
                byte[] head = brSource.ReadBytes(3);
                // A wrong or short signature throws, and the general catch maps that to -2.
                if ((head[0] != 0x53) || (head[1] != 0x4E) || (head[2] != 0x00))
                {
                    throw new System.ApplicationException();
                }
                //  256Byteを読み出し
                head = brSource.ReadBytes(256);
                // ReadBytes returns an empty array only at the end of the stream, so the loop
                // copies the whole body. For example, a 600-byte body after the signature is
                // written as 256, 256 and 88 bytes.
                while (head.Length > 0)
                {
                    // ファイルに書き込み
                    brDist.Write(head);
                    // 256Byteを読み出し
                    head = brSource.ReadBytes(256);
                }
            }
            catch (System.Net.WebException)
            {
                // WebException covers connection failures, send failures and HTTP error responses.
                // Any other failure during the download, including the signature check or file
                // writing, yields -2.
                return -1;
            }
            catch (System.Exception)
            {
                return -2;
            }
            finally
            {
                if (resStream != null)
                {
                    resStream.Close();
                }
                if (fileStream != null)
                {
                    // Closing the file stream before ZipFile.Read releases the file and leaves
                    // every written byte on disk.
                    fileStream.Close();
                }
                if (webres != null)
                {
                    webres.Close();
                }
            }

            // ZipFileの展開
            try
            {
                //  一時ストリームメモリ生成
                MemoryStream msLog = new MemoryStream();
                StreamWriter sw = new StreamWriter(msLog);
                //  Zip解凍用オプション設定
                ReadOptions stReadOptions = new ReadOptions();
                //  Zip解凍用ログ設定
                stReadOptions.StatusMessageWriter = sw;
                //  Zip解凍（ファイル数が取得できるのでレポートを使用できる）
                using (ZipFile zip1 = ZipFile.Read(filePath, stReadOptions))
                {
                    // The handler is attached before ExtractAll so that the completion of every
                    // entry is counted.
                    zip1.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(zip_ExtractProgress);
                    //  全ファイル数取得
                    zipTotalFiles = zip1.Count;
                    // Resetting matters because the counters persist on the instance between
                    // calls. zipTotalFiles must be set before extraction because the handler
                    // divides by it.
                    zipExtractFiles = 0;
                    // ファイルの展開
                    zip1.ExtractAll(tempPath + @"\", ExtractExistingFileAction.OverwriteSilently);
                }
                msLog.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(msLog);
                String contents = sr.ReadToEnd() +"\r\n";
            }
            catch (System.Exception)
            {
                // Any failure while reading the archive or writing its entries yields -3.
                return -3;
            }
            return 0;
        }
        /// <summary>
        /// Zip展開中イベント
        /// </summary>
        private void zip_ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
            // The cast assumes requestZip was given a BackgroundWorker, and zipSender holds
            // whatever the latest call passed.
            BackgroundWorker p_bg = (BackgroundWorker)zipSender;

            //  ファイル展開後イベント
            if (e.EventType == ZipProgressEventType.Extracting_AfterExtractEntry)
            {
                //  展開したファイル数をカウントアップ
                zipExtractFiles++;

                // Integer arithmetic gives whole percentages: after the 3rd of 8 entries, 3 * 100
                // / 8 = 37, and the last entry gives 100.
                p_bg.ReportProgress(zipExtractFiles * 100 / zipTotalFiles);
            }
        }
    }
}
