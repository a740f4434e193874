/*
 * Thin forwarding wrappers that pass wizard, stream, layout, resource, app-domain and
 * error-provider calls on to ControlHelpers, ComponentAccessors, UiHelpers2, ControlHelper and
 * other members of this class. Every method ignores its key1 and key2 arguments in what it
 * forwards and passes its own fixed pair of integers to the target instead.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraWizard;

using CALVETO.Framework;

namespace App.Ui
{
	internal sealed partial class UiHelpers
	{
		internal static void ConfigureWizard(DevExpress.XtraWizard.WizardControl wizard, string text, int key1, int key2)
		{
			ControlHelpers.SetButtonText(wizard, text, 667, 656);
		}

		internal static int ReadStreamBlock(Stream stream, byte[] buffer, int offset, int count, int key1, int key2)
		{
			return ComponentAccessors.ReadStreamBytes(stream, buffer, offset, count, 354, 328);
		}

		internal static long ReadStreamValue(Stream stream, int key1, int key2)
		{
			// The keys choose the result. For key1 = 5 and key2 = 19, 5 ^ 19 = 22, so the position
			// accessor is used; any other pair falls through to the length accessor.
			if ((key2 ^ key1) == 22)
			{
				return ComponentAccessors.GetStreamPosition(stream, 734, 670);
			}
			return ControlHelpers.GetStreamLength(stream, 197, 227);
		}

		internal static MouseButtons GetMouseButton(MouseEventArgs args, int key1, int key2)
		{
			return ControlHelpers.GetMouseButton(args, 837, 769);
		}

		/// <summary>
		/// Returns the DirectoryExists helper's result for the path unchanged.
		/// </summary>
		internal static bool IsValidName(string path, int key1, int key2)
		{
			return UiHelpers2.DirectoryExists(path, 991, 1009);
		}

		internal static void SetCompletionText(DevExpress.XtraWizard.CompletionWizardPage page, string text, int key1, int key2)
		{
			ComponentAccessors.SetCompletionFinishText(page, text, 81, 55);
		}

		internal static string[] GetAssemblyResourceNames(Assembly assembly, int key1, int key2)
		{
			return GetResourceNames(assembly, 56, 41);
		}

		internal static object ResolveDomainObject(AppDomain domain, string name, int key1, int key2)
		{
			return ComponentAccessors.GetAppDomainData(domain, name, 601, 513);
		}

		/// <summary>
		/// Hands the stream to DisposeStream, so callers should not use it afterwards.
		/// </summary>
		internal static void ProcessStream(Stream stream, int key1, int key2)
		{
			DisposeStream(stream, 631, 512);
		}

		/// <summary>
		/// Reads the page through the description accessor, not a title accessor.
		/// </summary>
		internal static string GetPageTitle(DevExpress.XtraWizard.WizardPage page, int key1, int key2)
		{
			return ComponentAccessors.GetWizardPageDescription(page, 785, 778);
		}

		internal static void SetPageDescription(DevExpress.XtraWizard.WizardPage page, string text, int key1, int key2)
		{
			ControlHelpers.SetWizardPageDescription(page, text, 630, 610);
		}

		internal static TableLayoutRowStyleCollection GetRowStyles(TableLayoutPanel panel, int key1, int key2)
		{
			return ControlHelpers.GetTableRowStyles(panel, 383, 350);
		}

		/// <summary>
		/// Returns whatever GetCurrentDomain yields.
		/// </summary>
		internal static AppDomain CreateAppDomain(int key1, int key2)
		{
			return ControlHelper.GetCurrentDomain(408, 431);
		}

		internal static void SetControlError(DXErrorProvider provider, Control control, string text, ErrorType errorType, int key1, int key2)
		{
			// Forwards the provider, control, text and error type to ApplyError unchanged.
			ApplyError(provider, control, text, errorType, 346, 268);
		}
	}
}
