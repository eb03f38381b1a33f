/*
 * Base for program nodes that own one ladder function: it creates the function, links it back to
 * itself as OwnerNode, and keeps an undo/redo record of earlier function states. Save serialises
 * the function to XML at the directory plus GetFileName, either through BuildHelper's RC4 save or
 * as plain text, and Load reads the same file back, replacing the function only when
 * deserialisation succeeds. FindContent walks every cell of the function and appends matches to
 * the caller's list. Undo and Redo swap the whole current LadFunction object with one from the
 * record, and Backup hands the current one to the record.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public abstract class LadNode : BaseNode, IPassword
    {
        private byte[] m_secret;
        private LadFunction m_lad;

        private bool m_isChanged;

        private LadRecord m_undoList;

        public LadNode() : base()
        {
            // OwnerNode is set right away so the function's error messages carry this node's Uid.
            m_lad = new LadFunction();
            m_lad.OwnerNode = this;
            m_isChanged = false;
            m_undoList = new LadRecord();
        }

        public LadNode(string name) : this()
        {
            ShowName = name;
        }

        /// <summary>
        /// 梯形图程序体
        /// </summary>
        [XmlIgnore]
        public LadFunction Value
        {
            get { return m_lad; }
        }

        public byte[] Password
        {
            get { return m_secret; }
            set { }
        }

        public bool IsPassword { get { return true; } }

        /// <summary>
        /// Encodes with UnicodeEncoding's default, UTF-16 little-endian; null passes through as
        /// null.
        /// </summary>
        private byte[] ToByte(string strMessage)
        {
            // 参数检查
            if (strMessage == null)
                return null;
            // 实例化 UnicodeEncoding 类的新实例。
            System.Text.UnicodeEncoding bytMessage = new System.Text.UnicodeEncoding();
            // 将参数转换为字节数组
            return bytMessage.GetBytes(strMessage);
        }

        // 设置软件锁
        public void SetPasswordString(string password)
        {
        }

        // 软件锁判断
        public bool PasswordIsOK(string password)
        {
            return false;
        }

        protected LadFunction Lad { get { return m_lad; } set { m_lad = value; } }

        #region 收集软元件使用情况

        /// <summary>
        /// Marks the whole program range 0 to 0xFFFFFFFF as used for this node's Uid, not
        /// individual registers.
        /// </summary>
        public override bool CollectUsedSoft(UsedRegister used)
        {
            used.SetPrgRange(Uid, 0, 0xFFFFFFFF);

            return true;
        }

        #endregion



        public override bool ClearRecord()
        {
            return false;
        }

        public override BaseFunction Function
        {
            get { return null; }
        }

        public override WeifenLuo.WinFormsUI.Docking.DockContent GetEditForm()
        {
            return null;
        }

        public bool IsEmpty()
        {
            return false;
        }

        /// <summary>
        /// XmlSerializer skips members marked XmlIgnore, such as OwnerNode, so Load has to re-link
        /// them. The path is plain concatenation, so dir needs a trailing separator. With encry the
        /// RC4 save's result is returned; otherwise the text is written directly and file errors
        /// surface as exceptions.
        /// </summary>
        public override bool Save(string dir, bool encry)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            new XmlSerializer(typeof(LadFunction)).Serialize(sw, m_lad);
            if (encry)
                return BuildHelper.Instance.RC4SaveString(sw.ToString(), dir + GetFileName());
            System.IO.File.WriteAllText(dir + GetFileName(), sw.ToString());
            return true;
        }

        /// <summary>
        /// 文件不存在或不是梯形图时返回null
        /// </summary>
        protected LadFunction LoadLadFromDir(string dir)
        {
            // Only InvalidOperationException, which XmlSerializer raises for XML it cannot map to
            // LadFunction, becomes null; errors opening the file still throw.
            string fileName = dir + GetFileName();
            if (!System.IO.File.Exists(fileName))
                return null;
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName))
                {
                    return (LadFunction)new XmlSerializer(typeof(LadFunction)).Deserialize(sr);
                }
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// On failure the current function is kept; on success OwnerNode is re-linked and the
        /// change flag is reset.
        /// </summary>
        public override bool Load(string dir)
        {
            LadFunction lad = LoadLadFromDir(dir);
            if (lad == null)
                return false;
            m_lad = lad;
            m_lad.OwnerNode = this;
            m_isChanged = false;
            return true;
        }

        public override bool FindContent(MatchRegular regular, string content,
            ParamData regFind, ref List<LadFindResult> results)
        {
            // 逐个单元格查找，regFind不为空时按软元件查找
            for (int r = 0; r < Lad.RowNum; r++)
            {
                for (int c = 0; c < Lad.ColNum; c++)
                {
                    if (regFind != null ? Lad.Find(RegMaps, r, c, regular, regFind) : Lad.Find(RegMaps, r, c, regular, content))
                    {
                        // Each hit records this node, the cell position and its instruction; the
                        // list is appended to without clearing, so hits from several nodes can be
                        // gathered in one list.
                        results.Add(new LadFindResult(this, r, c, Lad.GetInstruct(r, c)));
                    }
                }
            }
            return true;
        }

        public virtual bool CanUndo()
        {
            return m_undoList.CanUndo();
        }

        public virtual bool CanRedo()
        {
            return m_undoList.CanRedo();
        }

        /// <summary>
        /// The current function is captured before the swap and handed to the redo side, so a
        /// following Redo can bring it back; a null from the record leaves everything unchanged.
        /// </summary>
        public virtual bool Undo()
        {
            if (!CanUndo())
            {
                return false;
            }

            LadFunction curFunc = m_lad;
            LadFunction lad = m_undoList.Undo();
            if (lad == null)
            {
                return false;
            }
            m_lad = lad;

            m_undoList.UpdateRedo(curFunc);

            return true;
        }

        /// <summary>
        /// Mirror of Undo: the replaced function goes to the undo side.
        /// </summary>
        public virtual bool Redo()
        {
            if (!CanRedo())
            {
                return false;
            }

            LadFunction curFunc = m_lad;
            LadFunction lad = m_undoList.Redo();
            if (lad == null)
            {
                return false;
            }
            m_lad = lad;

            m_undoList.UpdateUndo(curFunc);

            return true;
        }

        public virtual bool Backup()
        {
            return m_undoList.Backup(m_lad);
        }

        public override bool IsChanged()
        {
            return m_isChanged;
        }
    }
}
