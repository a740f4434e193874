/*
 * Prepares the static state of BaseDataList<T> by registering an assembly resolver and then
 * setting the hash algorithm.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Linq.Expressions;

namespace CALVETO.Framework
{
	public partial class BaseDataList<T> : BindingList<T>, IMessages, IModifiable, IDisposable, INotifyPropertyChanged
	{
		/// <summary>
		/// Runs once for each distinct T, before any instance is created or any static member is
		/// used.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		static BaseDataList()
		{
			IMessagesExtensions.RegisterAssemblyResolver();
			hashAlgorithm = ApplicationInstanceMutex.CreateHasher(902, 947);
		}
	}
}
