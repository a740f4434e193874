/*
 * Queues web page captures for one shared background worker that renders each page to a PNG and
 * reads its text. Constructing a task with a URL adds it to a static list and starts the worker if
 * none is running. The worker repeatedly claims the least recently attempted eligible task and
 * tries to load it; on success it stores Image and Text and sets Done. Callers poll Done and
 * Error, and Dispose takes a task out of the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Utilities;

namespace WebLinkCollectionPart
{
    [Guid("0DB34580-6243-4F03-A463-1BA98A26154E")]
    public class CaptureTask : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call so later calls return at once; the worker also skips tasks
        /// with this flag set.
        /// </summary>
        public bool Disposed;

        /// <summary>
        /// Guards the task list, the worker field and the flag changes that move a task out of the
        /// queue.
        /// </summary>
        private static readonly object sync = new object();
        private static readonly List<CaptureTask> tasks = new List<CaptureTask>();

        public string Url;
        public int Width;
        public int Height;
        public bool Preprocessing = true;
        /// <summary>
        /// Incremented on every pick by the worker; the eleventh pick fails the task without
        /// loading the page.
        /// </summary>
        public int Attempts;
        public DateTime Start = DateTime.Now;
        /// <summary>
        /// Starts at DateTime.MinValue, so a new task sorts first and passes the 20-second retry
        /// gate at once.
        /// </summary>
        public DateTime LastAttempt;
        /// <summary>
        /// True while the worker handles this task, so it cannot be claimed twice; cleared in the
        /// worker's finally block.
        /// </summary>
        public bool Process;
        public bool Done;
        public bool Error;
        public byte[] Image;
        public string Text;

        [System.Security.SecuritySafeCritical]
        static CaptureTask()
        {
            CALVETO.Framework.IMessagesExtensions.RegisterAssemblyResolver();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public CaptureTask() { }

        public CaptureTask(string url, int width, int height)
        {

            // An empty URL is rejected before the task is queued, so it never reaches the worker.
            if (string.IsNullOrEmpty(url)) { throw new Exception(); }

            this.Url = url;
            this.Width = width;
            this.Height = height;
            this.Preprocessing = true;

            lock (sync)
            {
                CaptureTask.tasks.Add(this);
                // A stopped thread cannot be restarted, so a new Thread replaces it; Run sets the
                // field to null when it finds the list empty.
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    thread = new Thread(new ThreadStart(CaptureTask.Run));
                }
                // Apartment state can only be changed before Start, so STA is set while the thread
                // is still Unstarted.
                if (thread.ThreadState == System.Threading.ThreadState.Unstarted && thread.GetApartmentState() != ApartmentState.STA)
                {
                    thread.SetApartmentState(ApartmentState.STA);
                }
                // A running worker is left alone and picks up the new task on a later pass.
                if (thread.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    thread.Start();
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.Disposed)
            {
                return;
            }
            this.Disposed = true;

            // Removal happens under the lock so it never overlaps the worker's queries on the
            // list.
            lock (sync)
            {
                if (tasks.Contains(this))
                {
                    tasks.Remove(this);
                }
                this.Image = null;
                this.Text = null;
            }
        }

        public int Count()
        {
            return tasks.Count;
        }

        private static void Run()
        {
            // One loader serves every task, is resized per task and is disposed when the worker
            // exits.
            using (var browser = new WebPageLoader(800, 600))
            {
                while (true)
                {
                    // The field is cleared under the lock when the list is found empty, so the next
                    // constructor starts a fresh worker.
                    lock (sync)
                    {
                        if (tasks.Count == 0)
                        {
                            thread = null;
                            break;
                        }
                    }

                    CaptureTask wr = null;

                    lock (sync)
                    {
                        // Tasks attempted within the last 20 seconds are skipped; a load tried at
                        // 10:00:00 becomes eligible again after 10:00:20.
                        var time = DateTime.Now.AddSeconds(-20);
                        wr = tasks.Where(i => !i.Process && !i.Disposed && !i.Done && !i.Error && i.LastAttempt < time)
                            .OrderBy(i => i.LastAttempt)
                            .FirstOrDefault();

                        if (wr != null)
                        {
                            // Claimed inside the same lock as the query, so selecting and claiming
                            // happen as one step.
                            wr.Process = true;
                        }
                    }

                    if (wr != null)
                    {
                        try
                        {
                            wr.Attempts++;
                            wr.LastAttempt = DateTime.Now;

                            // Attempts 1 through 10 try to load the page; attempt 11 marks the
                            // task failed and removes it.
                            if (wr.Attempts > 10)
                            {
                                lock (sync)
                                {
                                    tasks.Remove(wr);
                                    wr.Error = true;
                                    wr.Done = true;
                                }
                            }
                            else
                            {
                                try
                                {
                                    if (string.IsNullOrEmpty(wr.Url))
                                    {
                                        throw new UriFormatException();
                                    }
                                    if (browser.Width != wr.Width)
                                    {
                                        browser.Width = wr.Width;
                                    }
                                    if (browser.Height != wr.Height)
                                    {
                                        browser.Height = wr.Height;
                                    }

                                    // A false result leaves the task queued, so it is tried again
                                    // once the 20-second gate passes.
                                    if (browser.Navigate(wr.Url, 15000, wr.Preprocessing))
                                    {
                                        // Pending window messages are pumped with short pauses
                                        // before the snapshot is taken.
                                        Application.DoEvents();
                                        Thread.Sleep(200);
                                        Application.DoEvents();
                                        Thread.Sleep(200);
                                        Application.DoEvents();

                                        System.Drawing.Image image = browser.GetImage(wr.Width, wr.Height);

                                        // The initial capacity is four bytes per pixel, so 800 by
                                        // 600 gives 1,920,000 bytes; the stream grows if more is
                                        // needed.
                                        using (MemoryStream stream = new System.IO.MemoryStream(wr.Width * wr.Height * 4))
                                        {
                                            image.Save(stream, ImageFormat.Png);
                                            stream.Position = 0;
                                            wr.Image = stream.ToArray();

                                            wr.Text = browser.GetContent();
                                        }

                                        lock (sync)
                                        {
                                            tasks.Remove(wr);
                                            wr.Done = true;
                                        }

                                        image.Dispose();
                                    }
                                }
                                catch (UriFormatException)
                                {
                                    // A bad or empty URL cannot succeed on a retry, so the task is
                                    // failed at once.
                                    lock (sync)
                                    {
                                        tasks.Remove(wr);
                                        wr.Error = true;
                                        wr.Done = true;
                                    }
                                }
                                catch (WebException)
                                {
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        finally
                        {
                            // Runs on every outcome, so a task that stays queued can be claimed
                            // again.
                            wr.Process = false;
                        }
                    }

                    // Pauses between passes, including when nothing was eligible, so the loop does
                    // not spin.
                    Thread.Sleep(500);
                }
            }
        }

        /// <summary>
        /// The one worker shared by all tasks; null or Stopped means the next constructor starts a
        /// new one.
        /// </summary>
        private static Thread thread;
    }
}
