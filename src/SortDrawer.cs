/*
 * Renders one frame of the sorting demonstration onto a Graphics surface held for the object's
 * whole life. The caller picks the algorithm with setUpSorting, passes a state, an encoded Array
 * and a caption through setUpState, then calls drawData, which clears the canvas and draws
 * according to the state. In the DRAW1 state the Array is a flat instruction stream: a record
 * count, then opcode-led records that place arrows, coloured cells, temporary values, a second row
 * and stack panels, and after them the main array's length and values. Every cell position comes
 * from one formula that centres n cells, 25 pixels apart, around x=186.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Sortiranje
{
    class SortDrawer
    {
        /// <summary>
        /// Surface supplied by the caller; every draw method paints onto it, and returnGraphics
        /// hands the same object back.
        /// </summary>
        Graphics gHere;
        Pen BlackPen, WhitePen;
        /// <summary>
        /// Fonts, pens and brushes are created once in the constructor and reused for every frame.
        /// </summary>
        Font DefaultFont, BigFont, CodeFont;
        SolidBrush DefaultBrush, YellowBrush, RedBrush, GreenBrush, WhiteBrush;

        /// <summary>
        /// Only selects the heading text drawn outside the title screen.
        /// </summary>
        sort_type stType;
        /// <summary>
        /// Encoded frame data whose layout depends on DrawState: a plain length-then-values list
        /// for INPUT and END, an instruction stream for DRAW1.
        /// </summary>
        Array aData;
        st_states DrawState;
        /// <summary>
        /// Caption drawn below the heading, in DRAW1 frames only.
        /// </summary>
        String Comment;

        public SortDrawer(Graphics gTemp)
        {
            gHere = gTemp;
            BlackPen = new Pen(Color.Black);
            WhitePen = new Pen(Color.White);
            DefaultFont = new Font("Arial", 9);
            BigFont = new Font("Times Roman", 14);
            CodeFont = new Font("Courier", 10);
            DefaultBrush = new SolidBrush(Color.Black);
            YellowBrush = new SolidBrush(Color.Yellow);
            RedBrush = new SolidBrush(Color.Red);
            GreenBrush = new SolidBrush(Color.Green);
            WhiteBrush = new SolidBrush(Color.White);
            // Starting in EMPTY lets the first drawData show the title screen while aData is still
            // null.
            DrawState = st_states.EMPTY;
            Comment = null;
        }
        public Graphics returnGraphics()
        {
            return gHere;
        }
        public void setUpSorting(sort_type tip)
        {
            stType = tip;
        }
        /// <summary>
        /// Stores the Array reference, not a copy, so changes the caller makes to it afterwards
        /// appear on the next drawData.
        /// </summary>
        public void setUpState(st_states newState, Array aNewData, String newComment)
        {
            DrawState = newState;
            aData = aNewData;
            Comment = newComment;
        }
        public void drawData()
        {
            int iLength;
            // The whole surface is cleared on each call, so every frame is rebuilt entirely from
            // the current state.
            gHere.Clear(Color.DarkTurquoise);
            switch (DrawState)
            {
                // Title screen: static text, a framed list of algorithm names and a decorative
                // group of coloured squares; aData is not read, so it may still be null.
                case st_states.EMPTY:
                    gHere.DrawString("'Demonstration of Sorting Algorithms'", BigFont, DefaultBrush, 30, 75);
                    gHere.DrawString("Programmed by:", DefaultFont, DefaultBrush, 230, 270);
                    gHere.DrawString("Sam Example", DefaultFont, DefaultBrush, 230, 287);
                    gHere.DrawString("insertion sort", CodeFont, DefaultBrush, 30, 180);
                    gHere.DrawString("selection sort", CodeFont, DefaultBrush, 30, 195);
                    gHere.DrawString("bubble sort", CodeFont, DefaultBrush, 30, 210);
                    gHere.DrawString("quick sort", CodeFont, DefaultBrush, 30, 225);
                    gHere.DrawString("merge sort", CodeFont, DefaultBrush, 30, 240);
                    gHere.DrawString("heap sort", CodeFont, DefaultBrush, 30, 255);
                    Draw3dRect(25, 178, 95, 100);

                    gHere.DrawString("v1.0", CodeFont, DefaultBrush, 338, 2);

                    gHere.FillRectangle(RedBrush, 150, 165, 25, 60);
                    gHere.FillRectangle(YellowBrush, 181, 150, 50, 50);
                    gHere.FillRectangle(GreenBrush, 181, 205, 50, 35);
                    gHere.FillRectangle(WhiteBrush, 150, 150, 10, 10);
                    gHere.FillRectangle(WhiteBrush, 165, 150, 10, 10);
                    gHere.FillRectangle(GreenBrush, 150, 230, 10, 10);
                    gHere.FillRectangle(WhiteBrush, 165, 230, 10, 10);
                    break;
                case st_states.INPUT:
                    // INPUT and END share a layout: element 0 is the length n and elements 1..n
                    // are the values, hence DrawTable(n, 1). E.g. [3, 5, 2, 9] draws cells 5, 2, 9
                    // labelled 0, 1, 2.
                    iLength = aData.returnValue(0);
                    DrawTable(iLength,1);
                    DrawIndexes(iLength);
                    break;
                case st_states.DRAW1:
                    DrawMethod1();
                    // The caption sits at y=20, just under the 14-point heading placed at y=0
                    // below.
                    gHere.DrawString(Comment, DefaultFont, DefaultBrush, 0, 20);
                    break;
                case st_states.END:
                    iLength = aData.returnValue(0);
                    gHere.DrawString("Sorted array", DefaultFont, DefaultBrush, 0, 20);
                    DrawTable(iLength,1);
                    DrawIndexes(iLength);
                    break;
            }
            // The heading is drawn after the state-specific content and never on the title screen.
            // If setUpSorting was never called, stType holds its default, INSERTION, the enum's
            // first member.
            if (DrawState != st_states.EMPTY)
            {
                switch (stType)
                {
                    case sort_type.BUBBLE:
                        gHere.DrawString("Bubble Sort", BigFont, DefaultBrush, 3, 0);
                        break;
                    case sort_type.INSERTION:
                        gHere.DrawString("Insertion Sort", BigFont, DefaultBrush, 3, 0);
                        break;
                    case sort_type.SELECTION:
                        gHere.DrawString("Selection Sort", BigFont, DefaultBrush, 3, 0);
                        break;
                    case sort_type.MERGE:
                        gHere.DrawString("Merge Sort", BigFont, DefaultBrush, 3, 0);
                        break;
                    case sort_type.QUICK:
                        gHere.DrawString("Quick Sort", BigFont, DefaultBrush, 3, 0);
                        break;
                    case sort_type.HEAP:
                        gHere.DrawString("Heap Sort", BigFont, DefaultBrush, 3, 0);
                        break;
                }
            }
        }
        /// <summary>
        /// Reads aData as a stream of drawing records. Element 0 is the record count; each record
        /// is an opcode followed by its operands, and position must move past exactly the operands
        /// that opcode uses so the next opcode is read from the right place. Every opcode must be
        /// one of the cases below, because an unlisted one consumes no operands and the values
        /// after it would then be read as opcodes. Most cell opcodes take (row length, index); some
        /// add a third value that becomes a suffix on the arrow label.
        /// </summary>
        void DrawMethod1()
        {
            int iLength, position, i;
            int iState;
            int iCount;
            QSortStack iTempQSS;
            MergeSortStack iTempMSS;
            HeapSortStack iTempHSS;
            position = 0;
            iLength = aData.returnValue(position++);
            // The counter a counts records, not values; position separately tracks the read offset
            // into aData.
            for(int a=0;a<iLength;a++)
            {
                // Each case reads its operands relative to position and then advances position
                // past them.
                iState = aData.returnValue(position++);
                switch(iState)
                {
                    case 1: //i index (yellow)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position+1), 0, "i");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position+1));
                        // Two operands used: the row length, needed for centring, and the cell
                        // index.
                        position += 2;
                        break;
                    case 2: //i index (green)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position+1), 0, "i");
                        DrawGreenRect(aData.returnValue(position), aData.returnValue(position+1));
                        position += 2;
                        break;
                    case 3: //i index (red)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position+1), 0, "i");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position+1));
                        position += 2;
                        break;
                    case 6: //j index (green)
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position+1), 0, "j");
                        DrawGreenRect(aData.returnValue(position), aData.returnValue(position+1));
                        position += 2;
                        break;
                    // Three-operand form: the third value is appended to the label, so 'j' with 2
                    // shows 'j2'; a third value of 0 shows plain 'j' because the arrow methods
                    // treat 0 as no suffix.
                    case 7:
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position+1), aData.returnValue(position+2), "j");
                        DrawGreenRect(aData.returnValue(position), aData.returnValue(position+1));
                        position += 3;
                        break;
                    case 8:
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position+1), 0, "j");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position+1));
                        position += 2;
                        break;
                    case 9:
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position+1), aData.returnValue(position+2), "j");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position+1));
                        position += 3;
                        break;
                    case 10:
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position + 1), aData.returnValue(position + 2), "j");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 3;
                        break;
                    case 11:
                        // One operand: the value shown in the tmp box; the post-increment consumes
                        // it.
                        DrawTemporaryValue(aData.returnValue(position++));
                        break;
                    case 12:
                        DrawTemporaryValueRed(aData.returnValue(position++));
                        break;
                    case 16:
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "j");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 18:
                        // Colours a main-row cell green with no arrow.
                        DrawGreenRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 19:
                        // Same, but on the second row at y=220 that opcode 50 uses for the
                        // temporary array.
                        DrawGreenRectLower(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 20:
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position + 1), aData.returnValue(position + 2), "j");
                        DrawGreenRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 3;
                        break;
                    case 22:
                        // Partition bounds are labelled 'lower' below the row and 'upper' above it
                        // (opcode 23).
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "lower");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 23:
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "upper");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 25:
                        // Uses the same box as the tmp value, labelled 'line:' instead.
                        DrawLineValue(aData.returnValue(position++));
                        break;
                    case 26:
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "lower");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 27:
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "upper");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 29:
                        DrawLineValueRed(aData.returnValue(position++));
                        break;
                    case 30:
                        // Whitens main-row cells from operand 2 through operand 3 inclusive, but
                        // never at or past the row length in operand 1. E.g. operands (5, 3, 7)
                        // whiten cells 3 and 4 only.
                        int endwhite = aData.returnValue(position + 1);
                        while (endwhite <= aData.returnValue(position + 2) && endwhite < aData.returnValue(position))
                        {
                            DrawWhiteRect(aData.returnValue(position), endwhite++);
                        }
                        position += 3;
                        break;
                    case 31:
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "mid");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 32: // i1 index (downerarrow)
                        // Arrow only, no fill; it sits above the second row and points down at a
                        // temporary-array cell.
                        DrawUpperArrowDowner(aData.returnValue(position), aData.returnValue(position + 1), 0, "i1");
                        position += 2;
                        break;
                    case 33: //i2 index (yellow)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "i2");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 34: //i3 index (yellow)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "i3");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 35: //i2 index (red)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "i2");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 36: //i3 index (red)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "i3");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 39: //indeks i (green)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "i");
                        DrawGreenRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 40: //indeks i (yellow)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "i");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 41: //indeks sib (yellow)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "sib");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 42: //indeks sib (red)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "sib");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 43: //indeks sib (green)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "sib");
                        DrawGreenRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 44: //l (yellow)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "l");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 45: //l (red)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "l");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 46: //r (yellow)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "r");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 47: //r (red)
                        DrawUpperArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "r");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 50: //Temporary array2
                        int len;
                        // Operands are the temp row's cell count, the number of filled values,
                        // then those values, so position skips len + 2. E.g. the operands 4, 2, 8,
                        // 9 draw four empty cells, write 8 and 9 into the first two, and move
                        // position by 4. With len 0 only the empty cells appear.
                        DrawTempTable(aData.returnValue(position));
                        len = aData.returnValue(position + 1);
                        if (len > 0)
                            DrawTempData(aData.returnValue(position), position + 2, aData.returnValue(position + 1));
                        position += len + 2;
                        break;
                    case 54: //indeks max (yellow)
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position+1), 0, "max");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position+1));
                        position+=2;
                        break;
                    case 55: //indeks max (red)
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "max");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 56: //indeks max (green)
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "max");
                        DrawGreenRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 57: //indeks min (yellow)
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "min");
                        DrawYellowRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 58: //indeks min (red)
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "min");
                        DrawRedRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 59: //indeks min (green)
                        DrawLowerArrow(aData.returnValue(position), aData.returnValue(position + 1), 0, "min");
                        DrawGreenRect(aData.returnValue(position), aData.returnValue(position + 1));
                        position += 2;
                        break;
                    case 100: //QuickSort Stack
                        // The count n is followed by n groups of four values (first, last, lower,
                        // upper), so the record uses 1 + 4n values after the opcode. The panel
                        // frame is drawn even when n is 0.
                        iCount = aData.returnValue(position++);
                        DrawQuickSortStack(iCount);
                        for (int a2 = 0; a2 < iCount; a2++)
                        {
                            iTempQSS = new QSortStack();
                            iTempQSS.first = aData.returnValue(position++);
                            iTempQSS.last = aData.returnValue(position++);
                            iTempQSS.lower = aData.returnValue(position++);
                            iTempQSS.upper = aData.returnValue(position++);
                            DrawQuickStackValues(a2, iTempQSS);
                        }
                        break;
                    case 200: //MergeSort Stack
                        // Followed by n groups of three (first, mid, last); unlike the quicksort
                        // panel, nothing is drawn when n is 0, though the count is still consumed.
                        iCount = aData.returnValue(position++);
                        if (iCount > 0)
                        {
                            DrawMergeSortStack(iCount);
                            for (int a2 = 0; a2 < iCount; a2++)
                            {
                                iTempMSS = new MergeSortStack();
                                iTempMSS.first = aData.returnValue(position++);
                                iTempMSS.mid = aData.returnValue(position++);
                                iTempMSS.last = aData.returnValue(position++);
                                DrawMergeStackValues(a2, iTempMSS);
                            }
                        }
                        break;
                    case 300: //HeapSort Stack
                        // Followed by n pairs (sib, dim); the method-level i serves as the loop
                        // counter here.
                        iCount = aData.returnValue(position++);
                        if (iCount > 0)
                        {
                            DrawHeapSortStack(iCount);
                            for (i = 0; i < iCount; i++)
                            {
                                iTempHSS = new HeapSortStack();
                                iTempHSS.sib = aData.returnValue(position++);
                                iTempHSS.dim = aData.returnValue(position++);
                                DrawHeapStackValues(i, iTempHSS);
                            }
                        }
                        break;
                }
            }
            // Arguments are evaluated left to right, so the length is read at position and the
            // post-increment makes the second argument point at the first value. E.g. for the
            // stream [1, 1, 4, 2, 4, 7, 3, 8, 1], the single opcode-1 record leaves position at 4,
            // so DrawTable(4, 5) draws 7, 3, 8, 1. The table comes last so its numbers land on top
            // of the coloured fills.
            DrawTable(aData.returnValue(position++),position);
        }
        /// <summary>
        /// Each column sits 22 pixels right of the previous one, starting at x=55 beside the
        /// labels; the two rows line up with 'sib:' and 'dim:'.
        /// </summary>
        void DrawHeapStackValues(int iIndex, HeapSortStack temp) {
            gHere.DrawString(Convert.ToString(temp.sib), CodeFont, DefaultBrush, 55 + iIndex * 22, 306);
            gHere.DrawString(Convert.ToString(temp.dim), CodeFont, DefaultBrush, 55 + iIndex * 22, 321);
        }
        void DrawHeapSortStack(int iMax)
        {
            // The panel widens by 22 pixels per entry to match the column step; the yellow fill is
            // inset one pixel so the 3D border stays visible.
            Draw3dRect(20, 290, 35 + iMax * 22, 50);
            gHere.FillRectangle(YellowBrush, 21, 291, 34 + iMax * 22, 49);
            gHere.DrawString("STACK", DefaultFont, DefaultBrush, 30, 290);
            gHere.DrawString("sib:", CodeFont, DefaultBrush, 25, 305);
            gHere.DrawString("dim:", CodeFont, DefaultBrush, 25, 320);
        }
        void DrawMergeStackValues(int iIndex, MergeSortStack temp)
        {
            // Columns start at x=70 to clear the wider 'first:' label; rows align with first, mid
            // and last.
            gHere.DrawString(Convert.ToString(temp.first), CodeFont, DefaultBrush, 70 + iIndex * 22, 291);
            gHere.DrawString(Convert.ToString(temp.mid), CodeFont, DefaultBrush, 70 + iIndex * 22, 306);
            gHere.DrawString(Convert.ToString(temp.last), CodeFont, DefaultBrush, 70 + iIndex * 22, 321);
        }
        void DrawMergeSortStack(int iMax)
        {
            // Starts 15 pixels higher than the heap panel to fit a third row, so both end at
            // y=340.
            Draw3dRect(20, 275, 45 + iMax * 22, 65);
            gHere.FillRectangle(YellowBrush, 21, 276, 44 + iMax * 22, 64);
            gHere.DrawString("STACK", DefaultFont, DefaultBrush, 30, 275);
            gHere.DrawString("first:", CodeFont, DefaultBrush, 25, 290);
            gHere.DrawString("mid:", CodeFont, DefaultBrush, 25, 305);
            gHere.DrawString("last:", CodeFont, DefaultBrush, 25, 320);
        }
        void DrawQuickStackValues(int iIndex, QSortStack temp)
        {
            // Rows run upper, lower, first, last from the top, matching the label order in
            // DrawQuickSortStack rather than the field order.
            gHere.DrawString(Convert.ToString(temp.upper), CodeFont, DefaultBrush, 70 + iIndex * 22, 276);
            gHere.DrawString(Convert.ToString(temp.lower), CodeFont, DefaultBrush, 70 + iIndex * 22, 291);
            gHere.DrawString(Convert.ToString(temp.first), CodeFont, DefaultBrush, 70 + iIndex * 22, 306);
            gHere.DrawString(Convert.ToString(temp.last), CodeFont, DefaultBrush, 70 + iIndex * 22, 321);
        }
        void DrawQuickSortStack(int iMax)
        {
            // Four label rows make this panel 80 pixels tall; starting at y=260 puts its bottom at
            // y=340, level with the other stack panels.
            Draw3dRect(20, 260, 45+iMax*22, 80);
            gHere.FillRectangle(YellowBrush, 21, 261, 44 + iMax * 22, 79);
            gHere.DrawString("STACK", DefaultFont, DefaultBrush, 30, 260);
            gHere.DrawString("upper:", CodeFont, DefaultBrush, 25, 275);
            gHere.DrawString("lower:", CodeFont, DefaultBrush, 25, 290);
            gHere.DrawString("first:", CodeFont, DefaultBrush, 25, 305);
            gHere.DrawString("last:", CodeFont, DefaultBrush, 25, 320);
        }
        void DrawTemporaryValue(int value)
        {
            // The tmp, line and red variants share one box at (50, 50), so if several appear in a
            // frame only the last drawn stays visible.
            Draw3dRect(50, 50, 24, 24);
            gHere.FillRectangle(YellowBrush, 51, 51, 23, 23);
            gHere.DrawString("tmp: ", CodeFont, DefaultBrush, 20, 53);
            gHere.DrawString(Convert.ToString(value), DefaultFont, DefaultBrush, 52, 55);
        }
        void DrawLineValue(int value)
        {
            Draw3dRect(50, 50, 24, 24);
            gHere.FillRectangle(YellowBrush, 51, 51, 23, 23);
            gHere.DrawString("line: ", CodeFont, DefaultBrush, 16, 53);
            gHere.DrawString(Convert.ToString(value), DefaultFont, DefaultBrush, 52, 55);
        }
        void DrawLineValueRed(int value)
        {
            Draw3dRect(50, 50, 24, 24);
            // Differs from DrawLineValue only in the red fill.
            gHere.FillRectangle(RedBrush, 51, 51, 23, 23);
            gHere.DrawString("line: ", CodeFont, DefaultBrush, 16, 53);
            gHere.DrawString(Convert.ToString(value), DefaultFont, DefaultBrush, 52, 55);
        }
        void DrawTemporaryValueRed(int value)
        {
            Draw3dRect(50, 50, 24, 24);
            gHere.FillRectangle(RedBrush, 51, 51, 23, 23);
            gHere.DrawString("tmp: ", CodeFont, DefaultBrush, 20, 53);
            gHere.DrawString(Convert.ToString(value), DefaultFont, DefaultBrush, 52, 55);
        }
        void DrawWhiteRect(int iLength, int pos)
        {
            // Cell x for index pos in a row of iLength cells is 186 - iLength*25/2 + pos*25, with
            // integer division. E.g. iLength 5 gives 186 - 62, so cell 0 is at x=124 and cell 4 at
            // x=224; cells are 24 wide, leaving a 1-pixel gap.
            gHere.FillRectangle(WhiteBrush, 186-(iLength*25/2)+(pos*25), 140, 24, 24);
        }
        void DrawGreenRect(int iLength, int pos)
        {
            // Fills the main-row slot at y=140 that DrawTable later outlines.
            gHere.FillRectangle(GreenBrush, 186-(iLength*25/2)+(pos*25), 140, 24, 24);
        }
        void DrawGreenRectLower(int iLength, int pos)
        {
            // Same x formula, on the second row at y=220.
            gHere.FillRectangle(GreenBrush, 186 - (iLength * 25 / 2) + (pos * 25), 220, 24, 24);
        }
        void DrawYellowRect(int iLength, int pos)
        {
            // An index just past either end, such as -1 or iLength, is skipped instead of painting
            // outside the row.
            if (pos >= 0 && pos < iLength)//checks if boundaries are in range
                gHere.FillRectangle(YellowBrush, 186-(iLength*25/2)+(pos*25), 140, 24, 24);
        }
        void DrawRedRect(int iLength, int pos)
        {
            if(pos >= 0 && pos < iLength)//checks if boundaries are in range
                gHere.FillRectangle(RedBrush, 186 - (iLength * 25 / 2) + (pos * 25), 140, 24, 24);
        }
        void DrawUpperArrow(int iLength, int pos, int additional, String write)
        {
            // x is the cell edge plus 12, its centre; the shaft runs from y=112 down to 137 with
            // the head at the bottom, just above the cells at y=140, and the label sits at y=95.
            // Unlike DrawLowerArrow, it draws for any index.
            gHere.DrawLine(BlackPen, 198 - (iLength * 25 / 2) + (pos * 25), 112, 198 - (iLength * 25 / 2) + (pos * 25), 137);
            gHere.DrawLine(BlackPen, 198 - (iLength * 25 / 2) + (pos * 25), 137, 193 - (iLength * 25 / 2) + (pos * 25), 127);
            gHere.DrawLine(BlackPen, 198 - (iLength * 25 / 2) + (pos * 25), 137, 203 - (iLength * 25 / 2) + (pos * 25), 127);
            if (additional != 0)
                gHere.DrawString((write + Convert.ToString(additional)), CodeFont, DefaultBrush, 192 - (iLength * 25 / 2) + (pos * 25), 95);
            else
                gHere.DrawString(write, CodeFont, DefaultBrush, 195 - (iLength * 25 / 2) + (pos * 25), 95);
        }
        void DrawUpperArrowDowner(int iLength, int pos, int additional, String write)
        {
            // Same arrow 80 pixels lower (y 192 to 217), pointing down at the second row at y=220.
            gHere.DrawLine(BlackPen, 198 - (iLength * 25 / 2) + (pos * 25), 192, 198 - (iLength * 25 / 2) + (pos * 25), 217);
            gHere.DrawLine(BlackPen, 198 - (iLength * 25 / 2) + (pos * 25), 217, 193 - (iLength * 25 / 2) + (pos * 25), 207);
            gHere.DrawLine(BlackPen, 198 - (iLength * 25 / 2) + (pos * 25), 217, 203 - (iLength * 25 / 2) + (pos * 25), 207);
            if (additional != 0)
                gHere.DrawString((write + Convert.ToString(additional)), CodeFont, DefaultBrush, 192 - (iLength * 25 / 2) + (pos * 25), 175);
            else
                gHere.DrawString(write, CodeFont, DefaultBrush, 195 - (iLength * 25 / 2) + (pos * 25), 175);
        }
        void DrawLowerArrow(int iLength, int pos, int additional, String write)
        {
            // Points up at the main row from below, with the head at y=168 just under the cells
            // (which end at y=164) and the label at y=195; nothing is drawn for an index outside
            // 0..iLength-1.
            if (pos >= 0 && pos < iLength) //checks if it's in range
            {
                gHere.DrawLine(BlackPen, 198 - (iLength * 25 / 2) + (pos * 25), 168, 198 - (iLength * 25 / 2) + (pos * 25), 193);
                gHere.DrawLine(BlackPen, 198 - (iLength * 25 / 2) + (pos * 25), 168, 193 - (iLength * 25 / 2) + (pos * 25), 178);
                gHere.DrawLine(BlackPen, 198 - (iLength * 25 / 2) + (pos * 25), 168, 203 - (iLength * 25 / 2) + (pos * 25), 178);
                if (additional != 0)
                    gHere.DrawString((write + Convert.ToString(additional)), CodeFont, DefaultBrush, 190 - (iLength * 25 / 2) + (pos * 25), 195);
                else
                    gHere.DrawString(write, CodeFont, DefaultBrush, 194 - (iLength * 25 / 2) + (pos * 25), 195);
            }
        }
        void DrawTable(int iLength, int pos)
        {
            // Draws outlines and the values read from aData starting at pos, but paints no fill,
            // so colours laid down earlier stay visible behind the numbers.
            for (int i = 0; i < iLength; i++)
            {
                Draw3dRect(186-(iLength*25/2)+(i*25), 140, 24, 24);
                gHere.DrawString(Convert.ToString(aData.returnValue(pos + i)), DefaultFont, DefaultBrush, 188 - (iLength * 25 / 2) + (i * 25), 145);
            }
        }
        void DrawTempTable(int iLength)
        {
            // Outlines iLength empty cells on the second row at y=220.
            for (int i = 0; i < iLength; i++)
                Draw3dRect(186 - (iLength * 25 / 2) + (i * 25), 220, 24, 24);
        }
        void DrawTempData(int iLength, int pos, int iTotal)
        {
            // Writes iTotal values from aData starting at pos into the first iTotal cells, centred
            // as for a row of iLength cells, so a partly filled temp array leaves its later cells
            // blank.
            for (int i = 0; i < iTotal; i++)
            {
                gHere.DrawString(Convert.ToString(aData.returnValue(pos + i)), DefaultFont, DefaultBrush, 188 - (iLength * 25 / 2) + (i * 25), 225);
            }
        }
        void DrawIndexes(int iLength)
        {
            // Labels each main-row cell with its 0-based index, 5 pixels right of the cell edge.
            for (int i = 0; i < iLength; i++)
                gHere.DrawString(Convert.ToString(i), DefaultFont, DefaultBrush, 191 - (iLength * 25 / 2) + (i * 25), 167);
        }
        /// <summary>
        /// height is added to x and width to y, so Draw3dRect(x, y, 24, 24) outlines a 24-pixel
        /// square. The top and left edges are black and the bottom and right are white, giving a
        /// sunken look.
        /// </summary>
        void Draw3dRect(int x, int y, int height, int width)
        {
            gHere.DrawLine(BlackPen, x, y, x, y+width);
            gHere.DrawLine(BlackPen, x, y, x+height, y);
            gHere.DrawLine(WhitePen, x+height, y+width, x+height, y);
            gHere.DrawLine(WhitePen, x+height, y+width, x, y+width);
        }
    }
}
