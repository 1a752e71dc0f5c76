/*
 * A list that drops items whose ToString matches an existing one, plus a comparer that orders
 * propositions by ToString.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using OBLAVIK.ModelChecking.LTL.Class;


namespace OBLAVIK.ModelChecking.LTL
{
	internal class Set<T> : List<T>
	{
		public virtual bool Add (T item)
		{
			// This hides List.Add, so the check applies only through a Set<T> reference.
			foreach (T t in this) {
				if (t.ToString () == item.ToString ()) {
					return false;
				}
			}

			base.Add (item);
			return true;
		}
	}

	public class PersonComparer : IComparer<Proposition>
	{
		#region IComparer<Proposition> Members

		public int Compare (Proposition x, Proposition y)
		{
			return x.ToString ().CompareTo (y.ToString ());
		}

		#endregion
	}
}
