	using System.Collections;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.SemanticModel;
using OBLAVIK.Common.Classes.CommonData;
using Antlr.Runtime.Misc;
using System.Windows.Forms;

	using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;
using JavaTreeWalker = Antlr.Runtime.Tree.TreeParser;

public partial class NCCompTreeWalker : TreeParser
{
    static NCCompTreeWalker()
    {
        tokenNames = new string[] {
		"<invalid>", "<EOR>", "<DOWN>", "<UP>", "COMPONENT_NODE", "GENERIC_COMPONENT_NODE", "COMPONENT_NAME_NODE", "INTERFACE_NODE", "PROV_INTERFACE_NODE", "USE_INTERFACE_NODE", "INTF_ARG_NODE", "COMPONENT_BLOCK_NODE", "VAR_DECLAR_NODE", "VAR_DECLAR_ELEMENT_NODE", "VAR_ASSIGN_NODE", "COMMAND_NODE", "COMMAND_ASYNC_NODE", "EVENT_NODE", "EVENT_ASYNC_NODE", "TASK_NODE", "TASK_DECLAR_NODE", "FUNC_BLOCK_NODE", "COMMAND_CALL_NODE", "EVENT_SIGNAL_NODE", "TASK_POST_NODE", "ARGUMENT_LIST_NODE", "ARGUMENT_NODE", "VALUE_LIST_NODE", "MATH_EXPR_NODE", "MULTIVE_EXPR_NODE", "UNARY_EXPR_NODE", "DATATYPE_NODE", "DATATYPE_NONPOINTER_NODE", "VOID_NODE", "U8_NODE", "U16_NODE", "U32_NODE", "ERRORT_NODE", "TYPEDEF_NODE", "MSG_NODE", "BOOL_NODE", "PROVIDE_LIST_NODE", "USE_LIST_NODE", "IF_EXPR_SHORT_NODE", "IF_EXPR_LONG_NODE", "ELSE_EXPR_SHORT_NODE", "ELSE_EXPR_LONG_NODE", "WHILE_EXPR_SHORT_NODE", "WHILE_EXPR_LONG_NODE", "FOR_EXPR_SHORT_NODE", "FOR_EXPR_LONG_NODE", "FOR_POST_LIST_NODE", "FOR_POST_NODE", "FOR_PRE_ASSIGN_LIST_NODE", "VAR", "INT", "BOOL", "POINTER", "WS", "COMMENT", "LINE_COMMENT", "'module'", "'('", "')'", "'{'", "'}'", "'implementation'", "'generic'", "'provides'", "'uses'", "'interface'", "'<'", "','", "'>'", "'as'", "';'", "'='", "'command'", "'.'", "'async'", "'event'", "'task'", "'void'", "'call'", "'signal'", "'post'", "'if'", "'else'", "'while'", "'for'", "'||'", "'&&'", "'=='", "'!='", "'<='", "'>='", "'+'", "'-'", "'/'", "'%'", "'uint8_t'", "'uint16_t'", "'uint32_t'", "'error_t'", "'typedef'", "'message_t'", "'bool'"
	};
    }

    public static Stack<string> statementPhrases = new Stack<string>();
    public static Stack<string> paraphrases = new Stack<string>();
    const string DFA30_eotS =
	    "\u000B\uffff";
    const string DFA30_eofS =
	    "\u000B\uffff";
    const string DFA30_minS =
	    "\u0001\u0004\u0001\u0002\u0006\uffff\u0001\u0002\u0002\uffff";
    const string DFA30_maxS =
	    "\u0001\u0066\u0001\uffff\u0006\uffff\u0001\uffff\u0002\uffff";
    const string DFA30_acceptS =
	    "\u0002\uffff\u0001\u0008\u0003\uffff\u0001\u0002\u0001\u0004\u0001" +
	    "\u0005\u0001\u0006\u0001\u0003\u0001\u0007\u0001\uffff\u0001\u0001" +
	    "\u0001\u0009";
    const string DFA30_specialS =
	    "\u000b\uffff}>";
    static readonly string[] DFA30_transitionS = {
	    "\u0001\u0001",
	    "\u0001\u0002",
	    "",
	    "",
	    "",
	    "",
	    "",
	    "",
	    "",
	    "",
	    ""
    };

    static readonly short[] DFA30_eot = DFA.UnpackEncodedString(DFA30_eotS);
    static readonly short[] DFA30_eof = DFA.UnpackEncodedString(DFA30_eofS);
    static readonly char[] DFA30_min = DFA.UnpackEncodedStringToUnsignedChars(DFA30_minS);
    static readonly char[] DFA30_max = DFA.UnpackEncodedStringToUnsignedChars(DFA30_maxS);
    static readonly short[] DFA30_accept = DFA.UnpackEncodedString(DFA30_acceptS);
    static readonly short[] DFA30_special = DFA.UnpackEncodedString(DFA30_specialS);
    static readonly short[][] DFA30_transition = DFA.UnpackEncodedStringArray(DFA30_transitionS);

    protected class DFA30 : DFA
    {
        public DFA30(BaseRecognizer recognizer)
        {
            this.recognizer = recognizer;
            this.decisionNumber = 30;
            this.eot = DFA30_eot;
            this.eof = DFA30_eof;
            this.min = DFA30_min;
            this.max = DFA30_max;
            this.accept = DFA30_accept;
            this.special = DFA30_special;
            this.transition = DFA30_transition;

        }

        override public string Description { get { return "371:1: defaultTypeExpr : ( VOID_NODE 'void' | U8_NODE 'uint8_t' | U16_NODE 'uint16_t' | U32_NODE 'uint32_t' | ERRORT_NODE 'error_t' | TYPEDEF_NODE 'typedef' | MSG_NODE 'message_t' | BOOL_NODE 'bool' );"; } }
    }


    public static readonly BitSet FOLLOW_COMPONENT_NODE_in_expr92 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_compNameExpr_in_expr97 = new BitSet(new ulong[] { 0x0000060000000B08UL });
    public static readonly BitSet FOLLOW_interfaceExpr_in_expr104 = new BitSet(new ulong[] { 0x0000060000000B08UL });
    public static readonly BitSet FOLLOW_compBlockExpr_in_expr111 = new BitSet(new ulong[] { 0x0000000000000808UL });
    public static readonly BitSet FOLLOW_GENERIC_COMPONENT_NODE_in_expr126 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_compNameExpr_in_expr131 = new BitSet(new ulong[] { 0x0000060002000B08UL });
    public static readonly BitSet FOLLOW_argumentListExpr_in_expr142 = new BitSet(new ulong[] { 0x0000060000000B08UL });
    public static readonly BitSet FOLLOW_interfaceExpr_in_expr152 = new BitSet(new ulong[] { 0x0000060000000B08UL });
    public static readonly BitSet FOLLOW_compBlockExpr_in_expr161 = new BitSet(new ulong[] { 0x0000000000000808UL });
    public static readonly BitSet FOLLOW_COMPONENT_NAME_NODE_in_compNameExpr182 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_compNameExpr186 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_provideExpr_in_interfaceExpr205 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_usesExpr_in_interfaceExpr215 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_provideListExpr_in_interfaceExpr223 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_useListExpr_in_interfaceExpr229 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_PROVIDE_LIST_NODE_in_provideListExpr256 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_interfaceDefExpr_in_provideListExpr261 = new BitSet(new ulong[] { 0x0000000000000088UL });
    public static readonly BitSet FOLLOW_USE_LIST_NODE_in_useListExpr288 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_interfaceDefExpr_in_useListExpr293 = new BitSet(new ulong[] { 0x0000000000000088UL });
    public static readonly BitSet FOLLOW_INTERFACE_NODE_in_interfaceDefExpr315 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_interfaceDefExpr320 = new BitSet(new ulong[] { 0x0040000000000408UL });
    public static readonly BitSet FOLLOW_interfaceArgExpr_in_interfaceDefExpr327 = new BitSet(new ulong[] { 0x0040000000000408UL });
    public static readonly BitSet FOLLOW_VAR_in_interfaceDefExpr335 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_PROV_INTERFACE_NODE_in_provideExpr357 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_provideExpr362 = new BitSet(new ulong[] { 0x0040000000000408UL });
    public static readonly BitSet FOLLOW_interfaceArgExpr_in_provideExpr369 = new BitSet(new ulong[] { 0x0040000000000408UL });
    public static readonly BitSet FOLLOW_VAR_in_provideExpr377 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_USE_INTERFACE_NODE_in_usesExpr398 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_usesExpr403 = new BitSet(new ulong[] { 0x0040000000000408UL });
    public static readonly BitSet FOLLOW_interfaceArgExpr_in_usesExpr410 = new BitSet(new ulong[] { 0x0040000000000408UL });
    public static readonly BitSet FOLLOW_VAR_in_usesExpr418 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_INTF_ARG_NODE_in_interfaceArgExpr437 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_dataType_in_interfaceArgExpr441 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr454 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_varDeclarationExpr_in_compBlockExpr459 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr468 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_varAssignExpr_in_compBlockExpr470 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr478 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_commandBlockExpr_in_compBlockExpr483 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr490 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_eventBlockExpr_in_compBlockExpr495 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr503 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_taskBlockExpr_in_compBlockExpr508 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr516 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_taskDeclarationExpr_in_compBlockExpr521 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_VAR_DECLAR_NODE_in_varDeclarationExpr539 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_dataType_in_varDeclarationExpr543 = new BitSet(new ulong[] { 0x0000000000002000UL });
    public static readonly BitSet FOLLOW_varDeclarationElementExpr_in_varDeclarationExpr548 = new BitSet(new ulong[] { 0x0000000000002008UL });
    public static readonly BitSet FOLLOW_VAR_DECLAR_ELEMENT_NODE_in_varDeclarationElementExpr573 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_varDeclarationElementExpr577 = new BitSet(new ulong[] { 0x0200000050000008UL, 0x0000000FFC000280UL });
    public static readonly BitSet FOLLOW_mathExpr_in_varDeclarationElementExpr591 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_VAR_ASSIGN_NODE_in_varAssignExpr611 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_varAssignExpr615 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000FFC000280UL });
    public static readonly BitSet FOLLOW_mathExpr_in_varAssignExpr619 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_COMMAND_NODE_in_commandBlockExpr650 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_dataType_in_commandBlockExpr654 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_commandBlockExpr659 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_commandBlockExpr666 = new BitSet(new ulong[] { 0x0000000002200008UL });
    public static readonly BitSet FOLLOW_argumentListExpr_in_commandBlockExpr673 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_commandBlockExpr680 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_COMMAND_ASYNC_NODE_in_commandBlockExpr692 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_dataType_in_commandBlockExpr696 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_commandBlockExpr701 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_commandBlockExpr708 = new BitSet(new ulong[] { 0x0000000002200008UL });
    public static readonly BitSet FOLLOW_argumentListExpr_in_commandBlockExpr715 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_commandBlockExpr722 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_EVENT_NODE_in_eventBlockExpr753 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_dataType_in_eventBlockExpr757 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_eventBlockExpr762 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_eventBlockExpr769 = new BitSet(new ulong[] { 0x0000000002200008UL });
    public static readonly BitSet FOLLOW_argumentListExpr_in_eventBlockExpr776 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_eventBlockExpr781 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_EVENT_ASYNC_NODE_in_eventBlockExpr792 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_dataType_in_eventBlockExpr796 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_eventBlockExpr801 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_eventBlockExpr808 = new BitSet(new ulong[] { 0x0000000002200008UL });
    public static readonly BitSet FOLLOW_argumentListExpr_in_eventBlockExpr815 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_eventBlockExpr820 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_TASK_NODE_in_taskBlockExpr847 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_taskBlockExpr852 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_taskBlockExpr858 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_TASK_DECLAR_NODE_in_taskDeclarationExpr878 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_taskDeclarationExpr883 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr900 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_varDeclarationExpr_in_funcBlockExpr904 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr911 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_varAssignExpr_in_funcBlockExpr915 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr922 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_commandCallExpr_in_funcBlockExpr926 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr933 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_eventSignalExpr_in_funcBlockExpr937 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr944 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_taskPostExpr_in_funcBlockExpr948 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr956 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_ifExpr_in_funcBlockExpr960 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr968 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_whileExpr_in_funcBlockExpr972 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr980 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_forExpr_in_funcBlockExpr984 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_COMMAND_CALL_NODE_in_commandCallExpr1011 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_commandCallExpr1015 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_commandCallExpr1019 = new BitSet(new ulong[] { 0x0000000008000008UL });
    public static readonly BitSet FOLLOW_valueListExpr_in_commandCallExpr1024 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_EVENT_SIGNAL_NODE_in_eventSignalExpr1050 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_eventSignalExpr1054 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_eventSignalExpr1058 = new BitSet(new ulong[] { 0x0000000008000008UL });
    public static readonly BitSet FOLLOW_valueListExpr_in_eventSignalExpr1063 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_TASK_POST_NODE_in_taskPostExpr1085 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_taskPostExpr1089 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_IF_EXPR_SHORT_NODE_in_ifExpr1118 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_mathExpr_in_ifExpr1123 = new BitSet(new ulong[] { 0x0000000000200000UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_ifExpr1137 = new BitSet(new ulong[] { 0x0000600000000008UL });
    public static readonly BitSet FOLLOW_elseExpr_in_ifExpr1152 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_IF_EXPR_LONG_NODE_in_ifExpr1163 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_mathExpr_in_ifExpr1168 = new BitSet(new ulong[] { 0x0000000000200000UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_ifExpr1179 = new BitSet(new ulong[] { 0x0000600000200008UL });
    public static readonly BitSet FOLLOW_elseExpr_in_ifExpr1192 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_ELSE_EXPR_SHORT_NODE_in_elseExpr1220 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_elseExpr1223 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_ELSE_EXPR_LONG_NODE_in_elseExpr1231 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_elseExpr1234 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_WHILE_EXPR_SHORT_NODE_in_whileExpr1262 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_mathExpr_in_whileExpr1267 = new BitSet(new ulong[] { 0x0000000000200000UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_whileExpr1271 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_WHILE_EXPR_LONG_NODE_in_whileExpr1279 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_mathExpr_in_whileExpr1285 = new BitSet(new ulong[] { 0x0000000000200000UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_whileExpr1290 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_FOR_EXPR_SHORT_NODE_in_forExpr1318 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_forPreListExpr_in_forExpr1321 = new BitSet(new ulong[] { 0x0208000050200000UL, 0x0000000FFC000280UL });
    public static readonly BitSet FOLLOW_mathExpr_in_forExpr1337 = new BitSet(new ulong[] { 0x0008000000200000UL });
    public static readonly BitSet FOLLOW_forPostListExpr_in_forExpr1354 = new BitSet(new ulong[] { 0x0000000000200000UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_forExpr1368 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FOR_EXPR_LONG_NODE_in_forExpr1376 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_forPreListExpr_in_forExpr1379 = new BitSet(new ulong[] { 0x0208000050200000UL, 0x0000000FFC000280UL });
    public static readonly BitSet FOLLOW_mathExpr_in_forExpr1392 = new BitSet(new ulong[] { 0x0008000000200000UL });
    public static readonly BitSet FOLLOW_forPostListExpr_in_forExpr1406 = new BitSet(new ulong[] { 0x0000000000200000UL });
    public static readonly BitSet FOLLOW_funcBlockExpr_in_forExpr1417 = new BitSet(new ulong[] { 0x0000000000200008UL });
    public static readonly BitSet FOLLOW_varDeclarationExpr_in_forPreListExpr1435 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_forPreAssignExpr_in_forPreListExpr1441 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_FOR_PRE_ASSIGN_LIST_NODE_in_forPreAssignExpr1463 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_varAssignExpr_in_forPreAssignExpr1466 = new BitSet(new ulong[] { 0x0000000000004008UL });
    public static readonly BitSet FOLLOW_FOR_POST_LIST_NODE_in_forPostListExpr1495 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_forPostExpr_in_forPostListExpr1500 = new BitSet(new ulong[] { 0x0010000000000008UL });
    public static readonly BitSet FOLLOW_FOR_POST_NODE_in_forPostExpr1528 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_varAssignExpr_in_forPostExpr1530 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FOR_POST_NODE_in_forPostExpr1537 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_commandCallExpr_in_forPostExpr1541 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FOR_POST_NODE_in_forPostExpr1549 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_eventSignalExpr_in_forPostExpr1553 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_FOR_POST_NODE_in_forPostExpr1561 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_taskPostExpr_in_forPostExpr1565 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_ARGUMENT_LIST_NODE_in_argumentListExpr1583 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_argumentExpr_in_argumentListExpr1588 = new BitSet(new ulong[] { 0x0000000004000008UL });
    public static readonly BitSet FOLLOW_ARGUMENT_NODE_in_argumentExpr1609 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_dataType_in_argumentExpr1613 = new BitSet(new ulong[] { 0x0040000000000000UL });
    public static readonly BitSet FOLLOW_VAR_in_argumentExpr1617 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_VALUE_LIST_NODE_in_valueListExpr1643 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_mathExpr_in_valueListExpr1648 = new BitSet(new ulong[] { 0x0200000050000008UL, 0x0000000FFC000280UL });
    public static readonly BitSet FOLLOW_conditionalAndExpr_in_mathExpr1685 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_90_in_mathExpr1696 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_mathExpr_in_mathExpr1700 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000FF8000280UL });
    public static readonly BitSet FOLLOW_conditionalAndExpr_in_mathExpr1704 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_equalityExpr_in_conditionalAndExpr1738 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_91_in_conditionalAndExpr1749 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_conditionalAndExpr_in_conditionalAndExpr1753 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000FF0000280UL });
    public static readonly BitSet FOLLOW_equalityExpr_in_conditionalAndExpr1757 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_relationalExpr_in_equalityExpr1790 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_92_in_equalityExpr1801 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_equalityExpr_in_equalityExpr1805 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000FC0000280UL });
    public static readonly BitSet FOLLOW_relationalExpr_in_equalityExpr1809 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_93_in_equalityExpr1820 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_equalityExpr_in_equalityExpr1824 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000FC0000280UL });
    public static readonly BitSet FOLLOW_relationalExpr_in_equalityExpr1828 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_additiveExpr_in_relationalExpr1863 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_71_in_relationalExpr1874 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_relationalExpr_in_relationalExpr1879 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000F00000000UL });
    public static readonly BitSet FOLLOW_additiveExpr_in_relationalExpr1883 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_73_in_relationalExpr1894 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_relationalExpr_in_relationalExpr1899 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000F00000000UL });
    public static readonly BitSet FOLLOW_additiveExpr_in_relationalExpr1903 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_94_in_relationalExpr1914 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_relationalExpr_in_relationalExpr1918 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000F00000000UL });
    public static readonly BitSet FOLLOW_additiveExpr_in_relationalExpr1922 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_95_in_relationalExpr1933 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_relationalExpr_in_relationalExpr1937 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000F00000000UL });
    public static readonly BitSet FOLLOW_additiveExpr_in_relationalExpr1941 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_multiveExpr_in_additiveExpr1968 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_96_in_additiveExpr1975 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_additiveExpr_in_additiveExpr1979 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000C00000000UL });
    public static readonly BitSet FOLLOW_multiveExpr_in_additiveExpr1983 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_97_in_additiveExpr1990 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_additiveExpr_in_additiveExpr1994 = new BitSet(new ulong[] { 0x0200000050000000UL, 0x0000000C00000000UL });
    public static readonly BitSet FOLLOW_multiveExpr_in_additiveExpr1998 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_unaryExpr_in_multiveExpr2020 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_POINTER_in_multiveExpr2028 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_multiveExpr_in_multiveExpr2032 = new BitSet(new ulong[] { 0x0000000050000000UL });
    public static readonly BitSet FOLLOW_unaryExpr_in_multiveExpr2036 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_98_in_multiveExpr2043 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_multiveExpr_in_multiveExpr2047 = new BitSet(new ulong[] { 0x0000000050000000UL });
    public static readonly BitSet FOLLOW_unaryExpr_in_multiveExpr2051 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_99_in_multiveExpr2058 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_multiveExpr_in_multiveExpr2062 = new BitSet(new ulong[] { 0x0000000050000000UL });
    public static readonly BitSet FOLLOW_unaryExpr_in_multiveExpr2066 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_UNARY_EXPR_NODE_in_unaryExpr2085 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_INT_in_unaryExpr2089 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_UNARY_EXPR_NODE_in_unaryExpr2096 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_BOOL_in_unaryExpr2100 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_UNARY_EXPR_NODE_in_unaryExpr2107 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_VAR_in_unaryExpr2111 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_MATH_EXPR_NODE_in_unaryExpr2118 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_mathExpr_in_unaryExpr2122 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_DATATYPE_NODE_in_dataType2138 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_dataTypeNonPointer_in_dataType2143 = new BitSet(new ulong[] { 0x0200000000000008UL });
    public static readonly BitSet FOLLOW_POINTER_in_dataType2148 = new BitSet(new ulong[] { 0x0200000000000008UL });
    public static readonly BitSet FOLLOW_DATATYPE_NONPOINTER_NODE_in_dataTypeNonPointer2166 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_defaultTypeExpr_in_dataTypeNonPointer2171 = new BitSet(new ulong[] { 0x0040000000000008UL });
    public static readonly BitSet FOLLOW_VAR_in_dataTypeNonPointer2179 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_VOID_NODE_in_defaultTypeExpr2197 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_82_in_defaultTypeExpr2201 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_U8_NODE_in_defaultTypeExpr2207 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_100_in_defaultTypeExpr2211 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_U16_NODE_in_defaultTypeExpr2217 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_101_in_defaultTypeExpr2221 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_U32_NODE_in_defaultTypeExpr2227 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_102_in_defaultTypeExpr2231 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_ERRORT_NODE_in_defaultTypeExpr2237 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_103_in_defaultTypeExpr2241 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_TYPEDEF_NODE_in_defaultTypeExpr2247 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_104_in_defaultTypeExpr2251 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_MSG_NODE_in_defaultTypeExpr2257 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_105_in_defaultTypeExpr2261 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_BOOL_NODE_in_defaultTypeExpr2267 = new BitSet(new ulong[] { 0x0000000000000004UL });
    public static readonly BitSet FOLLOW_106_in_defaultTypeExpr2271 = new BitSet(new ulong[] { 0x0000000000000008UL });

}
