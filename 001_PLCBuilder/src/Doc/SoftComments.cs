/*
 * Stores soft-element comments, one SoftElemComment per register type, each holding a string array
 * indexed from the type's start address. SoftComments finds or creates the entry for a type and
 * reads or writes single comments. SoftElemComment sizes its array from Utils.GetSoftElemParam and
 * decides whether an address is writable; otherwise it hands out a read-only copy of a window.
 */
using System;
using System.Collections.Generic;
using PLCBuilder.Doc.Data;
using WeifenLuo.WinFormsUI.Docking;
using MotionController;

namespace PLCBuilder.Doc
{
    [Serializable]
    public class SoftComments : IEditNode
    {
        private List<SoftElemComment> mComments;
        public SoftComments() 
        {
            this.mComments = new List<SoftElemComment>();
        }

        #region IEditNode 成员

        public virtual NodeImageIndex ImageIndex
        {
            get { return default(NodeImageIndex); }
        }

        public  List<SoftElemComment> SoftElemComments
        {
            get { return mComments; }
            set { this.mComments = value; }
        }

        public virtual DockContent GetEditForm()
        {
            return null;
        }



        public  String ShowName
        {
            get { return "软元件数据"; }
            set { }
        }

        /// <summary>
        /// Searches linearly by register type and appends a new entry when none matches, so it
        /// never returns null, and a type added only through here appears once.
        /// </summary>
        private SoftElemComment EnsureCommentObj(RegType regType)
        {
            foreach (var comment in this.mComments)
            {
                if (comment.RegType == regType)
                    return comment;
            }
            var newComment = new SoftElemComment(regType);
            this.mComments.Add(newComment);
            return newComment;
        }

        #endregion

        /// <summary>
        /// Writes only through the live array that GetComment returns for writable addresses; an
        /// address outside the array or in the read-only part gives false. With Start 0, address
        /// 100 lands in comments[100].
        /// </summary>
        public bool SetSoftElemComment(RegType regType,int address, string comment)
        {
            var regComment = EnsureCommentObj(regType);
            if (regComment == null)
                return false;
            int startAdd = 0;
            string[] comments = null;
            bool isReadOnly = false;
            if (!regComment.GetComment(address, ref startAdd, ref comments, ref isReadOnly) || isReadOnly)
                return false;
            comments[address - startAdd] = comment;
            return true;
        }

        /// <summary>
        /// Calls EnsureCommentObj, so reading a type for the first time also creates and stores an
        /// entry for it. Unlike SetSoftElemComment, it ignores the lock region.
        /// </summary>
        public string GetSoftElemComment(RegType regType, int address)
        {
            var regComment = EnsureCommentObj(regType);
            if (regComment == null)
                return null;
            var param = Utils.GetSoftElemParam(regType);
            int offset = address - param.Start;
            var comments = regComment.Comments;
            if (comments == null || offset < 0 || offset >= comments.Length)
                return null;
            return comments[offset];
        }

        /// <summary>
        /// Lookup only: returns null instead of creating an entry.
        /// </summary>
        public SoftElemComment GetElemComment(RegType regType)
        {
            foreach (var comment in this.mComments)
            {
                if (comment.RegType == regType)
                    return comment;
            }
            return null;
        }
    }

    [Serializable]
    public class SoftElemComment
    {
        private RegType mRegType;
        private string[] mComments;
        public SoftElemComment() 
        {
        }

        public SoftElemComment(RegType regType)
        {
            this.RegType = regType;
        }

        /// <summary>
        /// Replaces the comment array with a new one of LockRegionEnd - Start + 1 entries, so Start
        /// 0 and LockRegionEnd 7999 give 8000, and any comments held before are dropped.
        /// </summary>
        private void SetComment(RegType regType)
        {
            this.mRegType = regType;
            var p = Utils.GetSoftElemParam(regType);
            this.mComments = Utils.NewArray<string>(p.LockRegionEnd - p.Start + 1);
        }

        /// <summary>
        /// RegType must be set before Comments, because setting it replaces the array.
        /// </summary>
        public RegType RegType
        {
            get { return this.mRegType; }
            set { this.SetComment(value); }
        }

        public string[] Comments
        {
            get { return this.mComments; }
            set { this.mComments = value; }
        }

        public bool GetComment(int address, ref int startAdd, 
            ref string[] comments, ref bool isReadOnly)
        {
            var param = Utils.GetSoftElemParam(this.mRegType);
            int offset = address - param.Start;
            // Returns false without touching the ref arguments when the address lies outside the
            // array.
            if (offset < 0 || offset >= this.mComments.Length)
                return false;
            if (!param.LockRegion
                || (address >= param.LockRegionStart && address <= param.LockRegionEnd))
            {
                isReadOnly = false;
                comments = this.mComments;
                startAdd = param.Start;
            }
            else
            {
                // The window length is the largest of 1000, 100, 10 or 1 not above the array
                // length, and the copy holds up to twice that. With 8000 entries, Start 0 and
                // address 1234, length is 1000 and startAdd is 1000, so entries 1000 to 2999 go
                // into a 2000-entry copy.
                int length = 1000;
                while (this.mComments.Length < length)
                    length /= 10;
                var newArr = Utils.NewArray<string>(length * 2);
                // startAdd is rounded down to a multiple of length from Start, and the copy begins
                // at startAdd, so the address's comment is newArr[address - startAdd].
                startAdd = address - offset % length;
                Array.Copy(this.mComments, startAdd - param.Start, newArr, 0,
                    Math.Min(2 * length, this.mComments.Length - (startAdd - param.Start)));
                comments = newArr;
                isReadOnly = true;
            }
            return true;
        }
    }

}
