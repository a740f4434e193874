namespace WebLinkCollection
{
    /// <summary>
    /// What a queued full-text task does with its task id: Add replaces the id's documents with its
    /// records, Remove deletes them (LuceneController.ProcessTasks).
    /// </summary>
    public enum TextTaskType
    {
        Add,
        Remove
    }
}
