using System.Collections.Generic;


namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// A trie of integer sequences. Each node's children are kept sorted ascending by value so
    /// BinarySearch can find them.
    /// </summary>
    public class Tree
    {
		private static readonly int SIZE = 5;

		private MyNode root;
		private int count;

		public Tree()
		{
			count = 0;
			root = new MyNode();
			root.tail = new List<MyNode>(SIZE);
			// The root's value is never compared, because searches start at its children.
			root.value = -1;
		}

		public int Count
		{
			get { return count; }
		}

		/// <summary>
		/// The IDs given by VisitWithID, keyed by the sequence's text.
		/// </summary>
		private Dictionary<string, int> ids = new Dictionary<string, int>();

		/// <summary>
		/// Records the sequence; true when it was not in the tree before.
		/// </summary>
		public bool Visit(List<int> value)
		{
			return Add(value);
		}

		public void VisitWithID(List<int> value, int ID)
		{
			Add(value);
			ids[Ultility.Ultility.ListIntsToString(value)] = ID;
		}

		public bool ContainsKey(List<int> value)
		{
			return ids.ContainsKey(Ultility.Ultility.ListIntsToString(value));
		}

		public int GetID(List<int> value)
		{
			return ids[Ultility.Ultility.ListIntsToString(value)];
		}

		/// <summary>
		/// Returns true, and increments count, only if at least one new node is created. Adding
		/// [1,3] after [1,2] returns true, adding [1] after [1,2] returns false, and an empty list
		/// always returns false.
		/// </summary>
		public bool Add(List<int> value)
		{
			MyNode current = root;
			List<MyNode> parent = null;
			int index = 0;
			bool added = false;

			for (int i = 0; i < value.Count; i++)
			{
				MyNode newNode;
				newNode = new MyNode();
				newNode.value = value[i];

				//Assume they are all leaf nodeds at the beginning
				if (i < value.Count - 1)
				{
					// The last node of a sequence gets no child list. The null check below creates
					// one if a longer sequence later passes through it.
					newNode.tail = new List<MyNode>(SIZE);
				}

				if (current.tail == null)
				{
					current.tail = new List<MyNode>(SIZE);
					parent[index] = current;
				}

				if (current.tail.Count == 0)
				{//Create one
					added = true;
					current.tail.Add(newNode);
					parent = current.tail;
					index = current.tail.Count - 1;
					current = parent[index];
				}
				else  //if there is, there are two conditions.
				{
					int found = BinarySearch(current.tail, value[i]);
					if (found >= 0)
					{//Node found, make sure the last node is a leaf
						parent = current.tail;
						index = found;
						current = parent[index];
					}
					else
					{//node not found --- add one node
						added = true;
						// ~found is the insertion index, so the children stay sorted.
						current.tail.Insert(~found,newNode);
						parent = current.tail;
						index = ~found;
						current = parent[index];
					}
				}
			}

			if (added)
				count++;

			return added;
		}

		/// <summary>
		/// Returns the index of value if it is present, otherwise the bitwise complement of its
		/// insertion point. For child values [2,5,8], searching 6 gives ~2 and searching 9 gives
		/// ~3. The list must not be empty.
		/// </summary>
		private int BinarySearch(List<MyNode> array, int value)
		{
			// Arrange 
			int bottom = 0, top = array.Count - 1;

			// Binary search...
			while (bottom <= top)
			{
				// Sort out single-element arrays here
				if (array[bottom].value > value)
				{
					return ~bottom;
				}
				else if (array[bottom].value == value)
				{
					return bottom;
				}
				else if (array[top].value < value)
				{
					return ~++top;
					// At the end of the array, insertion may be at bottom+1
					// if the search value is greater than this last element.
				}
				else if (array[top].value == value)
				{
					return top;
				}

				// Now cut the array in two and continue.
				int middle = (bottom + top) >> 1, mid_value = array[middle].value;
				if (mid_value < value)
				{
					// Reassing bottom
					bottom = ++middle;
					// Put this at the bottom of the loop so we don't do it if we're done
					middle = (bottom + top) >> 1;
				}
				else if (mid_value > value)
				{
					top = --middle;
					middle = (bottom + top) >> 1;
				}

				// If we failed before the middle because of the way the boundaries 
				// interact with each iteration, we can catch it here.
				if (mid_value == value)
					return middle;
			}

			// One element, one index.
			if (array[bottom].value > value)
				return ~bottom;
			else if (array[bottom].value < value)
				return ~(bottom + 1);
			else
				return bottom;
		}
	}
}
