using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.LTL.Class
{
    //Check if the elements are identical
    public class Set<T> : List<T>
    {
        /// <summary>
        /// Hides List.Add rather than overriding it, so only calls through a Set reference reject
        /// duplicates by text form.
        /// </summary>
        public virtual bool Add(T item) 
        {
            foreach (T t in this)
            {
                if (((T)t).ToString() == ((T)item).ToString())//item already exists
                    return false;
            }
            
            base.Add(item);
            
            return true;
        }
    }
}
