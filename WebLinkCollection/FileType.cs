/*
 * A serializable file-type record whose display text is its description.
 */
using System;

namespace WebLinkCollection
{
	[Serializable]
	internal sealed class FileType
	{
		public string Name;
		public string Description;
		public string Extension;

		public override String ToString()
		{
			return Description;
		}
	}
}
