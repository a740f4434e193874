using System;
using System.Collections.Generic;

namespace Lucene.Net.Index
{
	public sealed partial class KeepOnlyLastCommitDeletionPolicy : IndexDeletionPolicy
	{
		
		/// <summary> Deletes all commits except the most recent one.</summary>
        public void OnInit(IList<IndexCommit> commits)
        {
			// The same rule applies at open, so leftover older commits are removed before any new
			// save.
			OnCommit(commits);
		}
		
		/// <summary> Deletes all commits except the most recent one.</summary>
        public void OnCommit(IList<IndexCommit> commits)
        {
			int size = commits.Count;
			// Relies on commits being ordered oldest first, so the last entry is kept; an empty
			// list or a single commit deletes nothing.
			for (int i = 0; i < size - 1; i++)
			{
				commits[i].Delete();
			}
		}
	}
}
