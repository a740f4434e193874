/*
 * A list of OrgIndexItem entries that can belong to an OrgController. The Controller setter moves
 * the list between controllers: it detaches from the old controller's list and message handler,
 * then attaches to the new one. Each instance gets a unique ID on first read, drawn from a static
 * counter shared by every instance. ParentID is resolved lazily by finding, in the same
 * controller, the index whose FolderPath equals this path's ShellParent.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;

using CALVETO.Framework;
using DevExpress.XtraTreeList;

namespace CALVETO.Organizer
{
    /// <summary>
    /// 기능 메뉴
    /// </summary>
    public class OrgIndex : BaseDataList<OrgIndexItem>
    {
        #region overrides

        /// <summary>
        /// 소속된 컨트롤러 - 지정되지 않았으면 null 임.
        /// </summary>
        OrgController _Controller;
        public OrgController Controller
        {
            get { return _Controller; }
            set
            {
                if (value == _Controller)
                    return;

                // The check is repeated under Sync so that concurrent setters do not both act.
                // This instance's Sync is taken before the controller's Sync.
                lock (Sync)
                {
                    if (value == _Controller)
                        return;

                    OrgController Old = _Controller;
                    _Controller = value;

                    if (Old != null)
                    {
                        lock (Old.Sync)
                        {
                            EventRaiseMessage -= Old.RaiseMessage;

                            // The controller is only detached when it still holds this list, so it
                            // is never removed twice.
                            if (Old.Contains(this))
                                Old.Remove(this);
                        }
                    }

                    if (_Controller != null)
                    {
                        lock (_Controller.Sync)
                        {
                            // The Contains check keeps this list from being inserted into the
                            // controller twice.
                            if (!_Controller.Contains(this))
                                _Controller.InsertItem(this);

                            EventRaiseMessage += _Controller.RaiseMessage;
                        }
                    }
                }
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Increment returns 1 on the first call, so an _ID of 0 means no ID has been assigned yet.
        /// </summary>
        static int _LastID;

        int _ID;
        public int ID
        {
            get
            {
                // The ID is fixed on first read, so IDs follow read order rather than creation
                // order.
                if (_ID == 0)
                {
                    lock (Sync)
                    {
                        if (_ID == 0)
                            _ID = Interlocked.Increment(ref _LastID);
                    }
                }

                return _ID;
            }
        }

        /// <summary>
        /// 상위 ID 
        /// </summary>
        int _ParentID = -1;
        public int ParentID
        {
            get
            {
                OrgController OrgController = Controller;

                // -1 means unresolved. A failed lookup leaves it at -1 and is retried on the next
                // read, while a setter value of 0 or more stops the lookup.
                if (_ParentID < 0 && OrgController != null && FolderPath != null)
                {
                    ShellPathInfo ParentPath = FolderPath.ShellParent;

                    if (ParentPath != null)
                    {
                        // Reading OldOrgIndex.ID here can assign the parent its ID at this moment.
                        OrgIndex OldOrgIndex = OrgController.FirstOrDefault(Item => (Item.FolderPath == ParentPath));

                        if (OldOrgIndex != null)
                            _ParentID = OldOrgIndex.ID;
                    }
                }

                return _ParentID;
            }
            set { _ParentID = value; }
        }

        /// <summary>
        /// 기능 메뉴 경로 
        /// </summary>
        ShellPathInfo _FolderPath;
        public ShellPathInfo FolderPath
        {
            get { return _FolderPath; }
            set { _FolderPath = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// 메뉴를 업데이트함.
        /// </summary>
        public virtual void Update()
        {
        }

        #endregion
    }
}
