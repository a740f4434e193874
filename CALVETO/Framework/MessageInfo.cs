using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;


namespace CALVETO.Framework
{
    //====================================================================================================
    /// <summary>
    /// 消息包含的信息。
    /// </summary>
    public class MessageInfo
    {
        /// <summary>
        /// 服务请求事件。
        /// </summary>
        public const int EventID_ServiceRequest = -1;

        /// <summary>
        /// 发送请求事件。
        /// </summary>
        public const int EventID_SendRequest = -2;

        /// <summary>
        /// 执行行为事件。
        /// </summary>
        public const int EventID_SendAction = -3;

        /// <summary>
        /// 消息标识。
        /// </summary>
        public int Id;

        /// <summary>
        /// 消息指令。
        /// </summary>
        public int Command;

        /// <summary>
        /// 消息只能有一个处理者。
        /// </summary>
        public bool OneHandler;

        /// <summary>
        /// 消息直接传递给上级消息处理类。
        /// </summary>
        public bool OneLevel;

        /// <summary>
        /// 消息来源对象。
        /// </summary>
        public object Object;

        /// <summary>
        /// 消息数据。
        /// </summary>
        public object Data;

        /// <summary>
        /// 标志消息是否已被处理。
        /// </summary>
        public bool Handled;

        /// <summary>
        /// 消息处理的返回结果。
        /// </summary>
        public object Result;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public MessageInfo() { }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="id">消息标识。</param>
        /// <param name="command">消息指令。</param>
        /// <param name="obj">消息来源对象，可不设置。</param>
        /// <param name="data">消息数据，可不设置。</param>
        /// <param name="one_handler">控制消息广播行为，当为true时消息只能有一个处理者。</param>
        /// <param name="one_level">控制消息传播行为，当为true时消息只会放大到直接上级处理者，为false时消息会逐级放大直到被消耗或达到顶级。</param>
        public MessageInfo(int id, int command, object obj = null, object data = null, bool one_handler = false, bool one_level = false)
        {
            // Handled and Result are not set here, so a new message always starts unhandled with a
            // null result, and the handler fills them in. The id is stored as given; the negative
            // EventID constants are plain values and get no special treatment in this constructor.
            Id      = id;
            Command = command;
            // Both flags default to false, so unless the caller opts in, a message has no
            // single-handler or one-level limit.
            OneHandler = one_handler;
            OneLevel = one_level;
            // Object and Data default to null, so handlers must allow for a message that carries
            // neither a source nor data.
            Object  = obj;
            Data    = data;
        }

        internal static string GetResourceString(int key1, int key2)
        {
            while ((key2 ^ key1) != 103)
            {
            }
            return Environment.NewLine;
        }

        internal static int CompareStrings(string text, string value, int key1, int key2)
        {
            while ((key2 ^ key1) != 98)
            {
            }
            return text.IndexOf(value, StringComparison.Ordinal);
        }
    } // MessageInfo
}
