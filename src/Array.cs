/*
 * Wraps an int buffer with its own length so drawing steps can be packed into one integer stream.
 * Values are read and written by index, and the buffer can be copied, resized or overlaid.
 */
using System;

namespace Sortiranje
{
    enum sort_order { ASCENDING, DESCENDING };

    class Array
    {
        int[] data;
        int num;

        public Array(int n)
        {
            data = new int[n];
            num = n;
            for (int i = 0; i < n; i++)
                data[i] = 0;
        }
        /// <summary>
        /// Copies temp's elements into a new buffer, so later writes to either array leave the
        /// other unchanged.
        /// </summary>
        public Array(Array temp)
        {
            data = new int[temp.num];
            num = temp.num;
            for (int i = 0; i < num; i++)
                data[i] = temp.data[i];
        }
        public void copyArray(Array temp)
        {
            data = new int[temp.num];
            num = temp.num;
            for (int i = 0; i < num; i++)
                data[i] = temp.data[i];
        }
        public void modify(int iValue, int iNum)
        {
            data[iNum] = iValue;
        }
        public int getLength()
        {
            return num;
        }
        public int returnValue(int iNum)
        {
            return data[iNum];
        }
        /// <summary>
        /// Keeps the first min(num, iNewDim) values and zero-fills any new slots; e.g. resizing [4,
        /// 7, 1] to 5 gives [4, 7, 1, 0, 0].
        /// </summary>
        public void changeDim(int iNewDim)
        {
            int[] arrayTemp = data;
            data = new int[iNewDim];
            if (iNewDim < num)
            {
                for (int i = 0; i < iNewDim; i++)
                    data[i] = arrayTemp[i];
            }
            else
            {
                for (int i = 0; i < num; i++)
                    data[i] = arrayTemp[i];
                for (int i = num; i < iNewDim; i++)
                    data[i] = 0;
            }
            num = iNewDim;
            return;
        }
        /// <summary>
        /// Overwrites in place from index pos without growing the buffer, so pos plus temp's length
        /// must not exceed the current length.
        /// </summary>
        public void appendArray(int pos, Array temp)
        {
            for (int i = 0; i < temp.data.Length; i++)
                data[pos++] = temp.data[i];
        }
    }
}
