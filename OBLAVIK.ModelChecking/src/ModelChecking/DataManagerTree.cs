using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// The DataManager is for keeping track of the visited states
    /// The visited states are stored in a tree structure, the root is its child process and its child list is all the set 
    /// of visited events and the state. 
    /// </summary>
    public sealed class DataManagerTree : DataManagerBase
    {
        /// <summary>
        /// After operator codes are swapped in, these characters only separate numbers and are
        /// dropped by Split, so '[' and ']' leave no trace in the list.
        /// </summary>
        private static readonly char[] SPLIT = new char[] { ',', ']', '[', '*' };
        public const string SEPARATOR = ",";
        /// <summary>
        /// Operator codes are negative so they never coincide with the IDs handed out from
        /// dictionary counts, which start at zero.
        /// </summary>
        public enum Operators {
            INTERLEAVE = -1,
            PARALLEL = -2,
            SEQUENTIAL = -3,
            HIDING = -4,
            SELECTING = -5,
            CHANNEL = -6,            
            STOP = -7,
            SKIP = -8
        };
        
        public Tree Visited = new Tree();
        public Tree VisitedWithID = new Tree();
        private Dictionary<string, int> Event = new Dictionary<string, int>();
        private Dictionary<string, int> State = new Dictionary<string, int>();

        public DataManagerTree()
        {
            ExpressionHashTable = new StringDictionary<string>(Ultility.Ultility.MC_INITIAL_SIZE);
        }

        /// <summary>
        /// For partial order reduction, we need to build a hash table so that we can switch between its ID and the actual expression
        /// quickly.
        /// </summary>
        /// <param name="table"></param>
        public DataManagerTree(StringDictionary<string> table)
        {
            ExpressionHashTable = table;
        }

        public override string InitializeProcessID(string key)
        {
            if(ExpressionHashTable.ContainsKey(key))
            {
                return ExpressionHashTable[key];
            }
            else
            {
                // New IDs are the table's count at insertion, so the first key gets "0" and the
                // next "1". Repeated keys keep their first ID.
                string id = ExpressionHashTable.Count.ToString();
                ExpressionHashTable.Add(key, id);

                return id;
            }
        }

        public override bool Visit(string state)
        {
            bool result = Visited.Visit(StringToListInt(state));

            if (result)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function does not have side effect. It changes the string state to its int list representation
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        private List<int> StringToListInt(string state)
        {
            state = ChangeOperatorFromStringToInt(state);
            List<int> tempList = new List<int>();
            string[] strList = state.Split(SPLIT);
            for (int i = 0; i < strList.Length; i++)
            {
                if (strList[i] != string.Empty)
                {
                    // Empty pieces come from adjacent separators, as in "[3&4]" becoming
                    // "[3,-2,4]". Only "3", "-2" and "4" are kept, giving [3, -2, 4].
                    tempList.Add(Int32.Parse(strList[i]));
                }
            }
            return tempList;
        }

        /// <summary>
        /// This function does not have side effect. It replaces the operators in the string state with their int codes
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        private string ChangeOperatorFromStringToInt(string state)
        {
            //=,&,|,!,+,;,~,\,/
            state = state.Replace("=", SEPARATOR);
            state = state.Replace("&", SEPARATOR + (int)Operators.PARALLEL + SEPARATOR);
            state = state.Replace("|", SEPARATOR + (int)Operators.INTERLEAVE + SEPARATOR);
            state = state.Replace(";", SEPARATOR + (int)Operators.SEQUENTIAL + SEPARATOR);
            state = state.Replace("\\", SEPARATOR + (int)Operators.HIDING + SEPARATOR);
            state = state.Replace("/", SEPARATOR + (int)Operators.SELECTING + SEPARATOR);
            state = state.Replace("!", SEPARATOR + (int)Operators.STOP + SEPARATOR);
            state = state.Replace("~", SEPARATOR + (int)Operators.SKIP + SEPARATOR);
            state = state.Replace("+", SEPARATOR + (int)Operators.CHANNEL + SEPARATOR);

            return state;
        }

        // it could change to ( xxx [...], ye, state, open )
        private List<int> ParserString(string state)
        {
            List<int> tempList = new List<int>();

            //modify to XXXX , ye , state , open 
            state = ChangeOperatorFromStringToInt(state);
            //cut out ye, state
            string[] strList = state.Split(SPLIT);
            // Needs at least two pieces after splitting, or the index is out of range.
            string ch = strList[strList.Length - 2];
            string s = strList[strList.Length - 1];
            //map event,state to int
            if (Event.ContainsKey(ch))
            {
                strList[strList.Length - 2] = Event[ch].ToString();
            }
            else
            {
                strList[strList.Length - 2] = Event.Count.ToString();
                // Count is read before Add, so the first event gets 0. These maps are never
                // cleared, so a given event or state text always gets the same number.
                Event.Add(ch, Event.Count);
            }

            if (State.ContainsKey(s))
            {
                strList[strList.Length - 1] = State[s].ToString();
            }
            else
            {
                strList[strList.Length - 1] = State.Count.ToString();
                State.Add(s, State.Count);
            }

            // split state into number
            for (int i = 0; i < strList.Length; i++)
            {
                if (strList[i] != string.Empty)
                {
                    tempList.Add(Int32.Parse(strList[i]));
                }
            }
            return tempList;
        }

        public override void VisitWithID(string state, int ID) 
        {
            VisitedWithID.VisitWithID(ParserString(state), ID);
        }

        /// <summary>
        /// Lookups also go through ParserString, so an event or state not seen before gets a number
        /// here too.
        /// </summary>
        public override bool Contains(string state)
        {
            return VisitedWithID.ContainsKey(ParserString(state));
        }

        public override int GetID(string state)
        {
            return VisitedWithID.GetID(ParserString(state));
        }

        public override int GetNewID()
        {
            // The next ID equals the number of states already stored with an ID.
            return VisitedWithID.Count;
        }

        public override int GetNoOfStates()
        {
            return Visited.Count + VisitedWithID.Count;
        }
    }
}
