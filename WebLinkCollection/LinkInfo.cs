/*
 * Holds one web link entry: its page, header, id, address, encoding and preferred browser, plus a
 * thumbnail and text captured by a COM object created from a class id. Each setter raises a
 * property change only when the value really differs, and the parameterless constructor forwards
 * those changes as EventID_PropertyChanged messages. LoadThumbnail is meant to be called
 * repeatedly: the first call starts a capture task, later calls poll it and, once it is done,
 * store its image and text. Assigning Link throws away any capture state so the next LoadThumbnail
 * starts over. Custom serialization stores the fields and the thumbnail as PNG bytes; after
 * deserializing, OnAfterDeserialized has to be called to hook up change forwarding again.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.ComponentModel;
using CALVETO.Framework;
using System.Drawing;
using System.IO;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace WebLinkCollection
{
    [Serializable()]
    public class LinkInfo : BaseDataObject, ISerializable
    {
        #region Constant
        
        // 註冊當項目被修改時觸發
        public const int EventID_OnModified = 9669322;
        // 註冊當項目屬性被修改時觸發
        public const int EventID_PropertyChanged = 57663028;
        // 當嘗試取得縮圖發生錯誤狀態發生
        public const int ErrorID_ThumbnailServiceBroken = 52070276;

        #endregion

        #region 屬性

        private string fPage;
        public string Page
        {
            get
            {
                return fPage;
            }
            set
            {
                // Assigning an equal value raises no notification; the other plain setters below
                // follow the same rule.
                if (fPage != value)
                {
                    fPage = value;
                    OnPropertyChanged("Page", true);
                }
            }
        }

        private string fLinkItemHeader;
        public string LinkItemHeader
        {
            get
            {
                return fLinkItemHeader;
            }
            set
            {
                if (fLinkItemHeader != value)
                {
                    fLinkItemHeader = value;
                    OnPropertyChanged("LinkItemHeader", true);
                }
            }
        }

        private string fLinkItemId;
        public string LinkItemId
        {
            get
            {
                return fLinkItemId;
            }
            set
            {
                if (fLinkItemId != value)
                {
                    fLinkItemId = value;
                    OnPropertyChanged("LinkItemId", true);
                }
            }
        }

        private string fLink;
        public string Link
        {
            get
            {
                return fLink;
            }
            set
            {
                // The old thumbnail, task and Captured flag are cleared before the new address is
                // stored; disposing the old task here means a capture started for the previous
                // address can never deliver its result to this entry.
                if (fLink != value)
                {
                    // 當寫入 Link 屬性時，確保由系統取得的縮圖與相關資訊無效
                    // 以便重新取得
                    SetThumbnail(null);
                    CaptureTask = null;
                    Captured = false;

                    fLink = value;

                    OnPropertyChanged("Link", true);
                }
            }
        }

        private string fEncoding;
        public string Encoding
        {
            get
            {
                return fEncoding;
            }
            set
            {
                if (fEncoding != value)
                {
                    fEncoding = value;
                    OnPropertyChanged("Encoding", true);
                }
            }
        }

        private Browsers.BrowsersEnum fPreferredBrowser;
        public Browsers.BrowsersEnum PreferredBrowser
        {
            get
            {
                return fPreferredBrowser;
            }
            set
            {
                if (fPreferredBrowser != value)
                {
                    fPreferredBrowser = value;

                    OnPropertyChanged("PreferredBrowser", true);
                }
            }
        }

        #endregion

        #region 縮圖屬性

        [NonSerialized()]
        private object fCaptureTask;
        public object CaptureTask
        {
            get
            {
                return fCaptureTask;
            }
            set
            {
                // The old task is read as dynamic so Dispose can be called without knowing its
                // type; replacing the task or setting null disposes the previous one, while
                // assigning the same object does nothing.
                dynamic oldTask = fCaptureTask;
                if (value != oldTask)
                {
                    if (oldTask != null)
                        oldTask.Dispose();
                    fCaptureTask = value;
                }
            }
        }

        /// <summary>
        /// The thumbnail is reached only through GetThumbnail and SetThumbnail; its change name
        /// "Image_Capture" matches the key used in serialization.
        /// </summary>
        private System.Drawing.Image fImage_Capture;
        internal System.Drawing.Image GetThumbnail()
        {
            return fImage_Capture;
        }

        internal void SetThumbnail(System.Drawing.Image value)
        {
            if (fImage_Capture != value)
            {
                fImage_Capture = value;
                OnPropertyChanged("Image_Capture", true);
            }
        }

        private string fText;
        public string Text
        {
            get
            {
                return fText;
            }
            set
            {
                if (fText != value)
                {
                    fText = value;
                    OnPropertyChanged("Text", true);
                }
            }
        }

        private bool fCaptured;
        public bool Captured
        {
            get
            {
                return fCaptured;
            }
            set
            {
                if (fCaptured != value)
                {
                    fCaptured = value;
                    OnPropertyChanged("Captured", true);

                    // Clearing the flag also empties the thumbnail and Text, so Captured false
                    // always means no captured data is kept.
                    if (!value)
                    {
                        SetThumbnail(null);
                        Text = null;
                    }
                }
            }
        }

        #endregion

        [NonSerialized()]
        private LinkInfoList fLinkInfoList;
        /// <summary>
        /// Not serialized, so after deserialization it stays null until the owning list assigns it
        /// through the internal setter.
        /// </summary>
        public LinkInfoList LinkInfoList
        {
            get
            {
                return fLinkInfoList;
            }
            internal set
            {
                fLinkInfoList = value;
            }
        }

        internal void LoadThumbnail()
        {
            // Read once so both branches test the same task object.
            dynamic task = CaptureTask;

            // Starts a capture only when nothing is captured, no task is running and no failure is
            // recorded; a recorded failure stops every later call from retrying.
            if (!Captured && task == null && ErrorState.CurrentFailure == null)
            {
                try
                {
                    Type stw = Type.GetTypeFromCLSID(new Guid(Clsid.ShellThumbnailCacheId), true);
                    CaptureTask = Activator.CreateInstance(stw, new object[] { Link, 667, 500 });
                }
                catch
                {
                    // Records the failure before throwing, so later calls are blocked by the
                    // CurrentFailure checks.
                    ErrorState.Add(new FailInfo(ErrorID_ThumbnailServiceBroken, 15748147,
                        LocalResourceOfLinkInfo.ErrorIDText_ThumbnailServiceBroken, new object[0]));
                    throw new Exception("取得縮圖大小限制值發生錯誤。");
                }
            }
            else if (task != null && task.Done && ErrorState.CurrentFailure == null)
            {
                // The task's Image is read as a byte array and decoded in memory.
                dynamic data = task.Image;

                if (!task.Error && data != null)
                {
                    using (MemoryStream ms = new MemoryStream(data))
                    using (Image decoded = Image.FromStream(ms))
                    {
                        // The stream is closed after FromStream returns, so the decoded image is
                        // copied into a bitmap that does not read from the stream again.
                        SetThumbnail(new Bitmap(decoded));
                    }

                    Text = task.Text;
                }
                else
                {
                    // A task that reports an error or returns no bytes still ends as captured,
                    // with the default resource drawn centred on a 222 by 166 bitmap.
                    Bitmap defaultImage = new Bitmap(222, 166);
                    Extenders.Extender.DrawBitmap(defaultImage, dialog_resources.thumbnail_def, ContentAlignment.MiddleCenter);
                    SetThumbnail(defaultImage);
                }

                // Captured is set only after the image is stored, and the task is disposed last
                // because its Image and Text are read before that.
                Captured = true;
                CaptureTask = null;
            }
        }

        #region Constructor

        public LinkInfo()
        {
            // The serialization constructor below does not run this constructor, so the handler
            // attached here is missing from deserialized objects until OnAfterDeserialized runs.
            this.UpdatingMode = 0;

            PropertyChanged += new PropertyChangedEventHandler(LinkInfo_PropertyChanged);
        }

        void LinkInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Turns every property change into an EventID_PropertyChanged message carrying the
            // original event arguments.
            RaiseMessage(new MessageInfo()
            {
                Id = EventID_PropertyChanged,
                Object = this,
                Data = e
            });
        }

        protected override bool OnModified(bool value)
        {
            // The base result is sent out in the message; a receiver that marks it Handled
            // replaces the returned value with its own Result.
            bool ChildValue = base.OnModified(value);
            var mi = new MessageInfo(EventID_OnModified, 0, this, ChildValue, true, false);
            mi.Result = ChildValue;

            RaiseMessage(mi);

            if (mi.Handled)
                return (bool)mi.Result;
            return ChildValue;
        }

        public LinkInfo(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Link is restored before Captured, Text and the image because the Link setter
                // clears capture state; the other order would wipe those values as soon as Link
                // was set.
                Page = info.GetString("Page");
                LinkItemHeader = info.GetString("LinkItemHeader");
                LinkItemId = info.GetString("LinkItemId");
                Link = info.GetString("Link");
                Encoding = info.GetString("Encoding");
                PreferredBrowser = (Browsers.BrowsersEnum)info.GetValue("PreferredBrowser", typeof(Browsers.BrowsersEnum));
                Captured = info.GetBoolean("Captured");
                Text = info.GetString("Text");

                try
                {
                    // A missing or undecodable Image_Capture entry is ignored and leaves the entry
                    // without a thumbnail; the decoded image is copied into a Bitmap so it does
                    // not depend on the disposed stream.
                    byte[] buffer = (byte[])info.GetValue("Image_Capture", typeof(byte[]));
                    using (var ms = new MemoryStream(buffer))
                    using (var decoded = Image.FromStream(ms))
                        SetThumbnail(new Bitmap(decoded));
                }
                catch
                {
                }
            }
            finally
            {
                // Runs even if a read throws, so the setter calls made during loading never leave
                // the object marked modified.
                this.UpdatingMode = 0;
                Modified = false;
            }
        }

        public void OnAfterDeserialized()
        {
            // Must be called once per deserialized object; it both clears the modified flag and
            // attaches the handler that the parameterless constructor would have attached, and a
            // second call would attach it twice.
            Modified = false;
            PropertyChanged += new PropertyChangedEventHandler(LinkInfo_PropertyChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // Going through the setter disposes any running capture task before the base class is
            // disposed.
            CaptureTask = null;
            SetThumbnail(null);

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// This function add new needed variable to serialization for this page info
        /// iso that the saves file can cantand more information
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Page", this.Page);
            info.AddValue("LinkItemHeader", this.LinkItemHeader);
            info.AddValue("LinkItemId", this.LinkItemId);
            info.AddValue("Link", this.Link);
            info.AddValue("Encoding", this.Encoding);
            info.AddValue("PreferredBrowser", this.PreferredBrowser);
            info.AddValue("Captured", this.Captured);
            info.AddValue("Text", this.Text);

            // Without a thumbnail no Image_Capture entry is written, which the deserializing
            // constructor handles through its inner catch.
            if (this.GetThumbnail() != null)
            {
                try
                {
                    // The initial capacity of width times height times four bytes only sizes the
                    // stream in advance; for a 222 by 166 default image that is 147,408 bytes.
                    using (MemoryStream ms = new MemoryStream(this.GetThumbnail().Width * this.GetThumbnail().Height * 4))
                    {
                        // 寫入縮圖影像
                        this.GetThumbnail().Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                        // 重設位置
                        ms.Position = 0;

                        // An encoding failure is swallowed, so the entry is still saved, just
                        // without its thumbnail.
                        info.AddValue("Image_Capture", ms.GetBuffer());
                    }
                }
                catch
                {
                }
            }
        }
    }
}
