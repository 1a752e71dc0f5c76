/*
 * Evaluates an ORC term to its first published value. It repeatedly substitutes the environment's
 * variables into the term and takes one step, following only the first successor each time. A
 * static flag on ORCConfiguration is switched on for the run and switched off again before the
 * method returns or reports that no value was published. EvalPrimAppl evaluates a binary
 * comparison on two evaluated terms.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.ORC.Ultility
{
    public class ORCDenotational
    {
        public static OBLAVIK.ORC.LTS.ORCProcessBase Evaluate(OBLAVIK.ORC.LTS.ORCProcessBase exp, Valuation env)
        {
            LTS.ORCConfiguration.denotationalEvaluate = true;

            LTS.ORCConfiguration c = new LTS.ORCConfiguration(exp, null, "init", null, env);
            List<OBLAVIK.Common.Classes.LTS.Configuration> nextPossibleStates = null;
            LTS.ORCProcessBase nextExp = exp;
            ModelChecking.ORCValuation values = (env as ModelChecking.ORCValuation);
            while (true)
            {
                // Substitution is redone on every step, so variables that appear in successor
                // terms are also replaced from the same environment. For example, an unbound
                // variable survives ClearConstant, yields no step and ends in
                // DenotationalNoValueException.
                nextExp = nextExp.ClearConstant(values.Variables);
                // The same initial configuration c is passed to every step.
                nextPossibleStates = nextExp.MoveOneStep(c);
                if (nextPossibleStates.Count == 0)
                {
                    //error evaluation process.
                    LTS.ORCConfiguration.denotationalEvaluate = false;
					throw new LTS.DenotationalNoValueException("Denotational failed for expression:'" + exp.ToString() + "', reason is it will not publish any value.");
                }
                // Only the first successor is examined; any other choices are ignored.
                LTS.ORCProcessBase nextPublishedValue = (nextPossibleStates[0] as LTS.ORCConfiguration).PublishedValue;
                if (nextPublishedValue != null)
                {
                    LTS.ORCConfiguration.denotationalEvaluate = false;
                    return nextPublishedValue;
                }

                nextExp = nextPossibleStates[0].Process as LTS.ORCProcessBase;
            }
        }

        private static LTS.ORCProcessBase EvalPrimAppl(string opt, LTS.ORCProcessBase x1, LTS.ORCProcessBase x2)
        {
            // Strips surrounding parentheses so "(<=)" and "<=" are handled alike.
            string opt2 = opt.TrimStart('(').TrimEnd(')');

            try
            {
                switch (opt2)
                {
                    // Ordering operators need two IntConstant operands; a failed cast is turned
                    // into RuntimeException by the catch below.
                    case "<":
                        {
                            return new LTS.BoolConstant(((LTS.IntConstant)x1).Value < ((LTS.IntConstant)x2).Value);
                        }
                    case "<=":
                        {
                            return new LTS.BoolConstant(((LTS.IntConstant)x1).Value <= ((LTS.IntConstant)x2).Value);
                        }
                    case ">":
                        {
                            return new LTS.BoolConstant(((LTS.IntConstant)x1).Value > ((LTS.IntConstant)x2).Value);
                        }
                    case ">=":
                        {
                            return new LTS.BoolConstant(((LTS.IntConstant)x1).Value >= ((LTS.IntConstant)x2).Value);
                        }
                    // Equality and inequality compare the printed text, so they accept operands of
                    // any kind.
                    case "=":
                        {
                            return new LTS.BoolConstant(x1.ToString() == x2.ToString());
                        }
                    case "/=":
                        {
                            return new LTS.BoolConstant(x1.ToString() != x2.ToString());
                        }
                    default:
                        {
                            throw new RuntimeException("Invalid Primitive Operation: '" + x1 + opt + x2 + "' !");
                        }
                }
            }
            catch (InvalidCastException)
            {
                throw new RuntimeException("Invalid Primitive Operation: '" + x1 + opt + x2 + "' !");
            }
        }
    }
}
