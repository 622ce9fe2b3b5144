namespace Sortiranje
{
	/// <summary>
	/// A stack of saved frames with a fixed capacity. returnElement(0) is the bottom frame, the
	/// one pushed first, so the frames can be listed from the outermost call inward.
	/// </summary>
	class Stack
	{
		object[] elements;
		int num;

		public Stack(int capacity)
		{
			elements = new object[capacity];
			num = 0;
		}
		public void push(object element)
		{
			elements[num++] = element;
		}
		public object pop()
		{
			object top = elements[--num];
			elements[num] = null;
			return top;
		}
		public bool isEmpty()
		{
			return num == 0;
		}
		public int numberOfElements()
		{
			return num;
		}
		public object returnElement(int t)
		{
			return elements[t];
		}
	}
}
