/*
 * Represents a named site as an Orc value and, when the site is called, turns its name into the
 * process that performs the call. SiteCallInvoke matches Name against the parenthesised operator
 * sets and a fixed list of built-in site names. It checks the argument count and builds the
 * matching process, handing the environment to reference cells. Run as a process on its own, a
 * site publishes a copy of itself once and stops, and it has no free variables.
 */
using System.Collections.Generic;

using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;

namespace OBLAVIK.ORC.LTS
{
    public class ORCSite : ORCProcessBase
    {
        public string Name;
        /// <summary>
        /// Entries keep their parentheses because Name is matched as written, for example "(+)".
        /// BinaryOptProcess and UnaryOptProcess trim them later.
        /// </summary>
        private readonly OBLAVIK.ORC.Ultility.HashSet<string> binOperator = new OBLAVIK.ORC.Ultility.HashSet<string>(new[] { "(+)", "(-)", "(*)", "(**)", "(/)", "(%)", "(<)", "(<=)", "(>)", "(>=)", "(=)", "(/=)", "(&&)", "(||)" });
        private readonly OBLAVIK.ORC.Ultility.HashSet<string> unaryOperator = new OBLAVIK.ORC.Ultility.HashSet<string>(new[] { "(0-)", "(~)" });

        public ORCSite(string name)
        {
            Name = name;
            ProcessID = DataStore.DataManager.InitializeProcessID("`b1" + Name);
        }

        /// <summary>
        /// Dispatch is by exact name, tested in the order shown. A name matching nothing raises
        /// SiteCallProcessNotFoundException.
        /// </summary>
        public ORCProcessBase SiteCallInvoke(ORCProcessBase[] arguments, Valuation env)
            {
                //Check for primitive operation
                if (binOperator.Contains(Name))
            {
                // Each branch checks the argument count against the site's arity before building
                // its process.
                ORCUltility.CheckArgsLength(arguments, 2);
                return new BinaryOptProcess(Name, arguments[0], arguments[1]);
            }
                else if (unaryOperator.Contains(Name))
                {
                    ORCUltility.CheckArgsLength(arguments, 1);
                    return new UnaryOptProcess(Name, arguments[0]);
                }
                else if (Name == "if")
                {
                    ORCUltility.CheckArgsLength(arguments, 1);
                    return new IfProcess(arguments[0]);
                }
                else if (Name == "Rtimer")
                {
                    ORCUltility.CheckArgsLength(arguments, 1);
                    return new RtimerProcess(arguments[0], 0);
                }
                else if (Name == "Buffer")
                {
                    ORCUltility.CheckArgsLength(arguments, 0);
                    return new BufferProcess();
                }
                else if (Name == "each")
                {
                    ORCUltility.CheckArgsLength(arguments, 1);
                    return new EachProcess(arguments[0]);
                }
                else if (Name == "Ref" && arguments.Length == 0)
                {
                    // Ref with zero arguments is tested before the general Ref case and makes an
                    // empty cell. Any other count reaches the one-argument check below.
                    return new RefProcess(env as ORCValuation);
                }
            #region OBLAVIK Extension
                else if (Name == "Ref")
                {
                    ORCUltility.CheckArgsLength(arguments, 1);
                    // Ref(v) stores v as the initial content of the new cell.
                    return new RefProcess(env as ORCValuation, arguments[0]);
                }
                else if (Name == "OBLAVIKEvent")
                {
                    ORCUltility.CheckArgsLength(arguments, 3);
                    return new OBLAVIKEventProcess(arguments[0], arguments[1], arguments[2]);
                }
                else if (Name == "SyncChannel")
                {
                    ORCUltility.CheckArgsLength(arguments, 0);
                    return new SyncChannelProcess();
                }
            #endregion
            else
                {
                    // The exception carries an empty message, so the site name is not part of it.
                    throw new SiteCallProcessNotFoundException("");
                }
            }

        public override bool IsValue()
        {
            // A site is itself a value, so it can be published and passed as an argument.
            return true;
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            return new OBLAVIK.ORC.Ultility.HashSet<string>();
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            // A single transition publishes a new site with the same name under the label "!"
            // followed by Name, then becomes Stop.
            var configurations = new List<Configuration>
                {
                    new ORCConfiguration(new Stop(), new ORCSite(Name), "!" + Name, null, eStep.GlobalEnv)
                };

            return configurations;
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // A site holds no variables, so constant clearing returns it unchanged.
            return this;
        }

        public override string ToString()
        {
            return "<" + Name + ">";
        }
    }
}
