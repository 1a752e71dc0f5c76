/*
 * A labelled edge between two LTL states, printed as the source name, the label list in
 * parentheses, then the target name.
 */
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Ultility;


namespace OBLAVIK.ModelChecking.LTL.Class
{
    public sealed class Transition //the transition leading from one state to another
    {
        public State FromState;     //Starting state
        public State ToState;       //End state
        public List<Proposition> labels;

        /// <summary>
        /// This constructor leaves labels null, and ToString passes that value on to PPStringList
        /// as is.
        /// </summary>
        public Transition(State from, State to)
        {
            FromState = from;
            ToState = to;
        }

        public Transition(List<Proposition> labels, State from, State to)
        {
            this.labels = labels;
            FromState = from;
            ToState = to;
        }

        public override string ToString()
        {
            return FromState.Name + " --(" + Ultility.Ultility.PPStringList<Proposition>(labels) + ")--> " + ToState.Name;
        }


    }

}
