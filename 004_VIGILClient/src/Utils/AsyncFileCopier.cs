/*
 * Copies one file on a new thread in chunks of 1 MiB. For each chunk it reopens the destination
 * and appends at its end, and raises percent progress as it goes. When the loop ends, success
 * means the destination length equals the source length. Otherwise the partial destination is
 * deleted. The completion event is raised in both cases. Cancel sets a flag that the loop reads
 * between chunks. All events are raised on the copy thread.
 */
using System;
using System.Threading;
using System.IO;

namespace VIGILClient.Utils
{
   #region 利用异步复制文件，线程类
    /// <summary>
    /// 文件异步复制辅助类，采用线程方式进行异步复制。
    /// </summary>
    internal class AsyncFileCopier
    {
        public delegate void CopyProgressEventHandler(int progress);
        public delegate void CopyCompleteEventHandler(bool isSucceeded);

        public event CopyCompleteEventHandler CopyCompleteEvent;
        public event CopyProgressEventHandler CopyProgressEvent;

        protected virtual void OnCopyProgressEvent(int progress)
        {
            CopyProgressEvent?.Invoke(progress);
        }
        protected virtual void OnCopyComplete(bool isSucceeded)
        {
            CopyCompleteEvent?.Invoke(isSucceeded);
        }

        /*
         * 数据成员
         * 
         */
        private string _sourceFile;
        private string _destFile;
        private Thread _copyThread;		//文件复制线程

        /// <summary>
        /// Volatile, so the copy thread sees the value Cancel writes without any lock.
        /// </summary>
        private volatile bool _cancelled = false;

        /// <summary>
        /// 复制文件，该方法启动复制线程进入异步执行。copy成功或者中断后，
        /// 线程会触发CopyCompleteEvent事件。
        /// </summary>
        /// <param name="sourceFile">原始文件名(全路径)</param>
        /// <param name="destFile">目标文件名(全路径)</param>
        public void CopyFile(string sourceFile, string destFile)
        {
            // The copy thread reads the paths from these fields, so they must be set before Start.
            _sourceFile = sourceFile;
            _destFile = destFile;

            //启动线程，执行文件拷贝
            _copyThread = new Thread(CopyProc);
            _copyThread.Start();
        }

        /// <summary>
        /// 实际复制文件进程
        /// </summary>
        private void CopyProc()
        {
            bool isSucceeded = false;
            try
            {
                using (FileStream source = new FileStream(_sourceFile, FileMode.Open, FileAccess.Read))
                {
                    // Get the total bytes needed to be read
                    long sourceFileSize = new FileInfo(_sourceFile).Length;

                    long writedBytes = 0;

                    //分配文件copy的缓冲区
                    byte[] buffer = new byte[1024 * 1024];

                    long progressCounter = 0;

                    //将已经存在的文件删除
                    DeleteFile(_destFile);

                    // The loop ends when the copy is cancelled or when the bytes written equal the
                    // size taken before copying. A zero-byte source never enters it.
                    while (!_cancelled && writedBytes != sourceFileSize)
                    {
                        //使用Append写的方式打开目标文件，用于增量写
                        using (FileStream newFile = new FileStream(_destFile, FileMode.OpenOrCreate, FileAccess.Write))
                        {
                            //跳转到文件尾
                            newFile.Seek(0, SeekOrigin.End);
                            //从源文件中读一块
                            int readNumBytes = source.Read(buffer, 0, buffer.Length);
                            if (readNumBytes > 0)
                            {
                                newFile.Write(buffer, 0, readNumBytes);
                                writedBytes += readNumBytes;

                                // Fire the CopyProgressEvent to show the progress
                                if (progressCounter % 3 == 0)
                                {
                                    OnCopyProgressEvent((int)(writedBytes / 1024d * 100 / (sourceFileSize / 1024d)));
                                }
                            }
                        }
                        progressCounter++;
                    }
                    // 100 is raised even after a cancel. Only the completion event tells success
                    // from failure.
                    OnCopyProgressEvent(100); //100 is FileMaxProgress

                    // An empty source never enters the loop, so the destination is created here
                    // and both lengths compare as 0.
                    if (!File.Exists(_destFile))
                    {
                        File.Create(_destFile).Dispose();
                    }
                    long destFileSize = new FileInfo(_destFile).Length;
                    // After a cancel the lengths differ, so the partial file is deleted below.
                    isSucceeded = sourceFileSize == destFileSize;
                }
            }
            catch (Exception)
            {
            }

            // Any exception, such as a missing source, also leaves isSucceeded false.
            if (!isSucceeded)
            {
                // 等表示拷贝出错或者中断，才删除目标文件
                DeleteFile(_destFile);
            }
            //拷贝过程结束后总要触发该事件
            OnCopyComplete(isSucceeded);
        }

        /// <summary>
        /// 删除指定文件
        /// </summary>
        /// <param name="fileName"></param>
        private void DeleteFile(string fileName)
        {
            // Errors from the delete are ignored, so a locked file stays in place without an
            // error.
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        ///用于终止异步Copy
        /// </summary>
        public void Cancel()
        {
            _cancelled = true;
        }

    }
    #endregion
}
