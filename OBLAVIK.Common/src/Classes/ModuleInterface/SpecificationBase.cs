using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.ModuleInterface
{
    /// <summary>
    /// A parsed model of a module: its declarations and assertions. The model checking and
    /// simulation windows work through these members; each module's Specification fills them.
    /// </summary>
    public abstract class SpecificationBase
    {
        public static bool HasSyncrhonousChannel;
        public static List<string> SyncrhonousChannelNames = new List<string>();
        public static bool HasAtomicEvent;
        public static bool CheckVariableDeclare = true;
        public static bool IsParsing;
        public static bool HasCSharpCode;

        public string InputModel;
        public string FilePath;

        /// <summary>
        /// Named expressions (constants, conditions of reachability assertions).
        /// </summary>
        public Dictionary<string, Expression> DeclarationDatabase = new Dictionary<string, Expression>();

        /// <summary>
        /// The assertions of the model, keyed by their text.
        /// </summary>
        public Dictionary<string, AssertionBase> AssertionDatabase = new Dictionary<string, AssertionBase>();

        /// <summary>
        /// Adds an assertion that a model states at the token; the same assertion given twice is a
        /// parsing error there.
        /// </summary>
        public void AddAssertion(AssertionBase assertion, Antlr.Runtime.IToken token)
        {
            assertion.AssertToken = token;
            if (AssertionDatabase.ContainsKey(assertion.ToString()))
            {
                throw new ParsingException("The assertion " + assertion + " is given twice.", token);
            }
            AssertionDatabase.Add(assertion.ToString(), assertion);
        }

        protected SpecificationBase()
        {
        }

        protected SpecificationBase(string spec, string filePath)
        {
            InputModel = spec;
            FilePath = filePath;
        }

        public virtual string GetSpecification()
        {
            return InputModel;
        }

        public virtual List<string> GetProcessNames()
        {
            return new List<string>();
        }

        public virtual List<string> GetAllProcessNames()
        {
            return GetProcessNames();
        }

        public virtual List<string> GetGlobalVarNames()
        {
            return new List<string>();
        }

        public virtual List<string> GetChannelNames()
        {
            return new List<string>();
        }

        public virtual string[] GetParameterNames(string process)
        {
            return new string[0];
        }

        public virtual ProcessBase GetProcessDef(string name)
        {
            return null;
        }

        public virtual Valuation GetEnvironment()
        {
            return null;
        }

        /// <summary>
        /// The initial state for simulating the named process.
        /// </summary>
        public virtual ConfigurationBase SimulationInitialization(string startingProcess)
        {
            return null;
        }

        /// <summary>
        /// Sets the assertion's initial state(s) from this model; called when an assertion is
        /// initialized (and again when it is re-run).
        /// </summary>
        public virtual void AssertionInitialization(AssertionBase assertion)
        {
        }

        public virtual void LockSpecificationData()
        {
        }

        /// <summary>
        /// The shared (static) model data serves one model at a time (see Ultility.LockSharedData).
        /// </summary>
        public virtual bool GrabSharedDataLock()
        {
            return OBLAVIK.Common.Classes.Ultility.Ultility.GrabSharedDataLock();
        }

        public virtual void LockSharedData()
        {
            OBLAVIK.Common.Classes.Ultility.Ultility.LockSharedData(this);
        }

        public virtual void LockSharedData(bool isVerification)
        {
            LockSharedData();
        }

        public virtual void UnLockSharedData()
        {
            OBLAVIK.Common.Classes.Ultility.Ultility.UnLockSharedData(this);
        }
    }
}
