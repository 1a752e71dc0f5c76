/*
 * Holds one branch of a generated class as an ordered list of operations. Add appends each
 * operation and registers it with the owning class. Class references are numbered through the
 * owner's SubprocDic, and channel ends push their locations into the owner's or its parent's
 * loclist, so that state is shared by every branch of the class. Count and ChoiCount report how
 * many operations and choices the branch contributes.
 */
using System;
using System.Collections.Generic;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    public class SPClassBranch
    {
        SPClass cls;
        internal List<SPOper> oplst = new List<SPOper>();
        public SPOper FirstOP
        {
            get
            {
                if (oplst.Count < 1)
                    SUtil.LogErr("get firstOP on empty SPClassBranch");
                return oplst[0];
            }
        }

        #region to check branch choice
        internal int Count
        {
            get
            {
                return oplst.Count;
            }
        }
        internal int ChoiCount
        {
            get
            {
                // An empty branch contributes no choices. A branch that starts with a class
                // reference takes that class's choice count, and any other branch counts as a
                // single choice.
                if (0 == oplst.Count) return 0;
                SPOper spop = FirstOP;
                if (spop is SPClassRef)
                {
                    return (spop as SPClassRef).Cls.ChoiCount;
                }
                return 1;
            }
        }
        #endregion

        public SPExpression BranchCond;

        #region constructor and operation
        public SPClassBranch(SPClass spcls)
        {
            cls = spcls;
        }
        public int Add(SPOper sp)
        {
            if (sp is SPClassRef)
            {
                SPClassRef spcl = sp as SPClassRef;
                string spname = spcl.Cls.Name;
                // Repeated references to the same subprocess get distinct suffixes: the first gets
                // "" and sets the count to 1, the second gets "1", and the third gets "2".
                if (cls.SubprocDic.ContainsKey(spname))
                {
                    spcl.IDSuffix = cls.SubprocDic[spname] + "";
                    cls.SubprocDic[spname]++;
                }
                else
                {
                    spcl.IDSuffix = "";
                    cls.SubprocDic[spname] = 1;
                }
            }
            else if (sp is SPChannelEnd)
            {
                SPChannelEnd spche = sp as SPChannelEnd;
                // Locations are collected on the top-level class, so the channel ends of nested
                // classes end up in their parent's list.
                if (null == cls.parentCls) cls.loclist.AddRange(spche.GetLocs(cls));
                else cls.parentCls.loclist.AddRange(spche.GetLocs(cls));
            }
            oplst.Add(sp);
            // The result is 0 on every path.
            return 0;
        }
        #endregion constructor and operation
    }
}
