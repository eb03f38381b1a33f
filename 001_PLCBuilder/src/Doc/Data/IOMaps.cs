using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using PLCBuilder;
using MotionController;

namespace PLCBuilder.Doc.Data
{
    public class IOMaps : IEditNode
    {
        public IOMaps()
        {

        }

        public List<IO> IODef { get; set; }

        #region IEditNode 成员

        public string ShowName
        {
            get
            {
                return LanguageHelper.ML("IO通道");
            }
            set
            {
                
            }
        }

        public NodeImageIndex ImageIndex
        {
            get { return NodeImageIndex.OtherEdit; }
        }

        public DockContent GetEditForm()
        {
            return null;
        }

        #endregion

        public IO Find(RegType reg, int add)
        {
            foreach (IO i in IODef)
            {
                if (i.Reg.Reg == reg && i.Reg.Addr == add)
                {
                    return i;
                }
            }

            return null;
        }      

    }
}
