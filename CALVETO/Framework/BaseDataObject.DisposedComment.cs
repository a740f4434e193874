using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Security.Cryptography;
namespace CALVETO.Framework{
	public partial class BaseDataObject : IDisposable, INotifyPropertyChanged,IMessages{
		/// <summary>
		/// Starts false by default, so a new object counts as not disposed.
		/// </summary>
		}
	}
