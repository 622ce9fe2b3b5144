/*
 * Sorts an integer array with one of six algorithms (insertion, selection, bubble, quick, merge,
 * heap), either in one call through sortNOW or one pseudo-code line per call through stepRun. In
 * stepped mode iNextLine acts as a program counter, and the index, flag and temporary fields carry
 * loop state from call to call. traceStack holds frames that stand in for the recursion of quick,
 * merge and heap sort. After each step, returnComment describes the line about to run and
 * returnGraphicImplement returns aRet, a buffer of tagged drawing records followed by the array
 * length and contents. Both modes save the input in BackupArray or restore it first, and restart
 * puts it back.
 */
using System;
using System.Collections;
using System.Windows.Forms;

/************************************
 * Components of SortTracer class
 * 
 * @member variables:
 * 	DataArray - our array which should be sorted
 * 	state - current state of the sorting
 *  sort - solution type for sorting
 * 	order - way of sorted array
 * @privte variables:
 *  BackupArray - saving DataArray
 *  iNextLine - point on next line number which should be printed
 *  bICounter/bJCounter - variables for passing through all indexes
 * 	iIIndex/iJIndex - semi-indexes for passing of array
 * 	iTmp - temporary varible for saving element
 * 	iLine - variable for saving current index
 * 	iLower/iUpper - variables for saving array limits (min and max)
 *  iSib - variable for use in HeapSort
 *  iDim - wariable for used in HeapSort
 *  
 * 
 * 
 * @public methods:
 * 	returnState() - returns sorting state
 * 	returnSort() - returns sorting type
 * 	returnOrder() - returns order type
 * 	updateSort() - it changes sorting type
 * 	updateOrder() - updating of order
 * 	restart() - restarting sorting process
 * 	returnNextLine() - it returns number of next code line
 * 	sortNOW() - executing a whole sortings
 * 	returnComment() - returns comment on current code line
 * 	stepRun() - sorting by one step
 *  returnGraphicImplement() - returns array for drawing and painting
 * 	minOrMax() - it executes minimum and maximum in correct order
 * 	addHeapSortStackGraphic() - implement heapsort stack in aRet Array
 * 	addMergeSortStackGraphic() - implement mergesort stack in aRet Array
 * 	swapIndexes() - exchange of elements
 * 	addQSortStackGraphic() - implement qsort stack in aRet Array
 * 	
 *  
 * @private methods: 
 *  BuildHeap() - building tree for HeapSort
 * 	heapifyMax() - process of un-looping
 * 	heapifyMin()
 * 	mergeSort() - recursive part of mergeSort()
 * 	merge() - joining two sorted sub-arrays
 * 	quickSort() - recursive quick sort
 * 	Left() - returns left index
 * 	Right() - returns right index
 * 	
 */
namespace Sortiranje
{
	/// <summary>
	/// Every public method works on the same instance fields, so the stepped path depends on call
	/// order: fill DataArray, then call stepRun repeatedly, reading returnNextLine, returnComment
	/// and returnGraphicImplement between calls until returnState reports END. sortNOW and restart
	/// can be called at any point and reset the stepping fields they touch.
	/// </summary>
	internal class SortTracer
	{
		/// <summary>
		/// Sorted in place by both sortNOW and stepRun, and public so the caller can fill it before
		/// a run. Array is the project's own type (modify, returnValue, getLength), not
		/// System.Array.
		/// </summary>
		public Array DataArray;
	/// <summary>
	/// Copy of the input taken at the first run after a restart; null means no run has started
	/// since then. Each later run restores DataArray from it, so sorting again, or switching
	/// algorithm, starts from the same unsorted values.
	/// </summary>
	private Array BackupArray = null;
    private st_states state;		
		/// <summary>
		/// Chooses the branch of every switch in sortNOW, stepRun and returnComment; updateSort
		/// changes it without touching iNextLine or the counters.
		/// </summary>
		private sort_type sort;		
		/// <summary>
		/// Each algorithm flips its comparison on this value, heap sort picks heapifyMax or
		/// heapifyMin by it, and minOrMax shifts drawing tags by it.
		/// </summary>
		private sort_order order;	
		private int iNextLine = 2;	
		private bool bICounter = false, bJCounter = false; 
		/// <summary>
		/// Loop indexes i and j in the three simple sorts; in quick and merge sort they hold the
		/// first and last index of the current sub-range, and heap sort uses iIIndex for its two
		/// outer loops.
		/// </summary>
		private int iIIndex = 0, iJIndex = 0; 
		private int iTmp = 0;		
		/// <summary>
		/// Pivot value in quick sort, the MergeArray write and then read position in merge sort,
		/// and the index of the best of a node and its children in heapify.
		/// </summary>
		private int iLine = 0;		
		/// <summary>
		/// Scanning positions: in quick sort they move toward each other from first+1 and last, in
		/// merge sort they walk the left half from first and the right half from mid+1, and in
		/// heapify they are the left and right child indexes.
		/// </summary>
		private int iLower = 0;		
		private int iUpper = 0;		
		/// <summary>
		/// Frames pushed where the pseudo-code recurses; each frame saves the fields a return needs
		/// plus nextcall, the line to resume at. Stepped quick, merge and heap runs replace this
		/// stack with a new one when they start, so frames left by an abandoned run are dropped.
		/// </summary>
		private Stack traceStack;		
		/// <summary>
		/// Node being sifted down by the stepped heapify; iDim below is the heap size, and children
		/// at or beyond it are ignored. Both are saved in each heap frame.
		/// </summary>
		private int iSib=0;			
		private int iDim=0;			
		/// <summary>
		/// Scratch buffer as long as DataArray; every merge writes it from index 0 and copies the
		/// filled prefix back, so one buffer serves all sub-ranges.
		/// </summary>
		private Array MergeArray;	
		/// <summary>
		/// Drawing buffer of 200 integers rebuilt by each stepRun call. Layout: a record count,
		/// that many records each made of a tag and its operands, then the array length and the
		/// array values. When a step ends the run, the count slot is left out.
		/// </summary>
		private Array aRet;			
		/// <summary>
		/// Starts in INPUT with a ten-element array, insertion sort and ascending order;
		/// BackupArray stays null until the first run.
		/// </summary>
		public SortTracer()
		{
			DataArray = new Array(10);	
			state = st_states.INPUT;	
			sort=sort_type.INSERTION;	
			order= sort_order.ASCENDING;
			// Capacity 15; stepped quick, merge and heap runs replace this stack with a new one of
			// capacity 20.
			traceStack= new Stack(15);	
		}//SortTracer()
		/// <summary>
		/// END is set by sortNOW and by the last stepRun line of each algorithm, and only restart
		/// puts the state back to INPUT.
		/// </summary>
		public st_states returnState()
		{
			return state;
		}//returnState()
		public sort_type returnSort()
		{
			return sort;
		}//returnSort()
		public sort_order returnOrder()
		{
			return order;
		}//returnorder()
		/// <summary>
		/// Only records the choice; BackupArray, iNextLine and the counters stay as they are, and
		/// restart is what clears a stepped run in progress.
		/// </summary>
		public void updateSort(sort_type stNew)
		{
			sort =stNew;
		}//updatesort()
		/// <summary>
		/// Takes effect at the next comparison; comparisons already made in a stepped run are not
		/// redone.
		/// </summary>
		public void updateOrder(sort_order soNew)
		{
			order=soNew;
		}
		/// <summary>
		/// Puts the saved input back and returns every stepping field to its starting value.
		/// traceStack, MergeArray, sort and order are left alone; the stepped algorithms that use
		/// the stack and buffer create them again when they start.
		/// </summary>
		public void restart()
		{	iNextLine=2;

			// If no run has happened since the last restart there is no backup, and DataArray is
			// kept as the caller left it.
			if (BackupArray != null) DataArray.copyArray(BackupArray);
			// Cleared so the next run backs up DataArray afresh, keeping any values the caller
			// stores in between.
			BackupArray = null;
			state = st_states.INPUT;
			bICounter = false;
			bJCounter = false;
			iIIndex = 0;
			iJIndex = 0; 
			iTmp =0;
			iLine = 0;
			iLower =0;
			iUpper = 0;
			iSib=0;
			iDim=0;

		}
		public string returnComment()
		{	

			bool temp;
			//print comment
			//code specialized for every algorithm of sorting
			switch (sort)
			{
				/*INSERTION SORT*/
				#region InsertionSort
				case sort_type.INSERTION: 
					switch(iNextLine)
					{
						case 3: /*datum begin*/
							return "Begining of insertion sort...";
						case 5: /*set zero*/
							return "Initialization of counter and of temporary variable";
						case 6: /*i=1*/
							return "Counter i starts from second array element";
						case 8: /*tmp=data[i],j=i*/
							return "Storing element data["+Convert.ToString(iIIndex)+"] and search for his leftmost position";
						case 9: /*while j>0*/
							return "Searching place for element " +Convert.ToString(iTmp)+" on left";
						case 11: /*ascending/descending cond*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Cheking condition: "+Convert.ToString(iTmp)+"<"+Convert.ToString(DataArray.returnValue(iJIndex-1));
							else
								return "Cheking condition: "+Convert.ToString(iTmp)+">"+Convert.ToString(DataArray.returnValue(iJIndex-1));
						case 12: /*tmp found place*/
							return "We found place for "+Convert.ToString(iTmp)+ " on position "+Convert.ToString(iJIndex);
						case 13: /*shuffle elements*/
							return "Shifting elements...";
						case 14: /*j=j-1*/
							return "Finished with index j:"+Convert.ToString(iJIndex);
						case 15: /*data[j]=tmp*/
							return "Found place for element tmp: "+Convert.ToString(iTmp);
						case 16:  /*i=i++*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Left from index i:"+Convert.ToString(iIIndex)+"elements are sorted in ascending order";
							else
								return "Left from index i:"+Convert.ToString(iIIndex)+"elements are sorted in descending order";
						case 17: /*data[] sorted*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Array data[] is sorted in ascending order";
							else
								return "Array data[] is sorted in descending order";
					}
					// A line with no case leaves the inner switch and falls through to the empty
					// string at the end.
					break;
				/*END INSERTION SORT*/
				#endregion
				/*SELECTION SORT*/
				#region SelectionSort
				case sort_type.SELECTION:
					switch(iNextLine)
					{
						case 3: /*datum begin*/
							return "Begining of selection sort...";
						case 5: /*set zero*/
							return "Initialization of counter and of temporary variable";
						case 6: /*i=1*/
							return "Counter i starts from first element to semi-final array element";
						case 7: /*ascending/descending*/
							temp =(order == sort_order.ASCENDING);
							// Selection keeps the running best at data[i] by swapping as soon as a
							// better j is seen, so the text reads the scan as a minimum or maximum
							// search.
							if (temp)
								return "Searching for minimum, from right side of element j:"+Convert.ToString(iIIndex);
							else
								return "Searching for maximum, from right side of element j:"+Convert.ToString(iIIndex);
						case 9: //min/max cond
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Checking condition: "+Convert.ToString(DataArray.returnValue(iJIndex))+"<"+Convert.ToString(DataArray.returnValue(iIIndex));
							else
								return "Checking condition: "+Convert.ToString(DataArray.returnValue(iJIndex))+">"+Convert.ToString(DataArray.returnValue(iIIndex));
						case 11: /*swaping tmp*/
						case 12: /*swaping*/
						case 13:
							return "Swaping places with data["+Convert.ToString(iIIndex)+"] and data["+Convert.ToString(iJIndex)+"]";
						case 15: /*j next element*/
							if (bJCounter) return "Checking next element...";
							temp =(order == sort_order.ASCENDING);
								if (temp)
									return "Left from data["+Convert.ToString(iIIndex)+"] array is sorted in ascending order";
								else
									return "Left from data["+Convert.ToString(iIIndex)+"] array is sorted in descending order";
						case 16: /*array comment*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Array data[] is sorted in ascending order";
							else
								return "Array data[] is sorted in descending order";
					}
					break;
						/*END SELECTION SORT*/
				#endregion
						/*BUBBLE SORT*/
				#region BubbleSort
				case sort_type.BUBBLE:
					switch(iNextLine)
					{
						case 3: /*datum begin*/
							return "Begining of bubble sort...";
						case 5: /*set zero*/
							return "Initialization of counter and of temporary variable";
						case 6: /*i=1*/
							// The outer loop runs length-1 passes; for 5 elements this prints 4.
							return "Repeating "+Convert.ToString(DataArray.getLength()-1)+" times";
						case 7: /*j=length-1*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "On position data["+Convert.ToString(iIIndex)+"] smallest element should 'rise'";
							else
								return "On position data["+Convert.ToString(iIIndex)+"] biggest element should 'rise'";
						case 9: //min/max cond
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Checking condition: "+Convert.ToString(DataArray.returnValue(iJIndex))+"<"+Convert.ToString(DataArray.returnValue(iJIndex-1));
							else
								return "Checking condition: "+Convert.ToString(DataArray.returnValue(iJIndex))+">"+Convert.ToString(DataArray.returnValue(iJIndex-1));
						case 11: /*swaping tmp*/
						case 12: /*swaping*/
						case 13:
							return "Swaping data["+Convert.ToString(iJIndex)+"] with data["+Convert.ToString(iJIndex-1)+"]";
						case 15: /*j next element*/
							if (bJCounter) return "Checking next element...";
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Left from data["+Convert.ToString(iIIndex)+"] array is sorted in ascending order";
							else
								return "Left from data["+Convert.ToString(iIIndex)+"] array is sorted in descending order";
						case 16: /*array comment*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Array data[] is sorted in ascending order";
							else
								return "Array data[] is sorted in descending order";
					}
					break;
							/*END BUBBLE SORT*/
				#endregion

							/*BEGIN QUICK SORT*/
				#region QuickSort
				case sort_type.QUICK:
					switch(iNextLine)
					{
						case 3: /*first comment*/
							return "Begining of quick sort...";
						case 5: /*n>=2*/
							return "Algorithm doesn't work with dimensions less then 2";
						case 6:/*n<2*/ 
							return "Dimensions are less then 2 and array can't be sorted";
						case 7: /*n>=2*/
							return "Array can be sorted";
						case 8: /*quit*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Array data[] is sorted in ascending order";
							else
								return "Array data[] is sorted in descending order";
						case 10: /*section split*/
							return "We will split this sub-array based on first sub-array element";
						case 12: /*limits initialization*/
							return "Initialization of array margins";
						case 13: /*Lower=first,Upper=first+1*/
							return "First element is margin for sub-rray sorting";
						case 14: /*!=last+1*/
							return "Repeat while lower and upper are in right order";
						case 16: /*shiftLower down*/
							return "Shifting lower to margin  "+Convert.ToString(iLine);
						case 17: /*shiftLower up*/
							return "Shifting lower upwards";
						case 18: /*shiftUpper down*/
							return "Shifting upper to margin "+Convert.ToString(iLine);
						case 19: /*shift Upper up*/
							return "Shifting upper downwards";
						case 20: /*lower<upper*/
							return "Are lower and upper in order";
						case 21: /*lower<Upper, change them*/
							return "Lower and upper elements are swaped";
						case 23: /*raise lower*/
							return "Just raising lower";
						case 24: /*lower=limit*/
							return "Should sub-array be checked again?";
						case 25: /*limits*/
							return "Setting boundaries on its place";
						case 26: /*change limits*/
							return "Can sub-array be splitted on shorter array?";
						case 27: /*Quicksort(first,lower-1)*/
							return "Sorting sub-array recursivly";
						case 28: /*change limits*/
							return "Can sub-array be splitted on shorter array?";
						case 29: /*Quicksort(Upper+1,last)*/
							return "Sorting sub-array recursivly";
						case 30: /*finish*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Sub-array is sorted in ascending order";
							else
								return "Sub-array is sorted in descending order";
					}
					break;
							/*END QUICK SORT*/
				#endregion

				/*BEGIN MERGE SORT*/
				#region MergeSort
				case sort_type.MERGE: 
					switch(iNextLine)
					{
						case 3: /*begin of merge sort*/
							return "Begining of merge sort...";
						case 5: /*n=length*/
							return "Creating temporary array";
						case 6: /*start merge sort*/ 
							return "Now start merge sort";
						// Merge lines: 5 to 7 set up and finish, 8 to 17 are the mergeSort body,
						// 18 to 35 the merge body.
						case 7: /*kraj heaping*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Array data[] is sorted in ascending order";
							else
								return "Array data[] is sorted in descending order";
						case 8: /*just entered function*/
							return "Sub-array is splitted on two identical sub-arrays";
						case 10: /*checking if (first<last)*/
							return "Can sub=array be splitted on two parts?";
						case 12: /*Mid=(start+end)/2*/
							return "Estiamting half of sub-array";
						case 13: /*mergeSort(first<last)*/
							return "Splitting sub-array on one half";
						case 14: /*mergeSort(mid+1,last)*/
							return "Splitting sub-array on other half";
						case 15: /*merge(first<last)*/
							return "Sorting these halves";
						case 16: /*procedure end*/
							return "Sub-array is sorted";
						case 17: /*return back in main procedure*/
							return "Exiting Mergesort function";
						case 18: /*begin merge*/
							return "Begining to join two sub-arrays";
						case 20: /*Mid=(start+end)/2*/
							return "Estiamting half of sub-array";
						case 21: /*index initialization*/
							return "Initializing needed indexes";
						case 22: /*end conditions, condition check*/
							return "Sorting 2 already sorted sub-arrays";
						case 24: /*if (temp_array[start]<temp_array[x+1])..*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Is condition satisfied "+Convert.ToString(DataArray.returnValue(iLower))+"<"+Convert.ToString(DataArray.returnValue(iUpper));
							else
								return "Is condition satisfied "+Convert.ToString(DataArray.returnValue(iLower))+">"+Convert.ToString(DataArray.returnValue(iUpper));
						case 25: /*attach first element*/
							return "Putting element "+Convert.ToString(DataArray.returnValue(iLower))+" in temporary array";
						case 27: /*attach second element*/
							return "Putting element "+Convert.ToString(DataArray.returnValue(iUpper))+" in temporary array";
						case 28: /*temp[x]=element*/
							return "Temporary array is changed";
						case 29: /*while (start<mid) */
							return "Copying rest of sub-array";
						case 30: /*temp[x]=...*/
							return "Copying rest of sub-array";
						case 31: /*while (end<last)*/
							return "Copying rest of sub-array";
						case 32: /*temp[x]=...*/
							return "Copying rest of sub-array";
						case 33: /*for i<last temp_array*/
							return "Returning sorted sub-array in main array";
						case 34: /*temp_array[i]=temp[i]*/
							return "Copying of elements...";
						case 35: /*go back*/
							return "Exiting merge function";
					}
					break;
				/*END MERGE SORT*/
				#endregion

				/*BEGIN HEAP SORT*/
				#region HeapSORT
				case sort_type.HEAP:
					switch(iNextLine) 
					{
						case 3: /*begin of heapsort*/
							return "Begining heap sort...";
						case 5: /*building a max heap*/
							return "Creating heaps";
						case 6: /*going trough every element*/
							return "Going through every element of array";
						case 8: /*taking root*/
							return "root will temporarly be i-th element";
						case 9: /*recalling heapify*/
							return "Calling Heapify";
						case 10: /*change root*/
							return "i-th element is in his place";
						case 11: /*building done*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Array data[] is sorted in ascending order";
							else
								return "Array data[] is sorted in descending order";
						case 12: /*prepared for swaping*/
							return "Now we have heaps";
						case 14: /*building max heap*/
							return "Starting from half of array";
						case 15: /*execuatine heapify*/
							return "Calling Heapify";
						case 16: /*heaps built*/
							// Ascending builds a max heap with heapifyMax so the largest value can
							// be moved to the end; descending builds a min heap.
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "Sorted as max heap structure";
							else
								return "Sorted as min heap structure";
						case 17: /*heapify*/
							return "Begins Heapify...";
						case 19: /*three isibs*/
							// iSib is the node the current heapify call works on.
							return "Getting left and right child of node data["+Convert.ToString(iSib)+"]";
						case 20: /*checking left with largest*/
							return "Are elemnts in right order?";
						case 21: /*if left larger then largest*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "maximum element is now left child";
							else
								return "minimum element is now left child";
						case 22: /*checking right with largest*/
							return "Are elements in right order?";
						case 23: /*if right larger then largest*/
							temp =(order == sort_order.ASCENDING);
							if (temp)
								return "maximum element is now right child";
							else
								return "minimum element is now right child";
						case 24: /*checking should heap go down*/
							return "Should heap be changed?";
						case 26: /*case swap*/
							return "Executing element swap";
						case 27: /*call heapify*/
							return "Call Heapify";
						case 28: /*end of heapify recursive*/
							return "Exiting Heapify";
						case 29: /*end*/
							return "Exiting Heapify";
					}	
					break;
				/*END HEAP SORT*/
				#endregion
			}

			// Reached for line numbers with no text and for a sort value no case handles.
			return "";
		}//returnComment()
		/// <summary>
		/// Line stepRun will execute next; 2 before a stepped run starts and after restart or
		/// sortNOW.
		/// </summary>
		public int returnNextLine()
		{ return iNextLine; }
		/// <summary>
		/// Runs the chosen algorithm to completion on DataArray without filling aRet, then marks
		/// the state END so returnGraphicImplement draws the plain array. Quick, merge and heap
		/// sort use the recursive helpers below, which share DataArray and MergeArray with the
		/// stepped path. The local iTmp hides the field of the same name, so the stepped temporary
		/// is left as it was.
		/// </summary>
		public void sortNOW()
		{int iTmp, i,j;
			bool condition; // in memory of insertion sort, and just for better looking

			// Same backup rule as a stepped run: restore the saved input when there is one,
			// otherwise save the current values first.
			if (BackupArray != null) DataArray.copyArray(BackupArray);
			else BackupArray = new Array(DataArray);
			// A stepped run that was under way is dropped, so the next step starts again at line 2.
			iNextLine = 2; bICounter = false; bJCounter = false;

			//selects sorting type
			switch (sort)
			{
				/* Insertion sorting */
				#region InsertionSort

				case sort_type.INSERTION:
					// Insertion sort: each element from index 1 is lifted into iTmp, and larger
					// (or smaller) values on its left move one place right until its slot is
					// found.
					for (i=1;i<DataArray.getLength();i++)
					{
						iTmp = DataArray.returnValue(i);
						for (j=i;j>0; j--)
						{
							// The inner loop stops at the first left neighbour not greater than
							// iTmp (ascending), so equal values keep their input order.
							if (order==sort_order.ASCENDING)
								condition=(iTmp>=DataArray.returnValue(j-1));
							else
								condition=(iTmp<=DataArray.returnValue(j-1));

							// On break j is the slot; if the loop runs out, j is 0. Example [5,3]:
							// i=1, iTmp=3, 3>=5 fails, 5 shifts to index 1, j becomes 0 and 3
							// lands at index 0.
							if (condition) break;
							DataArray.modify(DataArray.returnValue(j-1),j);
						}
						DataArray.modify(iTmp,j);
					}//for i
					break;
				#endregion
						//end of insertion sorting
				
				/* Selection sorting */
				#region SelectionSort
				case sort_type.SELECTION:
					// Each pass swaps data[i] with any later element that beats it, so after the
					// inner loop data[i] holds the minimum (or maximum) of i..n-1. Example
					// [3,1,2]: pass 0 swaps 3 and 1 giving [1,3,2], pass 1 swaps 3 and 2 giving
					// [1,2,3].
					for (i=0;i<DataArray.getLength()-1;i++)
						for (j=i+1;j<DataArray.getLength();j++)
						{
							if (order == sort_order.ASCENDING)
								condition = (DataArray.returnValue(j)<DataArray.returnValue(i));
							else
								condition = (DataArray.returnValue(j)>DataArray.returnValue(i));
							if (condition)
							{
								iTmp = DataArray.returnValue(i);
								DataArray.modify(DataArray.returnValue(j),i);
								DataArray.modify(iTmp,j);
							}
						}
					break;
					#endregion
						//end of selection sorting
				
				/* Bubble sorting */
				#region BubbleSort
				case sort_type.BUBBLE: 
					// For each i, j walks down from the last index to i+1 swapping out-of-order
					// neighbours, so the smallest (or largest) remaining value ends at index i.
					// The stepped path uses the same bounds.
					for (i=0;i<DataArray.getLength()-1;i++)
						for(j=DataArray.getLength()-1;j>i;j--)
						{
							if (order==sort_order.ASCENDING)
								condition = (DataArray.returnValue(j)<DataArray.returnValue(j-1));
							else
								condition = (DataArray.returnValue(j)>DataArray.returnValue(j-1));
							if (condition)
							{	
								iTmp=DataArray.returnValue(j);
								DataArray.modify(DataArray.returnValue(j-1),j);
								DataArray.modify(iTmp,j-1);
							}
						}//for
					break;
				#endregion
						//end of bubble sorting
				
				/* Quick sort */
				#region QuickSort
				case sort_type.QUICK:
					//checking dimension of array
					if (DataArray.getLength()>=2)
						quickSort(0,DataArray.getLength()-1);
					break;
					#endregion
						//end of quick sorting

				/* Merge sort */
				#region MergeSort
					case sort_type.MERGE:
					// Sized to the whole array because merge always writes from index 0, whatever
					// sub-range it merges.
					MergeArray  = new Array(DataArray.getLength());
					// With an empty array the call is mergeSort(0,-1), which does nothing because
					// first<last fails.
					mergeSort(0,DataArray.getLength()-1);
					break;
					#endregion
						//end of merge sort

				/* Heap sort */
				#region HeapSort
				case sort_type.HEAP:
				// Build phase: a max heap for ascending, a min heap for descending, so the root
				// holds the value that belongs at the end.
				BuildHeap(DataArray.getLength());
				// Extraction: move the root to index i, then sift the new root down within the
				// first i elements so placed values stay out of the heap. Example [1,3,2]
				// ascending: building gives [3,2,1], swapping root and index 2 gives [1,2,3],
				// sifting within two elements gives [2,1,3], and the last swap gives [1,2,3].
				for (i=DataArray.getLength()-1; i>0; i--)
					{	swapIndexes(0,i);
						if (order == sort_order.ASCENDING) //check asc or desc order
							heapifyMax(0,i);
						else
							heapifyMin(0,i);
					}//for
					break;
				#endregion
						//end of heap sort
			}//switch

			// Set after the switch, so a sort value no case handles still ends in END with the
			// restored array.
			state = st_states.END;
		}//sortNow()
		/// <summary>
		/// Sifts down every node from dim/2 back to 0, so each node's subtrees are heaps by the
		/// time the node itself is processed.
		/// </summary>
		private void BuildHeap(int dim)
		{int node = dim /2;
			while (node >= 0)
			{
				if (order == sort_order.ASCENDING) //check asc or desc order
					heapifyMax(node,dim); 
				else
					heapifyMin(node,dim);

				node--;
			}
		}
		/// <summary>
		/// Picks the largest of sib and its children that lie below dim, swaps it into sib and
		/// continues from that child's position, so the value moves down until both children are
		/// smaller or outside the heap. Recursion depth grows with the height of the tree.
		/// </summary>
		private void heapifyMax(int sib, int dim)
		{
			int lt = Left(sib), rt = Right(sib);
			int temp_largest = sib;

			// The lt<dim test comes first, so positions past the heap end, including values
			// already placed by the extraction loop, are never compared.
			if ((lt<dim)&&(DataArray.returnValue(lt)>DataArray.returnValue(sib)))
				temp_largest =lt;
			// The right child is compared with the winner so far, so with children 7 and 9 under 5
			// the index of 9 wins.
			if ((rt<dim)&&(DataArray.returnValue(rt)>DataArray.returnValue(temp_largest)))
				temp_largest =rt;

			// No swap means the subtree is already a heap and the recursion stops.
			if (temp_largest != sib) //largest element differs from root, implement swap and call recursive procedure
			{	swapIndexes(temp_largest,sib);        
				heapifyMax(temp_largest,dim);
			}
		}
		/// <summary>
		/// Mirror of heapifyMax with the comparisons reversed, used for descending order so the
		/// smallest value reaches the root.
		/// </summary>
		private void heapifyMin(int sib, int dim)
		{
			int lt = Left(sib), rt = Right(sib);
			int temp_smallest = sib;

			if ((lt<dim)&&(DataArray.returnValue(lt)<DataArray.returnValue(sib)))
				temp_smallest =lt;
			if ((rt<dim)&&(DataArray.returnValue(rt)<DataArray.returnValue(temp_smallest)))
				temp_smallest =rt;

			if (temp_smallest != sib)//smallest element differs from root, implement swap and call recursive procedure
			{
				swapIndexes(temp_smallest,sib);            
				heapifyMin(temp_smallest,dim);
			}
		}
		/// <summary>
		/// Splits first..last at mid, sorts each half by recursion and merges them; a range of one
		/// element (first equal to last) is already sorted.
		/// </summary>
		private void mergeSort(int first, int last)
		{int mid;
			
			if (first<last) //checking first<last
			{
				// Integer division puts the extra element in the left half: (0,4) gives mid 2,
				// halves 0..2 and 3..4.
				mid =(first+last)/2;//Mid=(start+end)/2
				mergeSort(first,mid); //mergesort(first, mid)
				mergeSort(mid+1,last); //mergesort(mid+1,last)
				merge(first,last);//merge whole array
			}
		}
		/// <summary>
		/// Merges the sorted runs first..mid and mid+1..last into MergeArray from index 0, then
		/// copies the filled part back over first..last. mid is computed with the same formula
		/// mergeSort used, so the split matches.
		/// </summary>
		private void merge(int first, int last)
		{int mid ,j=0,i;
		// j=0 just for indexing
		int l =first;	//l=first=start for merging of first array part
		// k starts at mid+1, the first index of the right run.
		int k = ((((first+last)/2))+1); //second part of array is k=mid+1=merge(mid+1,last) procedudre 
			
			mid = (first+last)/2;//mid=(last+first)/2
			
			//while ((start<=mid) and (mid+1<=end))
			while ((l<=mid) && (k<=last))
				if(((order==sort_order.ASCENDING)&&(DataArray.returnValue(l)<DataArray.returnValue(k))) || ((order == sort_order.DESCENDING)&&(DataArray.returnValue(l)>DataArray.returnValue(k)))) //checking condition asc, if it is true..
				{
					// The left value goes first only on a strict less (ascending) or greater
					// (descending); on a tie the right value is taken first. Example: left [2,5]
					// and right [1,4] give 1, 2, 4, then the leftover 5 from the loops below.
					MergeArray.modify(DataArray.returnValue(l++),j++);//temp[x]=element
					//setting start index next in right order, adittionaly setting temp[x] indexes
				}
				else
				{
					MergeArray.modify(DataArray.returnValue(k++),j++);//temp[x]=element
					//setting end index next in right order
				}//if

			//insert rest of array
			//while (start<=mid)
			while (l<=mid)
				MergeArray.modify(DataArray.returnValue(l++),j++);
			
			//while (end<=last)
			while (k<=last)
				MergeArray.modify(DataArray.returnValue(k++),j++);

			//return temp in array for sorting further
            j=0;
			// j restarts at 0 because MergeArray was filled from 0, while l walks the original
			// range, so MergeArray[0] goes to data[first].
			l= first; //resetting index start=first
			while (l<= last)
			{
				DataArray.modify(MergeArray.returnValue(j),l);
				j++;
				l++;
			}//while
		}
		/// <summary>
		/// Partitions first..last around key = data[first]: l scans right from first+1 over smaller
		/// values, k scans left from last over larger ones, out-of-place pairs are swapped, and
		/// finally the pivot is swapped into k. Example [3,1,4,2]: l stops at 4, k at 2, they swap
		/// to [3,1,2,4], then the pivot goes to index 2 giving [2,1,3,4].
		/// </summary>
		private void quickSort(int first, int last)
		{int l = first+1;	//resetting indexes, l=first+1, k=last
		int k= last;
		int key= DataArray.returnValue(first); //pivot element
			//while (l<=k)
			while(l<=k)
			{
				// The l<last and k>first bounds stop both scans at the ends of the range when
				// every value lies on one side of the pivot.
				if (order==sort_order.ASCENDING)
				{while (DataArray.returnValue(l)<key && (l<last))
					 l++;	//shifting lower to right
				 while (key<DataArray.returnValue(k)&&(k>first))
					 k--; //shifting upper to left
				}
				else
				{while (DataArray.returnValue(l)>key && (l<last))
					l++;	//shifting lower to right
				 while (key>DataArray.returnValue(k)&&(k>first))
					k--; //shifting upper to left
				}

				// When the scans have not crossed, the pair is swapped and both move on; otherwise
				// only l moves, which ends the loop because l then exceeds k.
				if (l<k) //changing lower and upper
					swapIndexes(l++,k--);
				else //just shifting lower
					l++;
			}
			//Lower=limit
			//lijevi i desni podpolje skupa moraju se
			//posebno sortirati
			swapIndexes(first,k);
			// After the swap the pivot sits at k for good. Each side is recursed into only if it
			// has at least two elements: first<k-1 means the range first..k-1 holds two or more.
			if (first<(k-1))
				quickSort(first,k-1);//splitting lower part of array
			if ((k+1)<last)
				quickSort(k+1,last);//splitting upper part of array
			}
		/// <summary>
		/// Executes one pseudo-code line of the chosen algorithm: the case for iNextLine does that
		/// line's work on DataArray, sets iNextLine to the following line and writes drawing
		/// records into a fresh aRet. Loops are emulated with the flag and index fields, recursive
		/// calls with traceStack frames. Every call ends by adding the array length and values to
		/// aRet.
		/// </summary>
		public void stepRun()
		{
			// Next free slot in aRet; records are written with counter++, so after a case it
			// equals the number of slots used.
			int counter = 0;
			// A new buffer each call, so records from the previous step never linger; its 200
			// slots hold the records, any stack dump and the array.
			aRet = new Array (200);
			bool condition;
			int temp, temp2;
			// Frame objects for the three emulated recursions; each algorithm uses only one kind.
			QSortStack stack;
			MergeSortStack mergeSt;
			HeapSortStack heapSt;

			switch (sort)
			{
				/*******Insertion sort********/
				#region InsertionSort
				case sort_type.INSERTION:
					switch (iNextLine) 
					{
						// Line 2 starts a stepped run. The input is copied so that restart can
						// undo it; after an earlier run it is first restored, as in sortNOW.
						case 2: /*datum(2) data array*/
							// DRAW1 makes returnGraphicImplement return this method's buffer
							// rather than rebuilding one from the array.
							state = st_states.DRAW1;
							iNextLine ++;
							if (BackupArray != null) DataArray.copyArray(BackupArray); else BackupArray = new Array(DataArray);
							break;
						case 3: /*first comment*/
						case 5: /*int j,tmp*/
							iNextLine++;
							if (iNextLine == 4) iNextLine++;
							break;
						case 6:/*for i=1; i<Length; i++*/
							if (!bICounter)
							{
								bICounter = true;
								iIIndex=1;
							}
							else iIIndex++;
							// Record count 1 and one record of tag, array length and index i; with
							// n=4 and i=1 the slots are 1, 1, 4, 1.
							if (iIIndex<DataArray.getLength())
							{
								iNextLine=8;
								aRet.modify(1,counter++);
								aRet.modify(1,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
							}
							else
							{
								bICounter = false;
								iNextLine =17;
								aRet.modify(0,counter++);
							}
							break;
						// Lifts data[i] into iTmp; the next line starts j at i. The record with
						// tag 11 carries the held value itself rather than an index.
						case 8: /*tmp=data[i]; j=i;*/
							iTmp=DataArray.returnValue(iIIndex);
							aRet.modify(2,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(11,counter++);
							aRet.modify(iTmp,counter++);
						iNextLine = 9;
							break;
						case 9: /*for j=i; ;j--*/
							if (!bJCounter)
							{
								bJCounter = true;
								iJIndex =  iIIndex;
							}
							else iJIndex--;
							// Both branches end with the same i record written after the if, which
							// their leading counts of 4 and 2 already include.
							if (iJIndex > 0)
							{
								iNextLine = 11;
								aRet.modify(4,counter++);
								aRet.modify(8,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iJIndex,counter++);
								aRet.modify(10,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iJIndex-1,counter++);
								aRet.modify(-1,counter++);
								aRet.modify(12,counter++);
								aRet.modify(iTmp,counter++);
						
							}
							else
							{
								bJCounter = false;
								iNextLine = 15;
								aRet.modify(2,counter++);
								aRet.modify(11,counter++);
								aRet.modify(iTmp,counter++);
							}
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							break;
						case 11: /*if, asc|desc*/
							if (order==sort_order.ASCENDING)
							{
								if (iTmp < DataArray.returnValue(iJIndex-1)) //ako je ascending
									iNextLine = 13;
								else
									iNextLine = 12;
							}
							else
							{
								if (iTmp > DataArray.returnValue(iJIndex-1)) //ako je silazno
									iNextLine = 13;
								else
									iNextLine = 12;
							}
							// The found-slot branch writes a count of 3, the shift branch a count
							// of 4 with an extra record for index j-1.
							if (iNextLine == 12) aRet.modify (3, counter ++); else
							{
								aRet.modify(4,counter++);
								aRet.modify(9,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iJIndex-1,counter++);
								aRet.modify(-1,counter++);
							}
							aRet.modify(11,counter++);
							aRet.modify(iTmp,counter++);
							aRet.modify(8,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);

							break;
						case 12:	/* pronasao sa j*/
							bJCounter = false;
							iNextLine = 15;
							aRet.modify (3, counter ++);
							aRet.modify (11, counter ++);
							aRet.modify(iTmp, counter ++);
							aRet.modify(8,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);

							break;
						// Shift one place right: data[j] takes data[j-1]; iTmp still holds the
						// lifted value, so nothing is lost.
						case 13: /*data[j+1] = data [j]*/
							DataArray.modify(DataArray.returnValue (iJIndex-1), iJIndex);
							iNextLine = 14;
							aRet.modify (3, counter ++);
							aRet.modify (11, counter ++);
							aRet.modify(iTmp, counter ++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(6,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
						
							break;
						case 14:  /*j--*/
							iNextLine = 9;
							aRet.modify (3, counter ++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(8,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify (11, counter ++);
							aRet.modify(iTmp, counter ++);
							break;
						// Writes iTmp into its slot. Trace [5,3]: after one shift j is 0, so 3
						// goes to index 0 and the array is [3,5].
						case 15: /*tmp=data[j]*/
							DataArray.modify (iTmp, iJIndex);
							iNextLine = 16;
							aRet.modify(2,counter++);
							aRet.modify(6,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							break;
						// Back to the loop head, which increments i because bICounter is still
						// true.
						case 16: /*i++*/ 
							iNextLine = 6;
							aRet.modify(1,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							break;

						// Final line: END makes returnGraphicImplement rebuild its buffer from the
						// array; further calls land here again and leave the array as it is.
						case 17: /*data sorted*/
							state = st_states.END;
							break;
					}
					break;
				#endregion
						/*kraj insertion sorta*/

				/*******Selection sort********/
				#region SelectionSort
				case sort_type.SELECTION:
					// Line table: 6 outer loop, 7 inner loop, 9 compare, 11 to 13 swap through
					// iTmp, 15 loop continue, 16 done.
					switch (iNextLine) 
					{
						case 2: /*datum(2) data array*/
							state = st_states.DRAW1;
							iNextLine ++;
							if (BackupArray != null) DataArray.copyArray(BackupArray); else BackupArray = new Array(DataArray);
							break;
						case 3: /*first comment*/
						case 5: /*int j,tmp*/
							iNextLine++;
							if (iNextLine == 4) iNextLine++;
							break;
						// i starts at 0 and runs while i < n-1; the last element needs no pass of
						// its own.
						case 6:/*for i=1; i<Length; i++*/
							if (!bICounter)
							{
								bICounter = true;
								iIIndex=0;
							}
							else iIIndex++;
							if (iIIndex<DataArray.getLength()-1)
							{
								iNextLine=7;
								aRet.modify(1,counter++);
								aRet.modify(1,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
							}
							else
							{
								bICounter = false;
								iNextLine =16;
								aRet.modify(0,counter++);
							}
							break;
						// j starts at i+1 on a fresh pass, because the flag was cleared when the
						// previous pass ended.
						case 7: /*for j=i+1;j<length;j++*/
							if (!bJCounter)
							{
								bJCounter =true;
								iJIndex = iIIndex+1;
							}
							else iJIndex++;
							if (iJIndex < DataArray.getLength())
							{
								iNextLine =9;
								aRet.modify(2,counter++);
								aRet.modify(3,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(16,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iJIndex,counter++);
							}
							else
							{
								bJCounter = false;
								iNextLine = 15;
								aRet.modify(1,counter++);
								aRet.modify(1,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
							}
							break;
						case 9: /*if (asc/dsc (j)<(i))*/
							if (order == sort_order.ASCENDING)
							{
								if (DataArray.returnValue(iJIndex) < DataArray.returnValue(iIIndex))
									iNextLine = 11;
								else 
									iNextLine = 15;
							}
							else 
							{if (DataArray.returnValue(iJIndex) > DataArray.returnValue(iIIndex))
									iNextLine = 11;
								else 
									iNextLine = 15;
							}
							aRet.modify(2,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(8,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							break;
						// Swap step one of three: save data[i] so the next line can overwrite it.
						case 11: /*tmp=data[i]*/
							iTmp=DataArray.returnValue(iIIndex);
							iNextLine = 12;
							aRet.modify(3,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(8,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(11,counter++);
							aRet.modify(iTmp,counter++);
							break;
						// data[i] takes the better value; the old one survives in iTmp.
						case 12: /*data[i]=data[j]*/
							DataArray.modify(DataArray.returnValue(iJIndex),iIIndex);
							iNextLine = 13;
							aRet.modify(3,counter++);
							aRet.modify(2,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(8,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(11,counter++);
							aRet.modify(iTmp,counter++);
							break;
						// Completes the swap by storing the saved value at j.
						case 13: /*data[j]=data[i]*/
							DataArray.modify(iTmp,iJIndex);
							iNextLine = 15;
							aRet.modify(3,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(6,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(11,counter++);
							aRet.modify(iTmp,counter++);
							break;
						case 15: /*j++,i++*/
							if (bJCounter) 
							{
								iNextLine = 7;
								aRet.modify(2,counter++);
								aRet.modify(8,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iJIndex,counter++);
							}
							else 
							{
								iNextLine = 6;
								aRet.modify(1,counter++);
							}
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							break;
						case 16: /*data sorted*/
							state = st_states.END;
							break;
						

					}
					break;
				#endregion
						//kraj selection sorta

				/********bubble sort*********/
				#region BubbleSort
				case sort_type.BUBBLE:
					// Same line numbers and flag use as selection sort; only the loop bounds and
					// the compared pair differ.
					switch (iNextLine) 
					{
						case 2:/*datum(2) data array*/
							state = st_states.DRAW1;
							iNextLine ++;
							if (BackupArray != null) DataArray.copyArray(BackupArray); else BackupArray = new Array(DataArray);
							break;
						case 3:/*first comment*/
						case 5: /*int j,tmp*/
							iNextLine++;
							if (iNextLine == 4) iNextLine++;
							break;
						// n-1 passes; with n=1 the test 0<0 fails at once and the run ends.
						case 6:/*for i=1; i<Length; i++*/
							if (!bICounter)
							{
								bICounter = true;
								iIIndex=0;
							}
							else iIIndex++;
							if (iIIndex<DataArray.getLength()-1)
							{
								iNextLine=7;
								aRet.modify(1,counter++);
								aRet.modify(1,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
							}
							else
							{
								bICounter = false;
								iNextLine = 16;
								aRet.modify(0,counter++);
							}
							break;
						// j starts at n-1 and moves down; the pass stops when j reaches i, since
						// positions before i are already settled.
						case 7: /*j=n-1*/
							if (!bJCounter)
							{
								bJCounter = true;
								iJIndex =  DataArray.getLength()-1;
							}
							else iJIndex--;
							if (iJIndex > iIIndex)
							{
								iNextLine = 9;
								aRet.modify(3,counter++);
								aRet.modify(1,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(16,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iJIndex,counter++);
								aRet.modify(10,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iJIndex-1,counter++);
								aRet.modify(-1,counter++);
						
							}
							else
							{
								bJCounter = false;
								iNextLine = 15;
								aRet.modify(1,counter++);
								aRet.modify(1,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
							}
							break;
						// Neighbours j-1 and j are compared; a swap moves the smaller (ascending)
						// value one step toward index i.
						case 9: /*if (asc/dsc, (j)<(j-1)*/
							if (order == sort_order.ASCENDING)
							{
								if (DataArray.returnValue(iJIndex) < DataArray.returnValue(iJIndex-1)) //ako je ascending
									iNextLine = 11;
								else
									iNextLine = 15;
							}
							else
							{
								if (DataArray.returnValue(iJIndex) > DataArray.returnValue(iJIndex-1)) //ako je silazno
									iNextLine = 11;
								else
									iNextLine = 15;
							}
							aRet.modify(3,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(8,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(9,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex-1,counter++);
							aRet.modify(-1,counter++);
							break;
						// Three-step swap through iTmp: save data[j], copy data[j-1] up, then
						// store iTmp at j-1.
						case 11: /*tmp=data[j]*/
							iTmp=DataArray.returnValue(iJIndex);
							iNextLine = 12;
							aRet.modify(4,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(8,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(9,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex-1,counter++);
							aRet.modify(-1,counter++);
							aRet.modify(11,counter++);
							aRet.modify(iTmp,counter++);
							break;
						// data[j] takes its left neighbour; the old data[j] is kept in iTmp.
						case 12: /*data[j]=data[(j-1)]*/
							DataArray.modify(DataArray.returnValue(iJIndex-1),iJIndex);
							iNextLine = 13;
							aRet.modify(4,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(6,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(9,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex-1,counter++);
							aRet.modify(-1,counter++);
							aRet.modify(11,counter++);
							aRet.modify(iTmp,counter++);
							break;
						// The saved value goes one place left, finishing the swap.
						case 13: /*data[j-1]=tmp*/
							DataArray.modify(iTmp,iJIndex-1);
							iNextLine = 15;
							aRet.modify(4,counter++);
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(20,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex-1,counter++);
							aRet.modify(-1,counter++);
							aRet.modify(8,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(11,counter++);
							aRet.modify(iTmp,counter++);
							break;
						// As in selection sort, the flag tells whether the inner loop is still
						// running.
						case 15: /*j--*/
							if (bJCounter) 
							{
								iNextLine = 7;
								aRet.modify(2,counter++);
								aRet.modify(8,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iJIndex,counter++);
							}
							else 
							{
								iNextLine = 6;
								aRet.modify(1,counter++);
							}
							aRet.modify(1,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							break;
						case 16: /*data sorted*/
							state = st_states.END;
							break;
							
					}
					break;
				#endregion
						//kraj bubble sorta


				/********quick sort********/
				#region QuickSort
				case sort_type.QUICK:
					switch (iNextLine) 
					{
						case 2:/*datum(2) data array*/
							state = st_states.DRAW1;
							iNextLine ++;
							if (BackupArray != null) DataArray.copyArray(BackupArray); else BackupArray = new Array(DataArray);
							break;
						case 3:/*first comment*/
							iNextLine = 5;
							break;
						case 5: /*dim<2*/
							if (DataArray.getLength() >=2 )
							iNextLine = 7;
							else iNextLine = 6;
							break;
						case 6: /*dim<2*/
							state = st_states.END;
							break;
						// Fresh stack and the whole-array range 0..n-1 for the outermost call.
						case 7: /*dim >= 2*/
							traceStack = new Stack(20); //making a stack
							iIIndex = 0; //setting indexes to original data
							iJIndex = DataArray.getLength()-1;
							iNextLine = 10;
							aRet.modify(1,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						case 8: /*end*/
							state = st_states.END;
							break;
						// Each quick line writes its count one higher when the stack is not empty,
						// to cover the frame dump that follows tag 100.
						case 10: /*implementing graphic stack*/
							if (traceStack.isEmpty())
								aRet.modify(1,counter++);
							else
							{
								aRet.modify(2,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
							}
		
							/* data */
							iNextLine = 12;
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						// Scan positions start at first+1 and last, as in quickSort.
						case 12: /*saving indexes Lower=First+1,Upper=last*/
							iLower = iIIndex+1;
							iUpper = iJIndex;
							if (traceStack.isEmpty())
								aRet.modify(3,counter++);
							else
							{
								aRet.modify(4,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
							}
		
							/* data */
							iNextLine =13;
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							break;
						case 13: /*line=data[first]*/
							iLine = DataArray.returnValue(iIIndex);
							if (traceStack.isEmpty())
								aRet.modify(4,counter++);
							else
							{
								aRet.modify(5,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
							}

							/* data */
							iNextLine = 14;	//end of while
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(25,counter++);
							aRet.modify(iLine,counter++);
							break;
						case 14:/*while(lower<=upper)*/
							if (!bICounter) bICounter=true;
							if (traceStack.isEmpty())
								aRet.modify(4,counter++);
							else
							{
								aRet.modify(5,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
								
							}

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);

							/* condition */
							if (iLower<=iUpper)
							{
								iNextLine = 16;
								aRet.modify(26,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLower,counter++);
								aRet.modify(29,counter++);
								aRet.modify(iLine,counter++);
							}
							else
							{
								bICounter = false;
								iNextLine = 25;
								aRet.modify(22,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLower,counter++);
								aRet.modify(25,counter++);
								aRet.modify(iLine,counter++);
							}
							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							break;
						// First inner scan: lower moves right over values below the pivot (above
						// it when descending), stopping at last.
						case 16: /*loop*/
							if (!bJCounter) bJCounter=true; //flaf for identifying beginning of while
							if (traceStack.isEmpty())
								aRet.modify(4,counter++);
							else
							{
								aRet.modify(5,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
								
							}

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);

							/* asc/dsc */
							if (order==sort_order.ASCENDING)
							{if ((DataArray.returnValue(iLower)<iLine ) && (iLower<iJIndex))
									condition = true;//this condition is moving lower upwards
							else condition = false;
							}
							else
							{if ((DataArray.returnValue(iLower)>iLine ) && (iLower<iJIndex))
									condition = true;//this condition is moving lower upwards
							else condition = false;
							}
							
							// Each step of the scan costs two calls: 16 tests, 17 increments and
							// returns to 16.
							if (condition)
							{
								iNextLine = 17;/*this condition is moving lower upwards*/
								aRet.modify(23,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iUpper,counter++);
								aRet.modify(25,counter++);
								aRet.modify(iLine,counter++);
								aRet.modify(22,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLower,counter++);
							}
							else
							{
								bJCounter = false;
								iNextLine = 18;/*this one are elements descending*/
								aRet.modify(22,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLower,counter++);
								aRet.modify(27,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iUpper,counter++);
								aRet.modify(29,counter++);
								aRet.modify(iLine,counter++);
							}
							
							break;
						case 17:/*raising lower*/
							iLower++;
							iNextLine = 16;
							if (traceStack.isEmpty())
								aRet.modify(4,counter++);
							else
							{
								aRet.modify(5,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
								
							}

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);

							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(26,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(29,counter++);
							aRet.modify(iLine,counter++);
							break;
						// Second inner scan: upper moves left over values beyond the pivot,
						// stopping at first.
						case 18: /*lowering upper*/
							if (!bJCounter) bJCounter=true; //flaf for identifying beginning of while
							if (traceStack.isEmpty())
								aRet.modify(4,counter++);
							else
							{
								aRet.modify(5,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
								
							}

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);

							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(25,counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);

							if (order==sort_order.ASCENDING)
							{if ((iLine<DataArray.returnValue(iUpper)) && (iUpper>iIIndex))
									condition = true;
							else condition = false; }
							else
							{if ((iLine>DataArray.returnValue(iUpper)) && (iUpper>iIIndex))
									condition = true;
							else condition = false; }

							if (condition)
								iNextLine = 19; /*this condition moves upper downwards*/
							else
							{
								bJCounter = false;
								iNextLine = 20; /*this condition checks if elements are descending*/
							}
							break;
						case 19:/*lowering upper*/
							iUpper--;
							if (traceStack.isEmpty())
								aRet.modify(4,counter++);
							else
							{
								aRet.modify(5,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
							}

							/* data */
							iNextLine = 18; //back
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(27,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(29,counter++);
							aRet.modify(iLine,counter++);
							break;
						// Scans not crossed: swap the pair at 21. Crossed or met: just advance
						// lower at 23. Both continue at 24, which returns to the loop test.
						case 20: /*lower<upper checking*/
							if (iLower<iUpper)
								iNextLine = 21;
							else 
								iNextLine = 23;
							if (traceStack.isEmpty())
								aRet.modify(4,counter++);
							else
							{
								aRet.modify(5,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
								
							}

							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(25,counter++);
							aRet.modify(iLine,counter++);
							break;
						// temp and temp2 keep the positions before the increments, so the two
						// records with tag 18 mark the exact cells swapped.
						case 21: /*swaping elements*/
							temp = iLower;
							temp2 = iUpper;
							swapIndexes(iLower++,iUpper--);
							iNextLine = 24;
							if (traceStack.isEmpty())
								aRet.modify(6,counter++);
							else	
							{
								aRet.modify(7,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
								
							}

							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(25,counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(18,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(temp,counter++);
							aRet.modify(18,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(temp2,counter++);
							break;
						case 23:
							iLower++;
							iNextLine = 24;
							if (traceStack.isEmpty())
								aRet.modify(4,counter++);
							else
							{
								aRet.modify(5,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
							}

							/* data */
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(25,counter++);
							aRet.modify(iLine,counter++);
							break;
						// Always returns to the loop test; the step exists so the pseudo-code line
						// can be shown.
						case 24: //check lower>=upper
							iNextLine = 14; // go back
							if (traceStack.isEmpty())
								aRet.modify(4,counter++);
							else
							{
								aRet.modify(5,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
								
							}

							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(25,counter++);
							aRet.modify(iLine,counter++);
							break;
						// The pivot goes to iUpper, where upper stopped on a value not beyond the
						// pivot. Example [3,1,4,2]: after the swap at 21 the array is [3,1,2,4],
						// upper is 2, and this gives [2,1,3,4].
						case 25: /* upper=first */
							swapIndexes(iIIndex,iUpper);
							iNextLine = 26; //swaping
							if (traceStack.isEmpty())
								aRet.modify(5,counter++);
							else
							{
								aRet.modify(6,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
								
							}

							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(18,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(18,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							break;
						case 26: //checking condition for splitting on two
							if (iIIndex<(iUpper-1))
								iNextLine = 27; //just sort lower part
							else
								iNextLine = 28; //check second part also
							if (traceStack.isEmpty())
								aRet.modify(3,counter++);
							else
							{
								aRet.modify(4,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
								
							}

							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							break;
						case 27: //upper part of table
							stack = new QSortStack();
							stack.upper = iUpper;
							stack.lower = iLower;
							stack.first = iIIndex;
							stack.last = iJIndex;
							stack.nextcall = 28;
							traceStack.push(stack);
							iJIndex = iUpper-1;
							iNextLine = 10;
							if (traceStack.isEmpty())
								aRet.modify(1,counter++);
							else
							{
								aRet.modify(2, counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
							}
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						// Right part upper+1..last, again only with two or more elements.
						case 28: //checking second condition
							if ((iUpper+1)<iJIndex)
								iNextLine = 29; //sort only spodnji i srednji
							else
								iNextLine = 30; //just end
							if (traceStack.isEmpty())
								aRet.modify(3,counter++);
							else
							{
								aRet.modify(4,counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
							}
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(22,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(23,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							break;
						// The frame resumes at 30, so after the right part returns this call ends
						// too; first becomes upper+1 while last stays.
						case 29: //lower part of table
							stack = new QSortStack();
							stack.upper = iUpper;
							stack.lower = iLower;
							stack.first = iIIndex;
							stack.last = iJIndex;
							stack.nextcall = 30;
							traceStack.push(stack);
							iIIndex = iUpper+1;
							iNextLine =10;	//second place, back in top
							if (traceStack.isEmpty())
								aRet.modify(1,counter++);
							else
							{
								aRet.modify(2, counter++);
								aRet.modify(100,counter++);	/*implementation of drawing*/
								counter = addQSortStackGraphic(counter);
							}
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						case 30: /*end*/
							if (traceStack.isEmpty())
							{
								iNextLine = 8;
							}
							else
							{
								stack = (QSortStack) traceStack.pop();//return value in old state
								iUpper = stack.upper;
								iLower = stack.lower;
								iIIndex = stack.first;
								iJIndex = stack.last;
								iNextLine = stack.nextcall;
								if (traceStack.isEmpty())
									aRet.modify(1,counter++);
								else
								{
									aRet.modify(2, counter++);
									aRet.modify(100,counter++);	/*implementation of drawing*/
									counter = addQSortStackGraphic(counter);
								}
								
								aRet.modify(30,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(iJIndex,counter++);
							}
							break;
					}//switch
					break;
				#endregion
						/*BEGIN MERGE SORT*/

				#region MergeSort
				case sort_type.MERGE:
					switch (iNextLine)
					{
						case 2:/*datum(2) data array*/
							state = st_states.DRAW1;
							iNextLine ++;
							if (BackupArray != null) DataArray.copyArray(BackupArray); else BackupArray = new Array(DataArray);
							break;
						case 3:/*first comment*/
							iNextLine = 5;
							break;
						// Scratch buffer for the whole run; every merge reuses it from index 0.
						case 5: /*n==lenght*/
							MergeArray   =new Array(DataArray.getLength());
							iNextLine = 6; 
							aRet.modify(1,counter++);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);
							break;
						// Fresh stack and the whole range 0..n-1; the tag-50 record is written
						// with a count of 0, so no buffer values follow it.
						case 6: /*implement traceStack*/
							traceStack = new Stack(20); //making a stack
							iIIndex = 0; //setting indexes to original data
							iJIndex = DataArray.getLength()-1;
							iNextLine = 8;
							aRet.modify(2,counter++);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);
							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						case 7: /*return back*/
							state = st_states.END;
							break;
						case 8: /*inside mergesort function*/
							iNextLine = 10;
							aRet.modify(3,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						case 10:	/*first if*/
							if (iIIndex<iJIndex)
								iNextLine = 12;
							else iNextLine = 17;
							aRet.modify(3,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						// iTmp takes mid; (0+3)/2 is 1, so 0..3 splits into 0..1 and 2..3.
						case 12: /*mid=(first+last)/2*/
							iTmp = (iJIndex+iIIndex)/2;
							iNextLine = 13;
							aRet.modify(4,counter++);
							aRet.modify(31,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iTmp,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						// Push a frame resuming at 14 that keeps first, last and mid, then shrink
						// last to mid. mid has to be in the frame because the merge steps reuse
						// iTmp.
						case 13: /*mergeSortfunction(first,mid)*/
							mergeSt = new MergeSortStack();
							mergeSt.first = iIIndex;
							mergeSt.last = iJIndex;
							mergeSt.mid = iTmp;
							mergeSt.nextcall = 14;
							traceStack.push(mergeSt);
							iJIndex = iTmp;
							iNextLine = 8;
							aRet.modify(3,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						// Second call: the frame resumes at 15, first becomes mid+1 and last
						// stays. The pop that led here restored iTmp, so mid is the caller's.
						case 14:/*mergeSortfunction(mid+1,last)*/
							mergeSt = new MergeSortStack();
							mergeSt.first = iIIndex;
							mergeSt.last = iJIndex;
							mergeSt.mid = iTmp;
							mergeSt.nextcall = 15;
							traceStack.push(mergeSt);
							iIIndex = iTmp+1;
							iNextLine = 8;
							aRet.modify(3,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						// Both halves are sorted; go merge them.
						case 15:/*mergefunction(first,last)*/
							iNextLine = 18;
							aRet.modify(3,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						case 16:	/*end procedure*/
							iNextLine = 17;
							aRet.modify(3,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						case 17: /*return bact in main procedure*/
							if (traceStack.isEmpty())
								iNextLine = 7;
							else
							{
								mergeSt = new MergeSortStack();
								mergeSt = (MergeSortStack)traceStack.pop();
								iIIndex = mergeSt.first;
								iJIndex = mergeSt.last;
								iTmp = mergeSt.mid;
								iNextLine = mergeSt.nextcall;
								aRet.modify(3,counter++);
								aRet.modify(200,counter++);
								counter = addMergeSortStackGraphic(counter);
								aRet.modify(50,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(0,counter++);

								/* data */
								aRet.modify(30,counter++);//return comment to it
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(iJIndex,counter++);
							}
							break;
						// Entry of the merge body; it works on the range restored by the last pop.
						case 18: /*checking condition to join again*/
							iNextLine = 20;
							aRet.modify(3,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
						// mid is computed again from first and last, giving the value the split
						// used.
						case 20: /*calc and change middle*/
							iTmp = (iJIndex+iIIndex)/2;
							iNextLine = 21;
							aRet.modify(4,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(31,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iTmp,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);
							break;
						// iLine is the MergeArray write position, iLower the head of the left
						// half, iUpper the head of the right half at mid+1.
						case 21: /*initialization of indexes*/
							iLine = 0; //onaj zadnji
							iLower = iIIndex;//end=iTmp+1;
							iUpper = iTmp+1; //reset indexes
							iNextLine = 22;
							aRet.modify(6,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(33,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(34,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(32,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);
							break;
						case 22: /*conditions*/
							if (!bICounter) bICounter = true;
							if ((iLower<=iTmp)&&(iUpper<=iJIndex))
							{
								iNextLine = 24; /*both array with other than empty size*/
								aRet.modify(6,counter++);
								aRet.modify(30,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(iJIndex,counter++);
								aRet.modify(35,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLower,counter++);
								aRet.modify(36,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iUpper,counter++);
							}
							else
							{
								bICounter = false;
								iNextLine = 29;/*at least one empty*/
								aRet.modify(5,counter++);
								aRet.modify(30,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(iJIndex,counter++);
								aRet.modify(33,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLower,counter++);
							}
							aRet.modify(32,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);

							for (int p = 0; p<iLine; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);
							break;
						// Strict test, so on equal heads the right value is taken first, as in
						// merge.
						case 24: /*condition checking*/
							if (order==sort_order.ASCENDING)
							{
								if (DataArray.returnValue(iLower)<DataArray.returnValue(iUpper))
									iNextLine = 25;
								else
									iNextLine = 27;
							}
							else
							{
								if (DataArray.returnValue(iLower)>DataArray.returnValue(iUpper))
									iNextLine = 25;
								else
									iNextLine = 27;
							}
							
							aRet.modify(6,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(33,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(34,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(32,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);

							for (int p = 0; p<iLine; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);
							break;
		
						// Copies the left head to MergeArray[iLine] and advances both; the tag-19
						// record is written before the increments, so it marks the slot just
						// filled.
						case 25: /*putting data in merge array*/
							MergeArray.modify(DataArray.returnValue(iLower),iLine);
							aRet.modify(7,counter++);
							aRet.modify(19,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							iLower ++;
							iLine ++;
							iNextLine = 28;
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(33,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(34,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(32,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							for (int p = 0; p<iLine; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);
							break;
						case 27:
							MergeArray.modify(DataArray.returnValue(iUpper),iLine);
							aRet.modify(7,counter++);
							aRet.modify(19,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							iUpper ++;
							iLine ++;
							iNextLine = 28;
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(33,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(34,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(32,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							for (int p = 0; p<iLine; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);
							break;
						// Loops back to the both-halves test.
						case 28:
							iNextLine = 22;
							aRet.modify(6,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(33,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(34,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(32,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							for (int p = 0; p<iLine; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);
							break;
						case 29: /*while(start<=mid)*/
							if (!bICounter) bICounter=true;
							aRet.modify(5,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							if (iLower<=iTmp)
							{
								iNextLine = 30;
								aRet.modify(33,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLower,counter++);
							}
							else
							{
								bICounter = false;
								iNextLine = 31;
								aRet.modify(34,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iUpper,counter++);
							}
							aRet.modify(32,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							for (int p = 0; p<iLine; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);
							break;
						// The tag-19 record uses iLine-1, the slot just written.
						case 30:/*putting in temp*/
							MergeArray.modify(DataArray.returnValue(iLower),iLine);
							iLine ++;
							iLower ++;
							iNextLine = 29;
							aRet.modify(6,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(19,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine-1,counter++);
							aRet.modify(33,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(32,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							for (int p = 0; p<iLine; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);
							break;
						case 31: /*while(mid+1<end)*/
							if (!bICounter) bICounter=true;
							if (iUpper<=iJIndex)
							{
								iNextLine = 32;
								aRet.modify(6,counter++);
								aRet.modify(30,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(iJIndex,counter++);
								aRet.modify(33,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLower,counter++);
								aRet.modify(34,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iUpper,counter++);
								aRet.modify(32,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLine,counter++);

							}
							else
							{
								bICounter = false;
								iNextLine = 33;
								aRet.modify(3,counter++);
								aRet.modify(30,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(iJIndex,counter++);
							}
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							for (int p = 0; p<iLine; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);
							break;
						case 32: /*putting in temp 2*/
							MergeArray.modify(DataArray.returnValue(iUpper),iLine);
							iLine ++;
							iUpper ++;
							iNextLine = 31;
							aRet.modify(7,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(19,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine-1,counter++);
							aRet.modify(33,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(34,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							aRet.modify(32,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							for (int p = 0; p<iLine; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);
							break;
						// Copy-back loop: the first visit turns iTmp into the merged count (iLine)
						// and restarts iLine at 0 and iLower at first; later visits advance both,
						// so MergeArray[0] goes to data[first]. Example range 2..3: two values,
						// copied to indexes 2 and 3.
						case 33:	/*merge*/
							
							if (!bICounter) 
							{
								bICounter = true;
								iTmp = iLine;
								iLine = 0;	// using variables to our needs
								iLower = iIIndex;
							}
							else
							{
								iLine ++;
								iLower ++;
							}
							// Stops after index last; since the count equals last-first+1, every
							// merged value has been copied by then.
							if (iLower<=iJIndex)
							{
								iNextLine = 34;
								aRet.modify(5,counter++);
								aRet.modify(30,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(iJIndex,counter++);
								aRet.modify(33,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLower,counter++);
								aRet.modify(32,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLine,counter++);
							}
							else
							{
								iNextLine = 35;
								bICounter = false;
								aRet.modify(3,counter++);
								aRet.modify(30,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(iJIndex,counter++);
							}
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							// iTmp is the merged count while copying back, so the buffer dump
							// shows all merged values.
							aRet.modify(iTmp,counter++);
							for (int p = 0; p<iTmp; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);
							break;
						// Writes one merged value back; the tag-50 record now uses iTmp, because
						// iLine has become the read position.
						case 34: /*temp_array[i]=temp[i]*/
							DataArray.modify(MergeArray.returnValue(iLine),iLower);
							iNextLine = 33;
							aRet.modify(6,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							aRet.modify(33,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(32,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(18,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(50,counter++);
							aRet.modify(MergeArray.getLength(),counter++);
							aRet.modify(iTmp,counter++);
							for (int p = 0; p<iTmp; p++) 
								aRet.modify(MergeArray.returnValue(p),counter++);

							break;
						// Merge done: back to the end of the mergeSort body.
						case 35: /*return back in mergeSort fun*/
							iNextLine = 16;
							aRet.modify(3,counter++);
							aRet.modify(200,counter++);
							counter = addMergeSortStackGraphic(counter);
							aRet.modify(50,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);

							/* data */
							aRet.modify(30,counter++);//return comment to it
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							aRet.modify(iJIndex,counter++);
							break;
					}//switch
					break;
				#endregion
                      /*END MERGE SORT*/


					/*BEGIN HEAP SORT*/
				#region HeapSort
				case sort_type.HEAP:
					switch (iNextLine)
					{
						case 2:/*datum(2) data array*/
							state = st_states.DRAW1;
							iNextLine ++;
							if (BackupArray != null) DataArray.copyArray(BackupArray); else BackupArray = new Array(DataArray);
							break;
						case 3:/*first comment*/
							iNextLine = 5;
							break;
						case 5: /*branje i rotiranje*/
							iNextLine = 12;
							break;
						// Extraction loop, i from n-1 down to 1; it stops before 0 because a
						// single remaining element is already in place.
						case 6: /*i=dim/2*/
							if (!bICounter)
							{
								bICounter = true;
								iIIndex = DataArray.getLength()-1;
							}
							else iIIndex--;
							if (iIIndex > 0)
							{
								iNextLine = 8;
								aRet.modify(1,counter++);
								aRet.modify(40,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
							}
							else
								iNextLine = 11;
							break;

						// Moves the root, the largest (ascending) value of the heap, to index i,
						// where it stays.
						case 8: /*swap 1,i*/
							swapIndexes(0,iIIndex);
							iNextLine = 9;
							aRet.modify(2,counter++);
							aRet.modify(18,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);
							aRet.modify(39,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							break;
						// Sift down from the root over the first i elements only; bJCounter false
						// marks this heapify as part of the extraction.
						case 9: /*inside heapify*/
							iSib =0;
							iDim = iIIndex;
							bJCounter = false;
							iNextLine = 17;
							aRet.modify(3,counter++);
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//zadnji redak
							aRet.modify(iDim-1,counter++);
							aRet.modify(41,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);// i++
							break;
						// Back to the extraction loop, which decrements i.
						case 10: /*return back*/
							iNextLine = 6;
							aRet.modify(1,counter++);
							aRet.modify(40,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iIIndex,counter++);
							break;
						// Reached when i is no longer above 0.
						case 11: /*sorted*/
							state = st_states.END;
							break;
						// max/min
						case 12: 
							// Fresh stack for the heapify frames of this run.
							iNextLine = 14;
							traceStack = new Stack(20);
							break;
						// ::Maxheap()
						case 14: /*calculating*/
							if (!bICounter)
							{
								// Build loop, i from n/2 down to 0 inclusive; n=5 gives 2, 1, 0.
								iIIndex = DataArray.getLength()/2;
								bICounter = true;
							}
							else iIIndex --;
							if (iIIndex >= 0)
							{
								iNextLine =15;
								aRet.modify(1,counter++);
								aRet.modify(40,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
							}
							else 
							{bICounter = false;
								iNextLine = 16;
							}
							break;
						case 15:	/*Heapify()*/
							iSib =iIIndex;
							iDim = DataArray.getLength();
							bJCounter = true;
							iNextLine = 17;
							aRet.modify(3,counter++);
							aRet.modify(300,counter++); //setting right stack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//last line
							aRet.modify(iDim-1,counter++);
							aRet.modify(41,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);// i++
							break;
						case 16: /*back*/
							iNextLine = 6;
							break;
						/*****BEGIN HEAPIFY******/

						case 17: /*begin*/
							iNextLine = 19;
							aRet.modify(3,counter++);
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//zadnji redak
							aRet.modify(iDim-1,counter++);
							aRet.modify(41,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);// i++
							break;
						case 19: /*three siblings*/
							iLower = Left(iSib);
							iUpper = Right(iSib);
							iLine = iSib;
							iNextLine = 20;
							aRet.modify(6,counter++);
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//zadnji redak
							aRet.modify(iDim-1,counter++);
							// minOrMax writes tag 54, or 57 for descending, keeping the tag in
							// step with the heap kind.
							minOrMax(54,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(42,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);
							aRet.modify(45,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(46,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							break;
						// The left child counts only if inside the heap (index below iDim); same
						// test as heapifyMax, reversed for descending.
						case 20: /*left bigger then larges*/
							if (order==sort_order.ASCENDING)
							{if ((iLower<iDim)&&(DataArray.returnValue(iLower)>DataArray.returnValue(iSib)))
								condition = true;
							else condition = false;}
							else
							{if((iLower<iDim)&&(DataArray.returnValue(iLower)<DataArray.returnValue(iSib)))
								condition = true;
							else condition = false;}
							aRet.modify(6,counter++);
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//zadnji redak
							aRet.modify(iDim-1,counter++);
							aRet.modify(44,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(41,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);
							if (condition) 
							{iNextLine = 21;
								aRet.modify(46,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iUpper,counter++);
								minOrMax(54,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLine,counter++);
							}
							else 
							{iNextLine = 22;
								aRet.modify(47,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iUpper,counter++);
								minOrMax(55,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iLine,counter++);
							}
							break;
						// The left child becomes the winner so far.
						case 21: /*if left larger then largest*/
							iLine = iLower;
							iNextLine = 22;
							aRet.modify(6,counter++);
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//zadnji redak
							aRet.modify(iDim-1,counter++);
							aRet.modify(44,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLower,counter++);
							aRet.modify(41,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);
							aRet.modify(47,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iUpper,counter++);
							minOrMax(55,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							break;
						// The right child is compared with iLine, the winner so far, not with the
						// node.
						case 22: /*checking right with largests*/
							if (order==sort_order.ASCENDING)
							{if ((iUpper<iDim)&&(DataArray.returnValue(iUpper)>DataArray.returnValue(iLine)))
								condition = true;
							else condition = false;}
							else
							{if ((iUpper<iDim)&&(DataArray.returnValue(iUpper)<DataArray.returnValue(iLine)))
								condition = true;
							else condition = false;}
							if (condition)
							{
								iNextLine = 23;
								aRet.modify(5,counter++);
							}
							else
							{
								iNextLine = 24;
								aRet.modify(4,counter++);
							}
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//zadnji redak
							aRet.modify(iDim-1,counter++);
							if (iNextLine == 23) 
							{aRet.modify(46,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iUpper,counter++);
							}
						
							minOrMax(54,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(41,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);
							break;

						// The right child becomes the winner.
						case 23: /*right is new max*/
							iLine = iUpper;
							iNextLine = 24;
							aRet.modify(4,counter++);
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//zadnji redak
							aRet.modify(iDim-1,counter++);
							minOrMax(54,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(41,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);
							break;
						// A child won: swap at 26 and sift on. No winner: the subtree is a heap
						// and heapify returns at 29.
						case 24: 	/* calling Heapify with new value */
							if (iLine != iSib) iNextLine = 26;
							else iNextLine = 29;
							aRet.modify(4,counter++);
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//zadnji redak
							aRet.modify(iDim-1,counter++);
							minOrMax(54,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(41,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);
							break;
						// Brings the winning child's value up to the node; the node's old value
						// now sits at iLine.
						case 26: /*case swap*/
							swapIndexes(iLine,iSib);
							iNextLine = 27;
							aRet.modify(4,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);
							aRet.modify(iDim-1,counter++);
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							minOrMax(56,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iLine,counter++);
							aRet.modify(43,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);
							break;
						// Push a frame (node, size, resume at 28) and continue from the child's
						// index; iDim stays the same.
						case 27: /*call heapify*/
							heapSt = new HeapSortStack();
							heapSt.sib = iSib;
							heapSt.dim = iDim;
							heapSt.nextcall = 28;
							traceStack.push(heapSt);
							iSib = iLine;
							iNextLine = 17;
							aRet.modify(3,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//zadnji redak
							aRet.modify(iDim-1,counter++);
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(41,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);
							break;
						case 28: /*repeat*/
							iNextLine = 29;
							aRet.modify(3,counter++);
							aRet.modify(30,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(0,counter++);//zadnji redak
							aRet.modify(iDim-1,counter++);
							aRet.modify(300,counter++); //heapsortStack
							counter = addHeapSortStackGraphic(counter);
							aRet.modify(41,counter++);
							aRet.modify(DataArray.getLength(),counter++);
							aRet.modify(iSib,counter++);
							break;
						// Return: pop a frame when there is one; otherwise this heapify was the
						// outermost call and bJCounter picks the build loop (14) or the extraction
						// loop (10). After one nested call the unwinding runs 29, 28, 29.
						case 29: /*end*/
							if (!traceStack.isEmpty())
							{/*second heapify*/
								heapSt = (HeapSortStack) traceStack.pop(); //return value from procedure
								iSib = heapSt.sib;
								iDim = heapSt.dim;
								iNextLine = heapSt.nextcall;
								aRet.modify(3,counter++);
								aRet.modify(30,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(0,counter++);
								aRet.modify(iDim-1,counter++);
								aRet.modify(300,counter++);
								counter = addHeapSortStackGraphic(counter);
								aRet.modify(41,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iSib,counter++);
							}
							else
							{ /*go check to max are we ready*/
								if (bJCounter) iNextLine =14;
								else iNextLine = 10;
								aRet.modify(2,counter++);
								aRet.modify(40,counter++);
								aRet.modify(DataArray.getLength(),counter++);
								aRet.modify(iIIndex,counter++);
								aRet.modify(300,counter++);
								counter = addHeapSortStackGraphic(counter);
							}
							break;
					}//switch
					break;
				#endregion
                       /*HEAP SORT END*/
			}

			//saving graphic implementation
			if (counter==0 && state!=st_states.END) 
				aRet.modify(0,counter++);
			// Array length then values close every buffer; the zero-count slot just above keeps
			// step buffers starting with a count, while END buffers start straight with the
			// length, as returnGraphicImplement builds them.
			aRet.modify(DataArray.getLength(),counter++);
			// DataArray is passed with the next free slot, just after the length.
			aRet.appendArray(counter,DataArray);
		}
		/// <summary>
		/// Returns 2*i by a left shift; Left(3) is 6.
		/// </summary>
		private int Left(int i)
		{
			return  (i<<1);
		}
		/// <summary>
		/// Returns 2*i+1: the shift leaves the low bit clear, so OR with 1 adds one; Right(3) is 7.
		/// </summary>
		private int Right(int i)
		{
			return ((i<<1)|1);
		}
		/// <summary>
		/// Writes num at slot k for ascending and num+3 for descending, so callers pass the
		/// ascending tag and get the matching one otherwise. Callers pass counter++, so the slot is
		/// used either way.
		/// </summary>
		public void minOrMax(int num, int k)
		{
			if (order == sort_order.ASCENDING)
				aRet.modify(num,k);
			else
				aRet.modify(num+3,k);
		}
		/// <summary>
		/// Adds the heap frames to aRet from slot k: their count, then sib and dim for each frame
		/// in returnElement order. Returns the next free slot; an empty stack writes only the 0,
		/// and two frames use five slots.
		/// </summary>
		public int addHeapSortStackGraphic(int k)
		{HeapSortStack temp;int t;
			aRet.modify(traceStack.numberOfElements(),k++);//first in struct are number of elements

			if (traceStack.isEmpty())
				return k;
			else
			{
				for (t = 0; t< traceStack.numberOfElements(); t++)
				{
					temp = (HeapSortStack) traceStack.returnElement(t);
					aRet.modify(temp.sib, k ++);
					aRet.modify(temp.dim, k ++);
				}
				return k;
			}
		}
		/// <summary>
		/// Same as the heap dump with three values per frame, first, mid and last; two frames take
		/// seven slots.
		/// </summary>
		public int addMergeSortStackGraphic(int k)
		{MergeSortStack temp;int t;
			aRet.modify(traceStack.numberOfElements(),k++);//first in struct are number of elements

			if (traceStack.isEmpty())
				return k;
			else
			{
				for (t = 0; t< traceStack.numberOfElements(); t++)
				{
					temp = (MergeSortStack) traceStack.returnElement(t);
					aRet.modify(temp.first, k ++);
					aRet.modify(temp.mid, k ++);
					aRet.modify(temp.last, k ++);
				}
				return k;
			}
		}
		/// <summary>
		/// Exchanges data[iI] and data[iJ] through a local that hides the iTmp field, so stepped
		/// state is untouched; equal indexes leave the array as it was.
		/// </summary>
		public void swapIndexes(int iI, int iJ)
		{int iTmp;
			iTmp =DataArray.returnValue(iI);
			DataArray.modify(DataArray.returnValue(iJ),iI);
			DataArray.modify(iTmp,iJ);
		}
		/// <summary>
		/// Unlike the heap and merge dumps, writes nothing at all for an empty stack, not even a
		/// count; every caller calls it only after writing tag 100 for a non-empty stack. Each
		/// frame adds first, last, lower and upper.
		/// </summary>
		public int addQSortStackGraphic(int k)
		{QSortStack temp;int t;
			if (traceStack.isEmpty())
				return k;
			else
			{
				aRet.modify(traceStack.numberOfElements(),k++);//first in struct are number of elements
				for (t = 0; t< traceStack.numberOfElements(); t++)
				{
					temp = (QSortStack) traceStack.returnElement(t);
					aRet.modify(temp.first, k ++);
					aRet.modify(temp.last, k ++);
					aRet.modify(temp.lower, k ++);
					aRet.modify(temp.upper, k ++);
				}
				return k;
			}
		}
		
		/// <summary>
		/// INPUT and END rebuild the buffer from the array alone: length, then values. DRAW1
		/// returns the buffer the last stepRun filled, and EMPTY returns whatever aRet holds, which
		/// is null if no buffer was ever built.
		/// </summary>
		public Array returnGraphicImplement()
		{
			switch(state)
			{
				case (st_states.EMPTY): //implementing empty
					break;
				case (st_states.INPUT): //implementing input/end
				case (st_states.END):
				int counter = 0;
				// A new 200-slot buffer even at END, so the buffer from the last step is replaced.
				aRet = new Array(200);
					aRet.modify(DataArray.getLength(),counter++); 
					aRet.appendArray(1,DataArray);
					break;
				case (st_states.DRAW1): //implementing stepRun
					break;
			}

			return aRet;
		}
	}
}
