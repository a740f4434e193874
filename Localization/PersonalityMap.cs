/*
 * Maps a power-scheme GUID to a PowerPersonality value by comparing it with fixed GUID fields,
 * falling back to Unknown when none match.
 */
using System;
using Microsoft.WindowsAPICodePack.ApplicationServices;

namespace Localization
{
	internal static class PersonalityMap
	{
		#region Constants

		internal static readonly Guid HighPerformanceId = new Guid(0x8c5e7fda, 0xe8bf, 0x4a96, 0x9a, 0x85, 0xa6, 0xe2, 0x3a, 0x8c, 0x63, 0x5c);
		internal static readonly Guid PowerSaverId = new Guid(0xa1841308, 0x3541, 0x4fab, 0xbc, 0x81, 0xf7, 0x15, 0x56, 0xf2, 0x0b, 0x4a);
		internal static readonly Guid AutomaticId = new Guid(0x381b4222, 0xf694, 0x41f0, 0x96, 0x85, 0xff, 0x5b, 0xb2, 0x60, 0xdf, 0x2e);
		internal static readonly Guid UnknownId = new Guid(0x68a1e95e, 0x13ea, 0x41e1, 0x80, 0x11, 0x0c, 0x49, 0x6c, 0xa4, 0x90, 0xb0);

		#endregion

		#region Static Members

		/// <summary>
		/// The checks run in order, high performance first, then power saver, then automatic, and
		/// the first equal GUID decides the result.
		/// </summary>
		internal static PowerPersonality MapPersonality(Guid personalityGuid)
		{
			//
			// Choose the appropriate personality type corresponding GUID.
			//
			if (personalityGuid == HighPerformanceId)
			{
				return PowerPersonality.HighPerformance;
			}
			if (personalityGuid == PowerSaverId)
			{
				return PowerPersonality.PowerSaver;
			}
			if (personalityGuid == AutomaticId)
			{
				return PowerPersonality.Automatic;
			}
			// Every GUID that equals none of the three fields compared above ends here.
			return PowerPersonality.Unknown;
		}

		#endregion
	}
}
