/*
 * Resolves parser decisions 49 and 74 at run time. Given a special DFA state number, each method
 * looks at the token stream, tries token-type tests and syntactic predicates in a fixed priority
 * order, and returns the chosen state or alternative number. Predicates run from the rewound mark
 * position, and the stream is then sought back to where it stood, so the decision leaves the input
 * position unchanged. When nothing matches, both methods fail softly with -1 while backtracking is
 * active. Otherwise they report and throw a NoViableAltException tagged with the decision number
 * and the entry state.
 */
namespace ORC.Calculator
{
	using System.Collections.Generic;

	using Antlr.Runtime;
	using Stack = Antlr.Runtime.Collections.StackList;

	using IDictionary = System.Collections.IDictionary;
	using Hashtable = System.Collections.Hashtable;

    using System.Linq;
    using System;
	public partial class ORCTreeParser : Parser
	{
		/// <summary>
		/// Called with s as the index of a special state of decision 49. Every one of its nineteen
		/// cases, 0 through 18, tries the same five predicates in the same order, so the state only
		/// changes which stream snapshot is tested, not the precedence among alternatives.
		/// </summary>
		protected internal int DFA49_SpecialStateTransition(DFA dfa, int s, IIntStream _input)
		{
			// The cast requires the stream handed in by the DFA to be a token stream; any other
			// IIntStream makes this line throw InvalidCastException.
			ITokenStream input = (ITokenStream)_input;
			// The incoming state is kept in _s because s is overwritten with the result below, and
			// the error report must name the state the decision was entered in.
			int _s = s;
			// Only states 0 to 18 have a case; any other value skips the switch entirely and goes
			// straight to the failure handling below.
			switch (s)
			{
			case 0:
				int LA49_1 = input.LA(1);

				// Remember the current position before rewinding, so it can be restored once the
				// predicates have run.
				int index49_1 = input.Index();
				// Rewind returns the stream to its most recent mark, so each predicate is tried
				// from that marked position rather than from wherever the DFA walk stopped.
				input.Rewind();
				// -1 means no alternative has been chosen yet; it stays -1 only if every predicate
				// below fails.
				s = -1;
				// Predicates are tried in priority order and the first that succeeds wins. If the
				// input matches both synpred3_ORCTree and synpred5_ORCTree, the result is
				// UNARY_NODE and synpred5_ORCTree is never run. Reordering these branches changes
				// how ambiguous input parses.
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				// Restore the saved position so that, from the caller's point of view, the
				// predicate attempts consume no input.
				input.Seek(index49_1);
				// A non-negative result is the chosen alternative and goes straight back to the
				// DFA.
				if (s >= 0)
				{
					return s;
				}
				// Break rather than return, so a state where no predicate succeeded shares the
				// failure handling after the switch.
				break;

			// Same steps as case 0 for the next special state; cases 1 through 18 differ only in
			// the local names holding the saved position.
			case 1:
				int LA49_2 = input.LA(1);

				int index49_2 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_2);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 2:
				int LA49_3 = input.LA(1);

				int index49_3 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_3);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 3:
				int LA49_4 = input.LA(1);

				int index49_4 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_4);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 4:
				int LA49_5 = input.LA(1);

				int index49_5 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_5);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 5:
				int LA49_6 = input.LA(1);

				int index49_6 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_6);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 6:
				int LA49_7 = input.LA(1);

				int index49_7 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_7);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 7:
				int LA49_8 = input.LA(1);

				int index49_8 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_8);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 8:
				int LA49_9 = input.LA(1);

				int index49_9 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_9);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 9:
				int LA49_10 = input.LA(1);

				int index49_10 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_10);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 10:
				int LA49_11 = input.LA(1);

				int index49_11 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_11);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 11:
				int LA49_12 = input.LA(1);

				int index49_12 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_12);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 12:
				int LA49_13 = input.LA(1);

				int index49_13 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_13);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 13:
				int LA49_14 = input.LA(1);

				int index49_14 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_14);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 14:
				int LA49_15 = input.LA(1);

				int index49_15 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_15);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 15:
				int LA49_16 = input.LA(1);

				int index49_16 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_16);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 16:
				int LA49_17 = input.LA(1);

				int index49_17 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_17);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 17:
				int LA49_18 = input.LA(1);

				int index49_18 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_18);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 18:
				int LA49_19 = input.LA(1);

				int index49_19 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred3_ORCTree())
				{
					s = UNARY_NODE;
				}
				else if (synpred4_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred5_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred6_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred7_ORCTree())
				{
					s = INT_NODE;
				}

				input.Seek(index49_19);
				if (s >= 0)
				{
					return s;
				}
				break;
			}
			// During backtracking, a failed decision is not an error. Setting state.failed and
			// returning -1 lets the enclosing speculative attempt give up, so the caller can try
			// another path.
			if (state.backtracking > 0)
			{
				state.failed = true;
				return -1;
			}
			// Outside backtracking the failure is real. The exception carries the DFA description,
			// decision number 49 and the original state _s, is passed to dfa.Error for reporting,
			// and is then thrown.
			NoViableAltException nvae =
				new NoViableAltException(dfa.Description, 49, _s, input);
			dfa.Error(nvae);
			throw nvae;
		}

		/// <summary>
		/// Resolves decision 74. Unlike decision 49, each of its nine cases uses its own mix of
		/// token-type checks and predicates, so which alternatives are possible depends on s.
		/// </summary>
		protected internal int DFA74_SpecialStateTransition(DFA dfa, int s, IIntStream _input)
		{
			ITokenStream input = (ITokenStream)_input;
			int _s = s;
			// Only states 0 to 8 have a case; any other value goes straight to the failure path
			// after the switch.
			switch (s)
			{
			// Case 0 decides mostly by the type of the next token, with a speculative predicate on
			// just one branch.
			case 0:
				int LA74_1 = input.LA(1);

				int index74_1 = input.Index();
				input.Rewind();
				s = -1;
				// Branches are checked top to bottom, and the first token-type test that matches
				// fixes the result.
				if (LA74_1 == T__83)
				{
					s = 1;
				}
				else if (LA74_1 == T__92)
				{
					s = 2;
				}
				else if (LA74_1 == T__88 && synpred10_ORCTree())
				{
					s = 3;
				}
				else if (LA74_1 == IF)
				{
					s = 4;
				}
				else if (LA74_1 == T__96)
				{
					s = 5;
				}
				else if (LA74_1 == T__97)
				{
					s = 6;
				}
				else if (LA74_1 == T__98)
				{
					s = 7;
				}
				else if (LA74_1 == T__99)
				{
					s = 8;
				}
				else if (LA74_1 == T__100)
				{
					s = 9;
				}
				else if (LA74_1 == T__47)
				{
					s = IF_NODE;
				}
				else if (LA74_1 == VAR)
				{
					s = LIST_NODE;
				}
				else if (LA74_1 == T__76)
				{
					s = TUPLE_NODE;
				}
				else if (LA74_1 == T__93)
				{
					s = PATTERN_LIST_NODE;
				}
				else if ((LA74_1 >= STRING && LA74_1 <= INT) || LA74_1 == BOOL || (LA74_1 >= T__94 && LA74_1 <= T__95))
				{
					s = PATTERN_TUPLE_NODE;
				}

				input.Seek(index74_1);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 1:
				int LA74_2 = input.LA(1);

				int index74_2 = input.Index();
				input.Rewind();
				s = -1;
				// Case 1 chooses between two alternatives by predicate alone and prefers
				// synpred11_ORCTree. If neither predicate succeeds, s stays -1 and the failure
				// path runs.
				if (synpred11_ORCTree())
				{
					s = BIGGER_NODE;
				}
				else if (synpred13_ORCTree())
				{
					s = UNARY_NODE;
				}

				input.Seek(index74_2);
				if (s >= 0)
				{
					return s;
				}
				break;

			// Cases 2 to 6 share one shape: synpred12_ORCTree is tried before synpred14_ORCTree,
			// so SITE_CALL_NODE takes precedence over CALL_NODE when both match.
			case 2:
				int LA74_3 = input.LA(1);

				int index74_3 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred12_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred14_ORCTree())
				{
					s = CALL_NODE;
				}

				input.Seek(index74_3);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 3:
				int LA74_4 = input.LA(1);

				int index74_4 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred12_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred14_ORCTree())
				{
					s = CALL_NODE;
				}

				input.Seek(index74_4);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 4:
				int LA74_5 = input.LA(1);

				int index74_5 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred12_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred14_ORCTree())
				{
					s = CALL_NODE;
				}

				input.Seek(index74_5);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 5:
				int LA74_6 = input.LA(1);

				int index74_6 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred12_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred14_ORCTree())
				{
					s = CALL_NODE;
				}

				input.Seek(index74_6);
				if (s >= 0)
				{
					return s;
				}
				break;

			case 6:
				int LA74_7 = input.LA(1);

				int index74_7 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred12_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred14_ORCTree())
				{
					s = CALL_NODE;
				}

				input.Seek(index74_7);
				if (s >= 0)
				{
					return s;
				}
				break;

			// Case 7 extends that order with three more predicates, so input matching both
			// synpred15_ORCTree and synpred20_ORCTree yields ARG_NODE.
			case 7:
				int LA74_8 = input.LA(1);

				int index74_8 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred12_ORCTree())
				{
					s = SITE_CALL_NODE;
				}
				else if (synpred14_ORCTree())
				{
					s = CALL_NODE;
				}
				else if (synpred15_ORCTree())
				{
					s = ARG_NODE;
				}
				else if (synpred20_ORCTree())
				{
					s = INT_NODE;
				}
				else if (synpred21_ORCTree())
				{
					s = BOOL_NODE;
				}

				input.Seek(index74_8);
				if (s >= 0)
				{
					return s;
				}
				break;

			// Case 8 tests four predicates and then falls back to DOT_NODE with no predicate. In
			// this state the failure path is reached only if DOT_NODE is negative.
			case 8:
				int LA74_9 = input.LA(1);

				int index74_9 = input.Index();
				input.Rewind();
				s = -1;
				if (synpred16_ORCTree())
				{
					s = STRING_NODE;
				}
				else if (synpred17_ORCTree())
				{
					s = SIGNAL_NODE;
				}
				else if (synpred18_ORCTree())
				{
					s = NULL_NODE;
				}
				else if (synpred19_ORCTree())
				{
					s = VAR_NODE;
				}
				else
				{
					// The fallback applies whenever synpred16_ORCTree through synpred19_ORCTree
					// all fail, so any further alternative would have to be tested before this
					// else.
					s = DOT_NODE;
				}

				// As in every case, seek back to the saved position so the predicates leave the
				// stream where the DFA found it.
				input.Seek(index74_9);
				if (s >= 0)
				{
					return s;
				}
				break;
			}
			// Same soft failure as in decision 49 while backtracking: flag the failure and let the
			// speculative caller recover.
			if (state.backtracking > 0)
			{
				state.failed = true;
				return -1;
			}
			// The decision number 74 and the entry state _s tell the error report which choice
			// could not be made.
			NoViableAltException nvae =
				new NoViableAltException(dfa.Description, 74, _s, input);
			dfa.Error(nvae);
			throw nvae;
		}
	}
}
