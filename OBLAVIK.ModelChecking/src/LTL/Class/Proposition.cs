/*
 * Holds an atomic proposition label with a negation flag. FullLabel is fixed at construction as
 * the label, prefixed with "!" when negated, and ToString returns it.
 */
using System;

namespace OBLAVIK.ModelChecking.LTL.Class
{
    /// <summary>
    /// The proposition class represents a AP variable
    /// </summary>
    public sealed class Proposition
    {
        public String Label;
        public bool Negated;

        /// <summary>
        /// The fields are public, so changing Label or Negated later leaves FullLabel unchanged.
        /// </summary>
        public string FullLabel;
        
        public bool IsSigmal
        {
            get { return Label == "Σ"; }
        }

        /// <summary>
        /// Maps true to the label "true" and false to "false".
        /// </summary>
        public Proposition(bool bool_Renamed, bool isNegated):this(bool_Renamed?"true":"false",isNegated)
        {
        }

        public Proposition(String label, bool isNegated)
        {
            this.Label = label;
            this.Negated = isNegated;
          
            if (this.Negated)
                this.FullLabel = "!" + this.Label;
            else
                this.FullLabel = this.Label;
        }

        public override String ToString()
        {
            return FullLabel;
        }

    }
}
