using System;
using MotionController;

namespace PLCBuilder.Doc
{
    public class SysOption
    {
        private static SysOption instance;
        /// <summary>
        /// Creates the instance on first access without locking.
        /// </summary>
        public static SysOption Instance
        {
            get
            {
                if (instance == null)
                    instance = new SysOption();
                return instance;
            }
        }

        private SysOption() { }

        private bool mIsShowComments;
        public bool IsShowComments
        {
            // The getter always returns true and the setter discards its value, so mIsShowComments
            // is never read.
            get { return true; }
            set { }
        }
    }

    [Serializable]
    public class SysSoftElemComment
    {
        private string[] mComments_8000;
        private string[] mComments_D8000;
        public SysSoftElemComment() { }
        public void Init() 
        {
        }

        public string[] M8000Comments
        {
            get { return this.mComments_8000; }
            set { this.mComments_8000 = value; }
        }

        public string[] D8000Comments
        {
            get { return this.mComments_D8000; }
            set { this.mComments_D8000 = value; }
        }

        /// <summary>
        /// Returns the 256-entry window that holds the address, from the M comments for M and from
        /// the D comments for every other type.
        /// </summary>
        public string[] GetComments(RegType reg, int address)
        {
            var result = new string[256];
            string[] comments;
            if (reg == RegType.M)
                comments = this.mComments_8000;
            else
                comments = this.mComments_D8000;
            int mod = address % 256;
            int ad = address - mod;
            // For example, address 600 rounds down to 512 and the copy starts there, so the
            // comment of 600 is entry 600 % 256; any address below 256 starts at 0.
            address = ad;
            // Throws if the chosen array is null or holds fewer than start + 256 entries.
            Array.Copy(comments, address, result, 0, 256);
            return result;
        }
    }
}
