/*
 * Reachability check for one named process. The constructor stores the process and gives the
 * target label to the base. Initialize, which must run before the search, resolves that label to a
 * condition and builds the starting configuration.
 */
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.SCSP.LTS;


namespace OBLAVIK.SCSP.Assertions
{
	/// <summary>
	/// Assertion reach ability.
	/// </summary>
	public class SCSPAssertionReachability : AssertionReachability
	{
		DefinitionRef Process;

		public SCSPAssertionReachability (DefinitionRef processDef, string reachableState) : base (reachableState)
        {
			this.Process = processDef;
        }


		public override string StartingProcess 
        {
			get
            {
				return Process.ToString ();
			}
		}

		public override void Initialize (SpecificationBase spec)
		{
			// The cast assumes spec is this module's Specification. Any other SpecificationBase
			// gives null here, and the next line then fails on the member access.
			Specification uwspec = spec as Specification;
			ReachableStateCondition = uwspec.DeclarationDatabase[ReachableStateLabel];
			Valuation globalEnv = uwspec.SpecValuation;
			
			// The search begins from the stored process under the "init" event, with the
			// specification's global valuation as its environment.
			InitialStep = new Configuration (Process, "init", globalEnv, false);
			MustAbstract = Process.MustBeAbstracted ();
		}
	}
}
