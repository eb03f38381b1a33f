/*
 * Dialog that edits the Note of one ParamData. The constructor copies the note into a single text
 * box docked at the top, and OnOk writes the box's text back to that same object, so the note
 * changes only there.
 */
using System;
using System.Windows.Forms;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 编辑监视变量的注释。
    /// </summary>
    public class ParamNoteEditor : Dialog
    {
        ParamData param;
        private TextBox txtNote;

        public ParamNoteEditor(ParamData pm)
        {
            param = pm;
            this.txtNote = new TextBox();
            this.txtNote.Dock = DockStyle.Top;
            this.txtNote.Text = pm.Note;
            this.Controls.Add(this.txtNote);
            this.ClientSize = new System.Drawing.Size(300, 70);
            this.Text = "注释";
        }

        protected override bool OnOk(object sender, EventArgs e)
        {
            param.Note = txtNote.Text;
            return true;
        }
    }
}
