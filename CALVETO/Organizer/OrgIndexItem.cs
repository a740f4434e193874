/*
 * Represents one entry of an OrgIndex, holding an id, a shell file path and a display name that is
 * kept in step with that file's name. Setting Index moves the item between indexes under the
 * item's own lock and each index's lock, detaching message forwarding from the old index and
 * attaching it to the new one. Setting File copies the file's name into Name, and setting Name
 * renames File in its parent folder; equality checks end the back-and-forth.
 */
using System;
using System.Security;
using System.Threading;
using CALVETO.Framework;
using CALVETO.Localization;

namespace CALVETO.Organizer
{
    
    public class OrgIndexItem : BaseDataObject
    {
        
        private OrgIndex index;
    private string id;
        private ShellPathInfo file;
        private string name;

    public OrgIndex Index
    {
      get
      {
        return index;
      }
      set
      {
        if (value == index)
          return;
        // The item's lock is taken before any index lock, and the value is checked again inside it
        // because another thread may have changed the index between the first check and acquiring
        // the lock.
        bool lockTaken1 = false;
        try
        {
          Monitor.Enter(Sync, ref lockTaken1);
          if (value == index)
            return;
          OrgIndex orgIndex = index;
          index = value;
          if (orgIndex != null)
          {
            bool lockTaken2 = false;
            try
            {
              Monitor.Enter(orgIndex.Sync, ref lockTaken2);
              EventRaiseMessage -= new System.Action<MessageInfo>(orgIndex.RaiseMessage);
              // The Contains check means an index that no longer lists the item is left untouched.
              if (orgIndex.Contains(this))
                orgIndex.Remove(this);
            }
            finally
            {
              if (lockTaken2)
                Monitor.Exit(orgIndex.Sync);
            }
          }
          if (index == null)
            return;
          OrgIndex orgIndex1 = index;
          bool lockTaken3 = false;
          try
          {
            Monitor.Enter(orgIndex1.Sync, ref lockTaken3);
            // The Contains check avoids adding the item twice when the new index already holds it.
            if (!orgIndex1.Contains(this))
              orgIndex1.InsertItem(this);
            EventRaiseMessage += new System.Action<MessageInfo>(orgIndex1.RaiseMessage);
          }
          finally
          {
            if (lockTaken3)
              Monitor.Exit(orgIndex1.Sync);
          }
        }
        finally
        {
          if (lockTaken1)
            Monitor.Exit(Sync);
        }
      }
    }

    public string Id
    {
      get
      {
        return id;
      }
      set
      {
        if (value == id)
          return;
        id = value;
        OnPropertyChanged(WinFormsLocalizationModule.LookupString(2080427832), true);
      }
    }

    public ShellPathInfo File
    {
      get
      {
        return file;
      }
      set
      {
        // Comparison goes through PathInfo, so the base type's equality decides whether anything
        // changed.
        if ((PathInfo) value == (PathInfo) file)
          return;
        file = new ShellPathInfo(value, new string[0]);
        // Name's setter then sees value equal to File.Name and does not rename the file again.
        Name = file.Name;
        OnPropertyChanged(WinFormsLocalizationModule.LookupString(2080427833), true);
      }
    }

    public string Name
    {
      get
      {
        return name;
      }
      set
      {
        if (value == name)
          return;
        name = value;
        // For example, with File "old.txt" and Extension ".txt", setting Name to "new" points File
        // at "new.txt" in the same parent.
        if (File != null && value != File.Name)
        {
          File = File.ShellParent.Combine(new string[1]
          {
            value + File.Extension
          });
        }
        OnPropertyChanged(WinFormsLocalizationModule.GetLocalizedString(1938005712), false);
      }
    }

    [SecuritySafeCritical]
    static OrgIndexItem()
    {
      IMessagesExtensions.RegisterAssemblyResolver();
    }

    public OrgIndexItem()
    {
    }

        internal static string GetMemberDisplayName(Type type, int key1, int key2)
        {
            while ((key2 ^ key1) != 77)
            {
            }
            return type.Name;
        }
  }
}
