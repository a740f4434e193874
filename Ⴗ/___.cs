/*
 * Defines ႤႭႭ, a ႨႰ subclass that keeps its ႠႼ owner and that owner's bhm value. Its ႤႨ returns a
 * new ႥႼ for each parent and field, and its other overrides are empty or return null. Static
 * helpers choose a branch by key2 XOR key1.
 */
using System;
using System.Text;

namespace Ⴗ
{
	internal sealed class ႤႭႭ : ႨႰ
	{
		internal ႠႼ Ⴍ;
		internal Lucene.Net.Index.DocumentsWriter.ap caz;

		public ႤႭႭ(ႠႼ owner)
		{
			// Reads owner.bhm once here, so a later reassignment of that field on the owner does
			// not reach this object.
			caz = owner.bhm;
			this.Ⴍ = owner;
		}

		public override ႳႷ ႤႨ(ႣႰ parent, Lucene.Net.Index.FieldInfo fieldInfo)
		{
			return new ႥႼ(parent, this, fieldInfo);
		}

		public override void ႠႷ()
		{
		}

		public override Lucene.Net.Index.DocumentsWriter.aq ႠႣ()
		{
			return null;
		}

		public override void ႠႼ()
		{
		}

		[System.Security.SecuritySafeCriticalAttribute]
		static ႤႭႭ()
		{
			Lucene.Net.Search.CachingWrapperFilter.Ⴄ();
		}

		internal static void Ⴄ(CALVETO.Framework.IMessages messages, object sender, CALVETO.Framework.MessageInfo info, int value, int key1, int key2)
		{
			// An XOR of 96 calls ReceiveMessage with BarAndDockingController as type argument; any
			// other value uses ႤႣ.
			switch (key2 ^ key1)
			{
			case 96:
				CALVETO.Framework.IMessagesExtensions.ReceiveMessage<DevExpress.XtraBars.BarAndDockingController>(messages, sender, info, value);
				break;
			default:
				CALVETO.Framework.IMessagesExtensions.ReceiveMessage<ႤႣ>(messages, sender, info, value);
				break;
			}
		}

		internal static char Ⴓ(StringBuilder builder, int index, int key1, int key2)
		{
			// Both branches return the same character, so the keys never change the result.
			switch (key2 ^ key1)
			{
			case 78:
				return builder[index];
			default:
				return builder[index];
			}
		}

		internal static void Ⴐ(DevExpress.XtraBars.BarItem item, DevExpress.XtraBars.BarItemEventFireMode mode, int key1, int key2)
		{
			// Either branch sets the same fire mode, whatever the keys are.
			switch (key2 ^ key1)
			{
			case 69:
				item.ItemClickFireMode = mode;
				break;
			default:
				item.ItemClickFireMode = mode;
				break;
			}
		}
	}
}
