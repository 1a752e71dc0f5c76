/*
 * Evaluates a two-operand primitive operation on already computed Orc values as a single
 * transition. The constructor keys the node by its operator and both children's process IDs.
 * MoveOneStep calls EvalPrimAppl, which trims the operator's parentheses, casts the operands and
 * builds a new constant. The process then publishes that constant and becomes Stop, or, when a
 * cast fails, takes a τ step to an error Stop. Free variables, constant clearing, idle time and
 * timers are delegated to both children, and the node is rebuilt around their results.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using System.Text;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.GUI;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;

using IDictionary = System.Collections.IDictionary;

namespace OBLAVIK.ORC.LTS
{
    public sealed class BinaryOptProcess : ORCProcessBase
    {
        /// <summary>
        /// Operator text as received, usually still wrapped in parentheses such as "(+)";
        /// EvalPrimAppl strips them before matching.
        /// </summary>
        public string Operator1;
        public ORCProcessBase Process1;
        public ORCProcessBase Process2;

        public BinaryOptProcess(string operator1, ORCProcessBase Process1, ORCProcessBase Process2)
        {
            this.Process1 = Process1;
            this.Process2 = Process2;
            Operator1 = operator1;
            StringBuilder builder = new StringBuilder(50);
            builder.Append(Operator1);
            builder.Append(this.Process1.ProcessID);
            builder.Append("$");
            builder.Append(this.Process2.ProcessID);
            // The string given to InitializeProcessID joins the operator, the first child's ID, a
            // "$" marking where that ID ends, and the second child's ID, so nodes rebuilt from
            // equal parts pass the same string.
            ProcessID = DataStore.DataManager.InitializeProcessID(builder.ToString());
        }



        /// <summary>
        /// Never a value: the operation must take its evaluation step before any result exists.
        /// </summary>
        public override bool IsValue()
        {
            return false;
        }


        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> returnEventSet = new OBLAVIK.ORC.Ultility.HashSet<string>();

            // Free variables are the union of both operands' sets; the operation adds none of its
            // own.
            returnEventSet = returnEventSet.Union(Process1.FreeVariables());
            returnEventSet = returnEventSet.Union(Process2.FreeVariables());

            return returnEventSet;
        }


        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            var configurations = new List<Configuration>();

            // Evaluation happens in one step and exactly one configuration is returned. On success
            // the result is published with the label "!" followed by its text, and the remaining
            // process is Stop.
            ORCProcessBase newNode = EvalPrimAppl(Operator1, Process1, Process2);

            //If it is an error process
            if (newNode is Stop && ((Stop)newNode).hasErr())
            {
                // A failed cast ends in a silent τ step to the error Stop, with no published
                // value.
                configurations.Add(new ORCConfiguration(newNode, null, "τ", null, eStep.GlobalEnv));
            }
            else
            {
                //The label should be consistent with OutputProcess
                configurations.Add(new ORCConfiguration(new Stop(), newNode, "!" + newNode, null, eStep.GlobalEnv));
            }

            return configurations;
        }

        private ORCProcessBase EvalPrimAppl(string opt, ORCProcessBase x1, ORCProcessBase x2)
        {
            ORCProcessBase result;

            //Trim the parenthesis
            string opt0 = opt.TrimStart('(').TrimEnd(')');
            // Only InvalidCastException is turned into an error Stop. The divide-by-zero and
            // unknown-operator exceptions thrown inside the switch leave this method and
            // MoveOneStep uncaught.
            try
            {
                switch (opt0)
                {
                    //Relational
                    case "<": result = new BoolConstant(((IntConstant)x1).Value < ((IntConstant)x2).Value); break;
                    case "<=": result = new BoolConstant(((IntConstant)x1).Value <= ((IntConstant)x2).Value); break;
                    case ">": result = new BoolConstant(((IntConstant)x1).Value > ((IntConstant)x2).Value); break;
                    case ">=": result = new BoolConstant(((IntConstant)x1).Value >= ((IntConstant)x2).Value); break;
                    // Equality compares the operands' string forms, so it needs no cast and
                    // accepts any pair of values, including values of different kinds.
                    case "=": result = new BoolConstant(x1.ToString() == x2.ToString()); break;
                    case "/=": result = new BoolConstant(x1.ToString() != x2.ToString()); break;

                    //Boolean
                    case "&&": result = new BoolConstant(((BoolConstant)x1).Value ? ((BoolConstant)x2).Value : false); break;
                    // x2 is cast only when it decides the result. When x1 is true, || yields true
                    // without touching x2, and when x1 is false, && yields false the same way, so
                    // in those cases a non-boolean second operand causes no cast error.
                    case "||": result = new BoolConstant(((BoolConstant)x1).Value ? true : ((BoolConstant)x2).Value); break;

                    case "~": result = new BoolConstant(!((BoolConstant)x1).Value); break;

                    //Arithmetic
                    case "+":
                        //String concatenation
                        if (x1 is StringConstant && x2 is StringConstant)
                            result = new StringConstant(((StringConstant)x1).Value + ((StringConstant)x2).Value);
                        else
                            result = new IntConstant(((IntConstant)x1).Value + ((IntConstant)x2).Value);
                        // Addition concatenates only when both operands are strings. A string
                        // mixed with an integer falls to the integer branch, where the cast fails
                        // and gives the error Stop.
                        break;
                    case "-": result = new IntConstant(((IntConstant)x1).Value - ((IntConstant)x2).Value); break;
                    case "*": result = new IntConstant(((IntConstant)x1).Value * ((IntConstant)x2).Value); break;
                    // Math.Pow works on doubles and the int cast truncates toward zero. For
                    // example, 2 ** 3 gives 8.0 and so 8, while 2 ** -1 gives 0.5 and so 0.
                    case "**": result = new IntConstant((int) Math.Pow(((IntConstant)x1).Value, ((IntConstant)x2).Value)); break;
                    case "/":
                        //Divide By Zero
                        if (((IntConstant)x2).Value == 0)
                        {
                            throw new OBLAVIK.Common.Classes.Expressions.ExpressionClass.ArithmeticException("Divide by Zero on " + this.ToString());
                        }
                        // Integer division truncates toward zero, so 7 / -2 gives -3.
                        result = new IntConstant(((IntConstant)x1).Value / ((IntConstant)x2).Value); break;
                    case "%":
                        //Divide By Zero
                        if (((IntConstant)x2).Value == 0)
                        {
                            throw new OBLAVIK.Common.Classes.Expressions.ExpressionClass.ArithmeticException("Modulo by Zero on " + this.ToString());
                        }

                        // The loop adds |x2| until the dividend is non-negative, so the final %
                        // gives a result from 0 to |x2|-1. For -7 % 3 it goes -7, -4, -1, 2 and
                        // returns 2, where C# alone would give -1.
                        int intModuloResult = ((IntConstant)x1).Value;
                        //Fix the negative modulo result in C# and put it in normal mathematical way
                        while(intModuloResult<0)
                            intModuloResult += ((IntConstant)x2).Value < 0 ? -((IntConstant)x2).Value : ((IntConstant)x2).Value;
                        
                        result = new IntConstant(intModuloResult % ((IntConstant)x2).Value); break;

                    case "0-": result = new IntConstant(-((IntConstant)x1).Value); break;
                    default:
                        // An unknown operator raises RuntimeException carrying the whole node's
                        // text, rather than producing an error Stop.
                        throw new RuntimeException("Invalid Primitive Operation: " + this.ToString() + "!");
                }
            }
            catch (InvalidCastException)
            {
                // The error Stop records this node, and MoveOneStep recognises it through hasErr.
                result = new Stop(this, "Binary operation failed due to invalid cast");
            }

            return result;
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // Rebuilds the node with both children cleaned, which also derives a fresh process ID
            // from their new IDs.
            return new BinaryOptProcess(Operator1, Process1.ClearConstant(constMapping), Process2.ClearConstant(constMapping));
        }

        public override string ToString()
        {
            return "(" + Operator1 + ")(" + Process1 + "," + Process2 + ")";
        }

        //for CSP
        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            // Idle time is constrained by both operands in turn, on the same DBM.
            Process1.CalculateIdleTime(eStep, delayDBM);
            Process2.CalculateIdleTime(eStep, delayDBM);
        }

        public override List<byte> GetActiveTimer()
        {
            // Active timers of both operands are combined. The list returned is Process1's, after
            // the Union call with Process2's timers.
            List<byte> ret = Process1.GetActiveTimer();
            OBLAVIK.Common.Classes.Ultility.Ultility.Union(ret, Process2.GetActiveTimer());
            return ret;
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            ORCProcessBase newProcess1 = Process1.SetTimer(timerID, eStep, visitedDef) as ORCProcessBase;
            ORCProcessBase newProcess2 = Process2.SetTimer(timerID, eStep, visitedDef) as ORCProcessBase;
            // Null means neither child changed, so the caller keeps this node. Otherwise an
            // unchanged child is reused as is in the rebuilt node.
            if (newProcess1 == null && newProcess2 == null)
                return null;
            if (newProcess1 == null)
                newProcess1 = Process1;
            if (newProcess2 == null)
                newProcess2 = Process2;
            return new BinaryOptProcess(Operator1, newProcess1, newProcess2);
        }
    }
}
