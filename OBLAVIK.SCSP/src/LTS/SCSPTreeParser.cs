namespace OBLAVIK.SCSP.LTS {


using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;

[System.CodeDom.Compiler.GeneratedCode("ANTLR", "3.3 Nov 30, 2010 12:45:30")]
[System.CLSCompliant(false)]
public class SCSPTreeParser : Parser
{
    internal static readonly string[] tokenNames = new string[] {
        "<invalid>", "<EOR>", "<DOWN>", "<UP>", "SPEC_NODE", "PROCESS_NODE", "PROC_DEF_NODE", "DEADLOCK_NODE", "REACH_NODE", "VAR", "SKIP", "COMMENT", "LINE_COMMENT", "WS", "'='", "';'", "'->'", "'|||'", "'#assert'", "'deadlockfree'", "'reaches'"
    };

    private static readonly bool[] decisionCanBacktrack = new bool[0];

    public const int EOF=-1;
    public const int T__14=14;
    public const int T__15=15;
    public const int T__16=16;
    public const int T__17=17;
    public const int T__18=18;
    public const int T__19=19;
    public const int T__20=20;
    public const int SPEC_NODE=4;
    public const int PROCESS_NODE=5;
    public const int PROC_DEF_NODE=6;
    public const int DEADLOCK_NODE=7;
    public const int REACH_NODE=8;
    public const int VAR=9;
    public const int SKIP=10;
    public const int COMMENT=11;
    public const int LINE_COMMENT=12;
    public const int WS=13;

    private ITreeAdaptor adaptor;

    public SCSPTreeParser(ITokenStream input)
    	: this(input, new RecognizerSharedState()) {
    }
    public SCSPTreeParser(ITokenStream input, RecognizerSharedState state)
    	: base(input, state) {
        ITreeAdaptor treeAdaptor = null;
        CreateTreeAdaptor(ref treeAdaptor);
        TreeAdaptor = treeAdaptor ?? new CommonTreeAdaptor();
        this.OnCreated();
    }

    public System.Collections.Generic.Stack<string> paraphrases = new System.Collections.Generic.Stack<string>();

    void CreateTreeAdaptor(ref ITreeAdaptor adaptor)
    {
    }

    public ITreeAdaptor TreeAdaptor {
        get { return this.adaptor; }
        set { this.adaptor = value; }
    }
    public override string[] TokenNames {
    	get { return tokenNames; }
    }
    public override string GrammarFileName {
    	get { return "D:\\Test OBLAVIK Function\\Simplified CSP\\OBLAVIK.Module.SCSP\\LTS\\SCSPTree.g"; }
    }


    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
        string message = null;
        if (e is NoViableAltException)
        {
            message = (("Invalid Symbol: '" + e.Token.Text) + "'");
        }
        else
        {
            message = base.GetErrorMessage(e, tokenNames);
        }
        if (this.paraphrases.Count > 0)
        {
            string paraphrase = this.paraphrases.Peek();
            message = message + " " + paraphrase;
        }
        message = string.Concat(new object[]{message, "\nLine ", e.Token.Line, ", Column ", e.Token.CharPositionInLine});
        return message;
    }


    #region Rules

    protected virtual void OnCreated()
    {
    }

    protected virtual void EnterRule(string ruleName, int ruleIndex)
    {
    }

    protected virtual void LeaveRule(string ruleName, int ruleIndex)
    {
    }

    protected virtual void Enter_specDef()
    {
    
    }

    protected virtual void Leave_specDef()
    {
    
    }

    // $ANTLR start "specDef"
    [GrammarRule("specDef")]
    public SCSPTreeParser.specDef_return specDef()
    {
        SCSPTreeParser.specDef_return retval = new SCSPTreeParser.specDef_return();
        retval.Start = input.LT(1);
        int specDef_StartIndex = input.Index;
        CommonTree tree = null;

    	IList list_p = null;
    	IList list_a = null;
        RewriteRuleSubtreeStream stream_process = new RewriteRuleSubtreeStream(adaptor, "rule process");
        RewriteRuleSubtreeStream stream_assertion = new RewriteRuleSubtreeStream(adaptor, "rule assertion");
        this.paraphrases.Push(" SCSP input analysis");
        
        try 
    	{
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
            {
                return retval; 
            }
            int cnt1 = 0;
            bool loop1 = true;
            do 
            {
                int alt1_0 = 2;
                int LA1_0 = input.LA(1);
                
                if ( (LA1_0 == VAR) )
                {
                    alt1_0 = 1;
                }
                
                switch (alt1_0) 
                {
                    case 1 :
                        {
                            PushFollow(Follow._process_in_specDef111);
                            SCSPTreeParser.process_return process2 = process();
                            PopFollow();
                            
                            stream_process.Add(process2.Tree);
                            if (list_p == null) list_p = new System.Collections.Generic.List<object>();
                            list_p.Add(process2.Tree);
                        }
                        break;
                
                    default:
                        if (cnt1 >= 1) { loop1 = false; break; }
                        EarlyExitException eee1 = new EarlyExitException( 1, input );
                        throw eee1;
                }
                cnt1++;
            } while (loop1);

            cnt1=0;
            bool loop2 = true;
            do 
            {
                int alt1_1 = 2;
                int LA1_1 = input.LA(1);
                
                if ( (LA1_1 == T__18) )
                {
                    alt1_1 = 1;
                }
                
                switch (alt1_1) 
                {
                    case 1 :
                        {
                            PushFollow(Follow._assertion_in_specDef118);
                            SCSPTreeParser.assertion_return assertion3 = assertion();
                            PopFollow();
                            
                            stream_assertion.Add(assertion3.Tree);
                            if (list_a == null) list_a = new System.Collections.Generic.List<object>();
                            list_a.Add(assertion3.Tree);
                        }
                        break;
                
                    default:
                        if (cnt1 >= 1) { loop2 = false; break; }
                        EarlyExitException eee2 = new EarlyExitException( 2, input );
                        throw eee2;
                }
                cnt1++;
            } while (loop2);

            // AST REWRITE
            retval.Tree = tree;
            RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "token p",list_p);
            RewriteRuleSubtreeStream stream_a = new RewriteRuleSubtreeStream(adaptor, "token a",list_a);
            tree = (CommonTree)adaptor.Nil();
            {
                CommonTree root_1 = (CommonTree)adaptor.Nil();
                root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(SPEC_NODE, "SPEC_NODE"), root_1);

                if ( !(stream_p.HasNext) )
                {
                    throw new RewriteEarlyExitException();
                }
                while ( stream_p.HasNext )
                {
                    adaptor.AddChild(root_1, stream_p.NextTree());

                }
                stream_p.Reset();
                if ( !(stream_a.HasNext) )
                {
                    throw new RewriteEarlyExitException();
                }
                while ( stream_a.HasNext )
                {
                    adaptor.AddChild(root_1, stream_a.NextTree());

                }
                stream_a.Reset();

                adaptor.AddChild(tree, root_1);
            }
            retval.Tree = tree;

            retval.Stop = input.LT(-1);

            retval.Tree = (CommonTree)adaptor.RulePostProcessing(tree);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);

            paraphrases.Pop();
        }
        catch (RecognitionException e) 
    	{
    		string format = GetErrorMessage(e, tokenNames);
    		throw new OBLAVIK.Common.ParsingException(format, e.Token);
    	}
        return retval;

    }

    protected virtual void Enter_process()
    {
    
    }

    protected virtual void Leave_process()
    {
    
    }

    // $ANTLR start "process"
    [GrammarRule("process")]
    private SCSPTreeParser.process_return process()
    {
        SCSPTreeParser.process_return retval = new SCSPTreeParser.process_return();
        retval.Start = input.LT(1);
        int process_StartIndex = input.Index;
        CommonTree root_0 = null;

        IToken char_literal8 = null;
        IToken _v = null;
        IToken char_literal9 = null;
        SCSPTreeParser.processDef_return processDef7 = default(SCSPTreeParser.processDef_return);


        CommonTree v_tree=null;
        CommonTree char_literal8_tree=null;
        CommonTree char_literal9_tree=null;
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_15 = new RewriteRuleTokenStream(adaptor, "token 15");
        RewriteRuleTokenStream stream_14 = new RewriteRuleTokenStream(adaptor, "token 14");
        RewriteRuleSubtreeStream stream_processDef = new RewriteRuleSubtreeStream(adaptor, "rule processDef");
        this.paraphrases.Push(" process equation analysis");
        
        try 
    	{
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
            {
                return retval; 
            }
            _v=(IToken)Match(input,VAR,Follow._VAR_in_process161); 
            stream_VAR.Add(_v);
            char_literal8=(IToken)Match(input,14,Follow._14_in_process163); 
            stream_14.Add(char_literal8);
            PushFollow(Follow._processDef_in_process167);
            processDef7 = processDef();
            PopFollow();

            stream_processDef.Add(processDef7.Tree);
            char_literal9=(IToken)Match(input,15,Follow._15_in_process169); 
            stream_15.Add(char_literal9);


            // AST REWRITE
            retval.Tree = root_0;
            RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", _v);
            RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "rule p", processDef7!=null ? processDef7.Tree : null);
            root_0 = (CommonTree)adaptor.Nil();
            {
                CommonTree root_1 = (CommonTree)adaptor.Nil();
                root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PROCESS_NODE, "PROCESS_NODE"), root_1);

                adaptor.AddChild(root_1, stream_v.NextNode());
                adaptor.AddChild(root_1, stream_p.NextTree());

                adaptor.AddChild(root_0, root_1);
            }
            retval.Tree = root_0;

            retval.Stop = input.LT(-1);

            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);

            paraphrases.Pop();
        }
        catch (RecognitionException re) 
    	{
    		string format = GetErrorMessage(re, tokenNames);
    		throw new OBLAVIK.Common.ParsingException(format, re.Token);
    	}
        return retval;

    }

    protected virtual void Enter_processDef()
    {
    
    }

    protected virtual void Leave_processDef()
    {
    
    }

    // $ANTLR start "processDef"
    [GrammarRule("processDef")]
    private SCSPTreeParser.processDef_return processDef()
    {
        SCSPTreeParser.processDef_return retval = new SCSPTreeParser.processDef_return();
        retval.Start = input.LT(1);
        int processDef_StartIndex = input.Index;
        CommonTree root_0 = null;

        IToken _v = null;
        IToken char_literal10 = null;
        IToken v1 = null;
        IToken char_literal11 = null;
        IToken v2 = null;
        IToken s = null;
        IToken v3 = null;
        SCSPTreeParser.processDef_return p = default(SCSPTreeParser.processDef_return);


        CommonTree _v_tree=null;
        CommonTree char_literal10_tree=null;
        CommonTree v1_tree=null;
        CommonTree char_literal11_tree=null;
        CommonTree v2_tree=null;
        CommonTree s_tree=null;
        CommonTree v3_tree=null;
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_17 = new RewriteRuleTokenStream(adaptor, "token 17");
        RewriteRuleTokenStream stream_16 = new RewriteRuleTokenStream(adaptor, "token 16");
        RewriteRuleTokenStream stream_SKIP = new RewriteRuleTokenStream(adaptor, "token SKIP");
        RewriteRuleSubtreeStream stream_processDef = new RewriteRuleSubtreeStream(adaptor, "rule processDef");
        this.paraphrases.Push(" process definition analysis");
        
        try 
    	{
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
            {
                return retval; 
            }
            int alt2_0 = 4;
            int LA2_0 = input.LA(1);
            if ( (LA2_0 == VAR) )
            {
                switch (input.LA(2))
                {
                    case T__16:
                        alt2_0 = 1;
                        break;
                    case T__17:
                        alt2_0 = 2;
                        break;
                    case T__15:
                        alt2_0 = 4;
                        break;
                    default:
                        NoViableAltException nvae_1 = new NoViableAltException("", 3, 1, input);
                        throw nvae_1;
                }
            }
            else if ( (LA2_0 == SKIP) )
            {
                alt2_0 = 3;
            }
            else
            {
                NoViableAltException nvae_0 = new NoViableAltException("", 3, 0, input);
                throw nvae_0;
            }
            switch (alt2_0) 
            {
                case 1 :
                    {
                        _v=(IToken)Match(input,VAR,Follow._VAR_in_processDef209); 
                        stream_VAR.Add(_v);
                        char_literal10=(IToken)Match(input,16,Follow._16_in_processDef211); 
                        stream_16.Add(char_literal10);
                        PushFollow(Follow._processDef_in_processDef215);
                        p = processDef();
                        PopFollow();

                        stream_processDef.Add(p.Tree);


                        // AST REWRITE
                        retval.Tree = root_0;
                        RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", _v);
                        RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                        RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "rule p", p!=null ? p.Tree : null);
                        root_0 = (CommonTree)adaptor.Nil();
                        {
                            CommonTree root_1 = (CommonTree)adaptor.Nil();
                            root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PROC_DEF_NODE, "PROC_DEF_NODE"), root_1);

                            adaptor.AddChild(root_1, stream_v.NextNode());
                            adaptor.AddChild(root_1, stream_p.NextTree());

                            adaptor.AddChild(root_0, root_1);
                        }
                        retval.Tree = root_0;

                    }
                    break;
                case 2 :
                    {
                        v1=(IToken)Match(input,VAR,Follow._VAR_in_processDef237); 
                        stream_VAR.Add(v1);
                        char_literal11=(IToken)Match(input,17,Follow._17_in_processDef239); 
                        stream_17.Add(char_literal11);
                        v2=(IToken)Match(input,VAR,Follow._VAR_in_processDef243); 
                        stream_VAR.Add(v2);


                        // AST REWRITE
                        retval.Tree = root_0;
                        RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
                        RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
                        RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                        root_0 = (CommonTree)adaptor.Nil();
                        {
                            CommonTree root_1 = (CommonTree)adaptor.Nil();
                            root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PROC_DEF_NODE, "PROC_DEF_NODE"), root_1);

                            adaptor.AddChild(root_1, stream_v1.NextNode());
                            adaptor.AddChild(root_1, stream_v2.NextNode());

                            adaptor.AddChild(root_0, root_1);
                        }
                        retval.Tree = root_0;

                    }
                    break;
                case 3 :
                    {
                        s=(IToken)Match(input,SKIP,Follow._SKIP_in_processDef265); 
                        stream_SKIP.Add(s);


                        // AST REWRITE
                        retval.Tree = root_0;
                        RewriteRuleTokenStream stream_s = new RewriteRuleTokenStream(adaptor, "token s", s);
                        RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                        root_0 = (CommonTree)adaptor.Nil();
                        {
                            CommonTree root_1 = (CommonTree)adaptor.Nil();
                            root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PROC_DEF_NODE, "PROC_DEF_NODE"), root_1);

                            adaptor.AddChild(root_1, stream_s.NextNode());

                            adaptor.AddChild(root_0, root_1);
                        }
                        retval.Tree = root_0;

                    }
                    break;
                case 4 :
                    {
                        v3=(IToken)Match(input,VAR,Follow._VAR_in_processDef284); 
                        stream_VAR.Add(v3);


                        // AST REWRITE
                        retval.Tree = root_0;
                        RewriteRuleTokenStream stream_v3 = new RewriteRuleTokenStream(adaptor, "token v3", v3);
                        RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                        root_0 = (CommonTree)adaptor.Nil();
                        {
                            CommonTree root_1 = (CommonTree)adaptor.Nil();
                            root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PROC_DEF_NODE, "PROC_DEF_NODE"), root_1);

                            adaptor.AddChild(root_1, stream_v3.NextNode());

                            adaptor.AddChild(root_0, root_1);
                        }
                        retval.Tree = root_0;

                    }
                    break;
            
            }
            retval.Stop = input.LT(-1);

            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);

            paraphrases.Pop();
        }
        catch (RecognitionException re) 
    	{
    		string format = GetErrorMessage(re, tokenNames);
    		throw new OBLAVIK.Common.ParsingException(format, re.Token);
    	}
        return retval;

    }

    protected virtual void Enter_assertion()
    {
    
    }

    protected virtual void Leave_assertion()
    {
    
    }

    // $ANTLR start "assertion"
    [GrammarRule("assertion")]
    private SCSPTreeParser.assertion_return assertion()
    {
        SCSPTreeParser.assertion_return retval = new SCSPTreeParser.assertion_return();
        retval.Start = input.LT(1);
        int assertion_StartIndex = input.Index;
        CommonTree root_0 = null;

        IToken _v = null;
        IToken v1 = null;
        IToken string_literal12 = null;
        IToken v2 = null;
        IToken char_literal13 = null;
        IToken string_literal14 = null;
        IToken VAR15 = null;
        IToken string_literal16 = null;
        IToken char_literal17 = null;

        CommonTree _v_tree=null;
        CommonTree v1_tree=null;
        CommonTree string_literal12_tree=null;
        CommonTree v2_tree=null;
        CommonTree char_literal13_tree=null;
        CommonTree string_literal14_tree=null;
        CommonTree VAR15_tree=null;
        CommonTree string_literal16_tree=null;
        CommonTree char_literal17_tree=null;
        RewriteRuleTokenStream stream_20 = new RewriteRuleTokenStream(adaptor, "token 20");
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_19 = new RewriteRuleTokenStream(adaptor, "token 19");
        RewriteRuleTokenStream stream_18 = new RewriteRuleTokenStream(adaptor, "token 18");
        RewriteRuleTokenStream stream_15 = new RewriteRuleTokenStream(adaptor, "token 15");
        
        try 
    	{
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
            {
                return retval; 
            }
            int alt3_0 = 2;
            int LA3_0 = input.LA(1);
            if ( (LA3_0 == T__18) )
            {
                int LA3_1 = input.LA(2);
                if ( (LA3_1 == VAR) )
                {
                    int LA3_2 = input.LA(3);
                    if ( (LA3_2 == T__19) )
                    {
                        alt3_0 = 1;
                    }
                    else if ( (LA3_2 == T__20) )
                    {
                        alt3_0 = 2;
                    }
                    else
                    {
                        NoViableAltException nvae_2 = new NoViableAltException("", 4, 2, input);
                        throw nvae_2;
                    }
                }
                else
                {
                    NoViableAltException nvae_1 = new NoViableAltException("", 4, 1, input);
                    throw nvae_1;
                }
            }
            else
            {
                NoViableAltException nvae_0 = new NoViableAltException("", 4, 0, input);
                throw nvae_0;
            }
            switch (alt3_0) 
            {
                case 1 :
                    {
                        string_literal12=(IToken)Match(input,18,Follow._18_in_assertion311); 
                        stream_18.Add(string_literal12);
                        _v=(IToken)Match(input,VAR,Follow._VAR_in_assertion315); 
                        stream_VAR.Add(_v);
                        string_literal14=(IToken)Match(input,19,Follow._19_in_assertion317); 
                        stream_19.Add(string_literal14);
                        char_literal13=(IToken)Match(input,15,Follow._15_in_assertion318); 
                        stream_15.Add(char_literal13);


                        // AST REWRITE
                        retval.Tree = root_0;
                        RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", _v);
                        RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                        root_0 = (CommonTree)adaptor.Nil();
                        {
                            CommonTree root_1 = (CommonTree)adaptor.Nil();
                            root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEADLOCK_NODE, "DEADLOCK_NODE"), root_1);

                            adaptor.AddChild(root_1, stream_v.NextNode());

                            adaptor.AddChild(root_0, root_1);
                        }
                        retval.Tree = root_0;

                    }
                    break;
                case 2 :
                    {
                        string_literal16=(IToken)Match(input,18,Follow._18_in_assertion335); 
                        stream_18.Add(string_literal16);
                        v1=(IToken)Match(input,VAR,Follow._VAR_in_assertion339); 
                        stream_VAR.Add(v1);
                        VAR15=(IToken)Match(input,20,Follow._20_in_assertion341); 
                        stream_20.Add(VAR15);
                        v2=(IToken)Match(input,VAR,Follow._VAR_in_assertion345); 
                        stream_VAR.Add(v2);
                        char_literal17=(IToken)Match(input,15,Follow._15_in_assertion347); 
                        stream_15.Add(char_literal17);


                        // AST REWRITE
                        retval.Tree = root_0;
                        RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
                        RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
                        RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                        root_0 = (CommonTree)adaptor.Nil();
                        {
                            CommonTree root_1 = (CommonTree)adaptor.Nil();
                            root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(REACH_NODE, "REACH_NODE"), root_1);

                            adaptor.AddChild(root_1, stream_v1.NextNode());
                            adaptor.AddChild(root_1, stream_v2.NextNode());

                            adaptor.AddChild(root_0, root_1);
                        }
                        retval.Tree = root_0;

                    }
                    break;
            
            }
            retval.Stop = input.LT(-1);

            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) 
    	{
    		string format = GetErrorMessage(re, tokenNames);
    		throw new OBLAVIK.Common.ParsingException(format, re.Token);
    	}
        return retval;

    }
    #endregion

    #region Return scopes
    public class specDef_return : ParserRuleReturnScope<IToken>, IAstRuleReturnScope<CommonTree>
    {
        private CommonTree _tree;
        public CommonTree Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }
        object IAstRuleReturnScope.Tree
        {
            get { return _tree; }
        }
    }

    public class process_return : ParserRuleReturnScope<IToken>, IAstRuleReturnScope<CommonTree>
    {
        private CommonTree _tree;
        public CommonTree Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }
        object IAstRuleReturnScope.Tree
        {
            get { return _tree; }
        }
    }

    public class processDef_return : ParserRuleReturnScope<IToken>, IAstRuleReturnScope<CommonTree>
    {
        private CommonTree _tree;
        public CommonTree Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }
        object IAstRuleReturnScope.Tree
        {
            get { return _tree; }
        }
    }

    public class assertion_return : ParserRuleReturnScope<IToken>, IAstRuleReturnScope<CommonTree>
    {
        private CommonTree _tree;
        public CommonTree Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }
        object IAstRuleReturnScope.Tree
        {
            get { return _tree; }
        }
    }
    #endregion

    #region Follow sets
    private static class Follow {
        public static readonly BitSet _process_in_specDef111 = new BitSet(new ulong[]{0x40200UL});
        public static readonly BitSet _assertion_in_specDef118 = new BitSet(new ulong[]{0x40002UL});
        public static readonly BitSet _VAR_in_process161 = new BitSet(new ulong[]{0x4000UL});
        public static readonly BitSet _14_in_process163 = new BitSet(new ulong[]{0x600UL});
        public static readonly BitSet _processDef_in_process167 = new BitSet(new ulong[]{0x8000UL});
        public static readonly BitSet _15_in_process169 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _VAR_in_processDef209 = new BitSet(new ulong[]{0x10000UL});
        public static readonly BitSet _16_in_processDef211 = new BitSet(new ulong[]{0x600UL});
        public static readonly BitSet _processDef_in_processDef215 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _VAR_in_processDef237 = new BitSet(new ulong[]{0x20000UL});
        public static readonly BitSet _17_in_processDef239 = new BitSet(new ulong[]{0x200UL});
        public static readonly BitSet _VAR_in_processDef243 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _SKIP_in_processDef265 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _VAR_in_processDef284 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _18_in_assertion311 = new BitSet(new ulong[]{0x200UL});
        public static readonly BitSet _VAR_in_assertion315 = new BitSet(new ulong[]{0x80000UL});
        public static readonly BitSet _19_in_assertion317 = new BitSet(new ulong[]{0x8000UL});
        public static readonly BitSet _15_in_assertion318 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _18_in_assertion335 = new BitSet(new ulong[]{0x200UL});
        public static readonly BitSet _VAR_in_assertion339 = new BitSet(new ulong[]{0x100000UL});
        public static readonly BitSet _20_in_assertion341 = new BitSet(new ulong[]{0x200UL});
        public static readonly BitSet _VAR_in_assertion345 = new BitSet(new ulong[]{0x8000UL});
        public static readonly BitSet _15_in_assertion347 = new BitSet(new ulong[]{0x2UL});
    }
    #endregion

}
}
