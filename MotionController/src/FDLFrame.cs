using System;
using System.IO;

namespace MotionController
{
    /// <summary>
    /// 功能信息：功能码及其参数
    /// </summary>
    public class FuncInfo
    {
        private readonly uint funcCode;
        private readonly uint[] args;

        public FuncInfo(uint funcCode, uint[] args)
        {
            this.funcCode = funcCode;
            this.args = args ?? new uint[0];
        }

        public void Write(BinaryWriter bw)
        {
            bw.Write(funcCode);
            bw.Write((ushort)args.Length);
            foreach (uint a in args)
                bw.Write(a);
        }
    }

    /// <summary>
    /// 传输信息：会话号、序号和传输标志
    /// </summary>
    public class TransInfo
    {
        private readonly uint session;
        private readonly uint sequence;
        private readonly uint flags;

        public TransInfo(uint session, uint sequence, uint flags)
        {
            this.session = session;
            this.sequence = sequence;
            this.flags = flags;
        }

        public void Write(BinaryWriter bw)
        {
            bw.Write(session);
            bw.Write(sequence);
            bw.Write(flags);
        }
    }

    /// <summary>
    /// 控制器通信帧：源地址、目的地址、帧号、传输信息、功能信息、数据长度和数据（小端）。
    /// </summary>
    public class FDLFrame
    {
        private readonly uint srcAddress;
        private readonly uint destAddress;
        private readonly FuncInfo func;
        private readonly TransInfo trans;
        private readonly byte[] data;
        private readonly byte frameIndex;

        public FDLFrame(uint srcAddress, uint destAddress, FuncInfo func, TransInfo trans, byte[] data, byte frameIndex)
        {
            this.srcAddress = srcAddress;
            this.destAddress = destAddress;
            this.func = func;
            this.trans = trans;
            this.data = data ?? new byte[0];
            this.frameIndex = frameIndex;
        }

        public byte[] GetBytes()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write(srcAddress);
                bw.Write(destAddress);
                bw.Write(frameIndex);
                trans.Write(bw);
                func.Write(bw);
                bw.Write(data.Length);
                bw.Write(data);
                bw.Flush();
                return ms.ToArray();
            }
        }
    }
}
