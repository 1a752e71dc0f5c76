/*
 * Builds a model of one CSP process from calls made while the process is walked, then writes that
 * model out as the source text of a C# class deriving from PProc and CSProcess. The walker fills
 * per-branch statement lists and subprocess lists through setCurrentWalkingChoice, the Add methods
 * and addStatement. SecNum, choiceNum and FirstSS number every selectable first step across all
 * branches, and a subprocess's own choices are flattened into this process's numbering.
 * SourceCodeStr then runs a CASE check that may append a default branch, emits fields, Alphabet,
 * FirstGuard, FirstEvent, the constructor and a run method chosen by OpType, and adds Main for
 * start-up processes. All building calls must finish before SourceCodeStr, because every emitter
 * reads the shared lists and counters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
// the older generator's channel class is the one both generators use
using SChannel = OBLAVIK.CSP.CodeGenerator.CS.SPChannel;
using System.Linq;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    public class SClass
    {
        #region structing field and properties
        /// <summary>
        /// name of the process
        /// </summary>
        private String name;

        /// <summary>
        /// indication of the walking list, when at first, 
        /// it is 0
        /// so sList[0] is the list in first choice
        /// sList[1] is the list in second choice and so on
        /// </summary>
        private int currentWalkingChoice;

        /// <summary>
        /// The name is fixed by the constructor. It becomes the generated class name, the
        /// constructor name and, prefixed with "p", the local variable in Main.
        /// </summary>
        public String Name
        {
            get { return name; }
        }
        /// <summary>
        /// if there is the OnStartUpAttr property placed before the process
        /// </summary>
        private bool isStartUp;

        /// <summary>
        /// When true, SourceCodeStr appends a static Main, which makes the generated class the
        /// program entry.
        /// </summary>
        internal bool IsStartUp { get => isStartUp; set => isStartUp = value; }
        /// <summary>
        /// the top-level CSP operation. like NORM, CHOICE, etc.
        /// </summary>
        private OpState opType;

        /// <summary>
        /// Selects the run method, whether a GChoice field is declared, and how subprocess fields
        /// are counted. It starts as UNKNOWN, and SourceCodeStr logs that value as unsupported and
        /// emits no run method for it.
        /// </summary>
        internal OpState OpType { get => opType; set => opType = value; }

        #endregion

        #region properties

        /// <summary>
        /// Builds "name(p1, p2)" from paralist in insertion order. For example, name P with
        /// parameters x and y gives "P(x, y)", and no parameters give "P()". The use counters
        /// compare this text with a reference's OriNameWithPara to find a tail reference to this
        /// same process.
        /// </summary>
        public String NameWithPara
        {
            get
            {
                StringBuilder sb = new StringBuilder(name + "(");
                foreach (string s in paralist)
                {
                    sb.Append(s + ", ");
                }

                // Drops the trailing ", " left by the loop. The step is skipped for an empty list
                // so that the "(" is not cut.
                if (paralist.Count > 0)
                    sb.Remove(sb.Length - 2, 2);
                sb.Append(")");
                return sb.ToString();
            }
        }


        /// <summary>
        /// return choice number as walking(create method) the SClass
        /// </summary>
        public int CurrentWalkingChoice
        {
            get
            {
                return currentWalkingChoice;
            }
        }
        /// <summary>
        /// This is the statement list of branch currentWalkingChoice. Every addStatement and
        /// AddSubNormalCl/AddSubChoiceCl call appends to whichever branch is current at that
        /// moment.
        /// </summary>
        internal List<SStatement> WalkingSSList
        {
            get
            {
                return sslists.ElementAt(currentWalkingChoice);
            }
        }

        /// <summary>
        /// This is the subprocess list of the current branch. FirstGuard and FirstEvent later read
        /// element 0 of each branch's list as that section's subprocess.
        /// </summary>
        internal List<SClassRef> WalkingSubsList
        {
            get
            {
                return subslists.ElementAt(currentWalkingChoice);
            }
        }

        /// <summary>
        /// The flag is read in two places. When a normal or choice subprocess opens a section, that
        /// section counts as a single choice number instead of the subprocess's own count. At
        /// generation time, FirstGuard and FirstEvent render every section as an empty guard and a
        /// "TAU" event.
        /// </summary>
        public void SetInsertTao()
        {
            insertTAU = true;
        }
        #endregion

        #region process' component
        /// <summary>
        /// Holds every subprocess reference added in any branch, each object at most once, in the
        /// order added. For PARALLEL the position in this list is also the section index that
        /// CheckNewAll uses to pick the subprocess owning a choice number.
        /// </summary>
        public List<SClassRef> palList = new List<SClassRef>();
        /// <summary>
        /// Counter behind the "_n" suffixes given by AddSClass. It only increases and is shared by
        /// all lists of this instance, so a suffix is not handed out twice within one SClass.
        /// </summary>
        private int scrID = 0;

        /// <summary>
        /// Holds, for each section, the first choice number it owns. Each entry is the value of
        /// choiceNum just before it grows, and choiceNum never decreases, so the list is
        /// non-decreasing; GetSectNum relies on this ordering.
        /// </summary>
        internal List<int> SecNum = new List<int>();

        /// <summary>
        /// Runs parallel to SecNum: FirstSS[k] is the statement that starts the section whose
        /// numbers begin at SecNum[k].
        /// </summary>
        internal List<SStatement> FirstSS = new List<SStatement>();

        /// <summary>
        /// Counts all choice numbers so far. A section opened by a plain statement adds 1, and one
        /// opened by a subprocess adds that subprocess's choiceNum (or 1 under insertTAU, except
        /// for parallel). Example: an event branch followed by a branch starting with a 3-choice
        /// subprocess gives SecNum [0, 1] and choiceNum 4.
        /// </summary>
        internal int choiceNum = 0;

        /// <summary>
        /// the list of choice, the SStament List[i] contains the 
        /// x.dosomething.GetSurfaceName thing
        /// </summary>
        private Dictionary<int, SExpression> guardDic =
            new Dictionary<int, SExpression>();
        //sslists[0],sslists[1],.....
        //0 1 2 3 ... so the pri is equals to the sequence number of the list.
        private List<List<SStatement>> sslists =
            new List<List<SStatement>>();

        /// <summary>
        /// subslists[i] is a list contains the SClassRef that
        /// spears in the #i choice
        /// </summary>
        public List<List<SClassRef>> subslists =
            new List<List<SClassRef>>();

        /// <summary>
        /// the EventDock to be pass by constructor This is where first event in SClass returned
        /// </summary>
        public Dictionary<string, SEventDock> edDic =
            new Dictionary<string, SEventDock>();

        /// <summary>
        /// Holds channel ends keyed by SurfaceName. The first end with a given name is kept, and
        /// later ends with the same name are not stored.
        /// </summary>
        public Dictionary<string, SChannelEnd> sceDic =
            new Dictionary<string, SChannelEnd>();

        /// <summary>
        /// Holds parameter names in declaration order. That order fixes the generated constructor
        /// and resetpara signatures, the para-prefixed fields and the display name.
        /// </summary>
        public List<string> paralist = new List<string>();

        /// <summary>
        /// Stays false unless SetInsertTao is called, and nothing in this class clears it again.
        /// </summary>
        bool insertTAU = false;
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public SClass(String cName)
        {
            this.name = cName;
            this.currentWalkingChoice = 0;
            this.choiceNum = 0;

            // Branch 0 exists from the start, so walking can add to it without first calling
            // setCurrentWalkingChoice(0).
            sslists.Add(new List<SStatement>());
            subslists.Add(new List<SClassRef>());
            HasAddFirstDock = false;

            this.OpType = OpState.UNKNOWN;
        }

        #region methods


        /// <summary>
        /// Each process needs a skip or stop embeded into
        /// the list
        /// setCurrentWalkingChoice is used by parser to identify
        /// current processing choice
        /// the outside processes directly setCurrent(0)=>setcurrent(1)=>...
        /// the parser used the 1 as param.
        /// </summary>
        /// <param name="num">the choice list that is to deal next</param>
        public bool setCurrentWalkingChoice(int num)
        {
            // this means to deal with new choice
            if (num > sslists.Count)
            {
                // Branches must be opened in order. An index more than one past the last branch is
                // rejected, and nothing changes.
                SUtil.LogErr("In SClass::setCurrentWalkingChoice");
                return false;
            }
            else if (num == sslists.Count)
            {
                // Asking for exactly the next index opens a new branch with empty lists. It also
                // resets HasAddFirstDock so that the next add starts a new section. Switching back
                // to an existing branch keeps that branch's lists but not its own flag.
                sslists.Add(new List<SStatement>());
                subslists.Add(new List<SClassRef>());
                HasAddFirstDock = false;
            }

            // From here on, the walking properties and the guard store address this branch.
            currentWalkingChoice = num;

            return true;
        }

        /// <summary>
        /// Becomes true once the current branch has opened its section. It decides whether the next
        /// add records a SecNum/FirstSS entry or only appends. Only setCurrentWalkingChoice opening
        /// a new branch resets it.
        /// </summary>
        internal bool HasAddFirstDock = false;

        public bool AddSubNormalCl(SClassRef subref)
        {
            // The reference goes both into the class-wide list, which drives field declarations,
            // and into the branch's own list, which FirstGuard and FirstEvent read. AddSClass may
            // give it a suffix on a name clash.
            AddSClass(palList, subref);
            AddSClass(WalkingSubsList, subref);

            SStatement sst = new SStatement(subref.Cls.Name, SStatementType.SUBPROC);
            sst.SubClsRef = subref;

            // The subprocess becomes a SUBPROC statement at the end of the current branch, so it
            // runs in sequence with the branch's other statements.
            WalkingSSList.Add(sst);

            if (HasAddFirstDock)
                return true;
            else
            {
                // Only the first add in a branch opens a section; any later subprocess in the same
                // branch is just appended.
                HasAddFirstDock = true;
                SecNum.Add(choiceNum);
                if (insertTAU)
                {
                    choiceNum ++;
                }
                else
                {
                    // The subprocess's own choices are flattened into this numbering. For example,
                    // with choiceNum at 1 and a subprocess with choiceNum 3, this section owns
                    // numbers 1 to 3 and choiceNum becomes 4.
                    choiceNum += subref.Cls.choiceNum;
                }
                
                FirstSS.Add(sst);
                return true;
            }
        }


        /// <summary>
        /// A choice subprocess is expected to start its branch.
        /// </summary>
        public bool AddSubChoiceCl(SClassRef subref)
        {
            SClass subcls = subref.Cls;

            AddSClass(palList, subref);
            AddSClass(WalkingSubsList, subref);

            // If the branch already opened a section, this is only logged. A second SecNum/FirstSS
            // entry is still recorded below, so the branch then owns two sections.
            if (HasAddFirstDock)
                SUtil.LogErr("in SClass::AddSubChoiceCl");

            SStatement sst = new SStatement(subref.Cls.Name, SStatementType.SUBPROC);
            sst.SubClsRef = subref;

            WalkingSSList.Add(sst);

            SecNum.Add(choiceNum);

            if (insertTAU)
            {
                choiceNum ++;
            }
            else
            {
                choiceNum += subref.Cls.choiceNum;
            }
            
            FirstSS.Add(sst);
            HasAddFirstDock = true;

            return true;
        }

        /// <summary>
        /// Each branch of a parallel process holds exactly one subprocess, which opens that
        /// branch's section.
        /// </summary>
        public bool AddSubParallelCl(SClassRef subref)
        {
            
            // Re-adding the same object is logged. AddSClass then does not add it again, but the
            // rest of the method still runs.
            if (palList.Contains(subref))
            {
                SUtil.LogErr("same subref added to Parallel");
            }

            AddSClass(palList, subref);
            AddSClass(WalkingSubsList, subref);

            // A second subprocess in the same branch is refused with false. By this point it has
            // already been placed in palList and in the branch list above.
            if (HasAddFirstDock)
            {
                SUtil.LogErr("err in walkparalleling SClass:AddSubParallelCl");
                return false;
            }

            HasAddFirstDock = true;
            SecNum.Add(choiceNum);
            // Unlike the normal and choice cases, insertTAU is not consulted here; the
            // subprocess's full choice count is always added.
            choiceNum += subref.Cls.choiceNum;

            SStatement sst = new SStatement(subref.Cls.Name, SStatementType.SUBPROC);
            sst.SubClsRef = subref;

            // No statement is appended to the branch's statement list. Parallel code is generated
            // from palList, the branch subprocess lists and FirstSS instead.
            FirstSS.Add(sst);
            return true;
        }

        private int skipid = 0;
        /// <summary>
        /// Returns the index for the next pSkip_n field and counts it. The emitters declare and
        /// create pSkip_0 through pSkip_{skipid-1}; for example, three calls return 0, 1 and 2 and
        /// produce three fields.
        /// </summary>
        public int AddSkip()
        {
            return skipid++;
        }

        private int stopid = 0;
        /// <summary>
        /// Works like AddSkip, but for pStop_n fields.
        /// </summary>
        public int AddStop()
        {
            return stopid++;
        }

        /// <summary>
        /// add a basic event to this class
        /// </summary>
        public int AddEventDock(SEventDock dock)
        {
            // Docks are keyed by SurfaceName. A duplicate is logged and the first dock is kept;
            // the method returns 0 in both cases.
            if (edDic.ContainsKey(dock.SurfaceName))
            {
                SUtil.LogMes("duplicate event in SClass::addEvent");
            }
            else
            {
                edDic[dock.SurfaceName] = dock;
            }

            return 0;
        }

        public SChannelEnd addSubChannelEnd(String chName, Expression[] expAr, bool pIsIn)
        {
            /* notice that, no duplicate surfacename chEnd allowed 
             * such as "EnDev!0" and "EnDev!1" deemed as duplicate
             * but sce0 = "EnDev!0" and sce1 = "EnDev!1" is not the case
             */

            SChannel channel = SGlobal.Glo.GetChannel(chName);

            SChannelEnd sce = new SChannelEnd(channel, expAr, pIsIn);

            // When the surface name already exists, the stored end stays in place. The freshly
            // built end is returned to the caller but not stored, so generated fields come from
            // the first end.
            if (sceDic.ContainsKey(sce.SurfaceName))
            {
            }
            else
            {
                sceDic[sce.SurfaceName] = sce;
            }
            return sce;
        }

        public int addParameter(string paraID)
        {
            // A repeated name returns -1 and leaves the list unchanged; a new name is appended and
            // returns 0.
            if (paralist.Contains(paraID))
                return -1;
            else
            {
                paralist.Add(paraID);
                return 0;
            }
        }

        public List<string> emlist = new List<string>();

        public int addChoiceGuardExpression(SExpression sexpr)
        {
            // The guard is keyed by the current branch index, and a second guard for the same
            // branch replaces the first. FirstGuard looks guards up by section index, which
            // matches the branch index when each branch opens exactly one section.
            guardDic[currentWalkingChoice] = sexpr;
            return 0;
        }

        public SStatement addStatement(String str, SStatementType type)
        {
            // A SUBPROC type through this method is only expected for the names "Stop" and "Skip".
            // Any other name is logged but still added.
            if (
                SStatementType.SUBPROC == type 
                && !str.Equals("Stop") 
                && ! str.Equals("Skip")
                )
            {
                SUtil.LogErr("shall not use addStatement to add Subproc");
            }

            SStatement sst = new SStatement(str, type);

            // Only a non-SUBPROC statement that comes first in its branch opens a section, and it
            // takes exactly one choice number. A SUBPROC-typed Stop or Skip never opens a section.
            if ((SStatementType.SUBPROC != type) && !HasAddFirstDock)
            {
                SecNum.Add(choiceNum);
                ++choiceNum;
                FirstSS.Add(sst);
                HasAddFirstDock = true;
            }

            // Every statement, first or not, is appended to the current branch's list.
            WalkingSSList.Add(sst);
            return sst;
        }
        #endregion

        #region SourceCodeFormat_Method

        /* SourceCodeStr 
         *
         * EventDockSourceCode
         * ParameterSourceCode
         * SubClSourceCode
         * 
         * AlphabetSourceCode
         * FirstGuardsSourceCode
         * FirstEventsSourceCode
         * 
         * ConstructorSourceCode
         * ChoiceRunMethodCode
         * ParallleRunMethodCode
         * NormalRunMethodCode
         * MainMethodCode
         * CheckAllNewSourceCode
         * 
         * DisplayNameSourceCode
         * 
         * GetSectNum
         * AddSClass
         */
        #region eventdock

        private string EventDockSourceCode()
        {
            StringBuilder sb = new StringBuilder();

            foreach (SEventDock ed in edDic.Values)
            {
                #region write each dock

                // A static dock's value is fixed at its StaName. A non-static dock gets a plain
                // field that resetpara fills from its Name and expressions.
                if (ed.IsStatic)
                {
                    sb.AppendLine("\tstatic public string " + ed.SurfaceName + " = \"" + ed.StaName + "\";");
                }
                else
                {
                    sb.AppendLine("\tpublic string " + ed.SurfaceName + ";");
                }

                #endregion
            }

            // Declares one field per AddSkip call; ConstructorSourceCode assigns them through
            // CreateSkip.
            for (int i = 0; i < skipid; i++)
            {
                string istr = i.ToString();
                sb.AppendLine("\tpublic string pSkip_" + istr + ";");
            }


            for (int i = 0; i < stopid; i++)
            {
                string istr = i.ToString();
                sb.AppendLine("\tpublic string pStop_" + istr + ";");
            }

            return sb.ToString();
        }


        private string ChannelEndSourceCode()
        {
            StringBuilder sb = new StringBuilder();

            // With no channel ends, nothing is written.
            if (sceDic.Count <= 0)
                return "";

            foreach (SChannelEnd sce in sceDic.Values)
            {
                #region write each channel end
                // A static end emits both its name and its expression text as constants. A
                // non-static end fixes only its core name, and its _expr field is built in
                // resetpara.
                if (sce.IsStatic)
                {
                    sb.AppendLine("\tstatic public string " + sce.SurfaceName
                        + " = \"" + sce.ChCoreName + "\";");
                    sb.AppendLine("\tstatic public string " + sce.SurfaceName
                        + "_expr = \"" + sce.StaExpr + "\";");
                }
                else
                {
                    sb.AppendLine("\tpublic string " + sce.SurfaceName
                        + " = \"" + sce.ChCoreName + "\";");
                    sb.AppendLine("\tpublic string " + sce.SurfaceName
                        + "_expr;");
                }
                #endregion
            }

            return sb.ToString();
        }
        #endregion

        #region used paralist
        private string ParameterSourceCode()
        {
            if (paralist.Count <= 0)
                return "";


            StringBuilder sb = new StringBuilder();

            // For example, paralist [x, y] emits "private int parax, paray;". The loop leaves a
            // trailing comma, which is removed before the semicolon.
            sb.Append("\tprivate int");
            foreach (string ps in paralist)
            {
                sb.Append(" para" + ps + ",");
            }
            sb.Remove(sb.Length - 1, 1);
            sb.AppendLine(";");

            return sb.ToString();
        }
        #endregion

        #region write all the used subProcesses
        private string SubClSourceCode()
        {
            StringBuilder sb = new StringBuilder();
            Dictionary<String, int> refCounter = new Dictionary<string, int>();

            // A parallel process declares a field for every reference, because every branch runs.
            if (OpState.PARALLEL == OpType)
            {
                foreach (SClassRef scr in palList)
                {
                    sb.AppendLine("\tprivate " + scr.Cls.Name + " " + scr.SurfaceName + ";");
                }
                return sb.ToString();
            }

            #region stat the use
            // This use count is repeated in AlphabetSourceCode and ConstructorSourceCode. All
            // three copies must agree, or fields, alphabet unions and constructions stop matching.
            foreach (SClassRef scr in palList)
            {
                refCounter[scr.SurfaceName] = 0;
            }
            foreach (List<SStatement> sul in sslists)
            {
                // Every subprocess statement before the last one in a branch counts as a use.
                for (int i = 0; i < sul.Count - 1; i++)
                {
                    SStatement ssi = sul.ElementAt(i);
                    if (SStatementType.SUBPROC == ssi.Type)
                    {
                        refCounter[ssi.SubClsRef.SurfaceName]++;
                    }
                }

                if (sul.Count <= 0)
                    continue;

                SStatement sulLast = sul.Last();
                // The last statement counts unless it refers to this same process with the same
                // parameter text. Such a self-reference in tail position therefore gets no field
                // of its own.
                if (SStatementType.SUBPROC == sulLast.Type
                   && sulLast.SubClsRef.OriNameWithPara != this.NameWithPara)
                    refCounter[sulLast.SubClsRef.SurfaceName]++;
            }

            #endregion

            foreach (SClassRef scr in palList)
            {
                // A reference with no counted use gets no field, and it is also skipped when the
                // constructor creates subprocesses.
                if (0 == refCounter[scr.SurfaceName])
                {
                    continue;
                }
                sb.AppendLine("\tprivate " + scr.Cls.Name + " " + scr.SurfaceName + ";");
            }

            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// write out the Alphabet
        /// as we do in RefClass: walkToCheckRef 
        /// we only union the called sublcass
        /// </summary>
        private string AlphabetSourceCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\tpublic HashSet<string> Alphabet()");
            sb.AppendLine("\t{");
            sb.AppendLine("\t\tHashSet<string> alph = new HashSet<string>();");

            // For name P and parameters x and y, the generated line is string procName = "P(" +
            // (parax).ToString() + (paray).ToString() + ")"; with no separator between the values.
            sb.Append("\t\tstring procName = \"" + name + "(\" + ");
            foreach (string str in paralist)
            {
                sb.Append("(para" + str + ").ToString() + ");
            }
            sb.AppendLine("\")\";");
            // If Evt.AddAlphProc returns false for this thread id and name, the generated method
            // returns the still-empty set at once. Otherwise, RemoveAlphProc at the end undoes the
            // registration, so the pair brackets the walk into subprocess alphabets.
            sb.AppendLine("\t\tif ( ! Evt.AddAlphProc(thid, procName) ) {");
            sb.AppendLine("\t\t\treturn alph;");
            sb.AppendLine("\t\t}");

            // own event -> add immediately
            foreach (SEventDock ed in edDic.Values)
            {
                // Own event docks are added directly, while channel ends are not added to the
                // alphabet.
                sb.AppendLine("\t\talph.Add(" + ed.SurfaceName + ");");
            }

            // channelEnds
            // NotWrite


            Dictionary<String, int> refCounter = new Dictionary<string, int>();
            if (OpState.PARALLEL == OpType)
            {
                foreach (SClassRef scr in palList)
                {
                    // Every parallel branch contributes its whole alphabet.
                    sb.AppendLine("\t\talph.UnionWith(" + scr.SurfaceName + ".Alphabet());");
                }
            }
            else
            {
                #region stat the use

                foreach (SClassRef scr in palList)
                {
                    refCounter[scr.SurfaceName] = 0;
                }
                foreach (List<SStatement> sul in sslists)
                {
                    for (int i = 0; i < sul.Count - 1; i++)
                    {
                        SStatement ssi = sul.ElementAt(i);
                        if (SStatementType.SUBPROC == ssi.Type)
                        {
                            refCounter[ssi.SubClsRef.SurfaceName]++;
                        }
                    }

                    if (sul.Count <= 0)
                        continue;

                    SStatement sulLast = sul.Last();
                    if (SStatementType.SUBPROC == sulLast.Type
                       && sulLast.SubClsRef.OriNameWithPara != this.NameWithPara)
                        refCounter[sulLast.SubClsRef.SurfaceName]++;
                }

                #endregion

                // Each distinct SurfaceNameNoSuffix is unioned at most once, so two references to
                // one subprocess that differ only in suffix add its alphabet a single time. Unused
                // references are skipped, because they have no field to call.
                Dictionary<string, SClassRef> dicSubNameNoSuffix
                     = new Dictionary<string, SClassRef>();
                foreach (SClassRef scr in palList)
                {
                    if (dicSubNameNoSuffix.ContainsKey(scr.SurfaceNameNoSuffix))
                        continue;
                    if (0 == refCounter[scr.SurfaceName])
                        continue;

                    dicSubNameNoSuffix[scr.SurfaceNameNoSuffix] = scr;

                    sb.AppendLine("\t\talph.UnionWith(" + scr.SurfaceName + ".Alphabet());");
                }
            }

            sb.AppendLine("\t\tEvt.RemoveAlphProc(thid, procName);");
            sb.AppendLine("\t\treturn alph;");
            sb.AppendLine("\t}");
            return sb.ToString();
        }

        /// <summary>
        /// make up the method firstguards that returns a LstExpr
        /// </summary>
        private string FirstGuardsSourceCode()
        {
            // firstguards
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\tpublic LstExpr FirstGuard()");
            sb.AppendLine("\t{");

            // Builds one list lstN per section, in FirstSS order. This keeps entry positions
            // aligned with the choice numbers used by the generated run method.
            for (int i = 0; i < FirstSS.Count; ++i)
            {
                string istr = i.ToString();
                sb.AppendLine("\t\tLstExpr lst" + istr + " = new LstExpr();");

                SStatement curSS = FirstSS.ElementAt(i);
                // each Start of choice list should be written
                // must not be parallel
                if (insertTAU)
                {
                    // Under insertTAU, every section offers a single empty guard, matching the
                    // single "TAU" that FirstEvent writes for it.
                    sb.AppendLine("\t\tlst" +  istr + ".Add(LstExpr.EmptyGL());");
                }
                else if (SStatementType.SUBPROC == curSS.Type)
                {
                    // The section's guards come from its subprocess's own FirstGuard, taken as
                    // element 0 of the branch subprocess list at the same index.
                    SClassRef scr = subslists.ElementAt(i).ElementAt(0);
                    if (null == scr)
                        SUtil.LogErr("Error at FirstGuardsSourceCode");

                    sb.AppendLine("\t\tlst" + istr + ".AddRange(" + scr.SurfaceName
                            + ".FirstGuard());");
                }
                else
                {
                    sb.AppendLine("\t\tlst" +  istr + ".Add(LstExpr.EmptyGL());");
                }

                // A branch guard is attached to every entry of that section's list through the
                // generated gexprN method.
                if (guardDic.ContainsKey(i))
                {
                    sb.AppendLine("\t\tlst" + istr + ".AddExprOnEach(this.gexpr" + istr + ");");
                }


                // All lists are concatenated into lst0 in section order, and lst0 is what the
                // generated method returns.
                if (i > 0)
                    sb.AppendLine("\t\tlst0.AddRange(lst" + istr + ");");
            }

            // CASE and IFG mark the combined list as prioritised. Per the sslists note, priority
            // follows list order, so earlier branches win.
            if (OpState.CASE == OpType || OpState.IFG == OpType)
                sb.AppendLine("\t\tlst0.SetPri();");
            sb.AppendLine("\t\treturn lst0;");
            sb.AppendLine("\t}");

            // GUARDED and IFA processes are expected to carry a guard on branch 0; a missing one
            // is logged.
            if ((OpState.GUARDED == OpType ||
                OpState.IFA == OpType) && !guardDic.ContainsKey(0))
            {
                SUtil.LogErr("err in guraded/ifa process' dic");
            }

            for (int i = 0; i < FirstSS.Count; ++i)
            {
                if (!guardDic.ContainsKey(i))
                    continue;
                
                // Each stored guard becomes a private bool method that returns the guard's
                // generated expression text.
                sb.AppendLine("\tprivate bool gexpr" + i.ToString() + "()");
                sb.AppendLine("\t{");
                sb.AppendLine("\t\treturn " + guardDic[i].SourceCodeStr() + ";");
                sb.AppendLine("\t}");
            }

            return sb.ToString();
        }

        /// <summary>
        /// make up the method firstEvent that returns a List<string> containing all the 
        /// possible events to execute. "TAU" is contained in the list for data operations
        /// and when tau is inserted
        /// </summary>
        private string FirstEventsSourceCode()
        {
            // firstevents
            // notice there is no need to define class field for thiis method
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\tpublic List<string> FirstEvent()");
            sb.AppendLine("\t{");
            sb.AppendLine("\t\tList<string> firsts = new List<string>();");
            // Writes one contribution per section, in the same order as FirstGuard, so that event
            // positions line up with guard positions.
            for (int i = 0; i < FirstSS.Count; ++i)
            {
                if (insertTAU)
                {
                    sb.AppendLine("\t\tfirsts.Add(\"TAU\");");
                    continue;
                }

                SStatement curSS = FirstSS.ElementAt(i);
                // A subprocess section offers all first events of that subprocess.
                if (SStatementType.SUBPROC == curSS.Type)
                {
                    SClassRef scr = subslists.ElementAt(i).ElementAt(0);
                    if (null == scr)
                        SUtil.LogErr("Error at FirstEventsSourceCode");

                    sb.Append("\t\tfirsts.AddRange( ");
                    sb.AppendLine(scr.SurfaceName + ".FirstEvent());");
                    continue;
                }

                // A data operation has no visible event, so it is offered as "TAU". Any other
                // first statement is offered by its codetext, written as an expression.
                if (SStatementType.DATAOP == curSS.Type)
                    sb.AppendLine("\t\tfirsts.Add(\"TAU\");");
                else
                    sb.AppendLine("\t\tfirsts.Add(" + curSS.codetext + ");");
            }

            sb.AppendLine("\t\treturn firsts;");
            sb.AppendLine("\t}");

            return sb.ToString();
        }

        private string CheckAllNewSourceCode()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("\tprivate void CheckNewAll()");
            sb.AppendLine("\t{");

            foreach (SClassRef scr in palList)
            {
                // Every subprocess starts with StNum -1 before the preset below is applied to one
                // of them.
                sb.AppendLine("\t\t" + scr.SurfaceName + ".StNum = -1;");
            }

            sb.AppendLine("\t\tswitch (StNum) {");

            // walk all the choices
            for (int i = 0; i < choiceNum; ++i)
            {
                int sect = SClass.GetSectNum(i, SecNum);
                if (-1 == sect)
                {
                    SUtil.LogErr("-1 == sect");
                    return "//Error";
                }
                // Turns the global choice number into the subprocess's own numbering. With SecNum
                // [0, 2] and StNum 3, the section is 1, and the second subprocess gets StNum 1.
                int presetSt = i - SecNum.ElementAt(sect);

                sb.AppendLine("\t\tcase " + i + ":");

                // the #sect can perform choice#num
                SClassRef scr = palList.ElementAt(sect);
                // Indexes palList by section, which relies on AddSubParallelCl adding one
                // subprocess per section in order.
                sb.AppendLine("\t\t\t" + scr.SurfaceName + ".StNum = " + presetSt + ";");
                sb.AppendLine("\t\t\tbreak;");
            }
            sb.AppendLine("\t\tdefault:");
            sb.AppendLine("\t\t\tbreak;");
            sb.AppendLine("\t\t}");

            // distirbute event to parallel subproc;

            sb.Append("\t\tPProc[] subproc = new PProc[]{");
            foreach (SClassRef scr in palList)
            {
                sb.Append(scr.SurfaceName + ", ");
            }
            // The trailing ", " is trimmed only when there were entries; the same applies to the
            // two arrays below.
            if (palList.Count > 0)
                sb.Remove(sb.Length - 2, 2);
            sb.AppendLine("};");
            sb.Append("\t\tHashSet<string>[] alphss = new HashSet<string>[]{");
            foreach (SClassRef scr in palList)
            {
                sb.Append(scr.SurfaceName + ".Alphabet(), ");
            }
            if (palList.Count > 0)
                sb.Remove(sb.Length - 2, 2);
            sb.AppendLine("};");
            // The generated call hands each parallel subprocess paired with its alphabet to
            // DistributeEvt. ContractRes then joins the subprocesses' events after the parallel
            // run.
            sb.AppendLine("\t\tDistributeEvt(subproc, alphss);");

            sb.AppendLine("\t}"); // end of checkNewAll

            sb.AppendLine();
            sb.AppendLine("\tprivate void ContractRes()");
            sb.AppendLine("\t{");
            sb.Append("\t\tJoinEvents(new PProc[]{");
            foreach (SClassRef scr in palList)
            {
                sb.Append(scr.SurfaceName + ", ");
            }
            if (palList.Count > 0)
                sb.Remove(sb.Length - 2, 2);
            sb.AppendLine("});");
            sb.AppendLine("\t}");

            return sb.ToString();
        }

        /// <summary>
        /// the private wrapped constructor method
        /// </summary>
        private string ConstructorSourceCode()
        {
            StringBuilder sb = new StringBuilder();
            // costructor
            sb.Append("\tpublic " + name + "(int pThid");
            foreach (String parastr in paralist)
            {
                sb.Append(", int " + parastr);
            }
            sb.AppendLine(") : base(pThid)");
            sb.AppendLine("\t{");
            // The constructor only forwards the parameters to resetpara, so that resetpara can set
            // up fields, docks and subprocesses again later.
            sb.Append("\t\tresetpara(");
            foreach (String parastr in paralist)
            {
                sb.Append(parastr + ", ");
            }
            if (paralist.Count > 0)
                sb.Remove(sb.Length - 2, 2);
            sb.AppendLine(");");
            sb.AppendLine("\t}");
            sb.AppendLine();

            // resetparameters
            sb.Append("\tpublic void resetpara(");
            foreach (String parastr in paralist)
            {
                sb.Append("int " + parastr + ", ");
            }
            if (paralist.Count > 0)
                sb.Remove(sb.Length - 2, 2);
            sb.AppendLine(")");
            sb.AppendLine("\t{");
            foreach (String parastr in paralist)
            {
                // Copies each argument into its para-prefixed field, which the alphabet, display
                // name and guard code read.
                sb.AppendLine("\t\tpara" + parastr + " = " + parastr + ";");
            }

            foreach (SEventDock ed in edDic.Values)
            {
                if (ed.IsStatic)
                    continue;
                
                // Builds a dock's runtime name. Name "a" with expressions e1 and e2 emits "a" +
                // "." + (e1).ToString() + "." + (e2).ToString().
                sb.Append("\t\t" + ed.SurfaceName + " = \"");
                sb.Append(ed.Name + "\"");

                if (null != ed.ExprList)
                {
                    foreach (SExpression sexpr in ed.ExprList)
                    {
                        sb.Append(" + \".\" + (" + sexpr.SourceCodeStr() + ").ToString()");
                    }
                }

                sb.AppendLine(";");
            }

            foreach (SChannelEnd sce in sceDic.Values)
            {
                if (sce.IsStatic)
                    continue;

                // A channel end's _expr holds only the dot-joined expression values. The last
                // three characters, the trailing " + ", are removed when at least one expression
                // was written.
                sb.Append("\t\t" + sce.SurfaceName + "_expr = ");

                if (null != sce.ExprList)
                {
                    foreach (SExpression sexpr in sce.ExprList)
                    {
                        sb.Append("\".\" + (" + sexpr.SourceCodeStr() + ").ToString() + ");
                    }
                    if (sce.ExprList.Count > 0)
                        sb.Remove(sb.Length - 3, 3);
                }

                sb.AppendLine(";");
            }

            if (OpState.PARALLEL == OpType)
            {
                foreach (SClassRef scr in palList)
                {

                    // Each parallel branch gets a fresh thread id from PProc.GetNextID.
                    sb.Append("\t\t" + scr.SurfaceName + " = new ");
                    sb.Append(scr.Cls.Name + "(PProc.GetNextID()");
                    sb.AppendLine(scr.StrCallArgs() + ");");
                }
            }
            else
            {
                Dictionary<string, int> refCounter = new Dictionary<string, int>();
                #region stat the use

                foreach (SClassRef scr in palList)
                {
                    refCounter[scr.SurfaceName] = 0;
                }
                foreach (List<SStatement> sul in sslists)
                {
                    for (int i = 0; i < sul.Count - 1; i++)
                    {
                        SStatement ssi = sul.ElementAt(i);
                        if (SStatementType.SUBPROC == ssi.Type)
                        {
                            refCounter[ssi.SubClsRef.SurfaceName]++;
                        }
                    }

                    if (sul.Count <= 0)
                        continue;

                    SStatement sulLast = sul.Last();
                    if (SStatementType.SUBPROC == sulLast.Type
                       && sulLast.SubClsRef.OriNameWithPara != this.NameWithPara)
                        refCounter[sulLast.SubClsRef.SurfaceName]++;
                }

                #endregion

                foreach (SClassRef scr in palList)
                {
                    if (0 == refCounter[scr.SurfaceName])
                        continue;

                    // Non-parallel subprocesses share this process's thread id, and only
                    // references with a counted use are created.
                    sb.Append("\t\t" + scr.SurfaceName + " = new ");
                    sb.Append(scr.Cls.Name + "(thid");
                    sb.AppendLine(scr.StrCallArgs() + ");");
                }
            }

            // Creates the pSkip_n and pStop_n helpers declared by EventDockSourceCode, in the same
            // numbering.
            for (int i = 0; i < skipid; i++)
            {
                string istr = i.ToString();
                sb.AppendLine("\t\tpSkip_" + istr + " = CreateSkip();");
            }
            for (int i = 0; i < stopid; i++)
            {
                string istr = i.ToString();
                sb.AppendLine("\t\tpStop_" + istr + " = CreateStop();");
            }

            sb.AppendLine("\t}");

            return sb.ToString();
        }

        private string ChoiceRunMethodCode()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("\tpublic void run()");
            sb.AppendLine("\t{");
            sb.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run\");");
            // The generated code builds the GChoice once, from FirstGuard and the options made
            // from FirstEvent, and reuses it on later runs.
            sb.AppendLine("\t\tif(null == choices) {");
            sb.AppendLine("\t\t\tList<iOpt> lsop = new List<iOpt>();");
            sb.AppendLine("\t\t\tAddOpts(lsop, this.FirstEvent());");
            sb.AppendLine("\t\t\tchoices = new GChoice(this.FirstGuard(), lsop.ToArray());");
            sb.AppendLine("\t\t}");

            sb.AppendLine("\t\tbool recur = false;");
            sb.AppendLine("\t\tdo {");
            // A caller may preset StNum to skip selection. Otherwise select picks the choice
            // number that drives the switch.
            sb.AppendLine("\t\tif(-1 == StNum) {");
            sb.AppendLine("\t\t\tStNum = choices.select();");
            sb.AppendLine("\t\t}");
            sb.AppendLine("\t\tswitch (StNum) {");

            // walk all the choices
            for (int i = 0; i < choiceNum; ++i)
            {
                int sect = SClass.GetSectNum(i, SecNum);
                if (-1 == sect)
                {
                    SUtil.LogErr("-1 == sect");
                    return "//Error";
                }
                int presetSt = i - SecNum.ElementAt(sect);

                sb.AppendLine("\t\tcase " + i + ":");

                // The section index is used as a branch index into sslists here.
                List<SStatement> sslist = sslists.ElementAt(sect);
                if (0 == sslist.Count)
                {
                    sb.AppendLine("\t\t\tbreak;");
                    
                    SUtil.LogMes("some choice does not have statments?");
                    continue;
                }

                // This is set right before the statements are emitted, because one statement
                // object is written once per case of its section, each time with a different
                // offset. Under insertTAU it is set to -1 instead.
                if (SStatementType.SUBPROC
                    == FirstSS.ElementAt(sect).Type)
                {
                    if (insertTAU)
                    {
                        FirstSS.ElementAt(sect).PresetSt = -1;
                    }    
                    else
                    {
                        FirstSS.ElementAt(sect).PresetSt = presetSt;
                    }
                    
                }

                // add the statments
                int j = 0;
                bool bEventSyncOrSkipStop = false;
                // generate for the rest of the list
                if (!insertTAU)
                {
                    // Without insertTAU, a first event, skip or stop is not emitted again here; it
                    // is the entry this choice offered through FirstEvent.
                    if (SStatementType.EVENTSYNC == sslist.ElementAt(j).Type
                        || SStatementType.SKIP == sslist.ElementAt(j).Type
                        || SStatementType.STOP == sslist.ElementAt(j).Type
                        )
                    {
                        // skip the first one
                        ++j;
                        bEventSyncOrSkipStop = true;
                    }
                }


                // Emits every statement between the first (or the skipped one) and the last.
                for (; j < sslist.Count - 1; ++j)
                {
                    sb.Append(sslist.ElementAt(j).SourceCodeStr(this));
                }

                // generate the last statement's with suffix add surv
                if (bEventSyncOrSkipStop && 1 == sslist.Count)
                {
                    // means first one is eventSync and no others.
                    sb.AppendLine("\t\t\trecur = false;");
                }
                else
                {
                    SStatement sstLast = sslist.Last();
                    // A trailing subprocess goes through SubProcLastCode, which receives this
                    // class. Any other last statement is emitted and then ends the loop.
                    if (SStatementType.SUBPROC == sstLast.Type)
                    {
                        sb.Append(sstLast.SubProcLastCode(this));
                    }
                    else
                    {
                        sb.Append(sstLast.SourceCodeStr(this));
                        sb.AppendLine("\t\t\trecur = false;");
                    }
                }

                sb.AppendLine("\t\t\tbreak;");
            }
            // An unknown StNum ends the loop without running anything.
            sb.AppendLine("\t\tdefault:");
            sb.AppendLine("\t\t\t// Err");
            sb.AppendLine("\t\t\trecur = false;");
            sb.AppendLine("\t\t\tbreak;");

            sb.AppendLine("\t\t}");
            sb.AppendLine("\t\t} while(recur);");
            sb.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run ended\");");
            sb.AppendLine("\t}");// end of runMethod

            return sb.ToString();
        }


        private string ParallelRunMethodCode()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("\tpublic void run()");
            sb.AppendLine("\t{");
            sb.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run\");");
            // The generated run sets each subprocess's start number and distributes events before
            // the parallel run, then contracts the results afterwards.
            sb.AppendLine("\t\tCheckNewAll();");

            sb.Append("\t\tnew Parallel (new CSProcess[] {");
            foreach (SClassRef scr in palList)
            {
                sb.Append(scr.SurfaceName + ",");
            }
            sb.Remove(sb.Length - 1, 1);
            sb.AppendLine("} ).run();");
            
            // reset to the real event recall that
            // distribute event copy it
            sb.AppendLine("\t\tContractRes();");
            sb.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run ended\");");
            sb.AppendLine("\t}");

            return sb.ToString();
        }

        private string NormalRunMethodCode()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("\tpublic void run()");
            sb.AppendLine("\t{");
            sb.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run\");");
            sb.AppendLine("\t\tbool recur = false;");
            sb.AppendLine("\t\tdo {");

            // merely a single list
            List<SStatement> sslist = sslists.ElementAt(0);
            if (0 == sslist.Count)
            {
                // With no statements, only this comment text is returned, and the generated class
                // then gets no run method.
                string errstr = "// 0 SStatement in the list";
                SUtil.LogErr(errstr);
                return errstr;
            }

            int j = 0;
            bool bEventSyncOrSkipStop = false;
            // The first event, skip or stop is wrapped in if(-1 == StNum). It therefore runs only
            // when no start number was preset by the caller.
            if (SStatementType.EVENTSYNC == sslist.ElementAt(j).Type
                        || SStatementType.SKIP == sslist.ElementAt(j).Type
                || SStatementType.STOP == sslist.ElementAt(j).Type
                )
            {
                // run eventsync first
                sb.AppendLine("\t\tif(-1 == StNum) {");
                sb.Append(sslist.ElementAt(j).SourceCodeStr(this));
                sb.AppendLine("\t\t}");

                // skip the first
                ++j;
                bEventSyncOrSkipStop = true;
            }
            else if (SStatementType.SUBPROC == sslist.ElementAt(j).Type)
            {
                SStatement sst = sslist.ElementAt(j);// SlJoinStatement
                
                sb.AppendLine("\t\t" + sst.SubClsRef.SurfaceName + ".StNum = StNum;");
                sb.AppendLine("\t\t" + sst.SubClsRef.SurfaceName + ".run();");
                ++j;
                bEventSyncOrSkipStop = true;
            }
            else
            {
                // Any other first statement is logged. j stays 0, so the statement is still
                // emitted by the loop below.
                SUtil.LogErr("unsupported first statement in normal proc");
            }

            for (; j < sslist.Count - 1; ++j)
            {
                sb.Append(sslist.ElementAt(j).SourceCodeStr(this));
            }

            // generate the last statement's with suffix add surv
            if (bEventSyncOrSkipStop && 1 == sslist.Count)
            {
                // means first one is eventSync and no others.
                sb.AppendLine("\t\trecur = false;");
            }
            else
            {
                SStatement sstLast = sslist.Last();
                if (SStatementType.SUBPROC == sstLast.Type)
                {
                    sb.Append(sstLast.SubProcLastCode(this));
                }
                else
                {
                    sb.Append(sstLast.SourceCodeStr(this));
                    sb.AppendLine("\t\trecur = false;");
                }
            }

            sb.AppendLine("\t\t}while(recur);");

            sb.AppendLine("\t\tConsole.WriteLine(" + DisplayNameSourceCode() + " + \" run ended\");");
            sb.AppendLine("\t}");// end of runMethod

            return sb.ToString();
        }

        /// <summary>
        /// the wrapper of the main method for entering the system
        /// </summary>
        private string MainMethodCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\tpublic static void Main()");
            sb.AppendLine("\t{");
            sb.AppendLine("\t\tConsole.WriteLine(\"Main run\");");
            sb.AppendLine("\t\tGlo.InitChan();");
            string objName = "p" + Name;
            // The call passes only thread id 0. It matches the generated constructor only when
            // paralist is empty.
            sb.AppendLine("\t\t" + Name + " " + objName + " = new " + Name + "(0);");
            // Registers a dock under thread 0 for every event in the start process's alphabet
            // before it runs.
            sb.AppendLine("\t\tforeach(string evName in " + objName + ".Alphabet()) {");
            sb.AppendLine("\t\t\tEvt.AddDock(0, evName, EventDock.create());");
            sb.AppendLine("\t\t}");
            sb.AppendLine("\t\t" + objName + ".run();");
            sb.AppendLine("\t\tConsole.WriteLine(\"Main run ended\");");
            sb.AppendLine("\t}");

            return sb.ToString();
        }

        public string SourceCodeStr()
        {
            // This must run first. For CASE it may append a branch, a guard and a skip, which
            // changes sslists, SecNum, FirstSS, choiceNum and skipid that every emitter below
            // reads.
            extraCheck();
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("public class " + name + " : PProc, CSProcess");
            sb.AppendLine("{");

            sb.AppendLine(EventDockSourceCode());
            sb.AppendLine(ChannelEndSourceCode());
            sb.AppendLine(ParameterSourceCode());
            sb.AppendLine(SubClSourceCode());

            sb.AppendLine("\tpublic int StNum = -1;");

            // Only the choice-like kinds declare the GChoice field, which their run method fills
            // lazily.
            if (OpState.CHOICE == OpType
                || OpState.GUARDED == OpType
                || OpState.CASE == OpType
                || OpState.IFG == OpType
                || OpState.IFA == OpType
                || OpState.IFB == OpType
                )
            {
                sb.AppendLine("\tprivate GChoice choices;");
            }

            sb.AppendLine();
            sb.AppendLine(AlphabetSourceCode());
            sb.AppendLine(FirstGuardsSourceCode());
            sb.AppendLine(FirstEventsSourceCode());
            sb.AppendLine(ConstructorSourceCode());
            sb.AppendLine();

            // Every choice-like kind shares one run emitter. PARALLEL adds CheckNewAll and
            // ContractRes, and NORMAL and SEQUENCE share the single-list form.
            switch (OpType)
            {
                case OpState.CHOICE:
                    sb.AppendLine(ChoiceRunMethodCode());
                    break;
                case OpState.GUARDED:
                    sb.AppendLine(ChoiceRunMethodCode());
                    break;
                case OpState.CASE:
                    sb.AppendLine(ChoiceRunMethodCode());
                    break;
                case OpState.IFG:
                    sb.AppendLine(ChoiceRunMethodCode());
                    break;
                case OpState.IFA:
                    sb.AppendLine(ChoiceRunMethodCode());
                    break;
                case OpState.IFB:
                    sb.AppendLine(ChoiceRunMethodCode());
                    break;
                case OpState.PARALLEL:
                    sb.AppendLine(CheckAllNewSourceCode());

                    sb.AppendLine();
                    sb.AppendLine(ParallelRunMethodCode());
                    break;
                case OpState.NORMAL:
                case OpState.SEQUENCE:
                    sb.AppendLine();
                    sb.AppendLine(NormalRunMethodCode());
                    break;
                default:
                    SUtil.LogErr("unsupported OpType");
                    break;
            }

            if (IsStartUp)// contains Main
            {
                sb.AppendLine(MainMethodCode());
            }

            sb.AppendLine("}");
            return sb.ToString();
        }

        /// <summary>
        /// not whole thing
        /// </summary>
        private int extraCheck()
        {
            // Only CASE processes get an extra check here; every other kind returns 0.
            switch (OpType)
            {
                case OpState.CASE:
                    return checkCaseProc();
                default:
                    break;
            }

            return 0;
        }

        /// <summary>
        /// if out, then add a last choice
        /// </summary>
        private int checkCaseProc()
        {
            // If the last branch's guard is not the literal "true", a fall-through branch is
            // appended. Because the new branch's guard is "true", a second call adds nothing.
            if ("true" != guardDic[sslists.Count - 1].SourceCodeStr())
            {
                // Opens a new branch at the next index. Its first statement then opens a section
                // with one choice number; for example, choiceNum 2 becomes 3, and SecNum gains 2.
                setCurrentWalkingChoice(sslists.Count);
                SExpression sexpr = new SExpression(new BoolConstant(true));
                addChoiceGuardExpression(sexpr);
                // The default branch does nothing but a fresh skip, and its pSkip_n field is
                // generated along with the others.
                addStatement("pSkip_" + AddSkip().ToString(), SStatementType.SKIP);
            }

            return 0;
        }
        #endregion
        #region utils

        public override string ToString()
        {
            return base.ToString() + " " + this.Name
                + ";";
        }


        /// <summary>
        /// get the display name of the run method
        /// </summary>
        protected string DisplayNameSourceCode()
        {
            // Produces a source expression rather than a value. With parameter x the result is
            // "P(" + (parax).ToString() + ")".
            StringBuilder sb = new StringBuilder("\"" + name + "(\"");

            if (null != paralist)
            {
                foreach (string pstr in paralist)
                {
                    sb.Append(" + (para" + pstr + ").ToString() + \",\"");
                }
                // Removes the last six characters, the trailing + "," after the final parameter,
                // so that no comma precedes ")".
                if (paralist.Count > 0)
                    sb.Remove(sb.Length - 6, 6);
            }

            // + ")"
            sb.Append(" + \")\"");

            return sb.ToString();
        }

        /// <summary>
        /// used when processing the subprocesses in choice statement
        /// getSectNum is the #idex of the subproc with choice#choi arriaved
        /// </summary>
        /// <param name="choi">the choice num passing in</param>
        /// <param name="sectList">the list contains section number of each choice</param>
        /// <returns>
        /// the subprocess # of the given choice # is
        /// return[choi]
        /// </returns>
        static public int GetSectNum(int choi, List<int> sectList)
        {
            // Returns the section k with sectList[k] <= choi < sectList[k+1]. For example, with
            // [0, 1, 4], choice 2 gives 1 and choice 5 falls through to 2.
            for (int i = 0; i < sectList.Count - 1; i ++ )
            {
                if (choi >= sectList.ElementAt(i)
                    && choi < sectList.ElementAt(i + 1)
                    )
                {
                    return i;
                }
            }

            // Any choice at or past the last start belongs to the last section. An empty list
            // yields -1, which the callers report.
            return sectList.Count - 1;
        }

        /// <summary>
        /// add a SClass to the list
        /// duplicated-named SClass will be assigned a unique suffix
        /// </summary>
        public int AddSClass(List<SClassRef> list, SClassRef sc)
        {
            // The same object already in the list is not added again, and the method returns 1.
            if (list.Contains(sc))
                return 1;

            foreach (SClassRef sci in list)
            {
                // On the first clash of surface names, the new reference gets a suffix "_n" from
                // the shared counter; for example, the first clash sets "_1". An already suffixed
                // reference is logged, and the suffixed name is not checked again.
                if (sci.SurfaceName.Equals(sc.SurfaceName))
                {
                    if (!sc.Suffix.Equals(""))
                    {
                        SUtil.LogErr("suffix manipulate err");
                    }

                    scrID++;
                    sc.Suffix = "_" + scrID.ToString();
                    break;
                }
            }

            list.Add(sc);

            return 0;
        }

        #endregion
    }
}
