namespace MedFileConstants
{
	/// <summary>
	/// Keys of the localization tables: the names of the controls they translate.
	/// </summary>
	internal static class C_Controls
	{
		public const string About_Caption = "About_Caption";
		public const string About_btOk = "About_btOk";
		public const string About_btSysInfo = "About_btSysInfo";
		public const string About_lblDate = "About_lblDate";
		public const string About_lblDescription = "About_lblDescription";
		public const string About_lblDeveloper = "About_lblDeveloper";
		public const string About_lblName = "About_lblName";
		public const string About_lblRights = "About_lblRights";
		public const string About_lblSupport = "About_lblSupport";
		public const string About_lblVersion = "About_lblVersion";
		public const string btCancel = "btCancel";
		public const string btOk = "btOk";
		public const string btnAbout = "btnAbout";
		public const string btnCreate = "btnCreate";
		public const string btnDelete = "btnDelete";
		public const string btnEdit = "btnEdit";
		public const string btnIdPanel = "btnIdPanel";
		public const string btnRefresh = "btnRefresh";
		public const string lciDescription = "lciDescription";
		public const string lciLink = "lciLink";
		public const string lciMemo = "lciMemo";
		public const string lciType = "lciType";
		public const string rpgHelp = "rpgHelp";
		public const string rpgOperation = "rpgOperation";
		public const string rpgPanel = "rpgPanel";
		public const string rpgRecord = "rpgRecord";
	}
}
