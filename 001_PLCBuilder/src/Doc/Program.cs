/*
 * Holds the documents open in the IDE and the single application object reached through
 * Program.ThisApp. PLCBuilderApp looks up a property dialog by the node's runtime type, shows it
 * modally, and forwards node refreshes to a handler the main window sets. DeviceCreator hands out
 * one register per key, and TickTime gives the shared minimum tick for timed interrupts. The open
 * documents sit in the static PLCBuilderModel.Programs list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MotionController;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// IDE中打开的一个程序文档；静态成员ThisApp是应用程序对象
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Built when Program's statics first initialize; every caller shares this one object.
        /// </summary>
        private static readonly PLCBuilderApp thisApp = new PLCBuilderApp();

        /// <summary>
        /// 应用程序对象
        /// </summary>
        public static PLCBuilderApp ThisApp
        {
            get { return thisApp; }
        }

        /// <summary>
        /// 程序文档
        /// </summary>
        public PLCDocument PLCDoc { get; set; }

        /// <summary>
        /// 程序在项目树中的节点
        /// </summary>
        public ProgramTreeNode TreeNode { get; set; }
    }

    /// <summary>
    /// 程序文档：文件名、文本和修改标志
    /// </summary>
    public class PLCDocument
    {
        public string Text { get; set; }

        public string TextContent { get; set; }

        public bool Modified { get; set; }

        public bool SaveFile(string path)
        {
            // A null text is saved as an empty file; write errors throw, so a return is always
            // true.
            File.WriteAllText(path, TextContent ?? "");
            return true;
        }
    }

    public class ProgramTreeNode
    {
        public string FilePath { get; set; }
    }

    /// <summary>
    /// 打开的程序文档列表
    /// </summary>
    public static class PLCBuilderModel
    {
        public static readonly List<Program> Programs = new List<Program>();
    }

    /// <summary>
    /// 应用程序对象：节点的属性对话框、节点显示的刷新和设备寄存器
    /// </summary>
    public class PLCBuilderApp
    {
        /// <summary>
        /// 各节点类型的属性对话框
        /// </summary>
        public readonly Dictionary<Type, Func<object, Form>> PropertyForms = new Dictionary<Type, Func<object, Form>>();

        /// <summary>
        /// 节点显示刷新（主窗口设置）
        /// </summary>
        public Action<object> NodeUpdated;

        public readonly DeviceCreator Creator = new DeviceCreator();

        /// <summary>
        /// 以模式对话框显示节点属性，确定时返回true；没有该节点类型的对话框时返回false
        /// </summary>
        public bool ShowModal(object node)
        {
            Func<object, Form> create;
            // Lookup is by exact runtime type: a subclass without its own entry returns false.
            if (node == null || !PropertyForms.TryGetValue(node.GetType(), out create))
                return false;
            // The form is disposed once the dialog closes, whatever the result.
            using (Form frm = create(node))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        public void UpdateNode(object node)
        {
            // Nothing happens until the main window assigns NodeUpdated.
            if (NodeUpdated != null)
                NodeUpdated(node);
        }
    }

    /// <summary>
    /// 设备寄存器：每个键一个实例
    /// </summary>
    public class DeviceCreator
    {
        private readonly Dictionary<string, Register> devices = new Dictionary<string, Register>();

        public T GetDevice<T>(string key) where T : Register, new()
        {
            Register dev;
            // The first call for a key creates the T; later calls return that same object. Asking
            // for a different T under a used key fails at the cast.
            if (!devices.TryGetValue(key, out dev))
            {
                dev = new T();
                devices[key] = dev;
            }
            return (T)dev;
        }
    }

    /// <summary>
    /// 定时中断的时基
    /// </summary>
    public class TickTime
    {
        /// <summary>
        /// Created once when TickTime is first used and shared by all callers.
        /// </summary>
        private static readonly TickTime instance = new TickTime();

        public static TickTime Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 最小定时间隔（微秒）
        /// </summary>
        public int MinTickTimes = 1000;
    }
}
