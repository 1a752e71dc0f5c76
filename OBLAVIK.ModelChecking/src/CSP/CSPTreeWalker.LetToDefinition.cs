/*
 * Walks a CSP syntax tree with an ANTLR tree parser and turns let declarations, if and while
 * statements, record literals and process definitions into model objects. Each rule matches its
 * node, steps Down into the children, calls sub-rules such as expression, statement or
 * processExpr, and then matches Up. Semantic actions run only when state.backtracking is 0, so
 * speculative passes build nothing. Let values are evaluated at once and bound in
 * Spec.SpecEnvironment, while definitions go into Spec.DefinitionDatabase. Every rule clears
 * Spec's databases and rethrows a RecognitionException as a ParsingException, and all rules but
 * letDefintion push a paraphrase that is popped after a full match.
 */
using System.Collections.Generic;
using Antlr.Runtime;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.CSP
{
    public partial class CSPTreeWalker : Antlr.Runtime.Tree.TreeParser
    {
        /// <summary>
        /// Parses one of two forms: a node of token 7 holding an ID and an optional right-hand
        /// side, or a LET_ARRAY_NODE holding an ID and a size expression. It returns the
        /// LetDefinition and also binds the evaluated value under the variable's name in
        /// Spec.SpecEnvironment. It returns null when a match fails during backtracking.
        /// </summary>
        public LetDefinition letDefintion()
        {

            // Stays null on every early return, so callers see null for a failed or speculative
            // match.
            LetDefinition letDefintion = null;

            // Start position kept for the Memoize call in the finally block.
            int letDefintion_StartIndex = input.Index;
            Antlr.Runtime.Tree.CommonTree i = null;
            Antlr.Runtime.Tree.CommonTree ID2 = null;
            Expression expression3 = null;
            // Empty list handed to the sub-rules as their vars argument; nothing in this rule adds
            // to it.
            List<string> vars = new List<string>();


            try
            {
                // While backtracking, a position already tried for this rule returns at once
                // instead of being matched again.
                if (state.backtracking > 0 && AlreadyParsedRule(input, RECORD_NODE))
                {
                    return letDefintion;
                }

                // One token of lookahead picks the branch: token 7 selects 1 and LET_ARRAY_NODE
                // selects 2. Any other token is a silent failure while backtracking and a
                // NoViableAltException otherwise.
                int alt2 = 2;
                int LA2_0 = input.LA(1);

                if ((LA2_0 == 7))
                {
                    alt2 = 1;
                }
                else if ((LA2_0 == LET_ARRAY_NODE))
                {
                    alt2 = 2;
                }
                else
                {
                    if (state.backtracking > 0) { state.failed = true; return letDefintion; }
                    NoViableAltException nvae_d2s0 =
                        new NoViableAltException("", 16, 0, input);

                    throw nvae_d2s0;
                }
                switch (alt2)
                {
                    case 1:
                        {
                            Match(input, 7, FOLLOW_LET_NODE_in_letDefintion1572);
                            if (state.failed) return letDefintion;
                            Match(input, TokenTypes.Down, null); if (state.failed) return letDefintion;
                            i = (Antlr.Runtime.Tree.CommonTree)Match(input, ID, FOLLOW_ID_in_letDefintion1574); if (state.failed) return letDefintion;
                            // The default of 3 matches neither case below, so when the next token
                            // starts neither an expression nor a record, no right-hand side is
                            // parsed and expression3 stays null.
                            int alt1 = 3;
                            int LA1_0 = input.LA(1);

                            // The set of token types that can start an expression;
                            // recordExpression and ifExpression test the same set.
                            if (((LA1_0 >= 8 && LA1_0 <= 9) || LA1_0 == 34 || LA1_0 == 39 || LA1_0 == 43 || (LA1_0 >= T__56 && LA1_0 <= T__58) || (LA1_0 >= T__77 && LA1_0 <= T__79) || (LA1_0 >= T__81 && LA1_0 <= T__90) || LA1_0 == T__115))
                            {
                                alt1 = 1;
                            }
                            else if ((LA1_0 == RECORD_NODE))
                            {
                                alt1 = 2;
                            }
                            switch (alt1)
                            {
                                case 1:
                                    {
                                        PushFollow(FOLLOW_expression_in_letDefintion1579);
                                        expression3 = expression(vars, true);
                                        // Pops the follow set pushed just before the call; each
                                        // sub-rule call in this file pairs PushFollow with this
                                        // decrement.
                                        state._fsp--;
                                        if (state.failed) return letDefintion;

                                    }
                                    break;
                                case 2:
                                    {
                                        PushFollow(FOLLOW_recordExpression_in_letDefintion1586);
                                        expression3 = recordExpression(vars);
                                        state._fsp--;
                                        if (state.failed) return letDefintion;

                                    }
                                    break;

                            }

                            // Up closes the let node; it must come after the optional right-hand
                            // side, or the walker would be out of step with the tree.
                            Match(input, TokenTypes.Up, null); if (state.failed) return letDefintion;
                            if (state.backtracking == 0)
                            {
                                // The duplicate check runs before anything is built or bound, so a
                                // repeated name throws without touching the environment.
                                CheckDuplicatedDeclaration(i.Token);
                                // A let with no right-hand side gets the value 0; for example, a
                                // node holding only its ID binds the variable to IntConstant(0).
                                if (expression3 == null)
                                {
                                    expression3 = new IntConstant(0);
                                }
                                letDefintion = new LetDefinition(((Antlr.Runtime.Tree.CommonTree)i).Text, expression3);
                                // When constants exist, ClearConstant rewrites the right-hand side
                                // against ConstantDatabase, and the result replaces the stored
                                // expression before it is evaluated.
                                if (ConstantDatabase.Count > 0)
                                {
                                    letDefintion.RightHandExpression = letDefintion.RightHandExpression.ClearConstant(new List<string>(), ConstantDatabase, false);
                                }

                                /**Here, we need to check whether the Let Variable only use the existing let variables**/
                                Environment env = new Environment();
                                // Evaluation uses a fresh, empty Environment, and the resulting
                                // value, not the expression, is what gets bound below.
                                Expression value = EvaluatorDenotational.Evaluate(letDefintion.RightHandExpression, env);
                                // BuildVars runs on the stored right-hand side only after
                                // evaluation has succeeded.
                                letDefintion.RightHandExpression.BuildVars();

                                // Binds the evaluated value in the shared specification
                                // environment, where rules parsed later can reach it.
                                Spec.SpecEnvironment.ExtendDestructive(letDefintion.Variable, value);
                            }

                        }
                        break;
                    case 2:
                        {
                            // The array form always needs a size expression; unlike the first
                            // branch, there is no record alternative and no default value.
                            Match(input, LET_ARRAY_NODE, FOLLOW_LET_ARRAY_NODE_in_letDefintion1601);
                            if (state.failed) return letDefintion;
                            Match(input, TokenTypes.Down, null); if (state.failed) return letDefintion;
                            ID2 = (Antlr.Runtime.Tree.CommonTree)Match(input, ID, FOLLOW_ID_in_letDefintion1603); if (state.failed) return letDefintion;
                            PushFollow(FOLLOW_expression_in_letDefintion1607);
                            expression3 = expression(vars, true);
                            state._fsp--;
                            if (state.failed) return letDefintion;
                            Match(input, TokenTypes.Up, null); if (state.failed) return letDefintion;
                            if (state.backtracking == 0)
                            {
                                CheckDuplicatedDeclaration(ID2.Token);
                                // Unlike the first branch, this one has no null check on
                                // expression3 before the definition is built.
                                letDefintion = new LetDefinition(((Antlr.Runtime.Tree.CommonTree)ID2).Text, expression3);
                                if (ConstantDatabase.Count > 0)
                                {
                                    letDefintion.RightHandExpression = letDefintion.RightHandExpression.ClearConstant(new List<string>(), ConstantDatabase, false);
                                }


                                /**Here, we need to check whether the Let Variable only use the existing let variables**/
                                Environment env = new Environment();
                                // The size expression is evaluated first, and only its value
                                // decides whether a record can be made.
                                Expression value = EvaluatorDenotational.Evaluate(letDefintion.RightHandExpression, env);

                                /**Create record when the declaration is an explicit integer value**/
                                if (value is IntConstant)
                                {
                                    // A positive integer becomes a record of that many slots: a
                                    // size evaluating to 3 is replaced by the evaluated Record(3),
                                    // and that record is what gets bound.
                                    IntConstant record = value as IntConstant;
                                    if (record.Value > 0)
                                    {
                                        value = EvaluatorDenotational.Evaluate(new Record(record.Value), env);
                                    }
                                    else
                                    {
                                        // A size of 0 or a negative value such as -2 is rejected,
                                        // with the error placed at the declared name.
                                        throw new ParsingException("The record size must be greater than 0!", ID2.Token);
                                    }
                                }
                                else
                                {
                                    // Any value that is not an IntConstant, for example a boolean,
                                    // is rejected here.
                                    throw new ParsingException("The record size must be an integer value!", ID2.Token);
                                }

                                // BuildVars is called on the size expression, not on the record
                                // value that gets bound.
                                letDefintion.RightHandExpression.BuildVars();

                                Spec.SpecEnvironment.ExtendDestructive(letDefintion.Variable, value);
                            }

                        }
                        break;

                }
            }
            catch (Antlr.Runtime.RecognitionException re)
            {
                // The Spec databases are cleared before rethrowing, and the tree error is recast
                // as a ParsingException that carries the offending token.
                Spec.ClearDatabase();
                string msg = GetErrorMessage(re, tokenNames);
                throw new ParsingException(msg, re.Token);
            }
            finally
            {
                // When backtracking, the start index is stored under the same key that
                // AlreadyParsedRule checks above, so a retry at this position returns early.
                if (state.backtracking > 0) { Memoize(input, RECORD_NODE, letDefintion_StartIndex); }
            }
            return letDefintion;
        }

        /// <summary>
        /// Matches a T__95 node holding a condition expression, a then-statement and an optional
        /// second statement, and builds an If from them. The result is null whenever the match
        /// fails during backtracking.
        /// </summary>
        public Expression ifExpression(List<string> vars)
        {
            Expression pCase = null;
            int ifExpression_StartIndex = input.Index;
            Expression expression4 = null;
            Expression statement5 = null;
            Expression statement6 = null;

            //*********************************************
            // push paraphrase
            paraphrases.Push("in if expression");


            try
            {
                if (state.backtracking > 0 && AlreadyParsedRule(input, DEFINITION_NODE))
                {
                    return pCase;
                }

                {
                    Match(input, T__95, FOLLOW_95_in_ifExpression1656);
                    if (state.failed) return pCase;
                    Match(input, TokenTypes.Down, null); if (state.failed) return pCase;
                    PushFollow(FOLLOW_expression_in_ifExpression1660);
                    expression4 = expression(vars, true);
                    state._fsp--;
                    if (state.failed) return pCase;
                    PushFollow(FOLLOW_statement_in_ifExpression1666);
                    statement5 = statement(vars);
                    state._fsp--;
                    if (state.failed) return pCase;
                    int alt3 = 2;
                    int LA3_0 = input.LA(1);

                    // Lookahead for the optional second statement: the expression starters plus 6,
                    // T__95 and T__97. When the next token is outside this set, statement6 stays
                    // null.
                    if ((LA3_0 == 6 || (LA3_0 >= 8 && LA3_0 <= 9) || LA3_0 == 34 || LA3_0 == 39 || LA3_0 == 43 || (LA3_0 >= T__56 && LA3_0 <= T__58) || (LA3_0 >= T__77 && LA3_0 <= T__79) || (LA3_0 >= T__81 && LA3_0 <= T__90) || LA3_0 == T__95 || LA3_0 == T__97 || LA3_0 == T__115))
                    {
                        alt3 = 1;
                    }
                    switch (alt3)
                    {
                        case 1:
                            {
                                PushFollow(FOLLOW_statement_in_ifExpression1671);
                                statement6 = statement(vars);
                                state._fsp--;
                                if (state.failed) return pCase;

                            }
                            break;

                    }

                    Match(input, TokenTypes.Up, null); if (state.failed) return pCase;
                    if (state.backtracking == 0)
                    {
                        // When the second statement is absent, statement6 is null and the If is
                        // built with no else part.
                        pCase = new If(expression4, statement5,  /*Equal to no else branch*/ statement6);
                    }

                }

                // The paraphrase is popped only after a complete match outside backtracking; early
                // returns and exceptions leave it on the stack.
                if (state.backtracking == 0)
                {
                    paraphrases.Pop();
                }
            }
            catch (Antlr.Runtime.RecognitionException re)
            {
                Spec.ClearDatabase();
                string msg = GetErrorMessage(re, tokenNames);
                throw new ParsingException(msg, re.Token);
            }
            finally
            {
                // Memoization uses the DEFINITION_NODE key, the same one tested at the top of this
                // rule.
                if (state.backtracking > 0) { Memoize(input, DEFINITION_NODE, ifExpression_StartIndex); }
            }
            return pCase;
        }

        /// <summary>
        /// Matches a node of token 97 holding a condition expression followed by exactly one body
        /// statement, and builds a While. Unlike ifExpression, there is no optional part, so no
        /// lookahead is needed.
        /// </summary>
        public Expression whileExpression(List<string> vars)
        {
            Expression whileExpression = null;
            int whileExpression_StartIndex = input.Index;
            Expression expression7 = null;
            Expression statement8 = null;

            //*********************************************
            // push paraphrase
            this.paraphrases.Push("in while expression");



            try
            {
                // A speculative pass that already tried this position under the IF_PROCESS_NODE
                // key returns null at once.
                if (state.backtracking > 0 && AlreadyParsedRule(input, IF_PROCESS_NODE))
                {
                    return whileExpression;
                }

                {
                    Match(input, 97, FOLLOW_97_in_whileExpression1708);
                    if (state.failed) return whileExpression;
                    Match(input, TokenTypes.Down, null); if (state.failed) return whileExpression;
                    PushFollow(FOLLOW_expression_in_whileExpression1712);
                    expression7 = expression(vars, true);
                    state._fsp--;
                    if (state.failed) return whileExpression;
                    PushFollow(FOLLOW_statement_in_whileExpression1717);
                    statement8 = statement(vars);
                    state._fsp--;
                    if (state.failed) return whileExpression;
                    Match(input, TokenTypes.Up, null); if (state.failed) return whileExpression;
                    if (state.backtracking == 0)
                    {
                        // The While is built only outside backtracking; in a speculative pass the
                        // rule returns null even when the match succeeds.
                        whileExpression = new While(expression7, statement8);
                    }

                }

                if (state.backtracking == 0)
                {
                    this.paraphrases.Pop();
                }
            }
            catch (Antlr.Runtime.RecognitionException re)
            {
                // The same error path as the other rules: clear Spec's databases, then rethrow
                // with the token that failed.
                Spec.ClearDatabase();
                string msg = GetErrorMessage(re, tokenNames);
                throw new ParsingException(msg, re.Token);

            }
            finally
            {
                if (state.backtracking > 0) { Memoize(input, IF_PROCESS_NODE, whileExpression_StartIndex); }
            }
            return whileExpression;
        }

        /// <summary>
        /// Matches a RECORD_NODE holding one or more expressions and builds a Record from them in
        /// tree order. For example, a node with children 1, 2 and 3 yields a three-element Record.
        /// </summary>
        public Expression recordExpression(List<string> vars)
        {
            Expression pCase = null;
            int recordExpression_StartIndex = input.Index;


            Expression expression9 = null;

            // Filled only outside backtracking, so a speculative pass leaves it empty.
            List<Expression> expList = new List<Expression>();

            //*********************************************
            // push paraphrase
            this.paraphrases.Push("in record expression");
            try
            {
                if (state.backtracking > 0 && AlreadyParsedRule(input, CASE_PROCESS_NODE))
                {
                    return pCase;
                }

                {
                    Match(input, RECORD_NODE, FOLLOW_RECORD_NODE_in_recordExpression1770);
                    if (state.failed) return pCase;
                    Match(input, TokenTypes.Down, null); if (state.failed) return pCase;
                    // Counts the elements matched so far; it decides whether a non-expression
                    // token ends the loop or is an error.
                    int cnt4 = 0;
                    while (true)
                    {
                        int alt4 = 2;
                        int LA4_0 = input.LA(1);

                        if (((LA4_0 >= 8 && LA4_0 <= 9) || LA4_0 == 34 || LA4_0 == 39 || LA4_0 == 43 || (LA4_0 >= T__56 && LA4_0 <= T__58) || (LA4_0 >= T__77 && LA4_0 <= T__79) || (LA4_0 >= T__81 && LA4_0 <= T__90) || LA4_0 == T__115))
                        {
                            alt4 = 1;
                        }


                        // A token that cannot start an expression ends the list once at least one
                        // element is matched. With zero elements it is a silent failure while
                        // backtracking, or an EarlyExitException otherwise.
                        if (alt4 != 1)
                        {
                            if (cnt4 >= 1) break;
                            if (state.backtracking > 0) { state.failed = true; return pCase; }
                            EarlyExitException eee = new EarlyExitException(PARALLEL_NODE, input);
                            throw eee;
                        }

                        PushFollow(FOLLOW_expression_in_recordExpression1775);
                        expression9 = expression(vars, true);
                        state._fsp--;
                        if (state.failed) return pCase;
                        if (state.backtracking == 0)
                        {
                            expList.Add(expression9);
                        }

                        cnt4++;
                    }

                    // Up may only be matched after the loop has consumed every element expression.
                    Match(input, TokenTypes.Up, null); if (state.failed) return pCase;
                    if (state.backtracking == 0)
                    {
                        // The array keeps the order in which the elements were matched.
                        pCase = new Record(expList.ToArray());
                    }

                }
                if (state.backtracking == 0)
                {
                    this.paraphrases.Pop();
                }
            }
            catch (Antlr.Runtime.RecognitionException re)
            {
                Spec.ClearDatabase();
                string msg = GetErrorMessage(re, tokenNames);



                throw new ParsingException(msg, re.Token);
            }
            finally
            {
                // Stored under the CASE_PROCESS_NODE key that the check at the top of this rule
                // reads.
                if (state.backtracking > 0) { Memoize(input, CASE_PROCESS_NODE, recordExpression_StartIndex); }
            }
            return pCase;
        }


        /// <summary>
        /// Matches a DEFINITION_NODE holding a name ID, zero or more parameter IDs and a process
        /// expression. It stores the new Definition in Spec.DefinitionDatabase and returns it.
        /// Parameters are gathered in order before the body is parsed, so processExpr receives the
        /// full list together with the definition name.
        /// </summary>
        public Definition definition()
        {
            Definition definition = null;
            int definition_StartIndex = input.Index;
            Antlr.Runtime.Tree.CommonTree DefinitionName = null;
            Antlr.Runtime.Tree.CommonTree Pid = null;
            ProcessBase processExpr10;

            //*********************************************
            // push paraphrase
            this.paraphrases.Push("in process definition");

            // Parameter names in declaration order; the list is also passed to processExpr and
            // copied into the Definition.
            List<string> parList = new List<string>();

            try
            {
                if (state.backtracking > 0 && AlreadyParsedRule(input, CASE_PROCESS_CONDITION_NODE))
                {
                    return definition;
                }

                {
                    Match(input, DEFINITION_NODE, FOLLOW_DEFINITION_NODE_in_definition1813);
                    if (state.failed) return definition;
                    Match(input, TokenTypes.Down, null); if (state.failed) return definition;
                    DefinitionName = (Antlr.Runtime.Tree.CommonTree)Match(input, ID, FOLLOW_ID_in_definition1817); if (state.failed) return definition;
                    // Consumes IDs until the next token is not an ID; the first non-ID token must
                    // start the process expression.
                    while (true)
                    {
                        int alt5 = 2;
                        int LA5_0 = input.LA(1);

                        if ((LA5_0 == ID))
                        {
                            alt5 = 1;
                        }


                        if (alt5 != 1) break;

                        Pid = (Antlr.Runtime.Tree.CommonTree)Match(input, ID, FOLLOW_ID_in_definition1822); if (state.failed) return definition;
                        if (state.backtracking == 0)
                        {
                            parList.Add(((Antlr.Runtime.Tree.CommonTree)Pid).Text);
                            // Each parameter name is added to the list first and then checked as a
                            // declaration, so a clash throws on the spot.
                            CheckDuplicatedDeclaration(Pid.Token);
                        }
                    }

                    PushFollow(FOLLOW_processExpr_in_definition1829);
                    // The body is parsed with the parameter list and the definition name, before
                    // the name itself is checked for duplicates.
                    processExpr10 = processExpr(parList, ((Antlr.Runtime.Tree.CommonTree)DefinitionName).Text);
                    state._fsp--;
                    if (state.failed) return definition;
                    Match(input, TokenTypes.Up, null); if (state.failed) return definition;
                    if (state.backtracking == 0)
                    {
                        // The name is checked as a declaration only after the body has been
                        // parsed.
                        CheckDuplicatedDeclaration(DefinitionName.Token);
                        // A second definition with an existing name throws "is defined already"
                        // instead of replacing the first; the first one stays in the database.
                        if (!Spec.DefinitionDatabase.ContainsKey(((Antlr.Runtime.Tree.CommonTree)DefinitionName).Text))
                        {
                            definition = new Definition(((Antlr.Runtime.Tree.CommonTree)DefinitionName).Text, parList.ToArray(), processExpr10);
                            Spec.DefinitionDatabase.Add(((Antlr.Runtime.Tree.CommonTree)DefinitionName).Text, definition);
                        }
                        else
                        {
                            throw new ParsingException("Process " + ((Antlr.Runtime.Tree.CommonTree)DefinitionName).Text + " is defined already!", DefinitionName.Token);
                        }
                    }

                }

                if (state.backtracking == 0)
                {
                    this.paraphrases.Pop();

                }
            }
            catch (Antlr.Runtime.RecognitionException re)
            {
                Spec.ClearDatabase();
                string msg = GetErrorMessage(re, tokenNames);
                throw new ParsingException(msg, re.Token);
            }
            finally
            {
                // Memoizes under the CASE_PROCESS_CONDITION_NODE key checked at the top of this
                // rule, using the start index saved on entry.
                if (state.backtracking > 0) { Memoize(input, CASE_PROCESS_CONDITION_NODE, definition_StartIndex); }
            }
            return definition;
        }
    }
}
