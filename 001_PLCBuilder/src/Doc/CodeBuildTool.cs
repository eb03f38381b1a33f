/*
 * Runs the g++ toolchain as child processes to compile sources, link objects and build shared
 * libraries, writes the generated sysvar.cpp preamble and a link batch file, and assembles the
 * byte blocks of a PLC download. CmdExec and GetCMDOutString share the singleton's cmdRes and
 * CmdErr builders, which the output and error handlers fill while the child runs, so two calls
 * running together would mix their text. GenerateDownloadData drives the download path:
 * GetFuncAddress reads the T00 and T01 symbol addresses from a map file, then BuildProgramInfo,
 * AddFileHeader and AddConfigHeadDown append their blocks to DownloadData in that order. A false
 * from any step ends the chain.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using PLCBuilder.Doc.Data;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MotionController;
using System.Security.Cryptography;
using System.Xml.Serialization;
using MotionController.firmware;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 编译工具
    /// </summary>
    public partial class CodeBuildTool
    {
        /// <summary>
        /// Single instance; cmdRes and CmdErr are shared by every call and cleared when a command
        /// starts, so they hold that command's output.
        /// </summary>
        private static CodeBuildTool instance = new CodeBuildTool();

        /// <summary>
        /// cmdRes collects standard output lines from process_OutputDataReceived and CmdErr
        /// collects standard error lines from process_ErrorDataReceived, each line followed by
        /// CRLF.
        /// </summary>
        StringBuilder cmdRes;
        StringBuilder CmdErr;


        /// <summary>
        /// The only instance, created at type initialization through the private constructor.
        /// </summary>
        public static CodeBuildTool Instance
        {
            get
            {
                return instance;
            }
        }
        private CodeBuildTool()
        {
            cmdRes = new StringBuilder();
            CmdErr = new StringBuilder();
        }

        /// <summary>
        /// 得到数据路径
        /// </summary>
        /// <returns></returns>
        public string GetAppDataPath()
        {
            try
            {
                // Builds a relative path with no drive letter from the product name. The fixed
                // fallback is used only if reading Application.ProductName throws.
                return "Program Files\\" + Application.ProductName;
            }
            catch
            {
                return "Program Files\\PLCStudio";
            }
        }


        /// <summary>
        /// 生成路径
        /// </summary>
        public string CompilePath
        {
            get
            {
                // Returns the contents of the text file named by
                // PLCConfig.Instance.ProgCompilerPath, not that path itself. The file is read
                // again on every get, and a missing file throws out of the getter.
                return File.ReadAllText(PLCConfig.Instance.ProgCompilerPath);
            }
        }

        private void IgnoreDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
        
        }
        private void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Raised on a thread-pool thread for each line the child writes to standard output,
            // once BeginOutputReadLine has been called.
            cmdRes.Append(e.Data);
            cmdRes.Append("\r\n");
        }

        /// <summary>
        /// 命令行执行
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="fileName"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        public string CmdExec(string dir, string fileName, string arguments)
        {
            // Returns "OK" when the tool exits with code 0. For a non-zero exit or the timeout it
            // returns the collected standard output followed by standard error, and if starting or
            // reading throws it returns a fixed start-error message. CompileFiles and Link2Library
            // treat anything but "OK" as failure text.
            cmdRes.Length = 0;
            CmdErr.Length = 0;
            Process process = new Process();
            process.StartInfo.Verb = "";    // 设置动作为空白
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            // The handlers are attached to the Process object itself, so they stay in place when
            // StartInfo is replaced below.
            process.OutputDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
            process.ErrorDataReceived += new System.Diagnostics.DataReceivedEventHandler(process_ErrorDataReceived);
            process.EnableRaisingEvents = true;

            // Called with "Path" and the tool directory before the child is launched, so any
            // change it makes to this process's environment is in place at launch.
            Hook.SetEnvironmentVariable("Path", dir);

            int CMDcount = 0;

            ProcessStartInfo pStartInfo;
            pStartInfo = new ProcessStartInfo();

            pStartInfo.Arguments = arguments;
            pStartInfo.WorkingDirectory = dir;
            pStartInfo.FileName = fileName;
            pStartInfo.Verb = "";    // 设置动作为空白
            pStartInfo.UseShellExecute = false;  // 不显示Shell，这样才可以进行事件触发
            pStartInfo.ErrorDialog = false;
            pStartInfo.CreateNoWindow = true;  // 不显示窗口，这样Shell就不会产生，也就没有Close

            // 重定向标准输入、标准输出和标准错误
            pStartInfo.RedirectStandardInput = true;
            pStartInfo.RedirectStandardOutput = true;
            pStartInfo.RedirectStandardError = true;
            // Replaces the StartInfo configured above. pStartInfo repeats those flags and adds the
            // file name, arguments and working directory, so the earlier settings have no effect
            // of their own.
            process.StartInfo = pStartInfo;

            CMDcount = 0;

            try
            {
                // All three standard streams are redirected, so the asynchronous reads have to
                // begin right after Start; without them the data-received handlers never fire.
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();

                while (true)
                {
                    // Each pass sleeps at least 1 ms, so 600000 passes bound the wait to no less
                    // than ten minutes. On reaching the limit, Close releases the Process object
                    // without terminating the tool, and the method returns whatever text has been
                    // collected so far.
                    if (++CMDcount > 600000)//10分钟无响应 结束程序 
                    {
                        process.Close();
                        break;
                    }
                    else if (!process.HasExited)
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                    else
                    {
                        // Lets the last output and error lines arrive before they are read.
                        process.WaitForExit();
                        // A non-zero exit code breaks out to the final return, which hands back
                        // the collected output and error text for the caller to report.
                        if (process.ExitCode != 0)
                        {
                            process.Close();
                            break;
                        }
                        else
                        {
                            process.Close();
                            return "OK";
                        }
                    }
                }
            }
            catch
            {
                return "error start process for compile engine";
            }

            return cmdRes.ToString() + CmdErr.ToString();
        }

        void process_ErrorDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            // Fed after BeginErrorReadLine. The caller sees this text only after all standard
            // output text, not interleaved with it by time.
            CmdErr.Append(e.Data);
            CmdErr.Append("\r\n");
        }

        /// <summary>
        /// 命令行执行
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="fileName"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        public string GetCMDOutString(string dir, string fileName, string arguments)
        {
            // Uses the same launch, wait and timeout as CmdExec. The difference is that a zero
            // exit returns the standard output text instead of "OK", while non-zero exits and the
            // timeout still return output plus error text.
            cmdRes.Length = 0;
            CmdErr.Length = 0;
            Process process = new Process();
            process.StartInfo.Verb = "";    // 设置动作为空白
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.OutputDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
            process.ErrorDataReceived += new System.Diagnostics.DataReceivedEventHandler(process_ErrorDataReceived);
            process.EnableRaisingEvents = true;

            Hook.SetEnvironmentVariable("Path", dir);

            int CMDcount = 0;

            ProcessStartInfo pStartInfo;
            pStartInfo = new ProcessStartInfo();

            pStartInfo.Arguments = arguments;
            pStartInfo.WorkingDirectory = dir;
            pStartInfo.FileName = fileName;
            pStartInfo.Verb = "";    // 设置动作为空白
            pStartInfo.UseShellExecute = false;  // 不显示Shell，这样才可以进行事件触发
            pStartInfo.ErrorDialog = false;
            pStartInfo.CreateNoWindow = true;  // 不显示窗口，这样Shell就不会产生，也就没有Close

            // 重定向标准输入、标准输出和标准错误
            pStartInfo.RedirectStandardInput = true;
            pStartInfo.RedirectStandardOutput = true;
            pStartInfo.RedirectStandardError = true;
            process.StartInfo = pStartInfo;

            CMDcount = 0;

            try
            {
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();

                while (true)
                {
                    if (++CMDcount > 600000)//10分钟无响应 结束程序 
                    {
                        process.Close();
                        break;
                    }
                    else if (!process.HasExited)
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                    else
                    {
                        process.WaitForExit();
                        if (process.ExitCode != 0)
                        {
                            process.Close();
                            break;
                        }
                        else
                        {
                            process.Close();
                            return cmdRes.ToString();
                        }
                    }
                }
            }
            catch
            {
                return "error start process for compile engine";
            }

            return cmdRes.ToString() + CmdErr.ToString();
        }

        /// <summary>
        /// 编译指定目录下的文件.是cpp 或 S 文件.编译出来统一是obj文件
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="fileNames"></param>
        /// <returns></returns>
        public bool CompileFiles(string dir, string[] fileNames, ref List<string> outResults)
        {
            //g++.exe -c  -lstdc++  test1.cpp test2.cpp
            string param = "-c " + StringHelper.Arr2Str(fileNames, " ");
            // g++ runs with dir as its working directory, so the names in fileNames are resolved
            // relative to dir, and -c stops it after producing object files.
            string encodingStr = CmdExec(dir, "g++.exe", param);
            // Any result other than "OK" is the tool's failure text and is added to outResults as
            // a single entry.
            if (encodingStr != "OK")
            {

                outResults.Add(encodingStr);
                return false;
            }
            else
            {
                outResults.Add("Completed successfully");

                return true;
            }
        }

        /// <summary>
        /// 根据全局地址和功能块地址生成系统变量", 全局地址需要排除
        /// </summary>
        /// <returns></returns>
        public bool GenerateSystemVar(string dirPath, int[] objAddressTable, int[] funcAddressTable,
            BuildMode mode)
        {
            List<string> SysResult = new List<string>();

            StreamWriter sw = null;
            try
            {

                // sysvar.cpp is created or overwritten in dirPath on every call. Its content
                // depends on mode and, for Online, on the selected controller's device id.
                sw = new StreamWriter(dirPath + "\\sysvar.cpp");
                sw.WriteLine();

                #region 内部函数信息
                //emit function for inner call
                sw.WriteLine("typedef int (* Instruct_Call_Fun)(char*,int ,int ,int);");
                // These lines are C++ text for g++: a function-pointer typedef, an extern table of
                // 128 such pointers, and the RegedFunInfo struct that the FUN_REG1 getter fills.
                sw.WriteLine("extern Instruct_Call_Fun Instruct_Call_Functions[128];");
                sw.WriteLine("static int  PLC_Call_Imp_Functions(char* Store_Host, int value1, int value2, int ins);");
                sw.WriteLine("struct RegedFunInfo{int asIns;Instruct_Call_Fun AddFun;int sv[8];};");
                sw.WriteLine("#define EXGOBACK(fun) (fun##_Exit:goto Lable_End;)");

                // A verbatim string in which each line ends with a backslash, so the whole FUN_REG
                // macro stays one preprocessor definition. The wrapper it defines calls
                // PLC_Call_Imp_Functions when fun##_pos is 0 and otherwise calls table entry
                // fun##_num.
                sw.WriteLine(
@"
#define FUN_REG(fun,num,p1,p2,p3,p4,p5,p6,p7) static int fun##_pos __clspv(fun_table,fun_##fun,0) = 0;\
static int fun##_num __clspv(fun_table,fun_##fun,1) = num;\
static int fun##_p1 __clspv(fun_table,fun_##fun,2) = p1; \
static int fun##_p2 __clspv(fun_table,fun_##fun,3) = p2; \
static int fun##_p3 __clspv(fun_table,fun_##fun,4) = p3; \
static int fun##_p4 __clspv(fun_table,fun_##fun,5) = p4; \
static int fun##_p5 __clspv(fun_table,fun_##fun,6) = p5; \
static int fun##_p6 __clspv(fun_table,fun_##fun,7) = p6; \
static int fun##_p7 __clspv(fun_table,fun_##fun,8) = p7; \
static int fun(char* Store_Host, int value1, int value2, int ins) {if (fun##_pos == 0)    return PLC_Call_Imp_Functions(Store_Host,value1,value2,ins);\
else    {\
return Instruct_Call_Functions[fun##_num](Store_Host, value1, value2,ins);\
}\
}\
//end");

                // The getter that FUN_REG1 defines fills sv[1] to sv[7] with offset plus the
                // fun##_p1 to fun##_p7 statics declared by FUN_REG, so FUN_REG must appear for a
                // function before FUN_REG1 does.
                sw.WriteLine(
                    @"
    #define FUN_REG1(fun, ins) \
    RegedFunInfo fun##_Getfunc(int iins,int offset)     \
    {if (iins == ins) {\
        RegedFunInfo R;\
    R.asIns = 0x011b;\
    R.AddFun = fun;\
    R.sv[0] = 1;\
    R.sv[1] = offset+fun##_p1;\
    R.sv[2] = offset+fun##_p2;\
    R.sv[3] = offset+fun##_p3;\
    R.sv[4] = offset+fun##_p4;\
    R.sv[5] = offset+fun##_p5;\
    R.sv[6] = offset+fun##_p6;\
    R.sv[7] = offset+fun##_p7;\
    return R;\
    }");
                sw.WriteLine("        \r\n");
                #endregion

                #region 内部寄存器段,与SIM一致.所以不用生成了
                // a supplies the register number used in the emitted names and c the per-register
                // value placed in the templates. Both are indexed together with b by the same j,
                // so all three must keep the same length. Integer division makes c equal to {0,
                // 46, 78, 93}.
                int[] a = { 1,9,3, 6 };
                int[] c = { 0,1500/32,2500 / 32, 3000/32};
                switch (mode)
                {
                    // Only Online emits register helpers; Offline and Library leave the file with
                    // just the preamble above.
                    case BuildMode.Online:
                        {
                            int deviceId = 0;
                            // Without a selected controller the device id stays 0 and is still
                            // written into b.
                            if (MotionTable.Instance.SelApp != null)
                            {
                                deviceId = (int)MotionTable.Instance.SelApp.GetPLCDeviceID();

                            }
                            int[] b = { 'H', 'O', 'I',(int)(deviceId) };
                            for (int j = 0; j < a.Length; j++)
                            {
                                // Doubled braces become literal C braces in string.Format. The
                                // placeholders are {0}=a[j], {1}=b[j], {2}=the char 'R', {3}=c[j]
                                // % 81920 and {4}=j. For j = 1 this emits reg9write1 with {3} =
                                // 46, the declarations REG_9_AR1, REG_9_LEN1, REG_9_VA1 and
                                // REG_9_V_LEN1, and the macro reg9w1.
                                sw.WriteLine(string.Format(@"inline void reg{0}write1(int arg){{
        unsigned char *x = (unsigned char *)({1});
        int pos = arg;         
        x[0] += (arg>32*1024);
        arg &= 32*1024;
        x[0] += (arg>>8); 
        arg &= 0xff;
        x[1] +=arg;
        x[2] = {2};
        x[3] = {3};
        //this's reg type
  }}
   char REG_{0}_AR{4}[];int REG_{0}_LEN{4};char REG_{0}_VA{4}[];int REG_{0}_V_LEN{4};
#define reg{0}w1(arg, addr)  reg{0}write1(sizeof(REG_{0}_AR{4}) - 4 *(arg+addr+1)) 
",
                a[j], b[j], 'R',(int)(c[j] % 81920),j));
                                // This second template is for the same register. {1} becomes c[j]
                                // + 81920, {2} and {4} are j, and {3} is 1. For j = 1 it emits
                                // reg9write2 with address 81966, x[0] = 1 and x[2] = x[3] = 1,
                                // plus a reg9w2 macro sized from REG_9_VA1.
                                sw.WriteLine(string.Format(@"inline void reg{0}write2(int arg){{
        unsigned char *x = (unsigned char *)({1});
        int pos = arg;         
        x[0] = {2};
        x[1] = arg;
        x[2] = {3};
        x[3] = {3};
}}
#define reg{0}w2(arg, addr)  reg{0}write2(sizeof(REG_{0}_VA{4}) - 4*( arg+addr+1))
",
                a[j], c[j]+81920, j,1, j));
                            }
                            break;
                        }
                    case BuildMode.Offline:
                        {
                            //暂不使用
                            break;
                        }
                    case BuildMode.Library:
                        {
                            break;
                        }
                }

                #endregion

            }
            catch (Exception ex)
            {
                // Any exception while writing yields false. The finally block still closes the
                // writer, so a partly written sysvar.cpp can remain on disk.
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
            return true;
        }

        //添加连接头文件,脚本 rommapconfig.ld
        public bool GenerateLinkBatFiles(string dir, List<string> fileNames, string outName,
            List<CodeLibraryNode> libs,
            ref List<string> outResults)
        {

            //  g++.exe FunctionAPI.o -lstdc++ -o FunctionAPI.exe -Wl , FunctionAPI.map--default-script rommapconfig.ld

            StreamWriter sw = null;
            try
            {
                // The batch file is rewritten in dir on every call and then run, so this link goes
                // through the batch file rather than through CmdExec.
                sw = new StreamWriter(dir + "\\Link_ToOut.bat");
                string strFiles, strLibs = "", strRes;
                strFiles = "\"" + StringHelper.Arr2Str(fileNames, "\" \"") + "\"";
                for (int i = 0; i < libs.Count; i++)
                {
                    // Builds the -l options separated by single spaces; for libraries m and n the
                    // result is -l"m" -l"n". The next line adds one trailing space, and with no
                    // libraries the string stays empty.
                    strLibs += (strLibs.Length > 0 ? " " : "") + "-l\"" + libs[i].LibName + "\"";
                }
                strLibs = (strLibs.Length > 0 ? strLibs + " " : "");
                // 2>&1 brings the linker's error text into the standard output read below.
                strRes = "g++ " + strFiles + " " + strLibs + "-o \"" + outName + "\" -Wl,-Map=\"" + outName + ".map\" --default-script rommapconfig.ld 2>&1";
                sw.WriteLine(strRes);
                // Closed before the batch starts so its text is flushed to disk; the later Close
                // in finally then does nothing more.
                sw.Close();

                // No working directory is set, so the batch runs in this process's current
                // directory, and the relative names in it, including rommapconfig.ld, resolve
                // there rather than in dir.
                ProcessStartInfo info = new ProcessStartInfo(dir + "\\Link_ToOut.bat");
                info.UseShellExecute = false;
                info.ErrorDialog = false;
                info.CreateNoWindow = true;
                info.RedirectStandardOutput = true;
                Process ps = Process.Start(info);
                // Standard output is drained to its end before WaitForExit, which keeps the child
                // from blocking on a full pipe. Each line, including linker errors merged by 2>&1,
                // becomes one outResults entry.
                while (ps.StandardOutput.EndOfStream == false)
                {
                    outResults.Add(ps.StandardOutput.ReadLine());
                }
                ps.WaitForExit();
                // A non-zero exit code from the batch counts as a link failure; the output lines
                // already added describe it.
                if (ps.ExitCode != 0)
                {
                    return false;
                }

            }
            catch
            {
                // An exception while writing or starting the batch, including one from a null libs
                // list, also yields false.
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return true;
        }



        bool BuildFdlFrame(string text, uint srcAddress, uint destAddress, uint funcCode, uint frameIndex)
        {
            FuncInfo fi = new FuncInfo(funcCode, new UInt32[0]);

            TransInfo th = new TransInfo(new uint(), new uint(), 0x00300);

            FDLFrame ff = new FDLFrame(srcAddress, destAddress, fi, th, Encoding.Default.GetBytes(text), (byte)frameIndex);

            byte[] db = ff.GetBytes();

            return true;
        }

        /// <summary>
        /// 生成系统头文件信息
        /// </summary>
        /// <param name="buildDir"></param>
        /// <param name="regAddress"></param>
        /// <param name="funcAddress"></param>
        /// <returns></returns>
        public bool GenerateSysHead(string buildDir, int[] regAddress, int[] funcAddress, BuildMode mode)
        {
            // Gives the same result as GenerateSystemVar; the address tables are passed on
            // unchanged.
            return GenerateSystemVar(buildDir, regAddress, funcAddress, mode);
        }

        /// <summary>
        /// 目标文件链接为库文件
        /// </summary>
        /// <returns></returns>
        public bool Link2Library(string buildDir, List<string> objFiles, string libFile,
         ref List<string> outResults)
        {
            //  g++ -Wl,--whole-archive test1.o test2.o -Wl,--no-whole-archiv -shared -o libgiftx
            //  g++-Wl,--whole-archive XXX.o YY.o -Wl,--no-whole-archive -shared -o XXX.dll

            string objs = StringHelper.Arr2Str(objFiles.ToArray(), " ");

            // --whole-archive around the objects makes the linker keep every object in full, and
            // -shared produces a shared library named libFile.
            string strCmd = "-Wl,--whole-archive " + objs + " -Wl,--no-whole-archive -shared -o " + libFile;
            // g++ runs with buildDir\g++\bin as its working directory, so relative object and
            // library paths resolve there, not in buildDir.
            string encodingStr = CmdExec(buildDir + "\\g++\\bin", "g++.exe", strCmd);
            if (encodingStr != "OK")
            {
                outResults.Add(encodingStr);
                return false;
            }
            outResults.Add("object build to library completed.");

            return true;
        }

        /// <summary>
        /// 编译指定工程功能
        /// </summary>
        /// <param name="funcNode"></param>
        /// <param name="buildDir"></param>
        /// <returns></returns>
        public bool CompileFunction(MotionDevice motion, PLC plc, BaseNode[] funcNode, string buildDir,
            bool isExport, ref  string outName, ref List<string> funcs,
            ref List<string> outFiles, ref List<string> outMsgs)
        {
            //编译
            LadderBlockNode[] temFuncNode = new LadderBlockNode[funcNode.Length];
            // The as cast leaves null at each position whose node is not a LadderBlockNode. The
            // array keeps the input order and length.
            for (int i = 0; i < funcNode.Length; i++)
            {
                temFuncNode[i] = funcNode[i] as LadderBlockNode;
            }
            // Both compile entry points build a new helper in Offline mode. isExport fills the
            // helper's last constructor argument, the same slot CompileProject fills with isLink.
            PLCCompilerHelper plcCodeGen = new PLCCompilerHelper(CodeBuildTool.BuildMode.Offline, motion, plc, isExport);
            return plcCodeGen.CompilerFunctions(buildDir, plc.ProgramData, temFuncNode, ref funcs, ref outFiles, ref outMsgs);
        }



        /// <summary>
        /// 工程编译,直接编译PLC节点
        /// </summary>
        /// <param name="plcProp"></param>
        /// <param name="plc"></param>
        /// <param name="isLink"></param>
        /// <returns></returns>
        public bool CompileProject(MotionDevice motion, PLC plc, PLCProp plcProp, bool isLink, string buildDir,
            ref string outName, ref List<string> funcs,
            ref List<string> outFiles, ref List<string> outMsgs)
        {
            // Without a selected controller no helper is created: the text from StringMan.GetStr
            // is added to outMsgs and false is returned.
            if (MotionTable.Instance.SelApp == null)
            {
                outMsgs.Add(StringMan.GetStr("CodeBuildTool.CompileProject.NoController", "控制器未选择, 无法编译PLC工程."));
                return false;
            }
            PLCCompilerHelper plcCodeGen = new PLCCompilerHelper(CodeBuildTool.BuildMode.Offline, motion,plc, isLink);
            return plcCodeGen.Compiler(buildDir, ref outName, plc.ProgramData, ref funcs, ref outFiles,
                ref outMsgs);
        }
        
        /// <summary>
        /// 从全局地址编译出来的map文件中,得到数据信息,后续下载必须使用
        /// </summary>
        /// <param name="iDataLen"></param>
        /// <param name="siData"></param>
        /// <returns></returns>
        public bool GetGlobalDataMsgFromMap(ref int iDataLen, ref uint siData)
        {
            return true;
        }
        
        /// <summary>
        /// Rounds up to the next multiple of 8: 13 gives 13 + 8 - 5 = 16, while 16 and 0 come back
        /// unchanged.
        /// </summary>
        public static int Align8Byte(int source)
        {
            if (source % 8 == 0)
                return source;

            return source + 8 - source % 8;
        }
        /// <summary>
        /// Lays out a 63-byte record: seven 4-byte ints in BitConverter's machine byte order (28
        /// bytes), a 32-byte zero-filled name field, and three single bytes. addressTable must hold
        /// T00 and T01 or the lookup throws; their difference fills the fifth and the seventh int.
        /// </summary>
        private bool BuildProgramInfo(PLC plc, Dictionary<string, int> addressTable,
    out byte[] data)
        {
            List<byte> list = new List<byte>();
            list.AddRange(BitConverter.GetBytes(65536));
            list.AddRange(BitConverter.GetBytes(16));
            list.AddRange(BitConverter.GetBytes(4096));
            list.AddRange(BitConverter.GetBytes(1));
            list.AddRange(BitConverter.GetBytes(addressTable["T01"] - addressTable["T00"]));
            list.AddRange(BitConverter.GetBytes(0));
            list.AddRange(BitConverter.GetBytes(addressTable["T01"] - addressTable["T00"]));
            string text = plc.BaseInfo.Name;
            // The name is cut to 30 characters before encoding. Its UTF-8 bytes can still exceed
            // 32, so the copy loop stops at 32 and never writes past the name field.
            if (text.Length > 30)
            {
                text = text.Substring(0, 30);
            }
            // namePos is 28, the byte just after the seven ints, where the 32 zero bytes are
            // reserved.
            int namePos = list.Count;
            for (int i = 0; i < 32; i++)
            {
                list.Add(0);
            }
            byte[] array = global::MCommon.CaltavelChineseStringHelper.Unicode2UTF8(text);
            for (int j = 0; j < array.Length && j < 32; j++)
            {
                list[namePos + j] = array[j];
            }
            // These three values are appended as one byte each after the name field, at offsets
            // 60, 61 and 62.
            list.Add(plc.USERPROG_VOLATILE_RAM);
            list.Add(plc.USERPROG_FLASH);
            list.Add(plc.USERPROG_RETAIN_RAM);
            data = list.ToArray();
            return true;
        }

        public static int BytesLength(byte[] bytes)
        {
            return bytes.Length;
        }

        private bool AddFileHeader(PLC plc, ref DownloadData downData)
        {
            List<byte> list = new List<byte>();
            // The header payload is exactly 32 bytes: the name bytes from GetUTF8Bytes, truncated
            // at 32 and zero-padded, so a 5-byte name is followed by 27 zeros.
            byte[] array = new byte[32];
            byte[] array2 = plc.BaseInfo.Name.GetUTF8Bytes();
            for (int i = 0; i < array2.Length && i < array.Length; i++)
            {
                array[i] = array2[i];
            }
            list.AddRange(array);
            DownloadDataBlock downloadDataBlock = downData.CreateDownloadDataBlockOneBlock((int)PLCDownloadFrameType.FTPGS_PROG_FILE_HEADER, list.ToArray());
            downData.Add(downloadDataBlock);
            return true;
        }

        /// <summary>
        /// Checks the configured binary against the data recorded in CodeProject.xml. When
        /// plc.BconfigHeadDown is set it queues up to three blocks: a 4-byte size value, the raw
        /// configuration when ConfigUpdate is off, and a program block carrying a VersionDownNode.
        /// On a false return, blocks queued before the failure stay in downData.
        /// </summary>
        private bool AddConfigHeadDown(PLC plc, PLCProp plcProp, DownNodeByVersion nodeVersion, string cfgDir, string outDir,
            Dictionary<string, int> addressTable, bool grantDown,
            ref string msg, ref DownloadData downData)
        {
            CodeProjectInfo codeProjectInfo = null;
            if (codeProjectInfo == null)
            {
                codeProjectInfo = new CodeProjectInfo();
                // CodeProject.xml is read from the 1_Config_Logic_Head_Down folder under cfgDir,
                // and its BinName names the binary in that same folder.
                codeProjectInfo.Load(cfgDir + "\\1_Config_Logic_Head_Down\\CodeProject.xml");
            }
            if (!File.Exists(cfgDir + "\\1_Config_Logic_Head_Down\\" + codeProjectInfo.BinName))
            {
                return false;
            }
            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(cfgDir + "\\1_Config_Logic_Head_Down\\" + codeProjectInfo.BinName, FileMode.Open, FileAccess.Read);
                long length = fileStream.Length;
                byte[] array = new byte[length];
                fileStream.Read(array, 0, array.Length);
                // Comparing the MD5 strings of the file bytes and of codeProjectInfo.bin rejects a
                // binary that differs from the one recorded in the project file.
                if (MD5Helper.GetMD5String(array) != MD5Helper.GetMD5String(codeProjectInfo.bin))
                {
                    return false;
                }
                byte[] array2 = new byte[4];
                FileMan.ReadFile1(outDir + "\\Config_Logic_Head_Down.bin", ref array2);
                if (plc.BconfigHeadDown)
                {
                    byte[] array3 = null;
                    byte[] funcAdress = global::CaltavelCpp2FlashCOMM_MoreVer.caltavelFunItemDowload(array3, nodeVersion, false, false);
                    // num is the function-table length for nodeVersion plus the T00 address plus
                    // the binary length; for example, 256 + 4096 + 1000 = 5352.
                    int num = global::CaltavelCpp2FlashCOMM_MoreVer.getPtrFunc_tableLen(nodeVersion) + addressTable["T00"] + array.Length;
                    int num2 = num;
                    byte[] array4 = new byte[4];
                    // Stored least significant byte first, so 5352 (0x14E8) becomes E8 14 00 00.
                    array4[3] = (byte)(num2 >> 24);
                    array4[2] = (byte)(num2 >> 16);
                    array4[1] = (byte)(num2 >> 8);
                    array4[0] = (byte)num2;
                    // The same four bytes go to FileMan.WriteFile1 for Config_Logic_Head_Down.bin
                    // in outDir before they are queued.
                    FileMan.WriteFile1(outDir + "\\Config_Logic_Head_Down.bin", array4, 0);
                    // The newly computed value is sent, not the four bytes read into array2 before
                    // the file was rewritten.
                    DownloadDataBlock downloadDataBlock = downData.CreateDownloadDataBlock((int)(plcProp.EREGPLAT | (plcProp.ESDONLY | 1)), array4.Length, array4, 4196352);
                    msg = msg + "Config_Logic_Head_Down\r\n";
                    downData.Add(downloadDataBlock);
                    // The raw configuration binary is queued only when ConfigUpdate is off. An
                    // update run sends the size value and the program block without it.
                    if (!plc.ConfigUpdate)
                    {
                        byte[] array5 = global::CaltavelCpp2FlashCOMM_MoreVer.caltavelBlockItemDownload(array, length, 0);
                        DownloadDataBlock downloadDataBlock2 = downData.CreateDownloadDataBlock((int)(plcProp.EREGPLAT | plcProp.ESDONLY), array5.Length, array5, 4196352);
                        downData.Add(downloadDataBlock2);
                    }
                }
                // Same condition as above, so with BconfigHeadDown off the method queues nothing
                // and still returns true once the checksum check has passed.
                if (plc.BconfigHeadDown)
                {
                    byte[] array6 = global::CaltavelCpp2FlashCOMM_MoreVer.caltavelFunItemDowload(array, nodeVersion, true, false);
                    byte[] array7 = global::CaltavelCpp2FlashCOMM_MoreVer.caltavelBlockItemDownload(array, length, 1048576);
                    // array8 holds the function item followed by the block item built with
                    // 1048576, plus four trailing zero bytes left over from the larger allocation.
                    byte[] array8 = new byte[array6.Length + array7.Length + 4];
                    array6.CopyTo(array8, 0);
                    array7.CopyTo(array8, array6.Length);
                    // ESDPROG is masked to its low byte before it is combined with EREGPLAT.
                    DownloadDataBlock downloadDataBlock3 = downData.CreateDownloadDataBlock((int)(plcProp.EREGPLAT | (plcProp.ESDPROG & 255)), array8.Length, array8, 4196352);
                    downloadDataBlock3.Node = new VersionDownNode();
                    downData.Add(downloadDataBlock3);
                }
            }
            catch (Exception)
            {
                // A read, checksum or helper exception yields false; the stream is closed in
                // finally either way.
                return false;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            return true;
        }

        public bool GenerateDownloadData(MotionDevice motion, PLC plc, PLCProp plcProp,
            DownNodeByVersion nodeVersion, int[] regAddress, int[] funcAddress, BuildMode mode,
            bool grantDown, ref int totalLen, ref DownloadData downData, ref List<string> outMsgs)
        {
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            // The map path is built from the process's current directory, so the CodeBuild folder
            // must sit there. GetFuncAddress replaces the dictionary with one holding T00 and T01,
            // and any symbol it does not find stays 0.
            this.GetFuncAddress(Environment.CurrentDirectory + "\\CodeBuild\\Sim_Head.map", new List<string>
            {
                "T00",
                "T01"
            }, ref dictionary);
            totalLen = 0;
            byte[] array;
            if (!this.BuildProgramInfo(plc, dictionary, out array))
            {
                return false;
            }
            // The blocks go into downData in the order program information, file header,
            // configuration head.
            downData.Add(downData.CreateDownloadDataBlockOneBlock(
                (int)(plcProp.EREGPLAT | plcProp.ESDONLY | 2) , array));
            // totalLen adds 63 for the program-information record, a fixed 48 for the file header,
            // and T01 − T00. For example, T00 = 0x1000 and T01 = 0x1800 give 63 + 48 + 2048 =
            // 2159.
            int num = array.Length;
            totalLen += num;
            if (!this.AddFileHeader(plc, ref downData))
            {
                return false;
            }
            num = 48;
            totalLen += num;
            string text = string.Empty;
            // cfgDir and outDir are both plc.USERPRO_CFG_PATH, so the size file is rewritten
            // inside the configuration folder itself.
            if (!this.AddConfigHeadDown(plc, plcProp, nodeVersion, plc.USERPRO_CFG_PATH, plc.USERPRO_CFG_PATH, dictionary,
                grantDown, ref text, ref downData))
            {
                return false;
            }
            // text holds "Config_Logic_Head_Down" plus CRLF when that block was queued and is
            // empty otherwise; it is added to outMsgs either way.
            outMsgs.Add(text);
            num = dictionary["T01"] - dictionary["T00"];
            totalLen += num;
            return true;
        }

        /// <summary>
        /// 得到函数指针
        /// </summary>
        /// <param name="mapPath"></param>
        /// <param name="funcName"></param>
        /// <param name="addTable"></param>
        /// <returns></returns>
        public bool GetFuncAddress(string mapPath, List<string> funcName, ref Dictionary<string, int> addTable)
        {
            // Replaces whatever dictionary the caller passed in. Every requested name starts at 0
            // and keeps that value if no map line matches, and a name given twice makes Add throw.
            addTable = new Dictionary<string, int>();
            foreach (string funcAdd in funcName)
            {
                addTable.Add(funcAdd, 0);
            }

            // Read with the system default code page, which has to match the encoding of the
            // marker text searched for below. A missing file throws out of the method.
            string[] info = File.ReadAllLines(mapPath, Encoding.Default);
            int curline = 0;
            int count = 0;
            string[] subInfo;
            int pos;
            string funcStr;

            while (curline < info.Length)
            {
                // count switches from 0 to 1 at the first line containing the symbol-information
                // marker. No earlier line, and not the marker line itself, is parsed.
                if (count == 0)//第一遍.找符号信息
                {
                    if (info[curline].IndexOf(">> 符号信息:") >= 0)
                    {
                        count = 1;
                    }
                }
                else
                {
                    // Reached only when funcName was empty. A line after the marker is split on
                    // '$' and its non-empty parts become the keys, while a blank line there ends
                    // the scan.
                    if (addTable.Count == 0)
                    {
                        if (info[curline] == "")
                        {//匹配空行
                            break;
                        }
                        subInfo = info[curline].Split('$');
                        addTable = new Dictionary<string, int>();
                        for (int i = 0; i < subInfo.Length; i++)
                        {
                            if (subInfo[i] == string.Empty)
                                continue;
                            addTable.Add(subInfo[i], 0);
                        }

                    }
                    else
                    {
                        // A symbol line is recognized by the text after FLASH_BOOT$_ up to the
                        // next '$'; for example, a line holding FLASH_BOOT$_T01$ and 0x00001800
                        // gives the key T01.
                        pos = info[curline].IndexOf("FLASH_BOOT$_");
                        if (pos < 0)
                        {
                            curline++;
                            continue;
                        }
                        pos += "FLASH_BOOT$_".Length;
                        funcStr = info[curline].Substring(pos, info[curline].Length - pos);

                        pos = funcStr.IndexOf("$");
                        if (pos < 0)
                        {
                            curline++;
                            continue;
                        }
                        funcStr = funcStr.Substring(0, pos);

                        if (!addTable.ContainsKey(funcStr))
                        {
                            curline++;
                            continue;
                        }
                        // The symbol name is kept here because funcStr is reused for the address
                        // text.
                        string funcKey = funcStr;
                        //找地址
                        pos = info[curline].IndexOf("0x0000");
                        if (pos < 0)
                        {
                            curline++;
                            continue;
                        }
                        // The address is the first token starting with 0x0000, read up to the next
                        // space, and its digits after the x are parsed as hex, so 0x00001800
                        // stores 6144. Lines without such a token, or without a space after it,
                        // are skipped.
                        funcStr = info[curline].Substring(pos, info[curline].Length - pos);
                        pos = funcStr.IndexOf(" ");
                        if (pos < 0)
                        {
                            curline++;
                            continue;
                        }

                        funcStr = funcStr.Substring(0, pos);


                        pos = funcStr.IndexOf("x");
                        if (pos < 0)
                        {
                            curline++;
                            continue;
                        }
                        funcStr = funcStr.Substring(pos + 1, funcStr.Length - pos - 1);

                        // Convert.ToInt32 with base 16 accepts up to eight hex digits, and values
                        // of 80000000 and above come back negative.
                        int ii32 = Convert.ToInt32(funcStr, 16);
                        addTable[funcKey] = ii32;
                    }
                }
                curline++;
            }

            // Always returns true, so success has to be judged from the values left in addTable.
            return true;
        }
    }
}
