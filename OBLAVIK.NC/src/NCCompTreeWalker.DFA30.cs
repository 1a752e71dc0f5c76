using Antlr.Runtime;

namespace OBLAVIK.NC.LTS.Parser
{
    // The decision of funcBlockExpr (^(FUNC_BLOCK_NODE statement)), which neither header piece
    // holds: NCCompTreeWalker.cs has empty tables and NCCompTreeWalker.ConstructorAndFollowSets.cs those of another rule.
    // It is made on the statement's node, the third symbol.
    public partial class NCCompTreeWalker
    {
        protected class DFA30 : DFA
        {
            public DFA30(BaseRecognizer recognizer)
            {
                this.recognizer = recognizer;
                this.decisionNumber = 30;
            }

            public override string Description
            {
                get { return "funcBlockExpr : ^( FUNC_BLOCK_NODE ( varDeclarationExpr | varAssignExpr | commandCallExpr | eventSignalExpr | taskPostExpr | ifExpr | whileExpr | forExpr ) )"; }
            }

            public override int Predict(IIntStream input)
            {
                switch (input.LA(3))
                {
                    case VAR_DECLAR_NODE: return 1;
                    case VAR_ASSIGN_NODE: return 2;
                    case COMMAND_CALL_NODE: return 3;
                    case EVENT_SIGNAL_NODE: return 4;
                    case TASK_POST_NODE: return 5;
                    case IF_EXPR_SHORT_NODE: case IF_EXPR_LONG_NODE: return 6;
                    case WHILE_EXPR_SHORT_NODE: case WHILE_EXPR_LONG_NODE: return 7;
                    case FOR_EXPR_SHORT_NODE: case FOR_EXPR_LONG_NODE: return 8;
                }
                NoViableAltException nvae = new NoViableAltException(Description, 30, 0, input);
                Error(nvae);
                throw nvae;
            }
        }
    }
}
