using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// Runs one external tool at a time through a single static instance shared by the static event
    /// handlers.
    /// </summary>
    public class CmdProcess
    {
        Process process;
        ProcessStartInfo pStartInfo;

        /// <summary>
        /// Shared instance that the static output handlers write into; a second concurrent process
        /// would mix its output here.
        /// </summary>
        static CmdProcess cmd;

        StringBuilder Error = new StringBuilder();
        StringBuilder Output = new StringBuilder();
        string strOutPut;
        bool reading;

        #region 构造函数
        // 构造函数
        public CmdProcess(string dir, string exe, string Param)
        {
            process = new Process();
            pStartInfo = new ProcessStartInfo();

            pStartInfo.Arguments = Param;
            pStartInfo.WorkingDirectory = dir;
            pStartInfo.FileName = exe;
            pStartInfo.Verb = "";    // 设置动作为空白
            pStartInfo.UseShellExecute = false;  // 不显示Shell，这样才可以进行事件触发
            pStartInfo.ErrorDialog = false;
            pStartInfo.CreateNoWindow = true;  // 不显示窗口，这样Shell就不会产生，也就没有Close

            // 重定向标准输入、标准输出和标准错误
            pStartInfo.RedirectStandardInput = true;
            pStartInfo.RedirectStandardOutput = true;
            pStartInfo.RedirectStandardError = true;

            // 输出数据事件
            process.OutputDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
            process.ErrorDataReceived += new DataReceivedEventHandler(process_ErrorDataReceived);

            process.StartInfo = pStartInfo;   // 将设置的启动设置给PROCESS
            process.EnableRaisingEvents = true;
        }
        #endregion

        #region 输出事件处理
        /// <summary>
        /// Static, so each line is appended to whichever instance cmd points to when the event
        /// fires.
        /// </summary>
        static void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // 接受命令行输出信息，发生在Process.BeginOutputReadLine() 被调用之后
            if (e.Data!=null)
            {
                lock (cmd.Output)
                {
                    cmd.Output.Append(e.Data);
                    cmd.Output.Append("\r\n");
                }
            }
        }
        #endregion

        static void process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // 接受命令行内出错消息，发生在Process.BeginErrorReadLine() 被调用之后
            if (e.Data != null)
            {
                cmd.Error.Append(e.Data);
                cmd.Error.Append("\r\n");
            }
        }

        /// <summary>
        /// The new value is the current Path with val appended, not val alone, whatever variable
        /// name is given.
        /// </summary>
        public void SetEnvironmentVariable(string var, string val)
        {
            try
            {
                string strPath = Environment.GetEnvironmentVariable("Path");
                
                // Each call appends again, so repeated calls grow Path with duplicate entries.
                strPath += ";" + val;  
                Environment.SetEnvironmentVariable(var, strPath);
            }
            catch
            {

            }
        }


        public static void SetTheEnvironmentVariable(string var, string val)
        {
            try
            {
                
                string strPath = Environment.GetEnvironmentVariable("Path");

                strPath += ";" + val;
                Environment.SetEnvironmentVariable(var, strPath);
            }
            catch
            {

            }
        }


        /// <summary>
        /// Starts a new process only when none exists or the last one has exited; otherwise the
        /// parameter is written to the running process's standard input. Returns false when the
        /// tool cannot be started.
        /// </summary>
        public static bool Start(string dir, string exe, string Param)
        {
            if (cmd == null || cmd.process.HasExited == true)
            {
                try
                {
                    cmd = new CmdProcess(dir, exe, Param);

                    cmd.process.Start();
                    // 启动线程，准备读取标准输出和标准错误
                    cmd.ReadOutputAndWait();
                }
                catch
                {
                    cmd = null;
                    return false;
                }
            }
            else
            {
                cmd.ReadOutputAndWait();
                // The previous captured output is prefixed to the parameter before it is sent as
                // the next input line.
                cmd.process.StandardInput.WriteLine(cmd.strOutPut + Param);
            }
            return true;
        }

        public static string GetAllOutput()
        {
            if (cmd == null)
                return string.Empty;

            lock (cmd.Output)
                return cmd.Output.ToString();
        }

        /// <summary>
        /// Output and Error are cleared before reading begins, so they hold only this run's lines.
        /// Reading is begun once for each process.
        /// </summary>
        private void ReadOutputAndWait()
        {
            Output.Length = 0;
            Error.Length = 0;
            if (!reading)
            {
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                reading = true;
            }
            // Waits at most 10 seconds; on timeout the user is told, but the process is not
            // stopped. After an exit, the wait without timeout lets the last output lines arrive.
            if (!process.WaitForExit(10000))
            {
                MessageBox.Show("External compiler task take so much time , please check ...", "Info");
            }
            else
            {
                process.WaitForExit();
            }

            lock (Output)
                strOutPut = Output.ToString();
        }
    }
}
