/*
 * Walks a CSP specification's process tree and turns it into SClass code-generation objects, then
 * writes them out as C# sources, optionally inside a generated solution and project. walk
 * registers constants, variables, arrays and channels in SGlobal.Glo and then starts from one
 * named definition. walkProcessBody dispatches each process node to a walk method. Each walk
 * method records statements, guards or sub-classes on the current class and calls walkProcess for
 * its continuation. walkProcess decides whether that continuation is inlined, mapped to a
 * definition's shared class, or given a new temporary class. The save and project methods read the
 * accumulated cls map and SGlobal.Glo, so they only produce output after walk has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.CSP.LTS;
using System.Reflection;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Ultility.Template;
using Sequence = OBLAVIK.CSP.LTS.Sequence;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    /// <summary>
    /// One instance accumulates classes across a walk; the cls, p2c, clsstk and temporal_id fields
    /// are shared by every walk method.
    /// </summary>
    public class SWalker
    {
        /// <summary>
        /// Kept so walkStartProcess can strip the specification's global constants from the start
        /// process.
        /// </summary>
        private OBLAVIK.CSP.LTS.Specification locspec;
        /// <summary>
        /// Also pushed into the static SExpression.GloVal during walk, so every SExpression built
        /// while walking sees this valuation.
        /// </summary>
        private OBLAVIK.Common.Classes.Expressions.Valuation gloValuation = null;
        /// <summary>
        /// The specification's FilePath; searchDll tries it as the last place to look for a DLL.
        /// </summary>
        private String sfilePath; 

        // cls name => SClass
        private Dictionary<String, SClass> cls = new Dictionary<String, SClass>();
        /// <summary>
        /// Keyed by the process object of a definition, not by its name; walkProcess consults it so
        /// a definition referenced many times gets one class, and a recursive reference finds its
        /// class already registered instead of walking again.
        /// </summary>
        private Dictionary<OBLAVIK.CSP.LTS.CSPProcess, SClass> p2c = new Dictionary<CSPProcess, SClass>();
        /// <summary>
        /// Classes whose bodies are being walked, innermost last; kept in step by stkadd and
        /// stkremove around each nested walk.
        /// </summary>
        private List<SClass> clsstk = new List<SClass>();

        /// <summary>
        /// Temporary classes are named prefix plus counter, giving TPCls0, TPCls1 and so on.
        /// </summary>
        private String temporal_prefix = "TPCls";
        /// <summary>
        /// Only ever incremented, in walkProcess; reset does not set it back, so names keep
        /// counting across runs on one instance.
        /// </summary>
        private int temporal_id = 0;
        /// <summary>
        /// Collects the specification's include file names during walk.
        /// </summary>
        private List<String> includedFileList = new List<String>();

        public SWalker() { }

        /// <summary>
        /// Replaces the class maps, the stack and the include list; temporal_id and everything
        /// registered in SGlobal.Glo are left as they were.
        /// </summary>
        public void reset()
        {
            cls = new Dictionary<String, SClass>();
            p2c = new Dictionary<CSPProcess, SClass>();
            clsstk = new List<SClass>();
            includedFileList = new List<String>();
        }

        /// <summary>
        /// Registers constants, then variables and arrays, then channels and include files, and
        /// only then walks the start process. The default assemblies are added at the end.
        /// startProcName must name a Definition in DefinitionDatabase for any class to be
        /// generated.
        /// </summary>
        public void walk(OBLAVIK.CSP.LTS.Specification spec, string startProcName)
        {
            locspec = spec;
            gloValuation = spec.SpecValuation;
            // Set before any process is walked, because walk methods construct SExpression objects
            // that read this static.
            SExpression.GloVal = gloValuation;

            sfilePath = spec.FilePath;
            #region processing ConstantDatabase
            // Processing Constants
            foreach (var kvpair in spec.GlobalConstantDatabase )
            {
                String name = kvpair.Key;
                // A non-constant entry is logged and skipped rather than registered.
                if (kvpair.Value.ExpressionType != OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionType.Constant)
                {
                    SUtil.LogErr("some expr in GlobalConstantDatabase is not Constant");
                    continue;
                }
                SGlobal.Glo.AddConstant(name, kvpair.Value);         
            }
            #endregion

            #region processing  SpecValuation
            // Either level may be null, in which case no variables are registered.
            if (null != spec.SpecValuation
                && null != spec.SpecValuation.Variables)
            {
                //global variables and arrays
                foreach (OBLAVIK.Common.Classes.DataStructure.StringDictionaryEntryWithKey<OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue> en in spec.SpecValuation.Variables._entries)
                {
                    // The entry table can hold empty slots; they are skipped.
                    if (null == en) continue;
                    String gname = en.Key;
                    if (en.Value is RecordValue)
                    {
                        //record as global array
                        RecordValue ar = en.Value as RecordValue;
                        // Each association becomes one array element. For associations 1, 2, 3 the
                        // builder reaches "new int[]{ 1, 2, 3," and, after the last comma is
                        // dropped, "new int[]{ 1, 2, 3}" with length 3.
                        int glen = ar.Associations.Length;
                        StringBuilder initStr = new StringBuilder();
                        initStr.Append("new int[]{");
                        foreach (var i in ar.Associations)
                        {
                            initStr.Append(" " + i.ToString() + ",");
                        }
                        // With no associations there is no trailing comma, so the result is "new
                        // int[]{}" with length 0.
                        if (glen > 0) 
                            initStr.Remove(initStr.Length - 1, 1);
                        initStr.Append("}");
                        string init = initStr.ToString();
                        SGlobal.Glo.AddVariableArray(gname, init, glen);
                    }
                    else
                    {
                        //single variable
                        SGlobal.Glo.AddVariable(gname, en.Value);
                    }                   
                }
            }
            #endregion

            #region processing  ChannelDatabase
            foreach (KeyValuePair<string, ChannelQueue> kvpair in spec.ChannelDatabase)
            {
                // Only unbuffered channels are expected; a sized channel is logged but still
                // registered with its size.
                if (0 != kvpair.Value.Size)
                {
                    SUtil.LogErr("Channel size > 0, not supported");
                }
                SGlobal.Glo.AddChannel(kvpair.Key, kvpair.Value.Size);
            }
            #endregion

            // process #include <file.h>
            foreach (String ifile in spec.IncludeFiles)
            {
                includedFileList.Add(ifile);
            }




            // The as cast yields null when the entry is not a Definition, which the next check
            // handles.
            OBLAVIK.CSP.LTS.Definition def = spec.DefinitionDatabase[startProcName] as OBLAVIK.CSP.LTS.Definition;
            if (null == def)
            {
                // Reported with a message box and no exception; the default assemblies below are
                // still registered.
                MessageBox.Show("startup process " + startProcName + " was not found in the specification.");
            }
            else
            {
                this.walkStartProcess(def.Process, startProcName);
            }


            
            // add default runtime dll
            String asmName = "OBLAVIK.Runtime";
            // OBLAVIK.Runtime and OBLAVIK.Common are always referenced by generated code, so they are
            // registered here if the specification did not add them.
            if (!SGlobal.Glo.ExternalAssemblyDic.ContainsKey(asmName))
                SGlobal.Glo.ExternalAssemblyDic[asmName] = null;

            // add default Common dll
            asmName = "OBLAVIK.Common";
            if (!SGlobal.Glo.ExternalAssemblyDic.ContainsKey(asmName))
                SGlobal.Glo.ExternalAssemblyDic[asmName] = null;
  

        }

        /// <summary>
        /// Creates the start class and marks it as the startup class. The class stack is cleared so
        /// it is the only entry, global constants are removed from the process, and its alphabet is
        /// copied before the body is walked.
        /// </summary>
        public void walkStartProcess(CSPProcess startProc, String cName)
        {
            SClass startProcCl = this.AddNewSClass(cName, startProc);
            startProcCl.IsStartUp = true;

            this.stkclear();            
            this.stkadd(startProcCl);
            startProc.ClearConstant(this.locspec.GlobalConstantDatabase);
            // Alphabets are taken from the process before walking, so emlist holds every event
            // name the start process can synchronise on.
            copyAlphabets(startProc, startProcCl);
            this.walkProcessBody(startProc, startProcCl, OpState.NORMAL);
            this.stkremove(startProcCl);
            return;
        }
        

        /// <summary>
        /// Copies each formal parameter name of the definition onto the class, in declaration
        /// order.
        /// </summary>
        public void copyParamters(OBLAVIK.CSP.LTS.Definition def, SClass cl)
        {
            String exp;
            foreach (String Param in def.Parameters)
            {
                exp = Param;
                cl.addParameter(exp);
            }
            return;
        }


        /// <summary>
        /// Dispatches one process node to its walk method by runtime type. Definition references
        /// are not matched here; walkProcess resolves them before calling this. The parOpState
        /// argument is passed through to each walk method.
        /// </summary>
        public void walkProcessBody(CSPProcess proc, SClass curCl, OpState parOpState)
        {
            if (proc is EventPrefix)
            { walkEventPrefix(proc as EventPrefix, curCl, parOpState); }
            else if (proc is DataOperationPrefix)
            { walkDataOperationPrefix(proc as DataOperationPrefix, curCl, parOpState); }
            else if (proc is IndexParallel)
            {
                walkParallel(proc as IndexParallel, curCl, parOpState);
            }
            else if (proc is IndexChoice)
            {
                walkIndexChoice(proc as IndexChoice, curCl, parOpState);
            }
            else if (proc is GuardProcess)
            {
                walkGuardProcess(proc as GuardProcess, curCl, parOpState);
            }
            else if (proc is CaseProcess)
            {
                walkCaseProcess(proc as CaseProcess, curCl, parOpState);
            }
            else if (proc is ConditionalChoice)
            {
                walkIFGeneralProcess(proc as ConditionalChoice, curCl, parOpState);
            }
            else if (proc is ConditionalChoiceAtomic)
            {
                walkIFAProcess(proc as ConditionalChoiceAtomic, curCl, parOpState);
            }
            else if (proc is ConditionalChoiceBlocking)
            {
                walkIFBProcess(proc as ConditionalChoiceBlocking, curCl, parOpState);
            }
            else if (proc is ChannelInput)
            { walkChannelInput(proc as ChannelInput, curCl, parOpState); }
            else if (proc is ChannelOutput)
            { walkChannelOutput(proc as ChannelOutput, curCl, parOpState); }
            else if (proc is Sequence)
            {
                walkSequence(proc as Sequence, curCl, parOpState);
            }
            else if (proc is Stop)
            {
                walkStop(proc as Stop, curCl, parOpState);
            }
            else if (proc is Skip)
            {
                walkSkip(proc as Skip, curCl, parOpState);
            }
            
            else
            {
                // Any other process kind is emitted into the generated code as a comment line
                // naming its runtime type.
                curCl.addStatement("// Not implemented proc: " + proc.GetType().Name, SStatementType.COMMENT);
            }

        }

        /// <summary>
        /// Decides where a continuation process goes. A definition reference gets the definition's
        /// shared class. Under interleave or parallel, or when needCreated is set, a new temporary
        /// class is made. Otherwise the process is walked inline into parCl and null is returned,
        /// so callers add a sub-class only for a non-null result.
        /// </summary>
        public SClassRef walkProcess(CSPProcess proc, SClass parCl, OpState parOpState, bool needCreated = false)
        {
            SClass cl;
            SClassRef cr;
            if (proc is DefinitionRef )
            {
                DefinitionRef defCpRef = proc as DefinitionRef;
                // From here proc is the definition's body, which is the key used in p2c.
                proc = defCpRef.Def.Process;

                if (p2c.ContainsKey(proc))
                    cl = p2c[proc];
                else
                {
                    cl = this.AddNewSClass(defCpRef.Name, proc);
                    // Parameters are copied and the body walked only on first creation; later
                    // references reuse the finished class.
                    this.copyParamters(defCpRef.Def, cl);
                    this.stkadd(cl);                    
                    this.walkProcessBody(proc, cl, parOpState);
                    this.stkremove(cl);
                }
                // Each reference gets its own SClassRef carrying its own argument expressions,
                // even when the class is shared.
                cr = new SClassRef(cl, defCpRef.Args);
            }
            else if (OpState.INTERLEAVE == parOpState
                || OpState.PARALLEL == parOpState
                || needCreated == true)
            {
                // For example, with temporal_id 3 the class is TPCls3 and the counter moves to 4.
                String name = temporal_prefix + temporal_id.ToString();
                temporal_id++;

                cl = this.AddNewSClass(name, proc);

                this.stkadd(cl);
                // The temporary class inherits every parent parameter. Each one is passed back as
                // a Variable of the same name, so the child sees the parent's parameter values
                // under unchanged names.
                Expression[] exar = new Expression[parCl.paralist.Count];
                int cnt = 0;
                foreach (String epar in parCl.paralist)
                {
                    cl.paralist.Add(epar);
                    exar[cnt] = new Variable(epar);
                    cnt++;
                }

                this.walkProcessBody(proc, cl, parOpState);
             
                this.stkremove(cl);
                cr = new SClassRef(cl, exar);
            }
            else
            {
                // Inline case: statements land in the parent class itself.
                walkProcessBody(proc, parCl, parOpState);
                return null;
            }

            return cr;
        }



        /// <summary>
        /// A guard claims a class whose OpType is still unset. If the class already has an
        /// operation type, the whole guarded process is walked again as the body of a newly created
        /// class, and that class is attached as a normal sub-class.
        /// </summary>
        private int walkGuardProcess(GuardProcess gp, SClass curCl, OpState parOpState)
        {
            if (OpState.UNKNOWN == curCl.OpType)
            {
                curCl.OpType = OpState.GUARDED;
            }
            else
            {           
                SClassRef newCr = walkProcess(gp, curCl, OpState.NORMAL, true);
                curCl.AddSubNormalCl(newCr);
                return 0;
            }
            SExpression ppe = new SExpression(gp.Condition);
            curCl.addChoiceGuardExpression(ppe);
            // GUARDED is not one of the states that force a new class, so the guarded body is
            // inlined unless it is a definition reference.
            SClassRef cr = walkProcess(gp.Process, curCl, OpState.GUARDED);
            if (null  != cr)
            {
                curCl.AddSubNormalCl(cr);
            }

            // Checked after the body is walked; the missing first dock is only logged.
            if (!curCl.HasAddFirstDock)
                SUtil.LogErr("in SClass::walkGuardProcess");
            return 0;
        }

        /// <summary>
        /// Like the guard, a case claims an unset class or is moved into a new class. Branch i
        /// pairs Conditions[i] with Processes[i], so Conditions must be at least as long as
        /// Processes.
        /// </summary>
        private int walkCaseProcess(CaseProcess pcase, SClass curCl, OpState parOpState)
        {
            if (OpState.UNKNOWN != curCl.OpType)
            {
                SClassRef newCr = walkProcess(pcase, curCl, OpState.NORMAL, true);
                curCl.AddSubNormalCl(newCr);
                return 0;
            }
            else
            {
                curCl.OpType = OpState.CASE;
                curCl.SetInsertTao();
            }

            for (int i = 0; i < pcase.Processes.Length; i++)
            {
                // Statements and guards added below are attributed to branch i.
                curCl.setCurrentWalkingChoice(i);

                SExpression ppe = new SExpression(pcase.Conditions[i]);
                curCl.addChoiceGuardExpression(ppe);
                SClassRef cr = walkProcess(pcase.Processes[i], curCl, OpState.NORMAL);
                if (null != cr)
                {
                    curCl.AddSubNormalCl(cr);
                }

                if (!curCl.HasAddFirstDock)
                    SUtil.LogErr("in SClass::walkCaseProcess");
            }
            return 0;
        }

        /// <summary>
        /// Walks an if-then-else as two choices on the same class. Choice 0 is guarded by the
        /// condition and choice 1 by a fresh copy of it that is negated, so exactly one branch's
        /// guard holds.
        /// </summary>
        private int walkIFGeneralProcess(ConditionalChoice pcc, SClass curCl, OpState parOpState)
        {
            if (OpState.UNKNOWN != curCl.OpType)
            {
                SClassRef newCr = walkProcess(pcc, curCl, OpState.NORMAL, true);
                curCl.AddSubNormalCl(newCr);
                return 0;
            }
            else
            {
                curCl.OpType = OpState.IFG;
                curCl.SetInsertTao();        
            }

            // walk first process
            curCl.setCurrentWalkingChoice(0);
            SExpression ppe = new SExpression(pcc.ConditionalExpression);
            curCl.addChoiceGuardExpression(ppe);
            SClassRef cr = walkProcess(pcc.FirstProcess, curCl, OpState.NORMAL);
            if (null != cr)
            {
                curCl.AddSubNormalCl(cr);
            }

            // walk second process
            curCl.setCurrentWalkingChoice(1);
            SExpression ppe2 = new SExpression(pcc.ConditionalExpression);
            // Negates only this second copy; ppe, already added for choice 0, is a separate
            // object.
            ppe2.SetNeg();
            curCl.addChoiceGuardExpression(ppe2);
            SClassRef cr2 = walkProcess(pcc.SecondProcess, curCl, OpState.NORMAL);
            if (null != cr2)
            {
                curCl.AddSubNormalCl(cr2);
            }



            return 0;
        }

        /// <summary>
        /// Same two-branch shape as the general conditional, with OpType IFA and without the
        /// SetInsertTao call.
        /// </summary>
        private int walkIFAProcess(ConditionalChoiceAtomic pcca, SClass curCl, OpState parOpState)
        {
            if (OpState.UNKNOWN != curCl.OpType)
            {
                SClassRef newCr = walkProcess(pcca, curCl, OpState.NORMAL, true);
                curCl.AddSubNormalCl(newCr);
                return 0;
            }
            else
                curCl.OpType = OpState.IFA;

            // walk first process
            curCl.setCurrentWalkingChoice(0);
            SExpression ppe = new SExpression(pcca.ConditionalExpression);
            curCl.addChoiceGuardExpression(ppe);
            SClassRef cr = walkProcess(pcca.FirstProcess, curCl, OpState.NORMAL);
            if (null != cr)
            {
                curCl.AddSubNormalCl(cr);
            }

            // walk second process
            curCl.setCurrentWalkingChoice(1);
            SExpression ppe2 = new SExpression(pcca.ConditionalExpression);
            ppe2.SetNeg();
            curCl.addChoiceGuardExpression(ppe2);
            SClassRef cr2 = walkProcess(pcca.SecondProcess, curCl, OpState.NORMAL);
            if (null != cr2)
            {
                curCl.AddSubNormalCl(cr2);
            }

            return 0;
        }

        /// <summary>
        /// Marks the class IFB and walks only FirstProcess under the condition as choice 0; no
        /// negated second choice is added.
        /// </summary>
        private int walkIFBProcess(ConditionalChoiceBlocking pccb, SClass curCl, OpState parOpState)
        {
            if (OpState.UNKNOWN != curCl.OpType)
            {
                SClassRef newCr = walkProcess(pccb, curCl, OpState.NORMAL, true);
                curCl.AddSubNormalCl(newCr);
                return 0;
            }
            else            
                curCl.OpType = OpState.IFB;


            curCl.SetInsertTao();

            // walk first process
            curCl.setCurrentWalkingChoice(0);
            SExpression ppe = new SExpression(pccb.ConditionalExpression);
            curCl.addChoiceGuardExpression(ppe);
            SClassRef cr = walkProcess(pccb.FirstProcess, curCl, OpState.NORMAL);
            if (null != cr)
            {
                curCl.AddSubNormalCl(cr);
            }

            return 0;
        }

        /// <summary>
        /// Emits the assignment as one DATAOP statement wrapped in Glo.DataOpBegin and
        /// Glo.DataOpEnd calls, with the event name as a comment. The class becomes NORMAL only if
        /// no operation type was set yet.
        /// </summary>
        private int walkDataOperationPrefix(DataOperationPrefix dop, SClass curCl, OpState parOpState)
        {
            if (OpState.UNKNOWN == curCl.OpType)
                curCl.OpType = OpState.NORMAL;

            SExpression ppe = new SExpression(dop.AssignmentExpr);
            StringBuilder dataStat = new StringBuilder();

            dataStat.AppendLine("Glo.DataOpBegin();");
            dataStat.AppendLine("\t\t// event " + dop.Event.ToString());
            string tmpStr = ppe.SourceCodeStr();
            dataStat.Append("\t\t" + tmpStr);

            // Guarantees one terminating semicolon. For "x = x + 1" a ";" and a newline are
            // appended; for "x = x + 1;" only the newline is.
            if (!tmpStr.TrimEnd().EndsWith(";"))
            {
                dataStat.AppendLine(";");                
            }
            else
            {
                dataStat.AppendLine();                
            }

            dataStat.AppendLine("\t\tGlo.DataOpEnd();");
            curCl.addStatement(dataStat.ToString(), SStatementType.DATAOP);

            SClassRef cr = walkProcess(dop.Process, curCl, OpState.NORMAL);
            if (null != cr)
            {
                curCl.AddSubNormalCl(cr);
            }


            return 0;
        }

        /// <summary>
        /// Registers a dock for the event and records its surface name as a synchronisation
        /// statement, then walks the continuation with NORMAL state.
        /// </summary>
        private int walkEventPrefix(EventPrefix ep, SClass curCl, OpState parOpState)
        {
            if (OpState.UNKNOWN == curCl.OpType)
                curCl.OpType = OpState.NORMAL;


            SEventDock ed = new SEventDock(ep.Event);
            curCl.AddEventDock(ed);
            curCl.addStatement(ed.SurfaceName, SStatementType.EVENTSYNC);

            SClassRef cr = walkProcess(ep.Process, curCl, OpState.NORMAL);
            if (null != cr)
            {
                curCl.AddSubNormalCl(cr);
            }

            return 0;
        }

        /// <summary>
        /// The true flag makes this channel end an input; the statement uses the end's surface
        /// name.
        /// </summary>
        private int walkChannelInput(ChannelInput proc, SClass curCl, OpState parOpState)
        {
            if (OpState.UNKNOWN == curCl.OpType)
                curCl.OpType = OpState.NORMAL;

            SChannelEnd ce = curCl.addSubChannelEnd(proc.ChannelName, proc.ExpressionList, true);
            curCl.addStatement(ce.SurfaceName, SStatementType.CHANNELIN);

            SClassRef cr = walkProcess(proc.Process, curCl, OpState.NORMAL);
            if (null != cr)
            {
                curCl.AddSubNormalCl(cr);
            }

            return 0;
        }

        /// <summary>
        /// Mirrors walkChannelInput with the flag false, so the end is an output.
        /// </summary>
        private int walkChannelOutput(ChannelOutput proc, SClass curCl, OpState parOpState)
        {
            if (OpState.UNKNOWN == curCl.OpType)
                curCl.OpType = OpState.NORMAL;

            SChannelEnd ce = curCl.addSubChannelEnd(proc.ChannelName, proc.ExpressionList, false);
            curCl.addStatement(ce.SurfaceName, SStatementType.CHANNELOUT);

            SClassRef cr = walkProcess(proc.Process, curCl, OpState.NORMAL);
            if (null != cr)
            {
                curCl.AddSubNormalCl(cr);
            }

            return 0;
        }

        /// <summary>
        /// Both halves are walked with NORMAL state, first then second. Each is inlined into curCl
        /// or attached as a sub-class, in that order.
        /// </summary>
        private int walkSequence(Sequence seq, SClass curCl, OpState parOpState)
        {
            if (OpState.UNKNOWN == curCl.OpType)
                curCl.OpType = OpState.SEQUENCE;

            SClassRef cr = walkProcess(seq.FirstProcess, curCl, OpState.NORMAL);
            if (null != cr)
            {
                curCl.AddSubNormalCl(cr);
            }

            SClassRef cr2 = walkProcess(seq.SecondProcess, curCl, OpState.NORMAL);
            if (null != cr2)
            {
                curCl.AddSubNormalCl(cr2);
            }
            return 0;
        }

        /// <summary>
        /// A choice claims an unset class or is moved into a new class. Each alternative is walked
        /// under its own walking-choice index.
        /// </summary>
        private int walkIndexChoice(IndexChoice proc, SClass curCl, OpState parOpState)
        {

            if (OpState.UNKNOWN == curCl.OpType)
            {
                curCl.OpType = OpState.CHOICE;
            }
            else
            {
                SClassRef ncr = walkProcess(proc, curCl, OpState.NORMAL, true);
                curCl.AddSubNormalCl(ncr);
                return 0;
            }

            List<CSPProcess> pro = proc.Processes;
            // parse all 
            for (int i = 0; i < pro.Count; i++)
            {
                curCl.setCurrentWalkingChoice(i);
                var eproc = pro.ElementAt(i);
                // CHOICE does not force a new class, so an alternative is inlined under index i
                // unless it is a definition reference; only then is a choice sub-class added.
                SClassRef cr = walkProcess(eproc, curCl, OpState.CHOICE);
                if (null != cr)
                {
                    curCl.AddSubChoiceCl(cr);
                }

                if (!curCl.HasAddFirstDock)
                    SUtil.LogErr("in SClass::walkIndexChoice");
            }
            return 0;
        }

        /// <summary>
        /// Unlike the other composites this overwrites OpType unconditionally.
        /// </summary>
        private int walkParallel(IndexParallel proc, SClass curCl, OpState parOpState)
        {
            curCl.OpType = OpState.PARALLEL;


            List<CSPProcess> pro = proc.Processes;
            for (int i = 0; i < pro.Count; i++)
            {
                curCl.setCurrentWalkingChoice(i);
                var eproc = pro.ElementAt(i);
                // PARALLEL always yields a class reference from walkProcess, whether temporary or
                // a definition's, which is why there is no null check here.
                SClassRef cr = walkProcess(eproc, curCl, OpState.PARALLEL);                
                curCl.AddSubParallelCl(cr);
                
                if (!curCl.HasAddFirstDock)
                    SUtil.LogErr("in SClass::walkParallel");
            }
            return 0;
        }

        private int walkStop(Stop stproc, SClass curCl, OpState parOpState)
        {
            // The number returned by AddStop is appended to form this statement's label.
            curCl.addStatement("pStop_" + curCl.AddStop().ToString(), SStatementType.STOP);
            return 0;
        }

        private int walkSkip(Skip skproc, SClass curCl, OpState parOpState)
        {
            curCl.addStatement("pSkip_" + curCl.AddSkip().ToString(), SStatementType.SKIP);
            return 0;
        }

        /// <summary>
        /// Writes every class into one file. The using block comes first, then the classes ordered
        /// by name, then the global class. The namespace and assembly names are written as comment
        /// lines at the end. Always returns 0.
        /// </summary>
        public int SaveProgFile(String path,String ofileName="CSProg.cs")
        {
            path = path.Trim();
            checkCreateDirectory(path);
            String p = System.IO.Path.Combine(path, ofileName);
            Console.WriteLine(p);
            System.IO.StreamWriter file = new System.IO.StreamWriter(p);
            this.writeUsingNamespace(file);

            file.WriteLine("//classes begins");
            // Ordering by name makes the output independent of dictionary enumeration order.
            var vals = cls.Values.OrderBy(x => x.Name);
            foreach (var rcls in vals)
            {
                file.Write(rcls.SourceCodeStr());
            }
            // global class
            file.Write(SGlobal.Glo.GlobalClassSourceCode());

            // namespace
            file.WriteLine("//namespaces");
            foreach (var i in SGlobal.Glo.NamespaceSet)
                file.WriteLine("//" + i);
            
            // external libs
            file.WriteLine("//assemblies");
            foreach (var i in SGlobal.Glo.ExternalAssemblyDic.Keys)
                file.WriteLine("//" + i);
           
           
            file.Close();
            int res = 0;
            return res;
        }

        /// <summary>
        /// Writes one file per class, named after the class, plus Glo.cs for the global class. Each
        /// file carries its own using block.
        /// </summary>
        public int SaveFiles(String path)
        {
            path = path.Trim();
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            foreach (var rcls in cls.Values)
            {
                String p = System.IO.Path.Combine(path, rcls.Name + ".cs");
                Console.WriteLine(p);
                System.IO.StreamWriter file = new System.IO.StreamWriter(p);
                this.writeUsingNamespace(file);
                file.WriteLine();
                file.Write(rcls.SourceCodeStr());
                file.Close();
            }
            // Glo.cs
            System.IO.StreamWriter gfile = new System.IO.StreamWriter(System.IO.Path.Combine(path, "Glo.cs"));
            this.writeUsingNamespace(gfile);
            gfile.WriteLine();
            gfile.Write(SGlobal.Glo.GlobalClassSourceCode());
            gfile.Close();

            return 0;
        }

        /// <summary>
        /// Lays out homePath/projName for the solution and homePath/projName/projName for the code.
        /// It copies the referenced DLLs, renders the solution and project templates, and then
        /// writes the sources into the code folder.
        /// </summary>
        public int GenerateProject(String homePath, String projName, String tplPath)
        {
            if (!System.IO.Directory.Exists(homePath))
            {
                // homePath must already exist; only the folders below it are created.
                throw new ArgumentNullException("Output folder does not exist");
            }

            String solutionPath = System.IO.Path.Combine(homePath, projName);
            String codePath = System.IO.Path.Combine(solutionPath, projName);

            checkCreateDirectory(solutionPath);
            checkCreateDirectory(codePath);

            // copyDll reports a missing DLL itself; its return value is not checked here, so
            // templates and sources are still written.
            copyDll(codePath);

            CSCodeGenHost host = new CSCodeGenHost(projName);
            
            StringBuilder clsSrt = new StringBuilder();
            foreach (var rcls in cls.Values)
            {
                clsSrt.Append(rcls.Name + "|");
            }
            // For classes A and B the string is "A|B|Glo"; Glo always comes last with no trailing
            // separator.
            clsSrt.Append("Glo");
            host.SetClassesString(clsSrt.ToString());

            clsSrt = new StringBuilder();
            foreach (var str in SGlobal.Glo.ExternalAssemblyDic.Keys)
            {
                clsSrt.Append(str + "|");
            }
            // For the two default assemblies alone this yields "OBLAVIK.Runtime|OBLAVIK.Common",
            // with the trailing separator removed.
            if (clsSrt.Length > 0) clsSrt.Remove(clsSrt.Length - 1, 1);
            host.SetExtlibString(clsSrt.ToString());

            // tplPath is concatenated, not combined, so it must end with a directory separator.
            genTpl(tplPath + "CSCodeGenSolution.tt", System.IO.Path.Combine(solutionPath, projName + ".sln"), host);
            genTpl(tplPath + "CSCodeGenProject.tt", System.IO.Path.Combine(codePath, projName + ".csproj"), host);

            return SaveFiles(codePath);
        }

        /// <summary>
        /// Returns the first directory containing the DLL, or null. It checks the executing
        /// assembly's folder, then two levels up, then a Lib folder there, then sfilePath. For a
        /// folder X/bin/Release the checks are X/bin/Release, X, X/Lib.
        /// </summary>
        private string searchDll(string dllName, string mPath)
        {
            string targetPath = mPath; 
            if (System.IO.File.Exists(System.IO.Path.Combine(targetPath, dllName)))
                return targetPath;
            
            //up a level, release
            mPath = System.IO.Path.GetDirectoryName(mPath);
            //up another level, bin
            mPath = System.IO.Path.GetDirectoryName(mPath);
            targetPath = mPath;
            if (System.IO.File.Exists(System.IO.Path.Combine(targetPath, dllName)))
                return targetPath;

            //Lib
            targetPath = System.IO.Path.Combine(mPath, "Lib");
            if (System.IO.File.Exists(System.IO.Path.Combine(targetPath, dllName)))
                return targetPath;
                        
            //file path
            targetPath = sfilePath;
            if (System.IO.File.Exists(System.IO.Path.Combine(targetPath, dllName)))
                return targetPath;


            return null;
        }

        /// <summary>
        /// Copies each referenced assembly's DLL next to the generated code. Names are taken from
        /// ExternalAssemblyDic keys with ".dll" appended.
        /// </summary>
        private int copyDll(String targetPath)
        {
            String mPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            mPath = System.IO.Path.GetDirectoryName(mPath);

            checkCreateDirectory(targetPath);

            foreach (var dllName in SGlobal.Glo.ExternalAssemblyDic.Keys)
            {
                String dllFile = dllName + ".dll";

                String sourcePath = searchDll(dllFile, mPath);
                if (null == sourcePath)
                {
                    SUtil.LogErr(dllFile + "not found");
                    MessageBox.Show(dllFile + "not found");
                    // Stops at the first missing DLL; those copied before it stay in place.
                    return -1;
                }

                // Existing files in the target are overwritten.
                System.IO.File.Copy(System.IO.Path.Combine(sourcePath, dllFile),
                    System.IO.Path.Combine(targetPath, dllFile), true);
            }
            return 0;
        }



        /// <summary>
        /// The host is told the template path before generation starts.
        /// </summary>
        private int genTpl(String tplFilePath, String targetPath, CSCodeGenHost host)
        {
            host.SetTemplateFilePath(tplFilePath);
            TemplateGenerator.GenerateFileAsDefault(host, tplFilePath, targetPath);
            return 0;
        }

        private void checkCreateDirectory(String path)
        {
            if (System.IO.Directory.Exists(path))
                return;
            System.IO.Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Looks classes up by name first: an existing name returns its class and p2c is left
        /// unchanged. A new name whose process is already in p2c makes Dictionary.Add throw.
        /// </summary>
        private SClass AddNewSClass(String name, CSPProcess proc)
        {
            if (cls.ContainsKey(name))
                return cls[name];
            SClass c = new SClass(name);
            cls.Add(name, c);
            p2c.Add(proc, c);
            return c;
        }

        private void stkclear()
        {            
            clsstk.Clear();
        }
        /// <summary>
        /// Refuses a class already on the stack and returns false.
        /// </summary>
        private bool stkadd(SClass cl)
        {
            if (clsstk.Contains(cl))
            {
                return false;
            }
            clsstk.Add(cl);
            return true;
        }
        /// <summary>
        /// Removes only when cl is the innermost entry; otherwise the stack is left as it is. Last
        /// throws on an empty stack.
        /// </summary>
        private bool stkremove(SClass cl)
        {
            if (clsstk.Last() != cl)
                return false;
            clsstk.Remove(cl);
            return true;
        }

        /// <summary>
        /// Adds every alphabet name of the process to the class's emlist and returns how many names
        /// were found.
        /// </summary>
        private int copyAlphabets(CSPProcess proc, SClass cl)
        {
            HashSet<String> se = proc.GetAlphabets(new Dictionary<String, String>());
            foreach (var syn in se)
            {
                cl.emlist.Add(syn);
            }
            return se.Count;
        }

        /// <summary>
        /// Fixed System and runtime usings first, then one using per namespace registered in
        /// SGlobal.Glo, then a blank line.
        /// </summary>
        private int writeUsingNamespace(System.IO.StreamWriter file)
        {
            file.WriteLine("using System;");
            file.WriteLine("using System.Collections.Generic;");
            file.WriteLine("using System.Linq;");
            file.WriteLine("using System.Text;");
            file.WriteLine("using System.Threading;");
            file.WriteLine("using OBLAVIK.Runtime;");
            foreach (var ns in SGlobal.Glo.NamespaceSet)
            {
                file.WriteLine("using " + ns + ";");
            }
            file.WriteLine();

            return 0;
        }
    }


    /// <summary>
    /// Static process-wide maps with the same key and value types as SWalker's cls and p2c. reset
    /// replaces both with empty dictionaries.
    /// </summary>
    public class SProg
    {
        /// <summary>
        /// for cls name to cls obj, accumulate
        /// </summary>
        public static Dictionary<String, SClass> cls = new Dictionary<String, SClass>();
        /// <summary>
        /// for process obj to class obj
        /// </summary>
        public static Dictionary<OBLAVIK.CSP.LTS.CSPProcess, SClass> p2c = new Dictionary<CSPProcess, SClass>();
        public static void reset()
        {
            cls = new Dictionary<String, SClass>();
            p2c = new Dictionary<CSPProcess, SClass>();
        }
    }
}
