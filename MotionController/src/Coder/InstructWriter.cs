/*
 * Two static classes each open one INI text file from the Language folder under the program
 * directory on first access and keep it for later calls. InstructWriter also holds a shared table
 * from instruction ID to instruction number, which starts empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DotNet.Utilities;

namespace MotionController.Coder
{
    /// <summary>
    /// 指令代码生成：指令ID表和指令提示文本文件。
    /// </summary>
    public static class InstructWriter
    {
        /// <summary>
        /// Null until LanguageFile is first read; from then on it holds the opened file.
        /// </summary>
        private static IniFiles languageFile;

        /// <summary>
        /// 指令提示文本（程序目录下 Language\Instruct.ini；文件不存在时各项读作空文本）
        /// </summary>
        public static IniFiles LanguageFile
        {
            get
            {
                languageFile = languageFile ?? new IniFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "Instruct.ini"));
                return languageFile;
            }
        }

        /// <summary>
        /// 指令ID -> 指令编号
        /// </summary>
        public static readonly Dictionary<string, int> InstructItems = new Dictionary<string, int>();
    }

    /// <summary>
    /// HC功能指令的代码生成
    /// </summary>
    public static class HC_CommandWriter
    {
        private static IniFiles languageFile;

        /// <summary>
        /// HC指令提示文本（程序目录下 Language\HC_Command.ini）
        /// </summary>
        public static IniFiles LanguageFile
        {
            get
            {
                // The same lazy pattern: created on the first read and reused afterwards.
                languageFile = languageFile ?? new IniFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "HC_Command.ini"));
                return languageFile;
            }
        }
    }
}
