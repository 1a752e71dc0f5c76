/*
 * Evaluates a one-operand primitive, boolean not or integer negation, on an already computed value
 * in a single transition. MoveOneStep calls EvalPrimAppl, which trims the operator's parentheses
 * and casts the operand. The result is published and the process becomes Stop, while a failed cast
 * leads by a τ step to an error Stop. Free variables, constant clearing, idle time and timers pass
 * straight through to the operand.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;

namespace OBLAVIK.ORC.LTS
{
    public sealed class UnaryOptProcess : ORCProcessBase
    {
        public string Operator1;
        public ORCProcessBase Process1;

        public UnaryOptProcess(string operator1, ORCProcessBase process1)
        {
            Process1 = process1;
            Operator1 = operator1;
            // The key is the operator text followed by the operand's ID; with a single child, no
            // separator is needed.
            ProcessID = OBLAVIK.Common.Classes.Assertion.DataStore.DataManager.InitializeProcessID(Operator1 + Process1.ProcessID);
        }

        public override bool IsValue()
        {
            // Never a value: its result exists only after the evaluation step.
            return false;
        }



        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            var configurations = new List<Configuration>();

            // Exactly one configuration is produced either way: a τ step to the error Stop with no
            // published value, or publication of the result with the label "!" followed by its
            // text.
            ORCProcessBase newNode = EvalPrimAppl(Operator1, Process1);

            //If it is an error process
            if (newNode is Stop && ((Stop)newNode).hasErr())
            {
                configurations.Add(new ORCConfiguration(newNode, null, "τ", null, eStep.GlobalEnv));
            }
            else
            {
                //The label should be consistent with OutputProcess
                configurations.Add(new ORCConfiguration(new Stop(), newNode, "!" + newNode, null, eStep.GlobalEnv));
            }

            return configurations;
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> returnEventSet = new OBLAVIK.ORC.Ultility.HashSet<string>();

            returnEventSet = returnEventSet.Union(Process1.FreeVariables());

            return returnEventSet;
        }


        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // Rebuilding recomputes the process ID from the cleaned operand.
            return new UnaryOptProcess(Operator1, Process1.ClearConstant(constMapping));
        }

        //for CSP
        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            Process1.CalculateIdleTime(eStep, delayDBM);
        }

        public override List<byte> GetActiveTimer()
        {
            return Process1.GetActiveTimer();
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            ProcessBase newProcess1 = Process1.SetTimer(timerID, eStep, visitedDef);
            // Null from the operand means nothing changed. It is passed on, so the caller keeps
            // this node.
            if (newProcess1 == null)
                return null;
            return new UnaryOptProcess(Operator1, newProcess1 as ORCProcessBase);
        }

        public override string ToString()
        {
            return "(" + Operator1 + ")(" + Process1 + ")";
        }

        private ORCProcessBase EvalPrimAppl(string opt, ORCProcessBase x1)
        {
            ORCProcessBase result;
            //Trim the parenthesis
            string opt0 = opt.TrimStart('(').TrimEnd(')');
            try
            {
                switch (opt0)
                {
                    // Cast failures in either case are caught below. For example, ~ applied to an
                    // integer becomes the error Stop.
                    case "~": result = new BoolConstant(!((BoolConstant)x1).Value); break;
                    case "0-": result = new IntConstant(-((IntConstant)x1).Value); break;
                    default:
                        // Any other operator raises RuntimeException, which is not caught here.
                        throw new RuntimeException("Invalid Primitive Operation: " + this.ToString() + "!");
                }
            }
            catch (System.InvalidCastException)
            {
                result = new Stop(this, "Binary operation failed due to invalid cast");
            }
            
            return result;
        }
    }
}
