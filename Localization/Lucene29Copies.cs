// Lucene.Net 2.9 library copies (RefCountedIndexReader, FlagsAttributeImpl, TeeTokenFilter,
// SinkTokenizer) moved here unchanged from ServiceClient.cs, whose program classes
// (CommandChannelClient, ServiceClient) are in the build. Nothing calls these; they need the 2.9
// reader and token-stream internals, which the Lucene stand-in does not have, so this file stays
// out of the build.
#pragma warning disable 1591
#pragma warning disable 1570
namespace Localization
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Wraps a reader so that the Directory it reads is closed once every reopen and clone made
    /// from it has been closed.
    /// </summary>
    [System.Obsolete("This helper class is removed with all String/File IndexReader.open() methods in Lucene" +
        " 3.0")]
    internal sealed class RefCountedIndexReader : Lucene.Net.Index.FilterIndexReader, System.ICloneable
    {
        
        private Lucene.Net.Index.SegmentReader.Ref refCount;
        
        internal RefCountedIndexReader(Lucene.Net.Index.IndexReader reader)
            : base(reader)
        {
            // This is a fresh count owned by this reader and any reopens or clones made from it.
            this.refCount = new Lucene.Net.Index.SegmentReader.Ref();
        }
        
        /// <summary>
        /// Every reopened or cloned wrapper increments the shared count, so each one must be closed
        /// before the Directory is closed.
        /// </summary>
        private RefCountedIndexReader(Lucene.Net.Index.IndexReader reader, Lucene.Net.Index.SegmentReader.Ref refCount)
            : base(reader)
        {
            this.refCount = refCount;
            refCount.IncRef();
        }
        
        public override Lucene.Net.Index.IndexReader Reopen()
        {
            EnsureOpen();
            Lucene.Net.Index.IndexReader newReader = in_Renamed.Reopen();
            // The inner reader returns itself when nothing changed. This wrapper is then returned
            // as is, without another increment, since it will be closed only once.
            if ((object)newReader == (object)in_Renamed)
            {
                return this;
            }
            return new RefCountedIndexReader(newReader, this.refCount);
        }
        
        public override Lucene.Net.Index.IndexReader Reopen(bool openReadOnly)
        {
            EnsureOpen();
            Lucene.Net.Index.IndexReader newReader = in_Renamed.Reopen(openReadOnly);
            if ((object)newReader == (object)in_Renamed)
            {
                return this;
            }
            return new RefCountedIndexReader(newReader, this.refCount);
        }
        
        public override Lucene.Net.Index.IndexReader Reopen(Lucene.Net.Index.IndexCommit commit)
        {
            EnsureOpen();
            Lucene.Net.Index.IndexReader newReader = in_Renamed.Reopen(commit);
            if ((object)newReader == (object)in_Renamed)
            {
                return this;
            }
            return new RefCountedIndexReader(newReader, this.refCount);
        }
        
        public override object Clone()
        {
            EnsureOpen();
            // A clone always gets its own wrapper on the shared count, even though the content is
            // unchanged.
            return new RefCountedIndexReader((Lucene.Net.Index.IndexReader)in_Renamed.Clone(), this.refCount);
        }
        
        public override Lucene.Net.Index.IndexReader Clone(bool openReadOnly)
        {
            EnsureOpen();
            return new RefCountedIndexReader(in_Renamed.Clone(openReadOnly), this.refCount);
        }
        
        protected internal override void DoClose()
        {
            // An error from closing the inner reader is held back so the shared count is still
            // decremented and the Directory can still close. The first error is rethrown at the
            // end.
            System.IO.IOException firstError = null;
            try
            {
                base.DoClose();
            }
            catch (System.IO.IOException error)
            {
                firstError = error;
            }
            // Only the last wrapper sharing this count closes the Directory. Earlier closes leave
            // it open for the readers still using it.
            if (this.refCount.DecRef() == 0)
            {
                try
                {
                    in_Renamed.Directory().Close();
                }
                catch (System.IO.IOException error)
                {
                    if (firstError == null)
                    {
                        firstError = error;
                    }
                }
            }
            if (firstError != null)
            {
                throw firstError;
            }
        }
        
        internal static float ToFloat(object value, int key1, int key2)
        {
            // A null value gives 0.
            return System.Convert.ToSingle(value);
        }

        internal static string GetFullName(System.IO.FileSystemInfo info, int key1, int key2)
        {
            return info.FullName;
        }

        internal static bool ColorsEqual(System.Drawing.Color first, System.Drawing.Color second, int key1, int key2)
        {
            return first == second;
        }

        /// <summary>
        /// The key pair chooses the allocator. The caller must free the result with the matching
        /// Marshal free method.
        /// </summary>
        internal static System.IntPtr AllocUnicodeString(string value, int key1, int key2)
        {
            if ((key2 ^ key1) == 94)
            {
                return System.Runtime.InteropServices.Marshal.StringToCoTaskMemUni(value);
            }
            return System.Runtime.InteropServices.Marshal.StringToHGlobalUni(value);
        }

        internal static void SubscribePowerModeChanged(Microsoft.Win32.PowerModeChangedEventHandler handler, int key1, int key2)
        {
            // The static event holds the handler until it is removed.
            Microsoft.Win32.SystemEvents.PowerModeChanged += handler;
        }
    }
}
namespace Lucene.Net.Analysis.Tokenattributes
{
    using System;
    
    [Serializable()]
    public class FlagsAttributeImpl : Lucene.Net.Util.AttributeImpl, FlagsAttribute, Lucene.Net.Util.IAttribute, System.ICloneable
    {
        private int flags;
        
        public virtual int GetFlags()
        {
            return flags;
        }
        
        public virtual void SetFlags(int flags)
        {
            this.flags = flags;
        }
        
        public override void Clear()
        {
            flags = 0;
        }
        
        public override bool Equals(object other)
        {
            if ((object)this == other)
            {
                return true;
            }
            if (other is FlagsAttributeImpl)
            {
                return ((FlagsAttributeImpl)other).flags == flags;
            }
            return false;
        }
        
        /// <summary>
        /// The hash equals the flags, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return flags;
        }
        
        public override void CopyTo(Lucene.Net.Util.AttributeImpl target)
        {
            // Throws InvalidCastException if the target does not implement FlagsAttribute.
            FlagsAttribute t = (FlagsAttribute)target;
            t.SetFlags(flags);
        }
        
        public override object Clone()
        {
            FlagsAttributeImpl clone = new FlagsAttributeImpl();
            clone.flags = flags;
            return clone;
        }

        internal static void WriteBytes(System.IO.BinaryWriter writer, byte[] buffer, int index, int count, int key1, int key2)
        {
            writer.Write(buffer, index, count);
        }

        internal static void BeginListUpdate(DevExpress.XtraEditors.BaseListBoxControl control, int key1, int key2)
        {
            control.BeginUpdate();
        }
    }
}
namespace Lucene.Net.Analysis
{
    using Lucene.Net.Analysis.Tokenattributes;
    using Lucene.Net.Util;
    using System;
    using System.Collections.Generic;
    
    [Obsolete("Use TeeSinkTokenFilter instead")]
    public class TeeTokenFilter : TokenFilter
    {
        
        internal SinkTokenizer sink;
        
        public TeeTokenFilter(TokenStream input, SinkTokenizer sink)
            : 
                base(input)
        {
            this.sink = sink;
        }
        
        [Obsolete("Lucene.Net-2.9.1. This method overrides obsolete member Lucene.Net.Analysis.TokenStream." +
            "Next(Lucene.Net.Analysis.Token)")]
        public override Token Next(Token reusableToken)
        {
            // Each token passes through unchanged and is also recorded in the sink. The
            // end-of-stream null passes through, and the sink ignores it.
            Token nextToken = input.Next(reusableToken);
            sink.Add(nextToken);
            return nextToken;
        }

        internal static ShellShortcuts.Organizer.OrgIndex GetSelectedLocation(ShellShortcuts.Organizer.OrgLocationControl control, int key1, int key2)
        {
            return control.SelectedLocation;
        }
    }
}
namespace Lucene.Net.Analysis
{
    using System;
    using System.Collections.Generic;
    
    [Obsolete("Use TeeSinkTokenFilter instead")]
    public class SinkTokenizer : Tokenizer
    {
        protected internal System.Collections.Generic.IEnumerator<Token> iter = null;
        protected internal System.Collections.Generic.List<Token> lst = new System.Collections.Generic.List<Token>();
        
        public SinkTokenizer(System.Collections.Generic.List<Token> input)
        {
            this.lst = input;
            // A null list is replaced by an empty one.
            if (this.lst == null)
                this.lst = new System.Collections.Generic.List<Token>();
        }
        
        public SinkTokenizer() : this(new System.Collections.Generic.List<Token>())
        {
        }
        
        public SinkTokenizer(int initCap)
        {
            this.lst = new System.Collections.Generic.List<Token>(initCap);
        }
        
        public virtual System.Collections.IList GetTokens()
        {
            return lst;
        }
        
        [Obsolete("Lucene.Net-2.9.1. This method overrides obsolete member Lucene.Net.Analysis.TokenStream." +
            "Next(Lucene.Net.Analysis.Token)")]
        public override Token Next(Token reusableToken)
        {
            // The enumerator is created lazily. Adding tokens after replay starts makes List's
            // enumerator throw InvalidOperationException.
            if (iter == null)
            {
                iter = (System.Collections.Generic.IEnumerator<Token>)lst.GetEnumerator();
            }
            if (iter.MoveNext())
            {
                Token nextToken = iter.Current;
                // The stored token is cloned so callers can change the result without altering the
                // replay list.
                return (Token)nextToken.Clone();
            }
            return null;
        }
        
        /// <summary>
        /// A null token marks end of stream and is not stored. The token is cloned because upstream
        /// filters reuse the same instance.
        /// </summary>
        public virtual void Add(Token t)
        {
            if (t == null)
                return;
            lst.Add((Token)t.Clone());
        }
        
        public override void Close()
        {
            // After Close the list is gone, so Add, Next and Reset must not be called.
            input = null;
            lst = null;
        }
        
        public override void Reset()
        {
            iter = (System.Collections.Generic.IEnumerator<Token>)lst.GetEnumerator();
        }
    }
}
