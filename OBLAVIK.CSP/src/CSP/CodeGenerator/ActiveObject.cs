using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using OBLAVIK.Common.Classes.LowLevelRepresentation.CProgram;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.CSP.LTS;

namespace OBLAVIK.CSP.CodeGenerator
{
    /// <summary>
    /// One active object of the state diagram. It emits a C++ class derived from QActive as
    /// "&lt;name&gt;.cpp" in path and "&lt;name&gt;.h" in path\include.
    /// </summary>
    public class ActiveObject
    {
        // the interval that the thread wait for
        private const int WAIT_TIME = 100;
        protected string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        // initial states
        protected State initState;
        public State InitState
        {
            get { return initState; }
            set { initState = value; }
        }

        // all the states in the state diagram
        public List<State> stateList;

        // all the csp event names
        public List<string> cspEventList;

        // current source/destination states
        public State currentSource;
        public State currentDestination;

        // current working transition
        public Transition currentTransition;

        // the current working definition
        public DefinitionRef currentDefinitionRef;

        // used in C, map from the process name to its parameter
        public Dictionary<string, string> processParameterMap;

        // the priority of the ActiveObject
        protected int priority;
        public int Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        // the event queue capacity
        public int evtQueueCapacity;

        // owner project
        protected Project project;
        public Project Project
        {
            get { return project; }
            set { project = value; }
        }


        // used in C, the subscribed signals
        public List<string> SubcribedSignals
        {
            // Rebuilt on every read. Signals are unique and kept in order of first appearance
            // across stateList.
            get
            {
                List<string> signals = new List<string>();
                foreach (State s in stateList)
                {
                    List<string> signalOfTransition = s.SubscribedSignals;
                    foreach (string sig in signalOfTransition)
                    {
                        if (!signals.Contains(sig))
                            signals.Add(sig);
                    }
                }

                return signals;
            }
        }

        // initialization
        public ActiveObject()
        {
            stateList = new List<State>();
            cspEventList = new List<string>();

            currentSource = null;
            currentDestination = null;
            currentTransition = null;
            currentDefinitionRef = null;
            processParameterMap = new Dictionary<string, string>();
            // Defaults: priority 1 and an event queue of 10.
            priority = 1;
            evtQueueCapacity = 10;

            project = null;
        }

        // pass in the active object name 
        public ActiveObject(string name)
            : this()
        {
            this.name = name;
        }

        // pass in the active object name and the initial state
        public ActiveObject(string name, State initState)
            : this()
        {
            this.name = name;
            this.initState = initState;
        }

        // add a state to the active object
        public void addState(State state)
        {
            // Duplicates are ignored. BelongActiveObject is set only when the state is actually
            // added.
            if (!stateList.Contains(state))
            {
                stateList.Add(state);
                // set the belonging active object
                state.BelongActiveObject = this;
            }
        }

        // remove a state
        public void removeState(State state)
        {
            if (stateList.Contains(state))
            {
                stateList.Remove(state);
            }
        }

        // add a CspEvent
        public void addCspEvent(string evt)
        {
            if (!cspEventList.Contains(evt))
            {
                cspEventList.Add(evt);
            }
        }

        // generate the constructer code
        public StringBuilder constructerCode()
        {
            // For name "Foo" this yields "Foo::\nFoo() : QActive((QStateHandler)&Foo::initial),
            // m_timeEvt(TIMEOUT_SIG){\n}".
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            sb.Append("::\n");
            sb.Append(name);
            sb.Append("() : QActive((QStateHandler)&");
            sb.Append(name);
            sb.Append("::initial), m_timeEvt(TIMEOUT_SIG){\n}");
            return sb;
        }

        // generate the destructer code
        public StringBuilder destructerCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            sb.Append("::\n~");
            sb.Append(name);
            sb.Append("(){\n}");
            return sb;
        }

        // generate the initiation transition code
        public StringBuilder initTransCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("QState ");
            sb.Append(name);
            sb.Append("::initial(" + name + " *me, QEvent const *){\n");
            foreach (string sig in SubcribedSignals)
            {
                // TIMEOUT_SIG is not subscribed, because the constructor binds it to m_timeEvt.
                if(!sig.Equals("TIMEOUT_SIG"))
                {
                    sb.Append("\n\tme->subscribe(");
                    sb.Append(sig);
                    sb.Append(");");
                }
            }
            // initState must be set before generation, since its StateName is read here.
            sb.Append("\n\treturn Q_TRAN(&");
            sb.Append(name);
            sb.Append("::");
            sb.Append(initState.StateName);
            sb.Append(");");
            sb.Append("\n}");
            return sb;
        }

        // the active object C code generation used by visitor design pattern
        public void codeGen(string path, Generator.GenerateOption option)
        {
            // The .cpp is written before the header. The header goes to path\include, which has to
            // exist there.
            GenerateDefinitionFiles(path, option);
            GenerateDeclarationFiles(path);
        }

        // create files and write into them
        public void GenerateDefinitionFiles(string path, Generator.GenerateOption option)
        {
            string fileName = name + ".cpp";
            StringBuilder content = new StringBuilder();

            /***** write the include header *****/
            content.Append("#include <iostream>\n");
            content.Append("#include \"" + name + ".h\"");

            /* include the new oblavik api header */
            content.Append("\n\n");
            content.Append("#include \"HardwareAPIs.h\"\n");

            content.Append("\n\n");

            // Socket headers are included only for the roles in use: server, client or both.
            if (option.UsedSocketChannels.Count != 0)
            {
                bool needServerChannelHeader = false;
                bool needClientChannelHeader = false;

                foreach (SocketChannelInfo scInfo in option.UsedSocketChannels)
                {
                    if (scInfo.isServer) needServerChannelHeader = true;
                    else needClientChannelHeader = true;
                }

                if (needServerChannelHeader) content.Append("\n#include \"SocketChannelServer.h\"");
                if (needClientChannelHeader) content.Append("\n#include \"SocketChannelClient.h\"");
            }

            content.Append("\n\n");
            content.Append("Q_DEFINE_THIS_FILE");
            content.Append("\n\n");

            // declaring global variables
            if (project != null)
            {
                // attach the defined variables
                foreach (Variable var in project.globalVariableList)
                {
                    // MacroDef variables get no extern declaration. Only Int variables get a type
                    // keyword.
                    if (var.type != VariableType.MacroDef)
                    {
                        content.Append("extern ");
                        if (var.type == VariableType.Int)
                        {
                            content.Append(" int ");
                        }
                        if (!var.isArray)
                        {
                            content.Append(var.name);
                        }
                        else
                        {
                            // e.g. an array buf with bound 5 becomes "extern  int buf[5];".
                            content.Append(var.name + "[" + var.arrayUpperBound + "]");
                        }
                        content.Append(";\n");
                    }
                }

                // attach the evt_channels
                if (option.UsedSocketChannels.Count != 0)
                {
                    foreach (SocketChannelInfo scInfo in option.UsedSocketChannels)
                    {
                        if (scInfo.isServer)
                        {
                            // Channel objects are referred to as "__" plus the channel name.
                            content.Append("\nextern SocketChannelServer __" + scInfo.channelName + ";");
                        }
                        else
                        {
                            content.Append("\nextern SocketChannelClient __" + scInfo.channelName + ";");
                        }
                    }
                    content.Append("\n\n");
                }

            }

            /***** writing content *****/

            // writing constructer
            content.Append(this.constructerCode().ToString());
            content.Append("\n\n");

            // writing destructer
            content.Append(this.destructerCode().ToString());
            content.Append("\n\n");

            // writing init transition code
            content.Append(this.initTransCode().ToString());
            content.Append("\n\n");

            // write the state diagram code
            foreach (State s in stateList)
            {
                content.Append(s.codeGen().ToString());
                content.Append("\n\n");
            }

            // append the csp event functions
            content.Append(this.generateCspEventMemberFunctions().ToString());

            // write into the file
            try
            {
                // Any failure while writing is reported only through a message box. No exception
                // reaches the caller.
                StreamWriter codeFile = File.CreateText(path + "\\" + fileName);
                codeFile.Write(content.ToString());
                codeFile.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Writing File Error!");
            }
        }

        // create header file and write into them
        public void GenerateDeclarationFiles(string path)
        {
            // the header is under the directory /include
            /***** write the active object *****/
            string fileName = name + ".h";
            StringBuilder content = new StringBuilder();

            /***** write the include header control *****/
            content.Append("#ifndef " + name + "_H\n");
            content.Append("#define " + name + "_H\n");
            content.Append("\n\n");

            content.Append("#define WAIT_TIME " + WAIT_TIME);
            content.Append("\n\n");

            /***** write the include macros *****/
            content.Append("#include \"qp_port.h\"\n");
            content.Append("#include \"SigEvt.h\"");
            content.Append("\n\n");

            // write the header of the active object (derived from QActive)
            content.Append("class " + name + " : public QActive { \n\tpublic:");
            content.Append("\n\t\t" + name + "();");
            content.Append("\n\t\t~" + name + "();");
            content.Append("\n\tprivate:");
            content.Append("\n\t\tstatic QState initial");
            content.Append("(" + name + " *me, QEvent const *e);");
            // write the state shell types
            foreach (State s in stateList)
            {
                content.Append("\n\t\tstatic QState ");
                content.Append(s.StateName);
                content.Append("(" + name + " *me, QEvent const *e);");
            }

            content.Append("\n\tpublic:");
            // csp event function members
            foreach (string evt in cspEventList)
            {
                // Dots become underscores, so event "door.open" declares door_open(). The
                // definitions apply the same mapping, and the two must stay in step.
                content.Append("\n\t\tvoid " + evt.Replace(".", "_") + "();");
            }

            content.Append("\n\n");
            // C only, map from process name to the variable
            foreach (KeyValuePair<string, string> e in processParameterMap)
            {
                // Only the map's values are used. Each one becomes an int member. The process
                // names (keys) are not emitted.
                content.Append("\n\t int " + e.Value + ";");
            }
            content.Append("\n");

            content.Append("\n\tprivate:");
            content.Append("\n\t\tQTimeEvt m_timeEvt;");
            // end of header
            content.Append("\n};");

            content.Append("\n\n#endif");

            // write into the file
            try
            {
                StreamWriter codeFile = File.CreateText(path + "\\include\\" + fileName);
                codeFile.Write(content.ToString());
                codeFile.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Writing File Error!");
            }
        }

        // the function members for processing the CSP events
        public StringBuilder generateCspEventMemberFunctions()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("\n");
            foreach (string evt in cspEventList)
            {
                sb.Append("void " + name + "::\n");
                sb.Append(evt.Replace(".", "_") + "(){ \n");
                // output the event
                // modify this if data communication is needed
                sb.Append("\tstd::cout<<\"" + evt.Replace(".", "_") + "\"<<std::endl;");
                sb.Append("\n}\n");
            }
            return sb;
        }
    }
}
