/*
 * Records which model-checking states have been explored, using one of two interchangeable stores
 * behind DataManagerBase. DataManagerTable keeps states as strings in hash tables. DataManagerTree
 * turns each state string into a list of integers, with operator symbols becoming negative codes,
 * and stores those lists in Tree objects. Each store has two sets: one used by Visit for plain
 * membership, and one mapping states to integer IDs through VisitWithID, Contains, GetID and
 * GetNewID. Both also hand out process IDs for expression strings, numbered by the size of
 * ExpressionHashTable.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.DataStructure;
using OBLAVIK.ModelChecking.CSP;

namespace OBLAVIK.ModelChecking.ModelChecking
{
	public class AlreadyRunningException : System.ApplicationException
	{
		public AlreadyRunningException() : base("Operation already running")
		{
		}
	}
	
	public class CancelRunningException : System.ApplicationException
	{
		public CancelRunningException() : base("Operation is cancelled")
		{
		}
	}

    public enum AssertionType : byte
    {
        Deadlock,
        Reachability,
        LTL,
        TraceEquivalence,
        TraceRefinement
    }

    /// <summary>
    /// Names the two DataManagerBase implementations defined below.
    /// </summary>
    public enum DataManagerType : byte
    {
        DataManagerTable,
        DataManagerTree
    }

    public abstract class DataManagerBase
    {
        /// <summary>Return the ID associated with the process expression, creating one if needed</summary>
        public abstract string InitializeProcessID(string key);

        /// <summary>Mark the state as visited</summary>
        public abstract bool Visit(string state);

        /// <summary>Visit with an ID. Used for counter example generation!</summary>
        public abstract void VisitWithID(String state, int ID);

        /// <summary>Return the ID associated with the state </summary>
        public abstract int GetID(string state);

        /// <summary>Return a new ID!</summary>
        public abstract int GetNewID();

        /// <summary>Check whether the state has been visited before!</summary>
        public abstract bool Contains(String state);

        public abstract int GetNoOfStates();

        /// <summary> This stores the expression of process/DataOperation with their processID  </summary>
        public StringDictionary<string> ExpressionHashTable;

        public StringDictionary<ProcessBase> DefinitionInstanceDatabase = new StringDictionary<ProcessBase>();

    }

    /// <summary>
    /// This class is used to manage the data structure in storing visited states.
    /// </summary>
    public sealed class DataManagerTable : DataManagerBase
    {
        /// <summary>This class created a hashtable to store all the visited state! </summary>
        public StringHashTable Visited = new StringHashTable(Common.Ultility.MC_INITIAL_SIZE);

        /// <summary>
        /// Kept apart from Visited; GetNoOfStates adds the counts of both.
        /// </summary>
        public StringDictionary<int> VisitedWithID = new StringDictionary<int>(Common.Ultility.MC_INITIAL_SIZE); //used for trace refinement and trace equivalence, where LTS need to be gnerated!


        public DataManagerTable()
        {
            ExpressionHashTable = new StringDictionary<string>(Common.Ultility.MC_INITIAL_SIZE);
        }

        /// <summary>
        /// With a shared table, new process IDs continue from its current Count rather than from
        /// zero.
        /// </summary>
        public DataManagerTable(StringDictionary<string> table)  
        {
            ExpressionHashTable = table;
        }

        /// <summary>
        /// IDs are the table's size at insertion, as text: the first new key gets "0", the next
        /// "1", and a repeated key returns its earlier ID. A non-null result from GetContainsKey is
        /// taken as the stored ID.
        /// </summary>
        public override string InitializeProcessID(string key)
        {
            string existingProcessID = ExpressionHashTable.GetContainsKey(key);
            if (existingProcessID != null)
            {
                return existingProcessID;
            }
            else
            {
                string processID = ExpressionHashTable.Count.ToString();
                ExpressionHashTable.Add(key, processID);
                return processID;
            }
        }


        /// <summary>
        /// Returns true when the state was already present and false when this call added it.
        /// </summary>
        public override bool Visit(string state)
        {
            if (Visited.ContainsKey(state))
            {
                return true;
            }
            else
            {
                Visited.Add(state);
                return false;
            }
        }

        public override void VisitWithID(string state, int ID)
        {
            VisitedWithID.Add(state, ID);
        }

        public override bool Contains(String state)
        {
            return VisitedWithID.ContainsKey(state);
        }

        public override int GetID(string state)
        {
            return VisitedWithID[state];
        }

        /// <summary>
        /// Does not reserve the number: two calls with no VisitWithID in between return the same
        /// value, and it starts at 0 on an empty store.
        /// </summary>
        public override int GetNewID()
        {
            return VisitedWithID.Count;
        }

        public override int GetNoOfStates()
        {
            return Visited.Count + VisitedWithID.Count;
        }
    }


    /// <summary>
    /// This class is used to manage the data structure of visited states,
    /// storing them as lists of integers in a tree.
    /// </summary>
    public sealed class DataManagerTree : DataManagerBase
    {
        /// <summary>
        /// The codes are negative so they differ from the non-negative IDs that InitializeProcessID
        /// produces.
        /// </summary>
        public enum Operators
        {
            INTERLEAVE          = -1,
            PARALLEL            = -2,   
            SEQUENTIAL          = -3,
            HIDING              = -4,
            SELECTING           = -5,
            CHANNEL             = -6,
            STOP                = -7,
            SKIP                = -8
        }
        
        /// <summary>
        /// Brackets and '*' split just as commas do, so none of them appear in the parsed integer
        /// list.
        /// </summary>
        private static readonly char[] SPLIT = new char[] { ',', ']', '[', '*' };
        public const string SEPARATOR = ",";
        public Tree Visited = new Tree();					
        
        public Tree VisitedWithID = new Tree(); //used for trace refinement and trace equivalence, where LTS need to be gnerated!

        /// <summary>
        /// Event and State give each distinct text in the last two positions of a parsed state a
        /// dense number in first-seen order. They persist for the life of this instance, so
        /// VisitWithID, Contains and GetID must all use the same instance for their numbers to
        /// agree.
        /// </summary>
        private Dictionary<string, int> Event = new Dictionary<string, int>();

        private Dictionary<string, int> State = new Dictionary<string,int>();

        public DataManagerTree()
        {
            ExpressionHashTable = new StringDictionary<string>(Common.Ultility.MC_INITIAL_SIZE);
        }

        public DataManagerTree(StringDictionary<string> table)
        {
            ExpressionHashTable = table;
        }

        public override string InitializeProcessID(string key)
        {
            if (ExpressionHashTable.ContainsKey(key))
            {
                return ExpressionHashTable[key];
            }
            else
            {
                string processID = ExpressionHashTable.Count.ToString();
                ExpressionHashTable.Add(key, processID);
                return processID;
            }
        }

        /// <summary>
        /// Encodes the state as integers and passes it to the Visited tree; the method returns the
        /// negation of the flag that Tree.Visit reports.
        /// </summary>
        public override bool Visit(string state) //state id the state (in string) after symmetry reduction 
        {
            bool isVisited = Visited.Visit(StringToListInt(state));

            if (isVisited == true)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// For example, "[3|4]" becomes "[3,-1,4]", which splits into "", "3", "-1", "4" and "".
        /// The empty pieces are dropped, giving [3, -1, 4]. Any other non-numeric piece makes
        /// int.Parse throw.
        /// </summary>
        private List<int> StringToListInt(string state) 
        {
            state = ChangeOperatorFromStringToInt(state);

            List<int> retValue = new List<int>();

            string[] strNumbers = state.Split(SPLIT);
            for (int i = 0; i < strNumbers.Length; i++)
            {
                if (strNumbers[i] != string.Empty)
                {
                    retValue.Add(int.Parse(strNumbers[i]));
                }   
            }

            return retValue;
        }

        /// <summary>
        /// '=' becomes a plain separator, and each operator symbol becomes its negative code
        /// wrapped in commas. The order of replacements does not matter, because the inserted text
        /// holds only commas, minus signs and digits, none of which a later Replace searches for.
        /// </summary>
        private string ChangeOperatorFromStringToInt(string state)
        {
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

        /// <summary>
        /// Like StringToListInt, but the last two pieces are treated as an event and a state and
        /// swapped for their dense numbers. For example, "5,7,12" gives [5,0,0] when both are new;
        /// a later "5,7,13" gives [5,0,1]. A string that splits into fewer than two pieces makes
        /// the index Length-2 negative and throws.
        /// </summary>
        private List<int> ParserString(string state)
        {
            List<int> retValue = new List<int>();
		
		    state = ChangeOperatorFromStringToInt(state);

		    string[] strNumbers = state.Split(SPLIT);
	
		    // The pieces are keyed by their raw text, so "07" and "7" get different numbers.
		    string strEvent = strNumbers[strNumbers.Length-2];
		    string strState = strNumbers[strNumbers.Length-1];
		
		    if (Event.ContainsKey(strEvent) == true)
		    {
			    strNumbers[strNumbers.Length -2] = Event[strEvent].ToString();
		    }
		    else
		    {
			    // The number is read from Count before Add, so it equals the value stored by Add.
			    strNumbers[strNumbers.Length -2] = Event.Count.ToString();
			    Event.Add(strEvent, Event.Count);
		    }
		
		    if (State.ContainsKey(strState) == true)
		    {
			    strNumbers[strNumbers.Length -1] = State[strState].ToString();
		    }
		    else
		    {
			    strNumbers[strNumbers.Length-1] = State.Count.ToString();
			    State.Add(strState, State.Count);
		    }

		    for (int i = 0; i < strNumbers.Length; i++)
		    {
			    if (strNumbers[i] != string.Empty)
			    {
				    retValue.Add(int.Parse(strNumbers[i]));
			    }   
		    }
		
		    return retValue;

        }

        public override void VisitWithID(string state, int ID)
        {
            VisitedWithID.VisitWithID(ParserString(state), ID);
        }

        /// <summary>
        /// Parsing records any unseen event or state in the dictionaries, so even a lookup that
        /// misses changes Event and State.
        /// </summary>
        public override bool Contains(String state)
        {
            return VisitedWithID.ContainsKey(ParserString(state));
        }

        public override int GetID(string state)
        {
            return VisitedWithID.GetID(ParserString(state));
        }

        /// <summary>
        /// Counts only the ID-mapped tree, matching the numbering that VisitWithID receives.
        /// </summary>
        public override int GetNewID()
        {
            return (VisitedWithID.Count);
        }

        /// <summary>
        /// The total of both trees, so a state stored in each is counted twice.
        /// </summary>
        public override int GetNoOfStates()
        {
            return Visited.Count + VisitedWithID.Count;
        }
    }
}
