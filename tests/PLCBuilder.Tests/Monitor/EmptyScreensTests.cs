/*
 * Each listed dialog is opened modally and closed from its own Shown handler, which checks that it
 * was visible while shown and hidden once ShowDialog returns. Two modeless forms are then shown
 * and disposed to check that their native window is gone. Last, the memory-block dialog's private
 * controls are filled through Field, and the test checks the values reach the block. Field looks
 * controls up by their field names, so renaming a designer control breaks these tests only when
 * they run.
 */
using System.Reflection;
using System.Windows.Forms;
using MotionController;
using PLCBuilder.Doc.Data;
using PLCBuilder.UI;
using Xunit;

namespace PLCBuilder.Tests.Monitor
{
    /// <summary>
    /// The screens without a layout of their own open as the main window opens them and close; the memory block
    /// dialog fills the block it was given.
    /// </summary>
    [Collection("WinForms")]
    public class EmptyScreensTests
    {
        [Fact]
        public void EachEmptiedScreenOpensAndCloses()
        {
            PLCMemory mem = new PLCMemorySet().CreateNew();
            Form[] forms = new Form[]
            {
                new MonitorParamForm(),
                new ModifyRegForm(),
                new NewMemoryForm(mem, true),
                (Form)mem.GetEditForm(),
                new DownLoadForm(false, ExecMode.Download),
                new PowerStopForm(),
            };
            foreach (Form f in forms)
            {
                bool shown = false;
                // Closing inside Shown ends ShowDialog's modal loop, so the loop cannot block the
                // test; shown records Visible at that moment.
                f.Shown += (s, e) => { shown = f.Visible; f.Close(); };
                f.ShowDialog();
                Assert.True(shown, f.GetType().Name);
                Assert.False(f.Visible, f.GetType().Name);
            }
        }

        [Fact]
        public void PowerStopAndParameterDialogsAreReleasedWhenDisposed()
        {
            foreach (Form f in new Form[] { new PowerStopForm(), new PLCParamForm() })
            {
                f.Show();
                f.Dispose();
                Assert.True(f.IsDisposed, f.GetType().Name);
                // A false IsHandleCreated after Dispose shows the native window was destroyed
                // along with the form.
                Assert.False(f.IsHandleCreated, f.GetType().Name);
            }
        }

        static T Field<T>(object form, string name)
        {
            // If no private instance field has this name, GetField returns null and the GetValue
            // call throws.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void NewMemoryFormSetsNameRegionAndCount()
        {
            PLCMemory mem = new PLCMemorySet().CreateNew();
            using (NewMemoryForm f = new NewMemoryForm(mem, true))
            {
                f.Show();
                Field<TextBox>(f, "txtName").Text = "mem1";
                ComboBox format = Field<ComboBox>(f, "cbFormat");
                // The entry is found by its exact displayed text.
                format.SelectedIndex = format.FindStringExact("TableParam");
                // A count of 3 from address 0 gives Start 0 and End 2, as asserted below: 0 + 3 -
                // 1 = 2.
                Field<NumericUpDown>(f, "numCount").Value = 3;
                Field<Button>(f, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            // These checks run after the using block has disposed the form, so the block must
            // already have been written when OK was clicked.
            Assert.Equal("mem1", mem.ShowName);
            Assert.Equal(RegType.TableParam, mem.Reg);
            Assert.Equal(0, mem.Start);
            Assert.Equal(2, mem.End);
        }
    }
}
