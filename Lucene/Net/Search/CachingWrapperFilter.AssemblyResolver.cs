namespace Lucene.Net.Search
{
	public partial class CachingWrapperFilter
	{
		/// <summary>
		/// Start-up hook of the localization modules' static constructors: installs the program's
		/// assembly resolver (IMessagesExtensions.RegisterAssemblyResolver).
		/// </summary>
		internal static void Ⴄ()
		{
			CALVETO.Framework.IMessagesExtensions.RegisterAssemblyResolver();
		}
	}
}
