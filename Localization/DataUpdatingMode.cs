namespace Localization
{
	/// <summary>
	/// Values of BaseDataObject/BaseDataList.UpdatingMode: Passive (0) lets every change raise
	/// PropertyChanged at once; any other value holds the notifications back.
	/// </summary>
	internal static class DataUpdatingMode
	{
		public const int Passive = 0;
	}
}
