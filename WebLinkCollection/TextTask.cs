/*
 * Holds one text task: its type, identifier and records, plus an attempt count and done flag that
 * callers update.
 */
using System;
using System.Collections.Generic;

namespace WebLinkCollection {
    public partial class TextTask {
        public TextTask(TextTaskType type, string task_id, IEnumerable<TextRecord> records) {
            this.Type=type;
            this.TaskId=task_id;
            this.Records=records;
        }

        public string TaskId;
        public TextTaskType Type;
        /// <summary>
        /// Attempts and Done start at 0 and false.
        /// </summary>
        public int Attempts;
        public bool Done;
        public readonly IEnumerable<TextRecord> Records;
    }
}
