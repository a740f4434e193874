namespace Microsoft.WindowsAPICodePack.Taskbar
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using Microsoft.WindowsAPICodePack.Shell;
    using MS.WindowsAPICodePack.Internal;

    /// <summary>
    /// The application's taskbar jump list: custom categories of links, written to the shell's
    /// destination list by Refresh. It sits beside JumpListCustomCategory (the library's classes of
    /// the Windows API Code Pack), whose items it hands to the shell.
    /// </summary>
    public class JumpList
    {
        private static readonly Guid IidObjectArray = new Guid("92CA9DCD-5622-4BBA-A805-5E9F541BD8C9");

        private readonly List<JumpListCustomCategory> customCategories = new List<JumpListCustomCategory>();
        private readonly ICustomDestinationList customDestinationList;
        private readonly string applicationId;

        /// <summary>
        /// A jump list for the window in TaskbarManager.Instance.OwnerHandle and the process's
        /// application id.
        /// </summary>
        public static JumpList CreateJumpList()
        {
            return new JumpList(TaskbarManager.Instance.ApplicationId);
        }

        private JumpList(string appId)
        {
            applicationId = appId;
            customDestinationList = (ICustomDestinationList)new CDestinationList();
        }

        public string ApplicationId
        {
            get { return applicationId; }
        }

        /// <summary>
        /// Adds the categories in the given order; a null array adds nothing.
        /// </summary>
        public void AddCustomCategories(params JumpListCustomCategory[] customCategories)
        {
            if (customCategories == null)
                return;
            foreach (JumpListCustomCategory category in customCategories)
            {
                if (category != null)
                    this.customCategories.Add(category);
            }
        }

        /// <summary>
        /// Writes the categories to the shell. Items the user removed from the jump list since the
        /// last refresh are first taken out of the categories, as the shell requires.
        /// </summary>
        public void Refresh()
        {
            if (!string.IsNullOrEmpty(applicationId))
                customDestinationList.SetAppID(applicationId);

            uint maxSlots;
            object removedItems;
            Guid iid = IidObjectArray;
            HResult hr = customDestinationList.BeginList(out maxSlots, ref iid, out removedItems);
            if (!CoreErrorHelper.Succeeded(hr))
                throw new ShellException(hr);

            try
            {
                RemoveDeletedItems(removedItems as IObjectArray);
                AppendCustomCategories();
                customDestinationList.CommitList();
            }
            catch
            {
                customDestinationList.AbortList();
                throw;
            }
        }

        private void RemoveDeletedItems(IObjectArray removedItems)
        {
            if (removedItems == null)
                return;
            uint count;
            removedItems.GetCount(out count);
            Guid iidUnknown = new Guid("00000000-0000-0000-C000-000000000046");
            for (uint i = 0; i < count; i++)
            {
                object item;
                removedItems.GetAt(i, ref iidUnknown, out item);
                string path = null;
                IShellLinkW link = item as IShellLinkW;
                if (link != null)
                {
                    StringBuilder buffer = new StringBuilder(260);
                    link.GetPath(buffer, buffer.Capacity, IntPtr.Zero, 2);
                    path = buffer.ToString();
                }
                if (string.IsNullOrEmpty(path))
                    continue;
                foreach (JumpListCustomCategory category in customCategories)
                    category.RemoveItemsByPath(path);
            }
        }

        private void AppendCustomCategories()
        {
            foreach (JumpListCustomCategory category in customCategories)
            {
                if (category.GetItems().Count == 0)
                    continue;
                IObjectCollection collection = (IObjectCollection)new CEnumerableObjectCollection();
                foreach (IJumpListItem item in category.GetItems())
                {
                    JumpListTask task = item as JumpListTask;
                    if (task != null)
                        collection.AddObject(task.NativeShellLink);
                    else if (item is ShellObject)
                        collection.AddObject(((ShellObject)item).NativeShellItem2);
                }
                HResult hr = customDestinationList.AppendCategory(category.Name, (IObjectArray)collection);
                if (!CoreErrorHelper.Succeeded(hr))
                    throw new ShellException(hr);
            }
        }
    }
}
