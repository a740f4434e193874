/*
 * Handles clicks on the form's bar and popup menu items: they dismiss contextMenu, type text into
 * the window at TargetWindowHandle, or open a new OptionsForm built around controller. Most
 * handlers swallow exceptions, so a failing click leaves no trace. Small helpers enable
 * showStatusItem from two pending flags, hide the form once setup is done and no tab is left, and
 * step shared counters down. The nested classes each bundle a form reference with one captured
 * value (a record, a fragment, a name list, some text) so their methods can be handed out as
 * callbacks and read that state when they run. LocalizedStringsModule reads the current locale
 * once in its constructor and, for either of two matching locales, replaces BaseDictionary with a
 * fixed table of string pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALVETO.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using WebLinkCollection;

namespace Localization
{
	internal sealed partial class MainForm3 : XtraForm, IComponentsPublisher
	{
		/// <summary>
		/// Runs once, before the first use of MainForm3 in the process. It sets instanceCount from
		/// a call with fixed arguments and starts hasClipboardText as true, so both hold before any
		/// instance exists.
		/// </summary>
		static MainForm3()
		{
			instanceCount = Lucene.Net.Search.SpanQueryFilter.CountInstances(Lucene.Net.Search.Spans.NearSpansOrdered.GetSource(957, 990), 487, 451);
			hasClipboardText = true;
		}

		/// <summary>
		/// Closes contextMenu first, then types a fixed string from GetCachedString2 into
		/// TargetWindowHandle with false as the third argument. The SendKeys result is ignored and
		/// every exception is dropped, so a failed paste shows nothing to the user.
		/// </summary>
		private void OnPasteItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				Lucene.Net.Search.FieldComparator.StringOrdValComparator.HidePopup(contextMenu, 926, 898);
				SendInput.SendKeys(TargetWindowHandle, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512559), false, null);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only dismisses contextMenu. Any exception from HidePopup is caught and dropped.
		/// </summary>
		private void OnMenuItemClick2(object sender, ItemClickEventArgs e)
		{
			try
			{
				Lucene.Net.Search.FieldComparator.StringOrdValComparator.HidePopup(contextMenu, 60, 32);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes title and url straight to SetSetting on the controller's settings with a null
		/// third argument. No check for null, empty or repeated titles happens here, so whatever
		/// SetSetting does with them applies as is.
		/// </summary>
		private void AddLinkEntry(string title, string url)
		{
			controller.GetSettings().SetSetting(title, url, null);
		}

		/// <summary>
		/// WinForms clamps Form.Opacity to the range 0 to 1, so 100 shows the form fully opaque and
		/// 0 makes it fully transparent. The choice depends only on the flag ReadControlFlag
		/// returns for this form.
		/// </summary>
		private void UpdateOpacity()
		{
			Opacity = TaskDialogContext.ReadControlFlag(this, 809, 803) ? 100 : 0;
		}

		/// <summary>
		/// Each click builds a new OptionsForm from controller and a string from DecryptString, and
		/// hands it and this form to ShowForm. Failures while building or showing it are swallowed.
		/// </summary>
		private void OnOpenBrowserItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				Lucene.Net.Index.AbstractAllTermDocs.ShowForm(new OptionsForm(controller, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836316)), this, 410, 451);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The isInitialized check keeps the form visible during setup, when tabControl may still
		/// report zero pages. After setup, losing the last tab page hides the form rather than
		/// closing it, so the instance and its state stay alive.
		/// </summary>
		private void CloseIfNoTabs()
		{
			if (isInitialized && Lucene.Net.Search.FieldComparator.StringOrdValComparator.GetTabPageCount(tabControl, 837, 857) == 0)
			{
				Hide();
			}
		}

		/// <summary>
		/// The list height is applied when the form loads, before it is first shown.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e)
		{
			ApplyListHeight();
		}

		/// <summary>
		/// showStatusItem is enabled when either flag is set. For example, hasPendingUrl false and
		/// hasPendingText true gives true, and only both false disables it.
		/// </summary>
		private void RefreshToggleItemState()
		{
			Lucene.Net.Util.ToStringUtils.SetItemEnabled(showStatusItem, hasPendingUrl || hasPendingText, 642, 682);
		}

		/// <summary>
		/// Computes the same enable condition as RefreshToggleItemState; the two differ only in the
		/// trailing numeric arguments to SetItemEnabled.
		/// </summary>
		private void SyncToggleItemState()
		{
			Lucene.Net.Util.ToStringUtils.SetItemEnabled(showStatusItem, hasPendingUrl || hasPendingText, 410, 434);
		}

		/// <summary>
		/// Same flow as OnOpenBrowserItemClick, but the OptionsForm gets its string from
		/// DecodeString2. Each click creates a new form, and errors are swallowed.
		/// </summary>
		private void OnOpenDefaultItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				Lucene.Net.Index.AbstractAllTermDocs.ShowForm(new OptionsForm(controller, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921324)), this, 880, 809);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Unlike the other menu handlers, this one has no try/catch, so an exception from
		/// HidePopup reaches the caller.
		/// </summary>
		private void OnShowPopupItemClick(object sender, ItemClickEventArgs e)
		{
			Lucene.Net.Search.FieldComparator.StringOrdValComparator.HidePopup(contextMenu, 898, 926);
		}

		/// <summary>
		/// When the paste menu closes, the window the text was grabbed from gets the focus back,
		/// so a chosen entry is typed there.
		/// </summary>
		private void OnMenuCloseUp(object sender, EventArgs e)
		{
			ActivateCapturedWindow();
		}

		/// <summary>
		/// ToolboxDaemon reports on each timer tick, while this window is shown, whether Shift is
		/// held.
		/// </summary>
		internal void SetShiftState(bool shift)
		{
			shiftState = shift;
		}

		/// <summary>
		/// activeInstances is static, so every MainForm3 instance shares this one counter.
		/// </summary>
		private static void DecrementActiveInstances()
		{
			activeInstances--;
		}

		/// <summary>
		/// When the Ⴄ check on countLabel fails, nothing changes. When it passes, the label is
		/// hidden.
		/// </summary>
		private void UpdateStatusLabel()
		{
			if (!Lucene.Net.Index.LogDocMergePolicy.Ⴄ(countLabel, 820, 857))
			{
				return;
			}
			MessageControl.SetControlVisible(countLabel, false, 305, 258);
			// After the label is hidden, the whole form is also hidden, but only once
			// initialization has finished and the first tab page is selected. With any other tab
			// selected, only the label goes away.
			if (isInitialized && tabControl.SelectedTabPageIndex == 0)
			{
				Hide();
			}
		}

		/// <summary>
		/// Panels are laid out only after loading completes, so they use the sizes known at that
		/// point.
		/// </summary>
		private void OnLoadCompleted(object sender, EventArgs e)
		{
			LayoutPanels();
		}

		/// <summary>
		/// Used as a predicate over fragments. It compares against the form's current
		/// previousFragment each time it runs, so a later change to that field changes the result.
		/// </summary>
		private bool MatchesSelectedFragment(LinkTextFragment fragment)
		{
			return fragment.IsSameAs(previousFragment);
		}

		/// <summary>
		/// Forwards the text and fixed arguments to Normalize and returns its result unchanged.
		/// </summary>
		private static string NormalizeText(string text)
		{
			return Microsoft.WindowsAPICodePack.Dialogs.TaskDialogTickEventArgs.Normalize(text, 512, 584);
		}

		/// <summary>
		/// Returns true only when GetTextLength reports more than 1. For example, 2 gives true,
		/// while 1 or 0 gives false.
		/// </summary>
		private static bool IsLongText(string text)
		{
			return TabLocalizationModule.GetTextLength(text, 731, 702) > 1;
		}

		/// <summary>
		/// Decrements initState with no bounds check. Each call undoes one pending step counted in
		/// that field.
		/// </summary>
		private void DecrementPendingOperations()
		{
			initState--;
		}

		/// <summary>
		/// A shared holder for one record. A ServiceLinkHandler keeps a reference to the holder,
		/// not to the record, so it reads whatever record is stored there when the click happens.
		/// </summary>
		private sealed class ToolboxRecordContext
		{
			public ToolboxListRecord record;
		}

		private sealed class ServiceLinkHandler
		{
			public ToolboxRecordContext context;

			public URLServiceInfo serviceInfo;

			public MainForm3 form;

			/// <summary>
			/// The location is read from context.record at click time, not when the handler is
			/// built. A null context or record raises NullReferenceException, which the empty catch
			/// drops, as it does any failure from OpenServiceLink.
			/// </summary>
			public void OnServiceItemClick(object sender, ItemClickEventArgs e)
			{
				try
				{
					form.OpenServiceLink(serviceInfo, context.record.GetLocation());
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Removes the list head at most once per instance. isRemoved stays true after the first
		/// successful removal.
		/// </summary>
		private sealed class RecordRemover
		{
			public ToolboxListRecord record;

			public bool isRemoved;

			public MainForm3 form;

			/// <summary>
			/// There are three guards before removing: the instance already removed an entry,
			/// linkGrabList is empty, or the Ⴗ check on the head's location and record's location
			/// fails. For example, suppose the check passes on the first call: a two-entry list
			/// drops to one entry. A second call then stops at the isRemoved guard without looking
			/// at the list.
			/// </summary>
			public void RemoveFirstRecord()
			{
				if (isRemoved)
				{
					return;
				}
				if (form.linkGrabList.Count <= 0)
				{
					return;
				}
				if (!Lucene.Net.Search.FilteredTermEnum.Ⴗ(form.linkGrabList[0].GetLocation(), record.GetLocation(), 47, 118))
				{
					return;
				}
				// Only index 0 is ever removed. A matching record further down linkGrabList is
				// left in place.
				isRemoved = true;
				form.linkGrabList.RemoveAt(0);
			}
		}

		/// <summary>
		/// The fragment is fetched from the PageEditorForm when InvokeRemoval runs, so whichever
		/// fragment is current at that moment is passed to RemoveFragment.
		/// </summary>
		private sealed class RemoveActionInvoker
		{
			public PageEditorForm remover;

			public MainForm3 form;

			public void InvokeRemoval()
			{
				form.RemoveFragment(remover.GetCurrentFragment());
			}
		}

		private sealed class FragmentMatcher
		{
			public MainForm3 form;

			public LinkTextFragment selectedFragment;

			/// <summary>
			/// Unlike MatchesSelectedFragment, this compares against selectedFragment, a value
			/// fixed when the matcher was filled in. Later changes to the form's fields do not
			/// affect it.
			/// </summary>
			public bool MatchesFragment(LinkTextFragment fragment)
			{
				return fragment.IsSameAs(selectedFragment);
			}
		}

		private sealed class ExcludedNameFilter
		{
			public string[] excludedNames;

			/// <summary>
			/// Enumerable.Contains scans the array linearly with the default string comparison, so
			/// matching is case-sensitive. A null excludedNames throws ArgumentNullException.
			/// </summary>
			public bool IsNotExcluded(string name)
			{
				return !excludedNames.Contains(name);
			}
		}

		private sealed class NameSetFilter
		{
			public string[] names;

			public HashSet<string> nameSet;

			/// <summary>
			/// A name with a GetTextLength of 1 or less is rejected before the set is consulted.
			/// For example, a length of 3 with the name absent from nameSet gives true, and the
			/// same name already in nameSet gives false.
			/// </summary>
			public bool IsNewName(string name)
			{
				if (TabLocalizationModule.GetTextLength(name, 47, 74) <= 1)
				{
					return false;
				}
				return !nameSet.Contains(name);
			}

			/// <summary>
			/// Checks against the names array, not nameSet. The two fields are filled separately
			/// and can disagree.
			/// </summary>
			public bool IsNotExcludedName(string name)
			{
				return !names.Contains(name);
			}
		}

		private sealed class SendTextRetryAction
		{
			public string text;

			public MainForm3 form;

			/// <summary>
			/// contextMenu is dismissed before the text is typed into TargetWindowHandle, with true
			/// as the third SendKeys argument. A false return shows one message box with a text
			/// built by Localize from a DecodeString4 string. The text is not sent a second time
			/// here, and exceptions are not caught.
			/// </summary>
			public void SendTextWithRetry()
			{
				Lucene.Net.Search.FieldComparator.StringOrdValComparator.HidePopup(form.contextMenu, 527, 531);
				if (!SendInput.SendKeys(TargetWindowHandle, text, true, null))
				{
					XtraMessageBox.Show(Lucene.Net.Search.FilteredTermEnum.Localize(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477400), 112, 0, 7, 94));
				}
			}
		}
	}

	/// <summary>
	/// Supplies BaseDictionary to the DevExpress localization base class. The table is chosen once,
	/// in the constructor, from the locale current at construction time.
	/// </summary>
	internal sealed class LocalizedStringsModule : WinFormsDevExpressLocalizationModule
	{
		public LocalizedStringsModule()
		{
			// A null locale leaves BaseDictionary as the base class set it.
			string locale = Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(414, 437);
			if (locale == null)
			{
				return;
			}
			// The first Ⴗ check compares the locale with one stored string. When it passes, the
			// first table is used and the second check is never made.
			if (Lucene.Net.Search.FilteredTermEnum.Ⴗ(locale, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921546), 36, 125))
			{
				// A collection initializer calls Add for each pair, so two equal keys would throw
				// ArgumentException from this constructor. Each table holds 32 pairs.
				BaseDictionary = new Dictionary<string, string>
				{
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907101), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167048) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833209), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477413) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380247), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277439) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836556), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921325) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512552), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801979) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907120), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167051) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833446), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477418) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380261), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277432) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836337), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921567) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512702), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801924) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907121), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167050) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833208), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477419) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380269), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277433) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836567), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921326) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512546), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801925) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907073), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167045) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833211), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477416) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380262), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277434) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836559), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921327) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512553), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801926) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329906825), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167352) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833213), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477417) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380263), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277435) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836558), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921312) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512554), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801927) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907122), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167044) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833210), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477422) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257379861), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277380) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836593), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921313) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512555), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801920) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907123), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167047) },
					{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833189), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477423) }
				};
				// Returning here keeps the second table from overwriting the first.
				return;
			}
			// A locale that fails both checks leaves BaseDictionary unchanged.
			if (!Lucene.Net.Search.FilteredTermEnum.Ⴗ(locale, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833462), 416, 505))
			{
				return;
			}
			// This second table applies only to the locale that passed the check just above. Its
			// 32 pairs use different keys and values from the first table, and duplicate keys
			// would throw in the same way.
			BaseDictionary = new Dictionary<string, string>
			{
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833188), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477420) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380256), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277381) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836592), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921314) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512548), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801921) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907124), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167046) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833191), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477421) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380257), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277382) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836595), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921315) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512515), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569802013) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329906794), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167041) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833214), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477426) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380258), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277383) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836550), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921316) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512564), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801922) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907125), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167040) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833451), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477144) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380243), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277376) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836594), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921317) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512565), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801923) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907126), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167043) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833190), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477427) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380259), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277377) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836597), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921318) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512771), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801932) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329906748), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167042) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833185), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477424) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380267), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277378) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836319), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921319) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512566), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801933) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907127), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167069) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833184), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477425) },
				{ Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380284), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277379) }
			};
		}
	}
}
