/*
 * Deadlock-freedom check for one named process. It keeps the process reference given at
 * construction and hands it, with the specification, to the shared Assertion.Initialize. It
 * reports that process's text as the starting process.
 */
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Ultility;
using OBLAVIK.SCSP.LTS;

namespace OBLAVIK.SCSP.Assertions
{
	/// <summary>
	/// Assertion of deadlock freedom.
	/// </summary>
	public class SCSPAssertionDeadLock : AssertionDeadLock
	{
		DefinitionRef Process;

		public SCSPAssertionDeadLock (DefinitionRef processDef)
        {
			this.Process = processDef;
        }

		/// <summary>
		/// Works like the single-argument constructor, but forwards isNontermination to the base
		/// assertion instead of using the base's parameterless constructor.
		/// </summary>
		public SCSPAssertionDeadLock (DefinitionRef processDef, bool isNontermination) 
            : base(isNontermination)
        {
			this.Process = processDef;
        }

		public override void Initialize (SpecificationBase spec)
		{
			Assertion.Initialize(this, Process, spec);
		}

		public override string StartingProcess {
			get {
				return Process.ToString ();
			}
		}
	}
}
