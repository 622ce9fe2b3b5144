/*
 * Declares three classes with no methods and only public integer fields, each set to zero, so
 * every new instance starts as an all-zero mutable record.
 */
using System.Windows.Forms;

namespace Sortiranje
{
    class QSortStack
    {
        public int upper = 0;
        public int lower = 0;
        public int first = 0;
        public int last = 0;
        public int nextcall = 0;
    }
    class MergeSortStack
    {
        public int first = 0;
        public int mid = 0;
        public int last = 0;
        public int nextcall = 0;
    }
    class HeapSortStack
    {
        public int sib = 0, dim = 0, nextcall = 0;
    }
}
