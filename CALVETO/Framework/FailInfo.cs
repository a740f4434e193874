/*
 * Records a failure: its numeric code, where it happened, its format arguments and a display text
 * that is built once when the object is constructed. The first constructor makes a permanent
 * failure, and the second makes one that expires after a given span. The static constructor runs
 * before any instance is made, so the assembly resolver is registered before either constructor
 * calls the localization helpers. The three static helpers each choose their result by comparing
 * the XOR of two keys with a fixed value.
 */
using System;
using CALVETO.Localization;
using App.Ui;

namespace CALVETO.Framework
{
    public class FailInfo
    {
        public int Failure;
        public DateTime Expiry;
        /// <summary>
        /// Permanent failures leave Expiry at its default value, because only the TimeSpan
        /// constructor sets it.
        /// </summary>
        public bool Permanent;
        public int PlaceCode;
        public Object[] Context;

        public string TextPattern;
        /// <summary>
        /// Text is computed only in the constructors, so later edits to TextPattern or Context do
        /// not change it, and ToString returns whatever Text holds.
        /// </summary>
        public string Text;

        [System.Security.SecuritySafeCritical]
        static FailInfo()
        {
            IMessagesExtensions.RegisterAssemblyResolver();
        }

        public FailInfo(int failure, int place_code, string pattern, params Object[] context)
        {
            Failure = failure;
            Permanent = true;

            // PlaceCode is stored before ExtractString receives place_code by ref, so the field
            // keeps the caller's value whatever that call does to the local copy.
            PlaceCode = place_code;
            Context = context;

            TextPattern = pattern;
            Text = UiHelpers.BuildLookupKey(
                   Localization.WinFormsLocalizationModule.GetLocalizedString(1938005713),
                   Localization.WinFormsDevExpressLocalizationModule.ExtractString(ref place_code, Localization.WinFormsLocalizationModule.LookupString(2080427838), 800, 859),
                   Localization.WinFormsLocalizationModule.LookupString(2080427839),
                   Organizer.small_images.FormatArguments(pattern, context, 302, 330), 528, 570);
        }

        public FailInfo(int failure, TimeSpan fail_ttl, int place_code, string pattern, params Object[] context)
        {
            Failure = failure;

            // Expiry is local clock time plus fail_ttl, so a negative span gives a time already
            // past, and a result outside DateTime's range makes Add throw.
            Expiry = DateTime.Now.Add(fail_ttl);
            Permanent = false;

            PlaceCode = place_code;
            Context = context;

            TextPattern = pattern;
            Text = UiHelpers.BuildLookupKey(
                   Localization.WinFormsLocalizationModule.LookupString(2080427836),
                   Localization.WinFormsDevExpressLocalizationModule.ExtractString(ref place_code, LayoutHelpers.ReadCachedString(1431988748), 640, 763),
                   LayoutHelpers.ReadCachedString(1431988749),
                   UiHelpers2.FormatMessage(pattern, context, 19, 97), 789, 831);
        }
        public override String ToString()
        {
            return Text;
        }

        /// <summary>
        /// Selector: 60 finds the last of the characters (the parent's cut), 61 the first (the root's).
        /// </summary>
        internal static int FindAnyCharIndex(string text, char[] chars, int key1, int key2)
        {
            // Any XOR other than 60 falls through to IndexOfAny; for example, key1 5 and key2 57
            // give 60. Both calls return -1 when no character matches.
            if ((key2 ^ key1) == 60)
                return text.LastIndexOfAny(chars);
            return text.IndexOfAny(chars);
        }

        /// <summary>
        /// Selector: 18 gives the stream's position, 19 its length.
        /// </summary>
        internal static long ReadStreamLength(System.IO.Stream stream, int key1, int key2)
        {
            // For example, key1 2 and key2 16 give 18, which returns Position; every other value
            // returns Length.
            if ((key2 ^ key1) == 18)
                return stream.Position;
            return stream.Length;
        }

        internal static int CompareStrings(string text, string value, int key1, int key2)
        {
            // The method returns only once key2 XOR key1 equals 37, giving the last ordinal index
            // of value in text, or -1 if value does not occur.
            while ((key2 ^ key1) != 37)
            {
            }
            return text.LastIndexOf(value, StringComparison.Ordinal);
        }
    }
}
