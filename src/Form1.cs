using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sortiranje
{
    /// <summary>
    /// The main window. It holds one SortTracer and one SortDrawer, and every handler ends with
    /// redraw, which hands the tracer's state, drawing stream and comment to the drawer.
    /// </summary>
    public partial class Form1 : Form
    {
        SortTracer tracer;
        SortDrawer drawer;

        /// <summary>
        /// The pseudo-code of each sort, one line an item, numbered from 1 as stepRun and
        /// returnComment number them. Lines that no case of stepRun runs are procedure heads,
        /// braces and the like. The order is that of sort_type.
        /// </summary>
        static readonly string[][] listings =
        {
            new string[] {
                "// Insertion sort",
                "InsertionSort(data[])",
                "{",
                "",
                "  int i, j, tmp;",
                "  for (i=1; i<Length; i++)",
                "  {",
                "    tmp=data[i]; j=i;",
                "    for ( ; j>0; j--)",
                "    {",
                "      if (!(tmp < data[j-1]))",
                "        break;",
                "      data[j]=data[j-1];",
                "    }",
                "    data[j]=tmp;",
                "  }",
                "}" },
            new string[] {
                "// Selection sort",
                "SelectionSort(data[])",
                "{",
                "",
                "  int i, j, tmp;",
                "  for (i=0; i<Length-1; i++)",
                "    for (j=i+1; j<Length; j++)",
                "    {",
                "      if (data[j] < data[i])",
                "      {",
                "        tmp=data[i];",
                "        data[i]=data[j];",
                "        data[j]=tmp;",
                "      }",
                "    }",
                "}" },
            new string[] {
                "// Bubble sort",
                "BubbleSort(data[])",
                "{",
                "",
                "  int i, j, tmp;",
                "  for (i=0; i<Length-1; i++)",
                "    for (j=Length-1; j>i; j--)",
                "    {",
                "      if (data[j] < data[j-1])",
                "      {",
                "        tmp=data[j];",
                "        data[j]=data[j-1];",
                "        data[j-1]=tmp;",
                "      }",
                "    }",
                "}" },
            new string[] {
                "// Quick sort",
                "QuickSort(data[])",
                "{",
                "",
                "  if (Length < 2)",
                "    return;",
                "  quickSort(0, Length-1);",
                "}",
                "",
                "quickSort(first, last)",
                "{",
                "  lower=first+1; upper=last;",
                "  line=data[first];",
                "  while (lower <= upper)",
                "  {",
                "    while (data[lower]<line && lower<last)",
                "      lower++;",
                "    while (line<data[upper] && upper>first)",
                "      upper--;",
                "    if (lower < upper)",
                "      swap(data[lower++], data[upper--]);",
                "    else",
                "      lower++;",
                "  }",
                "  swap(data[first], data[upper]);",
                "  if (first < upper-1)",
                "    quickSort(first, upper-1);",
                "  if (upper+1 < last)",
                "    quickSort(upper+1, last);",
                "}" },
            new string[] {
                "// Merge sort",
                "MergeSort(data[])",
                "{",
                "",
                "  temp=new int[Length];",
                "  mergeSort(0, Length-1);",
                "}",
                "mergeSort(first, last)",
                "{",
                "  if (first < last)",
                "  {",
                "    mid=(first+last)/2;",
                "    mergeSort(first, mid);",
                "    mergeSort(mid+1, last);",
                "    merge(first, last);",
                "  }",
                "}",
                "merge(first, last)",
                "{",
                "  mid=(first+last)/2;",
                "  i1=0; i2=first; i3=mid+1;",
                "  while (i2 <= mid && i3 <= last)",
                "  {",
                "    if (data[i2] < data[i3])",
                "      temp[i1++]=data[i2++];",
                "    else",
                "      temp[i1++]=data[i3++];",
                "  }",
                "  while (i2 <= mid)",
                "    temp[i1++]=data[i2++];",
                "  while (i3 <= last)",
                "    temp[i1++]=data[i3++];",
                "  for (i1=0, i2=first; i2<=last; i1++, i2++)",
                "    data[i2]=temp[i1];",
                "}" },
            new string[] {
                "// Heap sort",
                "HeapSort(data[])",
                "{",
                "",
                "  BuildHeap();",
                "  for (i=Length-1; i>0; i--)",
                "  {",
                "    swap(data[0], data[i]);",
                "    Heapify(0, i);",
                "  }",
                "}",
                "BuildHeap()",
                "{",
                "  for (i=Length/2; i>=0; i--)",
                "    Heapify(i, Length);",
                "}",
                "Heapify(sib, dim)",
                "{",
                "  l=Left(sib); r=Right(sib); max=sib;",
                "  if (l < dim && data[l] > data[sib])",
                "    max=l;",
                "  if (r < dim && data[r] > data[max])",
                "    max=r;",
                "  if (max != sib)",
                "  {",
                "    swap(data[max], data[sib]);",
                "    Heapify(max, dim);",
                "  }",
                "}" }
        };

        public Form1()
        {
            InitializeComponent();
            Bitmap picture = new Bitmap(pictureBox.Width, pictureBox.Height);
            pictureBox.Image = picture;
            tracer = new SortTracer();
            drawer = new SortDrawer(Graphics.FromImage(picture));
            // The handler is joined only now, so that choosing the first sort here leaves the
            // drawer in EMPTY and the window opens on the title screen.
            sortComboBox.SelectedIndex = (int)tracer.returnSort();
            showListing();
            sortComboBox.SelectedIndexChanged += sortComboBox_SelectedIndexChanged;
            drawer.drawData();
        }

        void showListing()
        {
            string[] listing = listings[(int)tracer.returnSort()];
            codeListBox.Items.Clear();
            for (int i = 0; i < listing.Length; i++)
                codeListBox.Items.Add(Convert.ToString(i + 1).PadLeft(2) + "  " + listing[i]);
        }

        void redraw()
        {
            drawer.setUpSorting(tracer.returnSort());
            drawer.setUpState(tracer.returnState(), tracer.returnGraphicImplement(), tracer.returnComment());
            drawer.drawData();
            pictureBox.Refresh();
            codeListBox.SelectedIndex = tracer.returnNextLine() - 1;
        }

        /// <summary>
        /// Takes 1 to 10 whole numbers, separated by spaces or commas. On bad input the data
        /// stays as it was and messageLabel says why.
        /// </summary>
        void enterButton_Click(object sender, EventArgs e)
        {
            string[] parts = numbersTextBox.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            int[] values = new int[parts.Length];
            if (parts.Length < 1 || parts.Length > 10)
            {
                messageLabel.Text = "Enter 1 to 10 whole numbers.";
                return;
            }
            for (int i = 0; i < parts.Length; i++)
                if (!int.TryParse(parts[i], out values[i]))
                {
                    messageLabel.Text = "Not a whole number: " + parts[i];
                    return;
                }
            messageLabel.Text = "";
            tracer.restart();
            tracer.DataArray.changeDim(values.Length);
            for (int i = 0; i < values.Length; i++)
                tracer.DataArray.modify(values[i], i);
            redraw();
        }

        void sortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            tracer.updateSort((sort_type)sortComboBox.SelectedIndex);
            tracer.restart();
            showListing();
            redraw();
        }

        /// <summary>
        /// Both radio buttons share this handler. It acts only for the one that becomes checked.
        /// </summary>
        void orderRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;
            tracer.updateOrder(descendingRadioButton.Checked ? sort_order.DESCENDING : sort_order.ASCENDING);
            tracer.restart();
            redraw();
        }

        void stepButton_Click(object sender, EventArgs e)
        {
            tracer.stepRun();
            redraw();
        }

        void sortButton_Click(object sender, EventArgs e)
        {
            tracer.sortNOW();
            redraw();
        }

        void restartButton_Click(object sender, EventArgs e)
        {
            tracer.restart();
            redraw();
        }
    }
}
