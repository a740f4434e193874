/*
 * Lazily works out and caches a parent ShellPathInfo. It cuts each of four path strings at the
 * separator index that FailInfo.FindAnyCharIndex reports, then builds a new instance from the
 * parts. The isDisposed2 flag and cachedParent are the shared cache state between reads.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using App.Ui;
using CALVETO.Localization;
using CALVETO.Organizer;
namespace CALVETO.Framework
{
    public partial class ShellPathInfo : PathInfo, ISerializable, IComparable, IDisposable
    {
        /// <summary>
        /// After the first read, every later read returns the cached value, even when it is null.
        /// </summary>
        [XmlIgnore]
        public ShellPathInfo ShellParent
        {
            get
            {
                if (isDisposed2)
                {
                    return cachedParent;
                }
                // The flag is set before any work, so a null result is also served from cache.
                isDisposed2 = true;
                // The parse and display paths fall back on each other, so when only one is set,
                // both start from it.
                string parsePath = ParsePath ?? DisplayPath;
                string displayPath = DisplayPath ?? ParsePath;
                string aliasPath = alias;
                string path = Path;
                // When IsValidKey accepts the parse path, null is cached and no trimming happens.
                if (OrgController.IsValidKey(parsePath, 918, 929))
                {
                    cachedParent = null;
                    return cachedParent;
                }
                if (parsePath != null)
                {
                    // A negative index, meaning no separator was found, makes the string null. For
                    // the parse path, this removes the parent entirely.
                    int parseIndex = FailInfo.FindAnyCharIndex(parsePath, PathInfo.PathSeparators, 987, 999);
                    parsePath = parseIndex >= 0 ? WinFormsDevExpressLocalizationModule.FormatText(parsePath, 0, parseIndex, 953, 974) : null;
                }
                if (displayPath != null)
                {
                    int displayIndex = FailInfo.FindAnyCharIndex(displayPath, PathInfo.PathSeparators, 479, 483);
                    displayPath = displayIndex >= 0 ? WinFormsDevExpressLocalizationModule.FormatText(displayPath, 0, displayIndex, 674, 725) : null;
                }
                if (aliasPath != null)
                {
                    int aliasIndex = FailInfo.FindAnyCharIndex(aliasPath, PathInfo.PathSeparators, 541, 545);
                    aliasPath = aliasIndex >= 0 ? WinFormsDevExpressLocalizationModule.FormatText(aliasPath, 0, aliasIndex, 91, 44) : null;
                }
                if (path != null)
                {
                    int pathIndex = FailInfo.FindAnyCharIndex(path, PathInfo.PathSeparators, 327, 379);
                    path = pathIndex >= 0 ? ControlHelpers.ResolveLocalizedText(path, 0, pathIndex, 564, 633) : null;
                }
                // Only a null parse path gives no parent. Any other null parts are passed through
                // as they are.
                cachedParent = parsePath == null ? null : new ShellPathInfo(parsePath, displayPath, path, aliasPath);
                return cachedParent;
            }
        }
    }
}
