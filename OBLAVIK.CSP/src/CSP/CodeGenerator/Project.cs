/*
 * Holds a project's active objects and global variables, and writes two C++ files that use the QF
 * framework calls: main.cpp and SigEvt.h. generateMain_CPP joins three generated sections:
 * includes, global storage declarations and the main function. generateSigEvt_H writes macro
 * definitions, a signal enumeration gathered from transition triggers, and a DataEvent struct.
 * Names must match across sections and files: the l_<name>_QueueSto arrays declared in the globals
 * are passed to the start calls in main, and MAX_PUB_SIG from the header sizes the subscriber
 * list. A failed write shows a message box instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace OBLAVIK.CSP.CodeGenerator
{
    /// <summary>
    /// One global entry: an Int scalar or array, or a MacroDef whose defaultValue becomes the macro
    /// body.
    /// </summary>
    public class Variable
    {
        public String name;
        public VariableType type;
        public Object defaultValue;

        public bool isArray;
        /// <summary>
        /// Written as the C++ array length, so it counts elements; 4 gives "int a[4];".
        /// </summary>
        public int arrayUpperBound;

        public Variable()
        {
            type = VariableType.Int;
            defaultValue = null;
            isArray = false;
            arrayUpperBound = 0;
        }
    }

    public class Project
    {
        /// <summary>
        /// Sets the DataEvent data array length through the #define in SigEvt.h, and twice this
        /// value (10 by default) is the queue length of each socket channel.
        /// </summary>
        public static int MAX_DATA_SIZE = 5;
        /// <summary>
        /// Static, so shared by every project; it feeds the event pool size in main.cpp.
        /// </summary>
        public static int maxEventNumber = 0;

        protected String name;

        public List<ActiveObject> activeObjectList;
        public List<Variable> globalVariableList;


        public Project()
        {
            activeObjectList = new List<ActiveObject>();
            globalVariableList = new List<Variable>();
        }

        public Project(String name)
        {
            this.name = name;
            activeObjectList = new List<ActiveObject>();
            globalVariableList = new List<Variable>();
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Rebuilt on each get by walking every outgoing transition of every state of every active
        /// object. Distinct trigger names are kept in first-seen order, and that order fixes their
        /// enum values in SigEvt.h. TIMEOUT_SIG is skipped because the header emits it at a fixed
        /// place.
        /// </summary>
        public List<String> SignalList
        {
            get
            {
                List<String> sigList = new List<String>();

                foreach (ActiveObject activeObject in activeObjectList)
                {
                    foreach (State state in activeObject.stateList)
                    {
                        foreach (Transition trans in state.outTransList)
                        {
                            if (!trans.TrigerEvent.Equals("TIMEOUT_SIG") && !sigList.Contains(trans.TrigerEvent))
                            {
                                sigList.Add(trans.TrigerEvent);
                            }
                        }
                    }
                }

                return sigList;
            }
        }

        ///<summary>    
        ///Add an Active Object to the project
        ///</summary>  
        public void addActiveObject(ActiveObject activeObject)
        {
            // Duplicates are skipped, as judged by List.Contains.
            if (!activeObjectList.Contains(activeObject))
            {
                activeObjectList.Add(activeObject);
            }
        }

        ///<summary>    
        ///Add a global variable or macro define to the project
        ///</summary>  
        public void addGlobelVariable(Variable globalVariable)
        {
            // Duplicates are skipped, as judged by List.Contains.
            if (!globalVariableList.Contains(globalVariable))
            {
                globalVariableList.Add(globalVariable);
            }
        }

        /// <summary>
        /// File.CreateText replaces any existing main.cpp under path. Any exception from creating
        /// or writing the file is caught and shown in a message box, so the caller gets no error.
        /// </summary>
        public void generateMain_CPP(String path, Generator.GenerateOption option)
        {
            string fileName = "main.cpp";

            StringBuilder sb = new StringBuilder();
            sb.Append(includeCode(option).ToString());
            sb.Append("\n\n");
            sb.Append(globalVariableCode(option).ToString());
            sb.Append("\n\n");
            sb.Append(mainFunctionCode(option).ToString());
            sb.Append("\n\n");

            try
            {
                StreamWriter file = File.CreateText(path + "\\" + fileName);
                file.Write(sb.ToString());

                file.Close();
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Writing File Error!");
            }
        }

        //generate included file list for main function
        private StringBuilder includeCode(Generator.GenerateOption option)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("#include \"qp_port.h\"\n");
            sb.Append("#include \"SigEvt.h\"\n");

            foreach (ActiveObject activeObject in activeObjectList)
            {
                sb.Append("\n#include \"" + activeObject.Name + ".h\"");
            }

            // Each channel header is included at most once, however many server or client channels
            // are used.
            if (option.UsedSocketChannels.Count != 0)
            {
                bool isServerAdded = false, isClientAdded = false;
                foreach (SocketChannelInfo c in option.UsedSocketChannels)
                {
                    if (c.isServer) isServerAdded = true; else isClientAdded = true;
                }
                if (isServerAdded) sb.Append("\n#include \"SocketChannelServer.h\"");
                if (isClientAdded) sb.Append("\n#include \"SocketChannelClient.h\"");
            }


            return sb;
        }

        //generate the {code of global macro definition}
        private StringBuilder macroDefinitionCode()
        {
            // Only MacroDef entries are emitted here, as "#define NAME<tab>value"; Int entries go
            // to globalVariableCode.
            StringBuilder sb = new StringBuilder();

            foreach (Variable var in globalVariableList)
            {
                if (var.type == VariableType.MacroDef)
                {
                    sb.Append("#define " + var.name + "\t" + var.defaultValue + "\n");
                }
            }

            return sb;
        }

        //generate the {code of global variables}    
        private StringBuilder globalVariableCode(Generator.GenerateOption option)
        {
            StringBuilder sb = new StringBuilder();

            foreach (Variable var in globalVariableList)
            {
                if (var.type == VariableType.Int)
                {
                    if (var.isArray)
                    {
                        sb.Append("int " + var.name + "[" + Convert.ToString(var.arrayUpperBound) + "];\n");
                    }
                    else
                    {
                        sb.Append("int " + var.name + " = " + var.defaultValue + ";\n");
                    }
                }
            }

            sb.Append("\n\n");

            // The pool has 2 * (1 + maxEventNumber) * (active object count) slots, each big enough
            // for a pointer or a DataEvent. With maxEventNumber 3 and two active objects, that is
            // 2 * 4 * 2 = 16.
            sb.Append("static union SmallEvents { ");
            sb.Append("\n\tvoid *e0;");
            sb.Append("\n\tuint8_t e1[sizeof(DataEvent)];");
            sb.Append("\n} l_smlPoolSto[2 * (1 + " + maxEventNumber + ") * " + activeObjectList.Count + "];");
            sb.Append("\n\n");

            sb.Append("static QSubscrList\tl_subscrSto[MAX_PUB_SIG];");


            //define event queue and storage for each active object    
            foreach (ActiveObject ao in activeObjectList)
            {
                // Queue length comes from evtQueueCapacity; the array name must match the one
                // mainFunctionCode passes to start.
                sb.Append("\nstatic QEvent const *l_" + ao.Name + "_QueueSto[" + Convert.ToString(ao.evtQueueCapacity) + "]; ");
            }

            sb.Append("\n\n");

            foreach (SocketChannelInfo c in option.UsedSocketChannels)
            {
                sb.Append("\nstatic QEvent const *l_" + c.channelName + "_QueueSto[" + Convert.ToString(2 * MAX_DATA_SIZE) + "]; ");
            }

            sb.Append("\n\n");

            foreach (ActiveObject ao in activeObjectList)
            {
                sb.Append("\nstatic " + ao.Name + "\t__" + ao.Name + ";");
            }

            // A server channel takes a port and a client channel takes a quoted IP plus a port.
            // Each instance is named __ plus the channel name and gets the channel name as its
            // last argument.
            foreach (SocketChannelInfo c in option.UsedSocketChannels)
            {
                if (c.isServer)
                {
                    sb.Append("\nSocketChannelServer\t__" + c.channelName + "(" + c.port + "," + c.channelName + ");");
                }
                else
                {
                    sb.Append("\nSocketChannelClient\t__" + c.channelName + "(\"" + c.ip + "\"," + c.port + "," + c.channelName + ");");
                }
            }

            return sb;
        }

        private StringBuilder mainFunctionCode(Generator.GenerateOption option)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("int main(int argc, char *argv[]){ \n");
            sb.Append("\n\tQF::init();");
            sb.Append("\n\tQF::psInit(l_subscrSto, Q_DIM(l_subscrSto));");
            sb.Append("\n\tQF::poolInit(l_smlPoolSto, sizeof(l_smlPoolSto), sizeof(l_smlPoolSto[0]));");
            sb.Append("\n\n");

            // Channels start before the active objects and take priorities just above the object
            // count. The pre-increment makes the first channel 1 past it: with 3 active objects,
            // channels get 4, 5 and so on.
            int tempCount = 0;
            foreach (SocketChannelInfo c in option.UsedSocketChannels)
            {
                sb.Append("\n\t__" + c.channelName + ".start(");
                sb.Append("(uint8_t)(" + (activeObjectList.Count + (++tempCount)) + "),");
                sb.Append("l_" + c.channelName + "_QueueSto,");
                sb.Append("Q_DIM(l_" + c.channelName + "_QueueSto),");
                sb.Append("(void *)0, 1024, (QEvent *)0");
                sb.Append(");");
            }

            sb.Append("\n\n");

            // Each active object starts at its own Priority, with a null stack pointer, size 1024
            // and a null initial event.
            foreach (ActiveObject ao in activeObjectList)
            {
                sb.Append("\n\t__" + ao.Name + ".start(");
                sb.Append("(uint8_t)(" + ao.Priority + "),");
                sb.Append("l_" + ao.Name + "_QueueSto,");
                sb.Append("Q_DIM(l_" + ao.Name + "_QueueSto),");
                sb.Append("(void *)0, 1024, (QEvent *)0");
                sb.Append(");");
            }

            sb.Append("\n\n");
            sb.Append("\n\tQF::run();");

            sb.Append("\n\treturn 0;");
            sb.Append("\n}");

            return sb;
        }


        public void generateSigEvt_H(String path)
        {
            String fileName = "SigEvt.h";

            StringBuilder sb = new StringBuilder();

            sb.Append("#ifndef SIGEVT_H \n");
            sb.Append("#define SIGEVT_H \n\n");
            sb.Append("#define MAX_DATA_SIZE " + Convert.ToString(MAX_DATA_SIZE) + "\n\n");

            sb.Append(macroDefinitionCode().ToString());

            sb.Append("\n\n");
            // Values start at Q_USER_SIG through dummy_SIG. Then come the project signals in
            // SignalList order, then TIMEOUT_SIG, TERMINATE_SIG and MAX_PUB_SIG, which sizes
            // l_subscrSto in main.cpp.
            sb.Append("enum " + name + "Singals { \n");
            sb.Append("\tdummy_SIG = Q_USER_SIG,\n");

            foreach (String sig in SignalList)
            {
                sb.Append("\n\t" + sig + ",");
            }

            sb.Append("\n\tTIMEOUT_SIG,");
            sb.Append("\n\tTERMINATE_SIG,");
            sb.Append("\n\tMAX_PUB_SIG,\n");
            sb.Append("\tMAX_SIG\n");
            sb.Append("};");

            sb.Append("\n\n");
            // sizeof(DataEvent) also sets the element size of the small event pool in main.cpp.
            sb.Append("struct DataEvent : public QEvent {\n");
            sb.Append("\tuint8_t data[MAX_DATA_SIZE]; \n};");

            sb.Append("\n\n#endif");

            // Writing and error handling are the same as in generateMain_CPP: the file is
            // replaced, and failures end in a message box.
            StreamWriter file;
            try
            {
                file = File.CreateText(path + "\\" + fileName);
                file.Write(sb.ToString());

                file.Close();
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Writing File Error!");
            }
        }

    }


}
