using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sortiranje.Tests
{
    /// <summary>
    /// Drives the main window as Program creates it, through its controls found by name. These
    /// tests need a display: run them under xvfb-run where there is none.
    /// </summary>
    public class Form1Tests
    {
        static T control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static SortTracer tracerOf(Form1 form)
        {
            return (SortTracer)typeof(Form1).GetField("tracer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static int[] values(Form1 form)
        {
            return SortTracerTests.values(tracerOf(form));
        }

        static void enter(Form1 form, string text)
        {
            control<TextBox>(form, "numbersTextBox").Text = text;
            control<Button>(form, "enterButton").PerformClick();
        }

        static Form1 openForm()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        [Fact]
        public void StartShowsTheTitleScreen()
        {
            using (Form1 form = openForm())
            {
                Bitmap picture = (Bitmap)control<PictureBox>(form, "pictureBox").Image;
                Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(160, 190).ToArgb());
            }
        }

        [Fact]
        public void EnteredNumbersAreSortedAtOnce()
        {
            using (Form1 form = openForm())
            {
                enter(form, "5 2 9 1");
                control<Button>(form, "sortButton").PerformClick();
                Assert.Equal(new[] { 1, 2, 5, 9 }, values(form));
                Assert.Equal(st_states.END, tracerOf(form).returnState());

                // Sort in the middle of a stepped run ends that run: the next step starts a new one.
                for (int i = 0; i < 7; i++)
                    control<Button>(form, "stepButton").PerformClick();
                control<Button>(form, "sortButton").PerformClick();
                Assert.Equal(new[] { 1, 2, 5, 9 }, values(form));
                control<Button>(form, "stepButton").PerformClick();
                Assert.Equal(new[] { 5, 2, 9, 1 }, values(form));
                Assert.Equal(3, tracerOf(form).returnNextLine());
            }
        }

        [Fact]
        public void SteppedHeapSortWhitensOnlyTheHeap()
        {
            using (Form1 form = openForm())
            {
                enter(form, "5 2 9 1");
                control<ComboBox>(form, "sortComboBox").SelectedIndex = (int)sort_type.HEAP;
                SortTracer tracer = tracerOf(form);
                for (int steps = 0; tracer.returnNextLine() != 9; steps++)
                {
                    Assert.True(steps < 1000, "the stepped run does not reach line 9");
                    control<Button>(form, "stepButton").PerformClick();
                }
                // Line 9 runs Heapify(0, 3): cells 0 to 2 are the heap, and cell 3 holds the 9.
                control<Button>(form, "stepButton").PerformClick();
                Bitmap picture = (Bitmap)control<PictureBox>(form, "pictureBox").Image;
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(206, 160).ToArgb());
                Assert.Equal(Color.DarkTurquoise.ToArgb(), picture.GetPixel(231, 160).ToArgb());
            }
        }

        [Fact]
        public void SteppedQuickSortEndsSortedWithTheListingFollowing()
        {
            using (Form1 form = openForm())
            {
                enter(form, "5,2 9 1 7 3");
                control<ComboBox>(form, "sortComboBox").SelectedIndex = (int)sort_type.QUICK;
                SortTracer tracer = tracerOf(form);
                ListBox listing = control<ListBox>(form, "codeListBox");
                Assert.Equal(sort_type.QUICK, tracer.returnSort());
                Assert.Equal(30, listing.Items.Count);
                for (int steps = 0; tracer.returnState() != st_states.END; steps++)
                {
                    Assert.True(steps < 1000, "the stepped run does not end");
                    control<Button>(form, "stepButton").PerformClick();
                    Assert.Equal(tracer.returnNextLine(), listing.SelectedIndex + 1);
                }
                Assert.Equal(new[] { 1, 2, 3, 5, 7, 9 }, values(form));
            }
        }

        [Fact]
        public void DescendingSortsDescending()
        {
            using (Form1 form = openForm())
            {
                enter(form, "5 2 9 1");
                control<RadioButton>(form, "descendingRadioButton").Checked = true;
                control<Button>(form, "sortButton").PerformClick();
                Assert.Equal(new[] { 9, 5, 2, 1 }, values(form));
            }
        }

        [Fact]
        public void RestartAfterStepsGivesBackTheEnteredValues()
        {
            using (Form1 form = openForm())
            {
                enter(form, "5 2 9 1");
                for (int i = 0; i < 12; i++)
                    control<Button>(form, "stepButton").PerformClick();
                Assert.NotEqual(new[] { 5, 2, 9, 1 }, values(form));
                control<Button>(form, "restartButton").PerformClick();
                Assert.Equal(new[] { 5, 2, 9, 1 }, values(form));
                Assert.Equal(st_states.INPUT, tracerOf(form).returnState());
                Assert.Equal(1, control<ListBox>(form, "codeListBox").SelectedIndex);
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("4 x 1")]
        [InlineData("1 2 3 4 5 6 7 8 9 10 11")]
        public void BadEntryKeepsTheDataAndSaysWhy(string text)
        {
            using (Form1 form = openForm())
            {
                enter(form, "5 2 9 1");
                enter(form, text);
                Assert.Equal(new[] { 5, 2, 9, 1 }, values(form));
                Assert.NotEqual("", control<Label>(form, "messageLabel").Text);
            }
        }
    }
}
