/*
 * Translates one CSP process into the C# source of a class deriving from OblavikProc. Construction
 * registers the instance in SPWalker's static cls and p2c maps and then walks the process.
 * Prefixes, data operations, channel ends, Skip and Stop are flattened into SPClassBranch
 * operation lists. Choices, parallels, case and conditional processes spread their alternatives
 * over several branches, and nested processes become SPClassRef entries from SPWalker.WalkProc.
 * The walk fixes OpType and insertTAU, which SourceCodeStr later reads, together with branches, to
 * pick the FirstOpts, init and run bodies it emits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using OBLAVIK.CSP.LTS;
using OBLAVIK.Common.Classes.SemanticModel;
using OBLAVIK.CSP.Helper.CodeGeneration;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
	/// <summary>
	/// Builds one generated class from one process definition or sub-process: the walk fills
	/// branches and OpType, then SourceCodeStr turns them into the text of a class deriving from
	/// OblavikProc.
	/// </summary>
	public class  SPClass
    {
        /// <summary>
        /// Class name used for the generated class, for the key in SPWalker.cls and in every
        /// emitted display name; it is fixed at construction.
        /// </summary>
        private string name;
        /// <summary>
        /// Each entry is one alternative of a choice, case or conditional, one component of a
        /// parallel or interleave, or, for a linear process, the single body; the run generators
        /// read each branch's operations in order.
        /// </summary>
        public List<SPClassBranch> branches = new List<SPClassBranch>();
        /// <summary>
        /// Condition of a guarded process, set only by walkGuardProcess; FirstOptsSourceCode reads
        /// it only when OpType is GUARDED, so it stays null for other kinds.
        /// </summary>
        public SPExpression guardexp;


        public Dictionary<string, int> SubprocDic = new Dictionary<string, int>();
        /// <summary>
        /// Parameter names in declaration order; the emitted Alphabet key and display name index
        /// paras by each of these names in this order.
        /// </summary>
        public List<string> paralist = new List<string>();
        /// <summary>
        /// Replaced by the parent's list object in the sub-process constructor, so a parent and its
        /// sub-process classes share one list.
        /// </summary>
        public List<string> loclist = new List<string>();
        public List<string> vtplist = new List<string>();

        private bool isStartUp;
        /// <summary>
        /// Kind of the process. The linear walkers set it only while it is still UNKNOWN, so the
        /// first operation reached decides; the multi-branch and guard walkers always overwrite it.
        /// </summary>
        private OpState opType;
        private bool isTPCl;
        /// <summary>
        /// Enclosing class of a sub-process class; it is null for a class built from a Definition.
        /// </summary>
        private SPClass parent;

        /// <summary>
        /// Builds the class for a named definition; the definition's parameters are copied into
        /// this class's own paralist.
        /// </summary>
        public SPClass(Definition def, SPWalker walker)
        {
            name = def.Name;
            foreach (string para in def.Parameters)
                paralist.Add(para);
            parentCls = null;
            IsTPCl = false;

            OpType = OpState.UNKNOWN;

            // Registration comes before walk, so the static cls and p2c maps already hold this
            // instance while the walk recurses through SPWalker.
            SPWalker.cls[name] = this;
            SPWalker.p2c[def.Process] = this;
            walk(def.Process, walker);
        }

        /// <summary>
        /// Builds the class for a nested process reached during another class's walk; the caller
        /// supplies the name.
        /// </summary>
        public SPClass(string name, CSPProcess proc, SPClass parent, SPWalker walker)
        {
            this.name = name;
            parentCls = parent;

            IsTPCl = true;
            // These assignments share the parent's list objects rather than copying them, so this
            // class and its parent see one set of local and parameter names.
            loclist = parent.loclist;
            paralist = parent.paralist;

            OpType = OpState.UNKNOWN;

            SPWalker.cls[name] = this;
            SPWalker.p2c[proc] = this;

            walk(proc, walker);
        } 

        #region walk
        /// <summary>
        /// Dispatches on the process kind and returns 0 on success or -1 for an unhandled kind. A
        /// GuardProcess is tested first; a linear process becomes one branch, and a multi-branch
        /// process fills branches through walkMulProc. A DefinitionRef is neither linear nor multi,
        /// so passing one here directly takes the error path.
        /// </summary>
        public int walk(CSPProcess proc, SPWalker walker)
        {
            if (proc is GuardProcess)
            {
                walkGuardProcess(proc as GuardProcess, walker);
            }
            else if (IsLinProc(proc))
            {
                SPClassBranch branch = walkBranch(proc, walker);
                branches.Add(branch);
            }
            else if (IsMulProc(proc))
            {
                walkMulProc(proc, walker);
            }
            else
            {
                SUtil.LogErr("not supported process" + proc.GetType().ToString());
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// True for the kinds whose walk appends operations to a single branch: prefixes, channel
        /// ends, Sequence, Stop and Skip. A DefinitionRef is tested first and always gives false.
        /// </summary>
        internal bool IsLinProc(CSPProcess proc)
        {
            if (proc is DefinitionRef)
                return false;
            else if (proc is EventPrefix || proc is DataOperationPrefix
                 || proc is ChannelInput || proc is ChannelOutput
                 || proc is Sequence || proc is Stop || proc is Skip)
            {
                return true;
            }
            else return false;

        }
        /// <summary>
        /// OpState counterpart of IsLinProc, covering NORMAL, DATAOP and SEQUENCE.
        /// </summary>
        internal bool IsLinOp(OpState type)
        {
            if (OpState.NORMAL == type
                || OpState.DATAOP == type
                || OpState.SEQUENCE == type)
            {
                return true;
            }
            else return false;

        }
        /// <summary>
        /// True for the kinds that produce several branches: indexed choice, parallel and
        /// interleave, case, and the three conditional-choice forms.
        /// </summary>
        internal bool IsMulProc(CSPProcess proc)
        {
            if (proc is DefinitionRef)
                return false;
            else if (proc is IndexChoice
                || proc is IndexParallel || proc is IndexInterleave
                || proc is CaseProcess
                || proc is ConditionalChoice || proc is ConditionalChoiceAtomic
                || proc is ConditionalChoiceBlocking)
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Covers every OpType set by the multi-branch walkers, but not GUARDED; InitSourceCode
        /// uses it.
        /// </summary>
        internal bool IsMulOp(OpState type)
        {
            if (OpState.CHOICE == type
                || OpState.CASE == type
                || OpState.PARALLEL == type
                || OpState.INTERLEAVE == type
                || OpState.IFG == type
                || OpState.IFA == type
                || OpState.IFB == type)
            {
                return true;
            }
            else return false;

        }
        /// <summary>
        /// Like IsMulOp, but with GUARDED in place of PARALLEL and INTERLEAVE.
        /// </summary>
        internal bool IsChoiOp(OpState type)
        {
            if (OpState.CHOICE == type
                || OpState.CASE == type
                || OpState.GUARDED == type
                || OpState.IFG == type
                || OpState.IFA == type
                || OpState.IFB == type)
            {
                return true;
            }
            else return false;

        }
        /// <summary>
        /// True only for PARALLEL and INTERLEAVE.
        /// </summary>
        internal bool IsIPOp(OpState type)
        {
            if (OpState.PARALLEL == type
                || OpState.INTERLEAVE == type)
            {
                return true;
            }
            else return false;

        }


        /// <summary>
        /// Appends one linear process to pBranch. Each prefix walker continues through walkBranch
        /// on its continuation, so a chain such as a -&gt; b -&gt; P ends up as one operation list.
        /// It always returns 0; an unexpected kind is only logged.
        /// </summary>
        private int walkLinProc(CSPProcess proc, SPClassBranch pBranch, SPWalker walker)
        {
            if (proc is DataOperationPrefix)
            {
                walkDataOperationPrefix(proc as DataOperationPrefix, pBranch, walker);
            }
            else if (proc is EventPrefix)
            {
                walkEventPrefix(proc as EventPrefix, pBranch, walker);
            }
            else if (proc is ChannelInput)
            {
                walkChannelInput(proc as ChannelInput, pBranch, walker);
            }
            else if (proc is ChannelOutput)
            {
                walkChannelOutput(proc as ChannelOutput, pBranch, walker);
            }
            else if (proc is Sequence)
            {
                walkSequence(proc as Sequence, pBranch, walker);
            }
            else if (proc is Stop)
            {
                walkStop(pBranch);
            }
            else if (proc is Skip)
            {
                walkSkip(pBranch);
            }
            else
            {
                SUtil.LogErr("in walkLinProc");
            }
            return 0;
        }

        /// <summary>
        /// Each called walker sets OpType and adds its own branches; an unhandled kind is only
        /// logged, and 0 is still returned.
        /// </summary>
        private int walkMulProc(CSPProcess proc, SPWalker walker)
        {
            if (proc is IndexParallel)
            {
                walkIndexParallel(proc as IndexParallel, walker);
            }
            else if (proc is IndexInterleave)
            {
                walkIndexInterleave(proc as IndexInterleave, walker);
            }
            else if (proc is IndexChoice)
            {
                walkIndexChoice(proc as IndexChoice, walker);
            }
            else if (proc is CaseProcess)
            {
                walkCaseProcess(proc as CaseProcess, walker);
            }
            else if (proc is ConditionalChoice)
            {
                walkConditionalChoice(proc as ConditionalChoice, walker);
            }
            else if (proc is ConditionalChoiceAtomic)
            {
                walkConditionalChoiceAtomic(proc as ConditionalChoiceAtomic, walker);
            }
            else if (proc is ConditionalChoiceBlocking)
            {
                walkConditionalChoiceBlocking(proc as ConditionalChoiceBlocking, walker);
            }
            else
            {
                SUtil.LogMes("walked not implemented proc" + proc.GetType().Name);
            }
            return 0;
        }

        /// <summary>
        /// Adds the event, then walks the continuation into the same branch and returns that walk's
        /// status.
        /// </summary>
        private int walkEventPrefix(EventPrefix ep, SPClassBranch pBranch, SPWalker walker)
        {
            if (OpState.UNKNOWN == OpType)
                OpType = OpState.NORMAL;
            pBranch.Add(new SPEvent(ep.Event));
            return walkBranch(ep.Process, pBranch, walker);
        }

        private int walkDataOperationPrefix(DataOperationPrefix dop, SPClassBranch pBranch, SPWalker walker)
        {
            if (OpState.UNKNOWN == OpType)
                OpType = OpState.DATAOP;
            // The event and its assignment expression are kept together as one SPDataOp, so the
            // data update stays attached to its event within the branch.
            SPDataOp spdop = new SPDataOp(dop.Event, dop.AssignmentExpr);
            pBranch.Add(spdop);
            return walkBranch(dop.Process, pBranch, walker);
        }

        private int walkChannelInput(ChannelInput proc, SPClassBranch pBranch, SPWalker walker)
        {
            if (OpState.UNKNOWN == OpType)
                OpType = OpState.NORMAL;
            // The third argument is true for an input end; walkChannelOutput builds the same
            // object with false and otherwise works alike.
            SPChannelEnd cein = new SPChannelEnd(proc.ChannelName, proc.ExpressionList, true);
            pBranch.Add(cein);
            return walkBranch(proc.Process, pBranch, walker);
        }

        private int walkChannelOutput(ChannelOutput proc, SPClassBranch pBranch, SPWalker walker)
        {
            if (OpState.UNKNOWN == OpType)
                OpType = OpState.NORMAL;
            SPChannelEnd ceout = new SPChannelEnd(proc.ChannelName, proc.ExpressionList, false);
            pBranch.Add(ceout);
            return walkBranch(proc.Process, pBranch, walker);
        }

        /// <summary>
        /// Terminal operation: nothing follows it, so the walk of this branch ends here with 0.
        /// </summary>
        private int walkSkip(SPClassBranch pBranch)
        {
            if (OpState.UNKNOWN == OpType)
                OpType = OpState.NORMAL;
            pBranch.Add(new SPSkip());
            return 0;
        }

        /// <summary>
        /// Terminal like walkSkip; it appends SPStop instead of SPSkip.
        /// </summary>
        private int walkStop(SPClassBranch pBranch)
        {
            if (OpState.UNKNOWN == OpType)
                OpType = OpState.NORMAL;
            pBranch.Add(new SPStop());
            return 0;
        }

        /// <summary>
        /// Flattens P;Q into the branch. A Sequence as the first process is unrolled recursively,
        /// and any other first or second process except Stop and Skip becomes an SPClassRef from
        /// SPWalker.WalkProc. For ((A;B);C) with A, B and C neither Stop nor Skip, the branch gets
        /// references to A, B and C in that order. A Sequence as the second process is not unrolled
        /// and becomes a reference.
        /// </summary>
        private int walkSequence(Sequence seq, SPClassBranch pBranch, SPWalker walker)
        {
            // Only set while UNKNOWN, so a sequence reached after an event prefix leaves the class
            // NORMAL.
            if (OpState.UNKNOWN == OpType)
                OpType = OpState.SEQUENCE;
            SPClassRef tmp;
            if (seq.FirstProcess is Sequence)
            {
                walkSequence(seq.FirstProcess as Sequence, pBranch, walker);
            }
            else if (seq.FirstProcess is Stop)
            {
                walkStop(pBranch);
            }
            else if (seq.FirstProcess is Skip)
            {
                walkSkip(pBranch);
            }
            else
            {
                // The reference is made even when the first process is linear, such as an event
                // prefix, which then gets a class of its own.
                tmp = walker.WalkProc(seq.FirstProcess, this);
                pBranch.Add(tmp);
            }
            if (seq.SecondProcess is Stop)
            {
                return walkStop(pBranch);
            }
            else if (seq.SecondProcess is Skip)
            {
                return walkSkip(pBranch);
            }
            else
            {
                tmp = walker.WalkProc(seq.SecondProcess, this);
                pBranch.Add(tmp);
                return 0;
            }
        }

        /// <summary>
        /// With an indexed definition, only its first ParallelDefinition is used: one branch per
        /// domain value, each holding a reference to the indexed process whose arguments are
        /// rebuilt for that value. Domain values 0, 1 and 2, for example, give three branches built
        /// with d set to 0, 1 and 2. Without an index, each listed process becomes a branch holding
        /// a single reference.
        /// </summary>
        private int walkIndexParallel(IndexParallel paral, SPWalker walker)
        {
            OpType = OpState.PARALLEL;
            if (null != paral.IndexedProcessDefinition)
            {
                IndexedProcess indproc = paral.IndexedProcessDefinition;
                if (indproc.Definitions.Count < 1)
                    SUtil.LogErr(string.Empty);
                OBLAVIK.Common.Classes.LTS.ParallelDefinition para = indproc.Definitions[0];
                string para_name = para.Parameter;
                List<int> para_value = para.DomainValues;
                foreach (int d in para_value)
                {
                    SPClassBranch cur = new SPClassBranch(this);
                    // The reference is obtained inside the loop, and its arguments are then
                    // replaced through resetArgus, so each value gets its own argument list.
                    SPClassRef tmp = walker.WalkProc(indproc.Process, this);
                    List<SPExpression> nw = new List<SPExpression>();
                    foreach (SPExpression ex in tmp.Argus)
                    {
                        // Each argument is rendered to source text by AbstractArguSourceCodeStr,
                        // given para_name and the current value d, and then wrapped as a new
                        // SPExpression.
                        string s = ex.AbstractArguSourceCodeStr(this, para_name, d);
                        nw.Add(new SPExpression(s));
                    }
                    tmp.resetArgus(nw);
                    cur.Add(tmp);
                    branches.Add(cur);
                }
                return 0;
            }
            else
            {
                foreach (CSPProcess proc in paral.Processes)
                {
                    // walkBranchClass is used rather than walkBranch, so each component is a lone
                    // SPClassRef, the shape that InitSourceCode and PalIntlRunSourceCode expect
                    // for parallel branches.
                    branches.Add(walkBranchClass(proc, walker));
                }
                return 0;
            }
        }
        /// <summary>
        /// Built the same way as walkIndexParallel; only OpType differs, and that later selects the
        /// Inlv event calls instead of the Sync ones.
        /// </summary>
        private int walkIndexInterleave(IndexInterleave ileav, SPWalker walker)
        {
            OpType = OpState.INTERLEAVE;
            if (null != ileav.IndexedProcessDefinition)
            {
                IndexedProcess indproc = ileav.IndexedProcessDefinition;
                if (indproc.Definitions.Count < 1)
                    SUtil.LogErr(string.Empty);
                OBLAVIK.Common.Classes.LTS.ParallelDefinition para = indproc.Definitions[0];
                string para_name = para.Parameter;
                List<int> para_value = para.DomainValues;
                foreach (int d in para_value)
                {
                    SPClassBranch cur = new SPClassBranch(this);
                    SPClassRef tmp = walker.WalkProc(indproc.Process, this);
                    List<SPExpression> nw = new List<SPExpression>();
                    foreach (SPExpression ex in tmp.Argus)
                    {
                        string s = ex.AbstractArguSourceCodeStr(this, para_name, d);
                        nw.Add(new SPExpression(s));
                    }
                    tmp.resetArgus(nw);
                    cur.Add(tmp);
                    branches.Add(cur);
                }
                return 0;
            }
            else
            {
                foreach (CSPProcess proc in ileav.Processes)
                {
                    branches.Add(walkBranchClass(proc, walker));
                }
                return 0;
            }
        }

        /// <summary>
        /// Indexed alternatives are built as in walkIndexParallel. Plain alternatives go through
        /// walkBranch, so a linear alternative keeps its leading operations inline, where
        /// FirstOptsSourceCode can offer its first one.
        /// </summary>
        private int walkIndexChoice(IndexChoice chois, SPWalker walker)
        {
            OpType = OpState.CHOICE;
            if (null != chois.IndexedProcessDefinition)
            {
                IndexedProcess indproc = chois.IndexedProcessDefinition;
                if (indproc.Definitions.Count < 1)
                    SUtil.LogErr(string.Empty);
                OBLAVIK.Common.Classes.LTS.ParallelDefinition para = indproc.Definitions[0];
                string para_name = para.Parameter;
                List<int> para_value = para.DomainValues;
                foreach (int d in para_value)
                {
                    SPClassBranch cur = new SPClassBranch(this);
                    SPClassRef tmp = walker.WalkProc(indproc.Process, this);
                    List<SPExpression> nw = new List<SPExpression>();
                    foreach (SPExpression ex in tmp.Argus)
                    {
                        string s = ex.AbstractArguSourceCodeStr(this, para_name, d);
                        nw.Add(new SPExpression(s));
                    }
                    tmp.resetArgus(nw);
                    cur.Add(tmp);
                    branches.Add(cur);
                }
                return 0;
            }
            else
            {
                foreach (CSPProcess proc in chois.Processes)
                {
                    branches.Add(walkBranch(proc, walker));
                }
                return 0;
            }
        }

        /// <summary>
        /// The guard becomes guardexp and the guarded body becomes the only branch. A linear body
        /// is inlined; a reference, a nested guard or a multi-branch body becomes one SPClassRef,
        /// so a nested guard gets its own class with its own guardexp.
        /// </summary>
        private int walkGuardProcess(GuardProcess gua, SPWalker walker)
        {
            OpType = OpState.GUARDED;
            guardexp = new SPExpression(gua.Condition);
            CSPProcess proc = gua.Process;
            if (proc is DefinitionRef || proc is GuardProcess)
            {
                branches.Add(walkBranchClass(proc, walker));
            }
            else if (IsLinProc(proc))
            {
                SPClassBranch branch = walkBranch(proc, walker);
                branches.Add(branch);
            }
            else if (IsMulProc(proc))
            {
                branches.Add(walkBranchClass(proc, walker));
            }
            else
            {
                SUtil.LogErr("not supported process" + proc.GetType().ToString());
                return -1;
            }
            return 0;
        }

        private int walkCaseProcess(CaseProcess pcase, SPWalker walker)
        {
            // With insertTAU set, FirstOpts offers one guarded tau per branch instead of the
            // branches' first operations. Processes and Conditions are paired by index.
            OpType = OpState.CASE;
            insertTAU = true;
            for (int i = 0; i < pcase.Processes.Length; i++)
            {
                SPClassBranch cur = walkBranch(pcase.Processes[i], walker);
                cur.BranchCond = new SPExpression(pcase.Conditions[i]);
                branches.Add(cur);
            }
            // When the last condition does not render as the text "true", a catch-all branch
            // guarded by true and holding only Skip is appended; conditions x>0 and x<0 thus give
            // three branches. The comparison is on string values, so an always-true condition
            // rendered any other way still gets the extra branch.
            if ("true" != branches.ElementAt<SPClassBranch>(branches.Count - 1).BranchCond.SourceCodeStr(this, false))
            {
                SPClassBranch cur = new SPClassBranch(this);
                cur.BranchCond = new SPExpression(new BoolConstant(true));
                cur.Add(new SPSkip());
                branches.Add(cur);
            }
            return 0;
        }
        /// <summary>
        /// Both branches use the same conditional expression; the second is built with the extra
        /// flag set to true. insertTAU is set, so the choice is offered as taus guarded by these
        /// conditions.
        /// </summary>
        private int walkConditionalChoice(ConditionalChoice pcc, SPWalker walker)
        {
            OpType = OpState.IFG;
            insertTAU = true;
            SPClassBranch cur = walkBranch(pcc.FirstProcess, walker);
            cur.BranchCond = new SPExpression(pcc.ConditionalExpression);
            branches.Add(cur);
            
            cur = walkBranch(pcc.SecondProcess, walker);
            cur.BranchCond = new SPExpression(pcc.ConditionalExpression, true);
            branches.Add(cur);
            return 0;
        }
        /// <summary>
        /// Builds the same two branches as walkConditionalChoice, but insertTAU stays false, so
        /// FirstOpts offers each branch's first operation guarded by its condition instead of a
        /// tau.
        /// </summary>
        private int walkConditionalChoiceAtomic(ConditionalChoiceAtomic pcc, SPWalker walker)
        {
            OpType = OpState.IFA;
            SPClassBranch cur = walkBranch(pcc.FirstProcess, walker);
            cur.BranchCond = new SPExpression(pcc.ConditionalExpression);
            branches.Add(cur);

            cur = walkBranch(pcc.SecondProcess, walker);
            cur.BranchCond = new SPExpression(pcc.ConditionalExpression, true);
            branches.Add(cur);
            return 0;
        }
        /// <summary>
        /// Only the first process becomes a branch, guarded by the condition, with insertTAU set;
        /// SourceCodeStr gives this kind the guarded run body.
        /// </summary>
        private int walkConditionalChoiceBlocking(ConditionalChoiceBlocking pcc, SPWalker walker)
        {
            OpType = OpState.IFB;
            insertTAU = true;
            SPClassBranch cur = walkBranch(pcc.FirstProcess, walker);
            cur.BranchCond = new SPExpression(pcc.ConditionalExpression);
            branches.Add(cur);
            return 0;
        }
        #endregion
        #region walkBranch

        /// <summary>
        /// Returns a new branch filled by the three-argument walkBranch, or null when that walk
        /// reports -1.
        /// </summary>
        private SPClassBranch walkBranch(CSPProcess proc, SPWalker walker)
        {
            SPClassBranch res = new SPClassBranch(this);
            if (0 == walkBranch(proc, res, walker))
            {
                return res;
            }
            else
                return null;
        }
        // walkBranch : cur = cur -> subp
        private int walkBranch(CSPProcess proc, SPClassBranch pBranch, SPWalker walker)
        {
            // A linear process extends pBranch in place; any other handled kind becomes one
            // SPClassRef appended to it.
            if (IsLinProc(proc))
            {
                walkLinProc(proc, pBranch, walker);
            }
            else if (IsMulProc(proc) || proc is DefinitionRef || proc is GuardProcess)
            {
                SPClassRef tmp = walker.WalkProc(proc, this);
                pBranch.Add(tmp);
            }
            else
            {
                SUtil.LogErr(string.Empty);
                return -1;
            }

            return 0;
        }
        // walkBranchClass : newsubp
        private SPClassBranch walkBranchClass(CSPProcess proc, SPWalker walker)
        {
            // Unlike walkBranch, this never inlines: even a linear process ends up as a single
            // reference in a fresh branch.
            SPClassBranch cur = new SPClassBranch(this);
            SPClassRef tmp = walker.WalkProc(proc, this);
            cur.Add(tmp);
            return cur;
        }
        #endregion
        #region CodeGenerator
        /// <summary>
        /// Emits the class in a fixed order: static Alphabet, GetAlphabet, FirstOpts, resetParas,
        /// the constructor, init, then one run body chosen by OpType, and Main for the startup
        /// class. NORMAL, DATAOP and UNKNOWN all fall through to NormalRunSourceCode. It reads the
        /// state left by the walk that construction performs.
        /// </summary>
        public string SourceCodeStr()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("public class " + name + " : OblavikProc");
            buf.AppendLine("{");
            buf.AppendLine(StaAlphabetSourceCode());
            buf.AppendLine(DynAlphabetSourceCode());
            buf.AppendLine(FirstOptsSourceCode());
            buf.AppendLine(ResetParasSourceCode());
            buf.AppendLine(ConstructorSourceCode());
            buf.AppendLine(InitSourceCode());
            // IFB, which has one branch like a guarded process, uses the same run body.
            if (OpState.GUARDED == OpType
                || OpState.IFB == OpType)
            {
                buf.AppendLine(GuardedRunSourceCode());
            }
            else if (OpState.SEQUENCE == OpType)
            {
                buf.AppendLine(SequenceRunSourceCode());
            }
            else if (OpState.PARALLEL == OpType || OpState.INTERLEAVE == OpType)
            {
                buf.AppendLine(PalIntlRunSourceCode());
            }
            else if (OpState.CASE == OpType
                || OpState.CHOICE == OpType
                || OpState.IFG == OpType
                || OpState.IFA == OpType)
            {
                buf.AppendLine(ChoiceRunSourceCode());
            }
            else
            {
                buf.AppendLine(NormalRunSourceCode());
            }
            // Only the class with IsStartUp set gets the Main entry point.
            if (IsStartUp)
            {
                buf.AppendLine(MainMethodSourceCodeStr());
            }
            buf.AppendLine("}");
            return buf.ToString();
        }

        /// <summary>
        /// Emits a static Alphabet(paras, thid) that collects what every operation of every branch
        /// contributes. For name P and parameters x and y, the emitted key is "P(" + paras["x"] +
        /// "," + paras["y"] + ")"; with no parameters it is "P(" + ")". The emitted method returns
        /// the empty set at once when Glo.AddAlphProc returns false for this key, and calls
        /// Glo.RemoveAlphProc after the collection.
        /// </summary>
        private string StaAlphabetSourceCode()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("\tstatic public HashSet<string> Alphabet(Dictionary<string, int> paras, string thid)");
            buf.AppendLine("\t{");
            buf.AppendLine("\t\tHashSet<string> res = new HashSet<string>();");
            buf.Append("\t\tstring procName = \""+ name + "(\" + ");
            bool first = true;
            foreach(string para in paralist)
            {
                if (first)
                    first = false;
                else
                    buf.Append("\",\" + ");
                // Every parameter after the first is preceded by a "," literal, so the values
                // appear comma-separated in the key.
                buf.Append("paras[\"" + para + "\"] + ");
            }
            buf.AppendLine("\")\";");
            buf.AppendLine("\t\tif ( ! Glo.AddAlphProc(thid, procName) ) {");
            buf.AppendLine("\t\t\treturn res;");
            buf.AppendLine("\t\t}");

            Dictionary<string, int> paraInst = new Dictionary<string, int>();
            foreach (SPClassBranch branch in branches)
            {
                // Each operation's StaAlphabetSourceCode text is placed in branch order between
                // the AddAlphProc check and the RemoveAlphProc call.
                foreach (SPOper op in branch.oplst)
                {
                    buf.Append(op.StaAlphabetSourceCode(this));
                }
            }

            buf.AppendLine("\t\tGlo.RemoveAlphProc(thid, procName);");
            buf.AppendLine("\t\treturn res;");
            buf.AppendLine("\t}");


            return buf.ToString();
        }

        /// <summary>
        /// Instance override that forwards to the static Alphabet with this instance's current
        /// paras and thid.
        /// </summary>
        private string DynAlphabetSourceCode()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("\tpublic override HashSet<string> GetAlphabet()");
            buf.AppendLine("\t{");
            buf.AppendLine("\t\treturn " + name +".Alphabet(this.paras, thid);");
            buf.AppendLine("\t}");

            return buf.ToString();
        }

        /// <summary>
        /// Emits FirstOpts, which builds a ChoiOptSet. With insertTAU, each branch adds one tau
        /// guarded by its BranchCond, so every branch needs a condition; case and the two
        /// tau-setting conditionals provide one. Otherwise each branch's first operation supplies
        /// the option code, and the branch condition, if present, is attached to that option. A
        /// guarded class attaches guardexp to the whole set, and a case class calls SetPri on it.
        /// </summary>
        private string FirstOptsSourceCode()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("\tpublic override ChoiOptSet FirstOpts()");
            buf.AppendLine("\t{");
            buf.AppendLine("\t\tChoiOptSet res = new ChoiOptSet();");
            buf.AppendLine("\t\tChoiOptSet cur;");
            buf.AppendLine("\t\tEvaGuardExpr guard;");

            if (insertTAU)
            {
                foreach (SPClassBranch branch in branches)
                {
                    SPClassBranch sbranch = branch;
                    buf.AppendLine("\t\tguard = () => { return " + sbranch.BranchCond.SourceCodeStr(this, false) + "; };");
                    buf.AppendLine("\t\tres.AddTau(guard);");
                }
            }
            else
            {
                foreach (SPClassBranch branch in branches)
                {
                    SPClassBranch sbranch = branch;
                    SPOper op = sbranch.FirstOP;
                    // The emitted local cur is declared without a value, so this snippet must
                    // assign it before the following cur.AddExpr and res.Add lines for the
                    // generated code to compile.
                    buf.AppendLine(op.FirstOptsSourceCode(this));
                    if (null != sbranch.BranchCond)
                    {
                        buf.AppendLine("\t\tguard = () => { return " + sbranch.BranchCond.SourceCodeStr(this, false) + "; };");
                        buf.AppendLine("\t\tcur.AddExpr(guard);");
                    }
                    buf.AppendLine("\t\tres.Add(cur);");
                }
            }
            if (OpState.GUARDED == OpType)
            {
                buf.AppendLine("\t\tguard = () => { return " + guardexp.SourceCodeStr(this, false) + "; };");
                buf.AppendLine("\t\tres.AddExpr(guard);");
            }
            if (OpState.CASE == OpType)
            {
                buf.AppendLine("\t\tres.SetPri();");
            }
            buf.AppendLine("\t\treturn res;");
            buf.AppendLine("\t}");

            return buf.ToString();
        }

        /// <summary>
        /// Emits resetParas, which the emitted constructor calls, so its body runs at construction
        /// and on any later call. Without insertTAU, each branch whose first operation is a
        /// reference emits that reference's NewSubSourceCode here; with insertTAU this is left to
        /// the run body, which emits NewSubSourceCode itself. Every operation then appends its own
        /// reset code.
        /// </summary>
        private string ResetParasSourceCode()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("\tpublic void resetParas(Dictionary<string, int> nParas)");
            buf.AppendLine("\t{");
            buf.AppendLine("\t\tparas = nParas;");
            foreach (SPClassBranch branch in branches)
            {
                
                if (!insertTAU)
                {
                    SPOper op = branch.FirstOP;
                    if (op is SPClassRef)
                    {
                        SPClassRef cr = op as SPClassRef;
                        buf.Append(cr.NewSubSourceCode(this));
                    }
                }
                foreach (SPOper op in branch.oplst)
                {
                    buf.AppendLine(op.ResetParasSourceCode(this));
                }
            }
            buf.AppendLine("\t}");

            return buf.ToString();
        }

        /// <summary>
        /// The emitted constructor passes pThid to the OblavikProc base and applies nParas through
        /// resetParas.
        /// </summary>
        private string ConstructorSourceCode()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("\tpublic " + name + "(Dictionary<string, int> nParas, string pThid) : base(pThid)");
            buf.AppendLine("\t{ resetParas(nParas); }");
            return buf.ToString();
        }

        /// <summary>
        /// Emits init, which each emitted run calls while hasInit is false. A sequence initialises
        /// only its first operation's sub-process; resetParas created that one, and the run body
        /// creates the rest. Multi-branch classes without tau initialise each branch's leading
        /// reference. Parallel and interleave classes first pass all of those references, with
        /// this, to EExp.DistributeEvtSync or EExp.DistributeEvtInlv.
        /// </summary>
        private string InitSourceCode()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("\tpublic override int init()");
            SPClassRef tmp;
            switch (OpType)
            {
                case OpState.SEQUENCE:
                    buf.AppendLine("\t{");
                    buf.AppendLine("\t\thasInit = true;");
                    tmp = branches[0].FirstOP as SPClassRef;
                    buf.AppendLine("\t\tsubp[\"" + tmp.ID + "\"].init();");
                    buf.AppendLine("\t\treturn 0;");
                    buf.AppendLine("\t}");
                    return buf.ToString();
                case OpState.PARALLEL:
                case OpState.INTERLEAVE:
                case OpState.CHOICE:
                case OpState.CASE:
                case OpState.IFG:
                case OpState.IFA:
                case OpState.IFB:
                    {
                        // Every label in this group satisfies IsMulOp, so the early return happens
                        // exactly when insertTAU is set, as for CASE, IFG and IFB; their
                        // sub-processes are created only inside run, so there is nothing to
                        // initialise here.
                        if (!IsMulOp(OpType) || insertTAU)
                        {
                            buf.AppendLine("\t{ hasInit = true; return 0; }");
                            return buf.ToString();
                        }
                        buf.AppendLine("\t{");
                        buf.AppendLine("\t\thasInit = true;");
                        if (OpState.PARALLEL == OpType || OpState.INTERLEAVE == OpType)
                        {
                            if (OpState.PARALLEL == OpType)
                            {
                                buf.Append("\t\tEExp.DistributeEvtSync( new OblavikProc[] {");
                            }
                            else if (OpState.INTERLEAVE == OpType)
                            {
                                buf.Append("\t\tEExp.DistributeEvtInlv( new OblavikProc[] {");
                            }
                            foreach (SPClassBranch bran in branches)
                            {
                                SPClassBranch branch = bran;
                                SPOper op  = branch.FirstOP;
                                // A branch whose first operation is not a reference adds nothing
                                // to the array.
                                if (!(op is SPClassRef))
                                {
                                    continue;
                                }
                                tmp = op as SPClassRef;
                                buf.Append("subp[\"" + tmp.ID + "\"], ");
                            }
                            // Drops the ", " left after the last element, so for references a and
                            // b the emitted line ends subp["a"], subp["b"]}, this);.
                            buf.Remove(buf.Length - 2, 2);
                            buf.AppendLine("}, this);");
                        }
                        foreach (SPClassBranch bran in branches)
                        {
                            SPClassBranch branch = bran;
                            SPOper op = branch.FirstOP;
                            if (!(op is SPClassRef))
                            {
                                continue;
                            }
                            tmp = op as SPClassRef;
                            buf.AppendLine("\t\tsubp[\"" + tmp.ID + "\"].init();");
                        }
                        buf.AppendLine("\t\treturn 0;");
                        buf.AppendLine("\t}");
                        return buf.ToString();
                    }
                // Linear and guarded classes only mark themselves as initialised.
                default:
                    buf.AppendLine("\t{ hasInit = true; return 0; }");
                    return buf.ToString();

            }
        }
        /// <summary>
        /// display name
        /// </summary>
        protected string DisplayNameSourceCode()
        {
            // Builds a C# expression, not a value. For name P with parameters x and y, +
            // paras["x"] + "," and + paras["y"] + "," are appended to "P(", the last six
            // characters, + ",", are cut, and + ")" closes it, giving "P(" + paras["x"] + "," +
            // paras["y"] + ")". With no parameters nothing is cut, giving "P(" + ")".
            StringBuilder buf = new StringBuilder("\"" + name + "(\"");
            if (null != paralist)
            {
                foreach (string para in paralist)
                {
                    buf.Append(" + paras[\"" + para + "\"] + \",\"");
                }
                if (paralist.Count > 0)
                    buf.Remove(buf.Length - 6, 6);
            }
            buf.Append(" + \")\"");
            return buf.ToString();
        }
        /// <summary>
        /// Set by walkCaseProcess, walkConditionalChoice and walkConditionalChoiceBlocking. When
        /// true, FirstOpts offers one guarded tau per branch, resetParas and init leave
        /// sub-processes to run, run executes each branch from its first operation, and ChoiCount
        /// equals the branch count.
        /// </summary>
        private bool insertTAU = false;
        /// <summary>
        /// normal process. do not use it for aggresive branch process which can end.
        /// </summary>
        private string NormalRunSourceCode()
        {
            // Emits run for a linear class, which needs exactly one branch; a SEQUENCE class is
            // handed to SequenceRunSourceCode. The emitted body loops while recur is true, so a
            // branch ending in a reference to this same class repeats in place instead of starting
            // a new instance.
            if (OpState.SEQUENCE == OpType)
                return SequenceRunSourceCode();
            StringBuilder buf = new StringBuilder();
            SPOper curr = null;
            buf.AppendLine("\tpublic override void run()");
            buf.AppendLine("\t{");
            buf.AppendLine("\t\tif(!hasInit) init();");
            buf.AppendLine("\t\tdo {");
            buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run\");");
            if (1 != branches.Count)
                SUtil.LogErr("shall not use NormalRunSourceCode");

            SPClassBranch subp = branches[0];
            // One operation: with StNum -1, a reference is queued on ThreadSeq or the operation is
            // executed inline. Otherwise a reference first receives StNum and is then queued, and
            // an inline operation emits nothing in that arm.
            if (subp.oplst.Count == 1)
            {
                buf.AppendLine("\t\tif(-1 == StNum) {");
                curr = subp.FirstOP;
                if (curr is SPClassRef)
                {
                    SPClassRef cr = curr as SPClassRef;
                    buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + cr.ID + "\"]);");
                }
                else
                {
                    buf.AppendLine(curr.ExecSourceCode(this));
                }
                buf.AppendLine("\t\t} else {");
                if (curr is SPClassRef)
                {
                    SPClassRef cr = curr as SPClassRef;
                    buf.AppendLine("\t\tsubp[\"" + cr.ID + "\"].StNum = StNum;");
                    buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + cr.ID + "\"]);");
                }
                buf.AppendLine("\t\t}");
                buf.AppendLine("\t\trecur = false;");
                buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run ended\");");
                buf.AppendLine("\t\t}while(recur);");
                buf.AppendLine("\t}");
                return buf.ToString();
            }
            else
            {
                // Several operations: only the first sits under the StNum -1 test, so for any
                // other StNum the emitted run starts at the second operation. Operations between
                // the first and the last must be inline; a reference there is logged as fatal.
                buf.AppendLine("\t\tif(-1 == StNum) {");
                curr = subp.FirstOP;
                if (curr is SPClassRef)
                {
                    SPClassRef cr = curr as SPClassRef;
                    buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + cr.ID + "\"]);");
                    SUtil.LogMes("shall not reach here");
                }
                else
                {
                    buf.AppendLine(curr.ExecSourceCode(this));
                }
                buf.AppendLine("\t\t}");
                for (int i = 1; i < subp.oplst.Count - 1; i++)
                {
                    curr = subp.oplst[i];
                    if (curr is SPClassRef)
                    {
                        SUtil.LogErr("fatal");
                    }
                    else
                    {
                        buf.AppendLine(curr.ExecSourceCode(this));
                    }
                }
                if (subp.oplst.Count > 1)
                {
                    // The last operation decides recur. For a list a, b, r whose r has this class
                    // as Cls, a is emitted under the StNum test and b inline, and r gives
                    // RecursiveSourceCode with recur set, so the do-while repeats. A reference to
                    // another class is created, queued on ThreadSeq and ends the loop, and a final
                    // Skip or Stop also ends it.
                    curr = subp.oplst[subp.oplst.Count - 1];
                    if (curr is SPSkip || curr is SPStop)
                    {
                        buf.AppendLine(curr.ExecSourceCode(this));
                        buf.AppendLine("\t\trecur = false;");
                    }
                    else if (curr is SPClassRef)
                    {
                        SPClassRef cr = curr as SPClassRef;
                        if (this == cr.Cls)
                        {
                            buf.Append(cr.RecursiveSourceCode(this));
                            buf.AppendLine("\t\trecur = true;");
                        }
                        else
                        {
                            buf.Append(cr.NewSubSourceCode(this));
                            buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + cr.ID + "\"]);");
                            buf.AppendLine("\t\trecur = false;");
                        }
                    }
                    else
                    {
                        SUtil.LogErr("fatal");
                    }
                }
                buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run ended\");");
                buf.AppendLine("\t\t}while(recur);");
                buf.AppendLine("\t}");
                return buf.ToString();
            }
        }
        /// <summary>
        /// sequence srcode has limited difference to normal. theoritically it should be omitted.
        /// </summary>
        private string SequenceRunSourceCode()
        {
            // Emits run for a SEQUENCE class with one branch, with no recur loop. The operations
            // after the first are emitted from last to first, and then the first receives StNum
            // and is queued last; for references Q, R and S the emitted adds are S, R, then Q.
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("\tpublic override void run()");
            buf.AppendLine("\t{");
            buf.AppendLine("\t\tif(!hasInit) init();");
            buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run\");");
            if (1 != branches.Count)
                SUtil.LogErr("shall not use SequenceRunSourceCode");

            SPClassBranch subp = branches[0];
            SPClassRef tmp;
            // Every operation after the first is an SPClassRef, except a Skip or Stop, which is
            // executed inline.
            for (int i = subp.oplst.Count - 1; i > 0; i--)
            {
                if (subp.oplst[i] is SPSkip || subp.oplst[i] is SPStop)
                {
                    buf.AppendLine(subp.oplst[i].ExecSourceCode(this));
                    continue;
                }
                tmp = subp.oplst[i] as SPClassRef;
                buf.Append(tmp.NewSubSourceCode(this));
                buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + tmp.ID + "\"]);");
            }
            // The first reference is not created here: as a branch's first reference, resetParas
            // already emits its NewSubSourceCode.
            tmp = subp.FirstOP as SPClassRef;
            buf.AppendLine("\t\tsubp[\"" + tmp.ID + "\"].StNum = StNum;");
            buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + tmp.ID + "\"]);");
            buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run ended\");");
            buf.AppendLine("\t}");
            return buf.ToString();
        }

        /// <summary>
        /// normal process with guard. do not use it for aggresive branch process which can end.
        /// </summary>
        private string GuardedRunSourceCode()
        {
            // Emits run for GUARDED and IFB classes, which have one branch. When StNum is -1, the
            // emitted code calls initchoices and stores choices.select() in StNum. The branch is
            // then emitted in one of three shapes: a lone reference, Skip or Stop; an inline first
            // operation followed by more; or a list led by a reference, Skip or Stop.
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("\tpublic override void run()");
            buf.AppendLine("\t{");
            buf.AppendLine("\t\tif(!hasInit) init();");
            buf.AppendLine("\t\tdo {");
            buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run\");");
            buf.AppendLine("\t\tif(-1 == StNum) {");
            buf.AppendLine("\t\tinitchoices();");
            buf.AppendLine("\t\tStNum = choices.select();");
            buf.AppendLine("\t\t}");


            if (1 != branches.Count)
                SUtil.LogErr("1 != brs.count");

            SPClassBranch cur = branches[0];
            SPOper curr = cur.FirstOP;
            SPClassRef tmp;
            if((curr is SPClassRef || curr is SPStop || curr is SPSkip)
                && 1 == cur.oplst.Count)
            {
                tmp = curr as SPClassRef;
                // GUARDED forwards StNum to a lone reference, which resetParas created, and emits
                // nothing for a lone Skip or Stop. IFB, whose sub-processes resetParas does not
                // create, executes Skip or Stop inline and creates the reference here.
                if(OpState.GUARDED == OpType)
                {
                    if (curr is SPStop || curr is SPSkip) ;
                    else
                        buf.AppendLine("\t\tsubp[\"" + tmp.ID + "\"].StNum = StNum;");
                }
                else
                {
                    if (curr is SPStop || curr is SPSkip)
                    {
                        buf.AppendLine(curr.ExecSourceCode(this));

                    }
                    else
                    {
                        buf.AppendLine(tmp.NewSubSourceCode(this));
                    }
                }
                // tmp is null for Skip and Stop, so only a reference is queued.
                if (null != tmp)
                    buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + tmp.ID + "\"]);");
                buf.AppendLine("\t\trecur = false;");
            }
            else if(!(curr is SPClassRef || curr is SPStop || curr is SPSkip)
                && 1 < cur.oplst.Count)
            {
                // GUARDED starts at index 1 and IFB at 0. A GUARDED class keeps insertTAU false,
                // so FirstOpts offered its first operation; IFB offered a tau, so its first
                // operation still has to be executed here.
                int j = OpState.GUARDED == OpType? 1 : 0;
                for (; j < cur.oplst.Count - 1; j++)
                {
                    curr = cur.oplst[j];
                    if (curr is SPClassRef)
                    {
                        SUtil.LogErr("fatal");
                    }
                    else
                    {
                        buf.AppendLine(curr.ExecSourceCode(this));
                    }
                }
                {
                    // The last operation decides recur as in NormalRunSourceCode: a same-class
                    // reference loops, another reference is created and queued, and Skip or Stop
                    // ends the loop.
                    curr = cur.oplst[cur.oplst.Count - 1];
                    if (curr is SPSkip || curr is SPStop)
                    {
                        buf.AppendLine(curr.ExecSourceCode(this));
                        buf.AppendLine("\t\trecur = false;");
                    }
                    else if (curr is SPClassRef)
                    {
                        tmp = curr as SPClassRef;
                        if (this == tmp.Cls)
                        {
                            buf.Append(tmp.RecursiveSourceCode(this));
                            buf.AppendLine("\t\trecur = true;");
                        }
                        else
                        {
                            buf.Append(tmp.NewSubSourceCode(this));
                            buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + tmp.ID + "\"]);");
                            buf.AppendLine("\t\trecur = false;");
                        }
                    }
                    else
                    {
                        SUtil.LogErr("fatal");
                    }
                }
            }
            else
            {
                // Remaining shape: the operations after the first are emitted from last to first,
                // each Skip or Stop inline and each reference created and queued, and the first
                // operation is handled last.
                tmp = null;
                int j = cur.oplst.Count - 1;
                for (; j > 0; j--)
                {
                    if(cur.oplst[j] is SPSkip || cur.oplst[j] is SPStop)
                    {
                        buf.AppendLine(cur.oplst[j].ExecSourceCode(this));
                    }
                    else if (cur.oplst[j] is SPClassRef)
                    {
                        tmp = cur.oplst[j] as SPClassRef;
                        buf.Append(tmp.NewSubSourceCode(this));
                        buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + tmp.ID + "\"]);");
                    }
                }

                if (null != cur.FirstOP
                    && (cur.FirstOP is SPStop || cur.FirstOP is SPSkip))
                {
                    // A leading Skip or Stop produces code only for IFB, as in the lone-operation
                    // shape.
                    if (OpState.GUARDED == OpType) ;
                    else
                    {
                        buf.AppendLine(cur.FirstOP.ExecSourceCode(this));
                    }
                }
                else
                {
                    tmp = cur.FirstOP as SPClassRef;
                    if (null == tmp)
                        SUtil.LogErr("fatal");
                    // GUARDED hands StNum to the reference that resetParas created; IFB creates
                    // the reference here.
                    if (OpState.GUARDED == OpType)
                    {
                        buf.AppendLine("\t\tsubp[\"" + tmp.ID + "\"].StNum = StNum;");
                    }
                    else
                    {
                        buf.AppendLine(tmp.NewSubSourceCode(this));
                    }
                    buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + tmp.ID + "\"]);");
                }
                buf.AppendLine("\t\trecur = false;");
            }
            buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run ended\");");
            buf.AppendLine("\t\t}while(recur);");
            buf.AppendLine("\t}");
            return buf.ToString();
        }

        /// <summary>
        /// srcode for case or choice.
        /// </summary>
        private string ChoiceRunSourceCode()
        {
            // Emits run for CASE, CHOICE, IFG and IFA classes as a switch on StNum inside a
            // do-while on recur, with StNum -1 first replaced by choices.select(). Labels come
            // from the running offset bth. With insertTAU, each branch has one label equal to its
            // index; otherwise it has ChoiCount labels, so branches with ChoiCount 2, 1 and 3 get
            // labels 0-1, 2 and 3-5.
            StringBuilder buf = new StringBuilder();
            SPOper curr;
            buf.AppendLine("\tpublic override void run()");
            buf.AppendLine("\t{");
            buf.AppendLine("\t\tif(!hasInit) init();");
            buf.AppendLine("\t\tdo {");
            buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run\");");
            buf.AppendLine("\t\tif(-1 == StNum) {");
            buf.AppendLine("\t\tinitchoices();");
            buf.AppendLine("\t\tStNum = choices.select();");
            buf.AppendLine("\t\t}");
            buf.AppendLine("\t\tswitch(StNum) {");
            int bth = 0;
            int i = 0;
            for (; i < branches.Count; i++)
            {
                SPClassBranch branch = branches[i];
                bool rctv = false;
                if (insertTAU)
                {
                    buf.AppendLine("\t\tcase " + i + ":");
                }
                else
                {
                    for (int j = 0; j < branch.ChoiCount; j++)
                        buf.AppendLine("\t\tcase " + (bth + j) + ":");
                }
                // Sequence-shaped branch: the later operations go from last to first, each Skip or
                // Stop inline and each reference created and queued, before the first operation is
                // handled.
                if (branch.oplst.Count > 1 && (branch.FirstOP is SPSkip || branch.FirstOP is SPStop || branch.FirstOP is SPClassRef))
                {

                    for (int j = branch.oplst.Count - 1; j > 0; j--)
                    {
                        if (branch.oplst[j] is SPSkip || branch.oplst[j] is SPStop)
                        {
                            buf.AppendLine(branch.oplst[j].ExecSourceCode(this));
                            continue;
                        }
                        SPClassRef tmp = branch.oplst[j] as SPClassRef;
                        buf.Append(tmp.NewSubSourceCode(this));
                        buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + tmp.ID + "\"]);");
                    }



                    curr = branch.FirstOP;
                    if (curr is SPSkip || curr is SPStop)
                    {
                        if (insertTAU)
                        {
                            buf.AppendLine(curr.ExecSourceCode(this));
                        }
                    }
                    else if (curr is SPClassRef)
                    {
                        SPClassRef tmp = curr as SPClassRef;
                        if (insertTAU)
                        {
                            buf.AppendLine(tmp.NewSubSourceCode(this));
                        }
                        else
                        {
                            // Passes on the index within this branch: with bth 3, a selected StNum
                            // of 4 gives the reference 1.
                            buf.AppendLine("\t\tsubp[\"" + tmp.ID + "\"].StNum = StNum - " + bth + ";");
                        }
                        buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + tmp.ID + "\"]);");
                    }
                    else
                    {
                        SUtil.LogErr("fatal");
                    }
                }

                else if (branch.oplst.Count > 1)
                {
                    // An inline first operation is emitted only with insertTAU; without it, that
                    // operation is the option FirstOpts offered for this branch, and it is not
                    // repeated here.
                    if (insertTAU)
                    {
                        curr = branch.FirstOP;
                        buf.AppendLine(curr.ExecSourceCode(this));
                    }
                    for (int j = 1; j < branch.oplst.Count - 1; j++)
                    {
                        curr = branch.oplst[j];
                        if (curr is SPClassRef)
                        {
                            SUtil.LogErr("fatal");
                        }
                        else
                        {
                            buf.AppendLine(curr.ExecSourceCode(this));
                        }
                    }

                    {
                        curr = branch.oplst[branch.oplst.Count - 1];
                        if (curr is SPSkip || curr is SPStop)
                        {
                            buf.AppendLine(curr.ExecSourceCode(this));
                        }
                        else if (curr is SPClassRef)
                        {
                            SPClassRef tmp = curr as SPClassRef;
                            // A reference to this same class becomes RecursiveSourceCode and sets
                            // rctv, so this case ends with recur = true and the loop runs again.
                            if (this == tmp.Cls)
                            {
                                buf.Append(tmp.RecursiveSourceCode(this));
                                rctv = true;
                            }
                            else
                            {
                                buf.Append(tmp.NewSubSourceCode(this));
                                buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + tmp.ID + "\"]);");
                            }
                        }
                        else
                        {
                            SUtil.LogErr("fatal");
                        }
                    }
                }
                else if (branch.oplst.Count == 1)
                {
                    // A lone operation follows the same rules as the first operation of a
                    // sequence-shaped branch.
                    curr = branch.FirstOP;
                    if (curr is SPSkip || curr is SPStop)
                    {
                        if (insertTAU)
                        {
                            buf.AppendLine(curr.ExecSourceCode(this));
                        }
                    }
                    else if (curr is SPClassRef)
                    {
                        SPClassRef tmp = curr as SPClassRef;
                        if (insertTAU)
                        {
                            buf.AppendLine(tmp.NewSubSourceCode(this));
                        }
                        else
                        {
                            buf.AppendLine("\t\tsubp[\"" + tmp.ID + "\"].StNum = StNum - " + bth + ";");
                        }
                        buf.AppendLine("\t\tThreadSeq.Add(subp[\"" + tmp.ID + "\"]);");
                    }
                    else
                    {
                        SUtil.LogErr("fatal");
                    }
                }
                else
                {
                    SUtil.LogErr("Fatal error");
                }
                if (rctv)
                    buf.AppendLine("\t\trecur = true;");
                else
                    buf.AppendLine("\t\trecur = false;");
                buf.AppendLine("\t\tbreak;");
                // bth advances by the number of labels just written, keeping the next branch's
                // labels contiguous.
                if (insertTAU)
                    bth += 1;
                else
                    bth += branch.ChoiCount;
            }

            // The emitted default logs through Util.LogErr; a StNum of -1 never reaches it,
            // because it is replaced by choices.select() before the switch.
            buf.AppendLine("\t\tdefault:");
            buf.AppendLine("\t\tUtil.LogErr(\"choice error\");");
            buf.AppendLine("\t\tbreak;");

            buf.AppendLine("\t\t}");
            buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run ended\");");
            buf.AppendLine("\t\t}while(recur);");
            buf.AppendLine("\t}");
            return buf.ToString();
        }

        /// <summary>
        /// sourcecode for parallel and interleave
        /// </summary>
        private string PalIntlRunSourceCode()
        {
            // Emits run for PARALLEL and INTERLEAVE classes, which expect insertTAU false and
            // exactly one reference per branch. A StNum of 0 or more is forwarded, minus bth, to
            // the component whose label range holds it; -1 matches no label and forwards nothing.
            // All components then run through OblavikParallel, followed by EExp.JoinEvtSync or
            // EExp.JoinEvtInlv to pair with the Distribute call that init emitted.
            if (insertTAU)
                SUtil.LogErr(string.Empty);

            StringBuilder buf = new StringBuilder();
            SPClassRef tmp;
            buf.AppendLine("\tpublic override void run()");
            buf.AppendLine("\t{");
            buf.AppendLine("\t\tif(!hasInit) init();");
            buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run\");");
            buf.AppendLine("\t\tswitch(StNum) {");
            int bth = 0;
            for (int i = 0; i < branches.Count; i++)
            {
                SPClassBranch branch = branches[i];
                for (int j = 0; j < branch.ChoiCount; j++)
                    buf.AppendLine("\t\tcase " + (bth + j) + ":");
                if (branch.Count > 1)
                    SUtil.LogErr("fatal");
                SPOper op = branch.FirstOP;
                if (!(op is SPClassRef))
                    SUtil.LogErr("fatal");
                tmp = op as SPClassRef;
                buf.AppendLine("\t\tsubp[\"" + tmp.ID + "\"].StNum = StNum - " + bth + ";");
                buf.AppendLine("\t\tbreak;");
                bth += branch.ChoiCount;
            }
            buf.AppendLine("\t\tdefault:");
            buf.AppendLine("\t\tbreak;");
            buf.AppendLine("\t\t}");
            buf.Append("\t\tnew OblavikParallel(new OblavikProc[] {");
            foreach (SPClassBranch branch in branches)
            {
                SPClassBranch bran = branch;
                tmp = bran.FirstOP as SPClassRef;
                buf.Append("subp[\"" + tmp.ID + "\"], ");
            }
            // Removes the ", " after the last component.
            buf.Remove(buf.Length - 2, 2);
            buf.AppendLine("}).run();");
            if (OpState.PARALLEL == OpType)
            {
                buf.AppendLine("\t\tEExp.JoinEvtSync();");
            }
            else
            {
                buf.AppendLine("\t\tEExp.JoinEvtInlv();");
            }
            buf.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run ended\");");
            buf.AppendLine("\t}");
            return buf.ToString();
        }

        /// <summary>
        /// Emitted only for the startup class. It calls Glo.InitChan, takes a root ID from
        /// OblavikProc.GetNextID, and passes the root's Alphabet to Glo.InitialAlphabet before
        /// building the process with an empty paras dictionary; a TSeq wrapping the process is then
        /// run.
        /// </summary>
        private string MainMethodSourceCodeStr()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("\tpublic static void Main()");
            buf.AppendLine("\t{");
            buf.AppendLine("\t\tConsole.WriteLine(\"Main run\");");
            buf.AppendLine("\t\tGlo.InitChan();");
            buf.AppendLine("\t\tstring rootID = OblavikProc.GetNextID();");
            buf.AppendLine("\t\tDictionary<string, int> paras = new Dictionary<string, int>();");
            buf.AppendLine("\t\tGlo.InitialAlphabet(" + name + ".Alphabet(paras, rootID), rootID);");
            buf.AppendLine("\t\t" + name + " p = new " + name + "(paras, rootID);");
            buf.AppendLine("\t\tTSeq ts = new TSeq(p);");
            buf.AppendLine("\t\tts.run();");
            buf.AppendLine("\t\tConsole.WriteLine(\"Main run ended\");");
            buf.AppendLine("\t}");

            return buf.ToString();

        }

        #endregion

        #region Properties

        public string Name
        {
            get
            {
                return name;
            }
        }
        internal bool IsStartUp
        {
            set
            {
                isStartUp = value;
            }
            get
            {
                return isStartUp;
            }
        }
        internal OpState OpType
        {
            set
            {
                opType = value;
            }
            get
            {
                return opType;
            }
        }
        /// <summary>
        /// branches count
        /// </summary>

        public int ChoiCount
        {
            // Number of StNum labels this class spans. With insertTAU it is one per branch,
            // matching the one tau per branch in FirstOpts; otherwise it sums each branch's
            // ChoiCount.
            get
            {
                if (insertTAU)
                {
                    return branches.Count;
                }
                {
                    int res = 0;
                    foreach (SPClassBranch branch in branches)
                        res += branch.ChoiCount;
                    return res;
                }
            }
        }
        /// <summary>
        /// False for a class built from a Definition and true for a sub-process class built with a
        /// parent.
        /// </summary>
        public bool IsTPCl
        {
            set
            {
                isTPCl = value;
            }
            get
            {
                return isTPCl;
            }
        }
        /// <summary>
        /// Wraps the parent field; both constructors set it, to null for a definition class.
        /// </summary>
        public SPClass parentCls
        {
            set
            {
                parent = value;
            }
            get
            {
                return parent;
            }
        }

        #endregion

    }
}
