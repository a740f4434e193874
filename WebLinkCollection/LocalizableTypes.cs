using System;
using System.Collections;
using System.Collections.Generic;

namespace WebLinkCollection
{
	/// <summary>
	/// The program's localization modules (the *_RUS_FRA_&lt;id&gt; classes), handed to
	/// LocalizationHelper.SetCurrentLocale, which keeps those whose locale is the current one.
	/// </summary>
	internal sealed class LocalizableTypes : IEnumerable<Type>
	{
		private static readonly Type[] types =
		{
			typeof(CALVETO.Organizer.LocationControl_RUS_FRA_200),
			typeof(CALVETO.Organizer.IndexSelectorPopup_RUS_FRA_201),
			typeof(About_RUS_FRA_100),
			typeof(MainForm_RUS_FRA_101),
			typeof(PluginCollectionsTab_RUS_FRA_102),
			typeof(PluginCollectionsStatusPanel_RUS_FRA_103),
			typeof(MoveCollectionForm_RUS_FRA_104),
			typeof(CollectionView_RUS_FRA_105),
			typeof(ShortcutEdit_RUS_FRA_108),
			typeof(OpenURL_RUS_FRA_110),
			typeof(BookmarksVirtualCollection_RUS_FRA_111),
			typeof(StartMenu_RUS_FRA_113),
			typeof(ServiceItemForm_RUS_FRA_115),
			typeof(PluginBookmarks_RUS_FRA_34),
			typeof(URLHelper.BrowsersHelper_RUS_FRA_50),
			typeof(LinkView_RUS_FRA_73),
			typeof(PluginSpeedDialForm_RUS_FRA_74),
			typeof(CriticalErrorForm_RUS_FRA_75),
			typeof(LiveUpdate_RUS_FRA_76),
			typeof(LiveUpdateForm_RUS_FRA_77),
			typeof(SettingsForm_RUS_FRA_85),
			typeof(ToolFind_RUS_FRA_88),
		};

		public IEnumerator<Type> GetEnumerator()
		{
			return ((IEnumerable<Type>)types).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
