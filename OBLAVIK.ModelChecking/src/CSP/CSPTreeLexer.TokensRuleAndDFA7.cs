// Generated from CSP/CSPTree.g by ANTLR 3.5.3 (CSharp3 target): the token decision mTokens and its
// DFA7 tables, which the first commit's CSPTreeLexer.cs holds only as a truncated switch and blank
// tables. Regenerate with the command in the README; do not edit the tables.
using Antlr.Runtime;

public partial class CSPTreeLexer
{
	public override void mTokens()
	{
		// CSPTree.g:1:8: ( T__47 | T__48 | T__49 | T__50 | T__51 | T__52 | T__53 | T__54 | T__55 | T__56 | T__57 | T__58 | T__59 | T__60 | T__61 | T__62 | T__63 | T__64 | T__65 | T__66 | T__67 | T__68 | T__69 | T__70 | T__71 | T__72 | T__73 | T__74 | T__75 | T__76 | T__77 | T__78 | T__79 | T__80 | T__81 | T__82 | T__83 | T__84 | T__85 | T__86 | T__87 | T__88 | T__89 | T__90 | T__91 | T__92 | T__93 | T__94 | T__95 | T__96 | T__97 | T__98 | T__99 | T__100 | T__101 | T__102 | T__103 | T__104 | T__105 | T__106 | T__107 | T__108 | T__109 | T__110 | T__111 | T__112 | ID | STRING | WS | INT | COMMENT | LINE_COMMENT )
		int alt7=72;
		try { DebugEnterDecision(7, false);
		try
		{
			alt7 = dfa7.Predict(input);
		}
		catch (NoViableAltException nvae)
		{
			DebugRecognitionException(nvae);
			throw;
		}
		} finally { DebugExitDecision(7); }
		switch (alt7)
		{
		case 1:
			DebugEnterAlt(1);
			// CSPTree.g:1:10: T__47
			{
			DebugLocation(1, 10);
			mT__47(); 

			}
			break;
		case 2:
			DebugEnterAlt(2);
			// CSPTree.g:1:16: T__48
			{
			DebugLocation(1, 16);
			mT__48(); 

			}
			break;
		case 3:
			DebugEnterAlt(3);
			// CSPTree.g:1:22: T__49
			{
			DebugLocation(1, 22);
			mT__49(); 

			}
			break;
		case 4:
			DebugEnterAlt(4);
			// CSPTree.g:1:28: T__50
			{
			DebugLocation(1, 28);
			mT__50(); 

			}
			break;
		case 5:
			DebugEnterAlt(5);
			// CSPTree.g:1:34: T__51
			{
			DebugLocation(1, 34);
			mT__51(); 

			}
			break;
		case 6:
			DebugEnterAlt(6);
			// CSPTree.g:1:40: T__52
			{
			DebugLocation(1, 40);
			mT__52(); 

			}
			break;
		case 7:
			DebugEnterAlt(7);
			// CSPTree.g:1:46: T__53
			{
			DebugLocation(1, 46);
			mT__53(); 

			}
			break;
		case 8:
			DebugEnterAlt(8);
			// CSPTree.g:1:52: T__54
			{
			DebugLocation(1, 52);
			mT__54(); 

			}
			break;
		case 9:
			DebugEnterAlt(9);
			// CSPTree.g:1:58: T__55
			{
			DebugLocation(1, 58);
			mT__55(); 

			}
			break;
		case 10:
			DebugEnterAlt(10);
			// CSPTree.g:1:64: T__56
			{
			DebugLocation(1, 64);
			mT__56(); 

			}
			break;
		case 11:
			DebugEnterAlt(11);
			// CSPTree.g:1:70: T__57
			{
			DebugLocation(1, 70);
			mT__57(); 

			}
			break;
		case 12:
			DebugEnterAlt(12);
			// CSPTree.g:1:76: T__58
			{
			DebugLocation(1, 76);
			mT__58(); 

			}
			break;
		case 13:
			DebugEnterAlt(13);
			// CSPTree.g:1:82: T__59
			{
			DebugLocation(1, 82);
			mT__59(); 

			}
			break;
		case 14:
			DebugEnterAlt(14);
			// CSPTree.g:1:88: T__60
			{
			DebugLocation(1, 88);
			mT__60(); 

			}
			break;
		case 15:
			DebugEnterAlt(15);
			// CSPTree.g:1:94: T__61
			{
			DebugLocation(1, 94);
			mT__61(); 

			}
			break;
		case 16:
			DebugEnterAlt(16);
			// CSPTree.g:1:100: T__62
			{
			DebugLocation(1, 100);
			mT__62(); 

			}
			break;
		case 17:
			DebugEnterAlt(17);
			// CSPTree.g:1:106: T__63
			{
			DebugLocation(1, 106);
			mT__63(); 

			}
			break;
		case 18:
			DebugEnterAlt(18);
			// CSPTree.g:1:112: T__64
			{
			DebugLocation(1, 112);
			mT__64(); 

			}
			break;
		case 19:
			DebugEnterAlt(19);
			// CSPTree.g:1:118: T__65
			{
			DebugLocation(1, 118);
			mT__65(); 

			}
			break;
		case 20:
			DebugEnterAlt(20);
			// CSPTree.g:1:124: T__66
			{
			DebugLocation(1, 124);
			mT__66(); 

			}
			break;
		case 21:
			DebugEnterAlt(21);
			// CSPTree.g:1:130: T__67
			{
			DebugLocation(1, 130);
			mT__67(); 

			}
			break;
		case 22:
			DebugEnterAlt(22);
			// CSPTree.g:1:136: T__68
			{
			DebugLocation(1, 136);
			mT__68(); 

			}
			break;
		case 23:
			DebugEnterAlt(23);
			// CSPTree.g:1:142: T__69
			{
			DebugLocation(1, 142);
			mT__69(); 

			}
			break;
		case 24:
			DebugEnterAlt(24);
			// CSPTree.g:1:148: T__70
			{
			DebugLocation(1, 148);
			mT__70(); 

			}
			break;
		case 25:
			DebugEnterAlt(25);
			// CSPTree.g:1:154: T__71
			{
			DebugLocation(1, 154);
			mT__71(); 

			}
			break;
		case 26:
			DebugEnterAlt(26);
			// CSPTree.g:1:160: T__72
			{
			DebugLocation(1, 160);
			mT__72(); 

			}
			break;
		case 27:
			DebugEnterAlt(27);
			// CSPTree.g:1:166: T__73
			{
			DebugLocation(1, 166);
			mT__73(); 

			}
			break;
		case 28:
			DebugEnterAlt(28);
			// CSPTree.g:1:172: T__74
			{
			DebugLocation(1, 172);
			mT__74(); 

			}
			break;
		case 29:
			DebugEnterAlt(29);
			// CSPTree.g:1:178: T__75
			{
			DebugLocation(1, 178);
			mT__75(); 

			}
			break;
		case 30:
			DebugEnterAlt(30);
			// CSPTree.g:1:184: T__76
			{
			DebugLocation(1, 184);
			mT__76(); 

			}
			break;
		case 31:
			DebugEnterAlt(31);
			// CSPTree.g:1:190: T__77
			{
			DebugLocation(1, 190);
			mT__77(); 

			}
			break;
		case 32:
			DebugEnterAlt(32);
			// CSPTree.g:1:196: T__78
			{
			DebugLocation(1, 196);
			mT__78(); 

			}
			break;
		case 33:
			DebugEnterAlt(33);
			// CSPTree.g:1:202: T__79
			{
			DebugLocation(1, 202);
			mT__79(); 

			}
			break;
		case 34:
			DebugEnterAlt(34);
			// CSPTree.g:1:208: T__80
			{
			DebugLocation(1, 208);
			mT__80(); 

			}
			break;
		case 35:
			DebugEnterAlt(35);
			// CSPTree.g:1:214: T__81
			{
			DebugLocation(1, 214);
			mT__81(); 

			}
			break;
		case 36:
			DebugEnterAlt(36);
			// CSPTree.g:1:220: T__82
			{
			DebugLocation(1, 220);
			mT__82(); 

			}
			break;
		case 37:
			DebugEnterAlt(37);
			// CSPTree.g:1:226: T__83
			{
			DebugLocation(1, 226);
			mT__83(); 

			}
			break;
		case 38:
			DebugEnterAlt(38);
			// CSPTree.g:1:232: T__84
			{
			DebugLocation(1, 232);
			mT__84(); 

			}
			break;
		case 39:
			DebugEnterAlt(39);
			// CSPTree.g:1:238: T__85
			{
			DebugLocation(1, 238);
			mT__85(); 

			}
			break;
		case 40:
			DebugEnterAlt(40);
			// CSPTree.g:1:244: T__86
			{
			DebugLocation(1, 244);
			mT__86(); 

			}
			break;
		case 41:
			DebugEnterAlt(41);
			// CSPTree.g:1:250: T__87
			{
			DebugLocation(1, 250);
			mT__87(); 

			}
			break;
		case 42:
			DebugEnterAlt(42);
			// CSPTree.g:1:256: T__88
			{
			DebugLocation(1, 256);
			mT__88(); 

			}
			break;
		case 43:
			DebugEnterAlt(43);
			// CSPTree.g:1:262: T__89
			{
			DebugLocation(1, 262);
			mT__89(); 

			}
			break;
		case 44:
			DebugEnterAlt(44);
			// CSPTree.g:1:268: T__90
			{
			DebugLocation(1, 268);
			mT__90(); 

			}
			break;
		case 45:
			DebugEnterAlt(45);
			// CSPTree.g:1:274: T__91
			{
			DebugLocation(1, 274);
			mT__91(); 

			}
			break;
		case 46:
			DebugEnterAlt(46);
			// CSPTree.g:1:280: T__92
			{
			DebugLocation(1, 280);
			mT__92(); 

			}
			break;
		case 47:
			DebugEnterAlt(47);
			// CSPTree.g:1:286: T__93
			{
			DebugLocation(1, 286);
			mT__93(); 

			}
			break;
		case 48:
			DebugEnterAlt(48);
			// CSPTree.g:1:292: T__94
			{
			DebugLocation(1, 292);
			mT__94(); 

			}
			break;
		case 49:
			DebugEnterAlt(49);
			// CSPTree.g:1:298: T__95
			{
			DebugLocation(1, 298);
			mT__95(); 

			}
			break;
		case 50:
			DebugEnterAlt(50);
			// CSPTree.g:1:304: T__96
			{
			DebugLocation(1, 304);
			mT__96(); 

			}
			break;
		case 51:
			DebugEnterAlt(51);
			// CSPTree.g:1:310: T__97
			{
			DebugLocation(1, 310);
			mT__97(); 

			}
			break;
		case 52:
			DebugEnterAlt(52);
			// CSPTree.g:1:316: T__98
			{
			DebugLocation(1, 316);
			mT__98(); 

			}
			break;
		case 53:
			DebugEnterAlt(53);
			// CSPTree.g:1:322: T__99
			{
			DebugLocation(1, 322);
			mT__99(); 

			}
			break;
		case 54:
			DebugEnterAlt(54);
			// CSPTree.g:1:328: T__100
			{
			DebugLocation(1, 328);
			mT__100(); 

			}
			break;
		case 55:
			DebugEnterAlt(55);
			// CSPTree.g:1:335: T__101
			{
			DebugLocation(1, 335);
			mT__101(); 

			}
			break;
		case 56:
			DebugEnterAlt(56);
			// CSPTree.g:1:342: T__102
			{
			DebugLocation(1, 342);
			mT__102(); 

			}
			break;
		case 57:
			DebugEnterAlt(57);
			// CSPTree.g:1:349: T__103
			{
			DebugLocation(1, 349);
			mT__103(); 

			}
			break;
		case 58:
			DebugEnterAlt(58);
			// CSPTree.g:1:356: T__104
			{
			DebugLocation(1, 356);
			mT__104(); 

			}
			break;
		case 59:
			DebugEnterAlt(59);
			// CSPTree.g:1:363: T__105
			{
			DebugLocation(1, 363);
			mT__105(); 

			}
			break;
		case 60:
			DebugEnterAlt(60);
			// CSPTree.g:1:370: T__106
			{
			DebugLocation(1, 370);
			mT__106(); 

			}
			break;
		case 61:
			DebugEnterAlt(61);
			// CSPTree.g:1:377: T__107
			{
			DebugLocation(1, 377);
			mT__107(); 

			}
			break;
		case 62:
			DebugEnterAlt(62);
			// CSPTree.g:1:384: T__108
			{
			DebugLocation(1, 384);
			mT__108(); 

			}
			break;
		case 63:
			DebugEnterAlt(63);
			// CSPTree.g:1:391: T__109
			{
			DebugLocation(1, 391);
			mT__109(); 

			}
			break;
		case 64:
			DebugEnterAlt(64);
			// CSPTree.g:1:398: T__110
			{
			DebugLocation(1, 398);
			mT__110(); 

			}
			break;
		case 65:
			DebugEnterAlt(65);
			// CSPTree.g:1:405: T__111
			{
			DebugLocation(1, 405);
			mT__111(); 

			}
			break;
		case 66:
			DebugEnterAlt(66);
			// CSPTree.g:1:412: T__112
			{
			DebugLocation(1, 412);
			mT__112(); 

			}
			break;
		case 67:
			DebugEnterAlt(67);
			// CSPTree.g:1:419: ID
			{
			DebugLocation(1, 419);
			mID(); 

			}
			break;
		case 68:
			DebugEnterAlt(68);
			// CSPTree.g:1:422: STRING
			{
			DebugLocation(1, 422);
			mSTRING(); 

			}
			break;
		case 69:
			DebugEnterAlt(69);
			// CSPTree.g:1:429: WS
			{
			DebugLocation(1, 429);
			mWS(); 

			}
			break;
		case 70:
			DebugEnterAlt(70);
			// CSPTree.g:1:432: INT
			{
			DebugLocation(1, 432);
			mINT(); 

			}
			break;
		case 71:
			DebugEnterAlt(71);
			// CSPTree.g:1:436: COMMENT
			{
			DebugLocation(1, 436);
			mCOMMENT(); 

			}
			break;
		case 72:
			DebugEnterAlt(72);
			// CSPTree.g:1:444: LINE_COMMENT
			{
			DebugLocation(1, 444);
			mLINE_COMMENT(); 

			}
			break;

		}

	}


	protected class DFA7 : DFA
	{
		private const string DFA7_eotS =
			"\x1\xFFFF\x1\x26\x2\xFFFF\x1\x26\x3\xFFFF\x1\x32\x1\x37\x1\x39\x1\xFFFF"+
			"\x1\x3B\x1\x3F\x1\x41\x1\x43\x4\x26\x3\xFFFF\x2\x26\x1\x4F\x1\x51\x4"+
			"\xFFFF\x3\x26\x3\xFFFF\x1\x26\x4\xFFFF\x4\x26\x1\xFFFF\x1\x5F\x14\xFFFF"+
			"\x4\x26\x1\x68\x1\x69\x4\x26\x4\xFFFF\x1\x26\x1\x6F\x1\x26\x1\x71\x1"+
			"\x72\x7\x26\x4\xFFFF\x6\x26\x2\xFFFF\x4\x26\x1\x85\x1\xFFFF\x1\x26\x2"+
			"\xFFFF\x3\x26\x1\x8A\x1\x8B\xA\x26\x1\x96\x1\x97\x1\x26\x1\xFFFF\x1\x26"+
			"\x1\x9A\x1\x9B\x1\x26\x2\xFFFF\xA\x26\x2\xFFFF\x1\xA7\x1\xA8\x2\xFFFF"+
			"\x1\x26\x1\xAA\x2\x26\x1\xAD\x5\x26\x1\xB3\x2\xFFFF\x1\xB4\x1\xFFFF\x2"+
			"\x26\x1\xFFFF\x1\xB7\x1\xB8\x1\xB9\x1\x26\x1\xBB\x2\xFFFF\x1\xBC\x1\x26"+
			"\x3\xFFFF\x1\xBE\x2\xFFFF\x1\x26\x1\xFFFF\x2\x26\x1\xC2\x1\xFFFF";
		private const string DFA7_eofS =
			"\xC3\xFFFF";
		private const string DFA7_minS =
			"\x1\x9\x1\x61\x2\xFFFF\x1\x6C\x1\x3D\x2\xFFFF\x1\x5D\x1\x2D\x1\x3D\x1"+
			"\xFFFF\x1\x3E\x1\x2A\x1\x2F\x1\x2E\x3\x65\x1\x6C\x3\xFFFF\x1\x72\x1\x61"+
			"\x2\x3D\x4\xFFFF\x1\x61\x2\x66\x3\xFFFF\x1\x6B\x4\xFFFF\x1\x61\x1\x6C"+
			"\x1\x73\x1\x70\x1\xFFFF\x1\x7C\x5\xFFFF\x1\x3E\xE\xFFFF\x2\x61\x1\x65"+
			"\x1\x71\x2\x30\x1\x75\x1\x73\x1\x75\x1\x6C\x4\xFFFF\x1\x72\x1\x30\x1"+
			"\x69\x2\x30\x1\x69\x1\x6F\x1\x6E\x1\x6C\x2\x65\x1\x68\x4\xFFFF\x1\x64"+
			"\x1\x61\x1\x63\x1\x69\x1\x66\x1\x75\x2\xFFFF\x1\x61\x2\x65\x1\x73\x1"+
			"\x30\x1\xFFFF\x1\x6C\x2\xFFFF\x2\x70\x1\x6E\x2\x30\x1\x72\x1\x61\x1\x6C"+
			"\x1\x6E\x1\x75\x1\x68\x1\x6E\x1\x69\x1\x61\x1\x6C\x2\x30\x1\x65\x1\xFFFF"+
			"\x1\x65\x2\x30\x1\x65\x2\xFFFF\x1\x74\x1\x62\x1\x6F\x1\x65\x1\x6C\x2"+
			"\x65\x1\x6E\x1\x6C\x1\x73\x2\xFFFF\x2\x30\x2\xFFFF\x1\x6C\x1\x30\x1\x65"+
			"\x1\x63\x1\x30\x1\x74\x2\x73\x1\x65\x1\x73\x1\x30\x2\xFFFF\x1\x30\x1"+
			"\xFFFF\x1\x74\x1\x6B\x1\xFFFF\x3\x30\x1\x73\x1\x30\x2\xFFFF\x1\x30\x1"+
			"\x66\x3\xFFFF\x1\x30\x2\xFFFF\x1\x72\x1\xFFFF\x2\x65\x1\x30\x1\xFFFF";
		private const string DFA7_maxS =
			"\x1\x7D\x1\x68\x2\xFFFF\x1\x73\x1\x7C\x2\xFFFF\x1\x5D\x1\x46\x1\x3D\x1"+
			"\xFFFF\x1\x3E\x1\x5C\x1\x2F\x1\x2E\x2\x65\x1\x72\x1\x71\x3\xFFFF\x1\x72"+
			"\x1\x61\x2\x3D\x4\xFFFF\x1\x61\x1\x66\x1\x6C\x3\xFFFF\x1\x74\x4\xFFFF"+
			"\x1\x61\x2\x73\x1\x70\x1\xFFFF\x1\x7C\x5\xFFFF\x1\x44\xE\xFFFF\x2\x66"+
			"\x1\x65\x1\x71\x2\x7A\x1\x75\x1\x73\x1\x75\x1\x6C\x4\xFFFF\x1\x72\x1"+
			"\x7A\x1\x69\x2\x7A\x1\x69\x1\x6F\x1\x6E\x1\x6C\x2\x65\x1\x68\x4\xFFFF"+
			"\x1\x64\x1\x69\x1\x63\x1\x69\x1\x66\x1\x75\x2\xFFFF\x1\x61\x2\x65\x1"+
			"\x73\x1\x7A\x1\xFFFF\x1\x6C\x2\xFFFF\x2\x70\x1\x6E\x2\x7A\x1\x72\x1\x61"+
			"\x1\x6C\x1\x6E\x1\x75\x1\x68\x1\x6E\x1\x69\x1\x61\x1\x6C\x2\x7A\x1\x65"+
			"\x1\xFFFF\x1\x65\x2\x7A\x1\x65\x2\xFFFF\x1\x74\x1\x62\x1\x6F\x1\x65\x1"+
			"\x6C\x2\x65\x1\x6E\x1\x6C\x1\x73\x2\xFFFF\x2\x7A\x2\xFFFF\x1\x6C\x1\x7A"+
			"\x1\x65\x1\x63\x1\x7A\x1\x74\x2\x73\x1\x65\x1\x73\x1\x7A\x2\xFFFF\x1"+
			"\x7A\x1\xFFFF\x1\x74\x1\x6B\x1\xFFFF\x3\x7A\x1\x73\x1\x7A\x2\xFFFF\x1"+
			"\x7A\x1\x66\x3\xFFFF\x1\x7A\x2\xFFFF\x1\x72\x1\xFFFF\x2\x65\x1\x7A\x1"+
			"\xFFFF";
		private const string DFA7_acceptS =
			"\x2\xFFFF\x1\x2\x1\x3\x2\xFFFF\x1\x6\x1\x7\x3\xFFFF\x1\xB\x8\xFFFF\x1"+
			"\x1A\x1\x1C\x1\x1D\x4\xFFFF\x1\x29\x1\x2A\x1\x2C\x1\x2E\x3\xFFFF\x1\x35"+
			"\x1\x36\x1\x3E\x1\xFFFF\x1\x43\x1\x44\x1\x45\x1\x46\x4\xFFFF\x1\x5\x1"+
			"\xFFFF\x1\x38\x1\x8\x1\x2D\x1\x9\x1\xE\x1\xFFFF\x1\x27\x1\x25\x1\x24"+
			"\x1\xA\x1\xD\x1\x1F\x1\xF\x1\x47\x1\x48\x1\x2B\x1\x10\x1\x39\x1\x37\x1"+
			"\x11\xA\xFFFF\x1\x23\x1\x22\x1\x28\x1\x26\xC\xFFFF\x1\x34\x1\xC\x1\x15"+
			"\x1\x16\x6\xFFFF\x1\x3B\x1\x3C\x5\xFFFF\x1\x31\x1\xFFFF\x1\x3A\x1\x3D"+
			"\x12\xFFFF\x1\x30\x4\xFFFF\x1\x2F\x1\x3F\xA\xFFFF\x1\x32\x1\x20\x2\xFFFF"+
			"\x1\x41\x1\x42\xB\xFFFF\x1\x21\x1\x33\x1\xFFFF\x1\x4\x2\xFFFF\x1\x1E"+
			"\x5\xFFFF\x1\x18\x1\x1\x2\xFFFF\x1\x40\x1\x13\x1\x14\x1\xFFFF\x1\x19"+
			"\x1\x1B\x1\xFFFF\x1\x17\x3\xFFFF\x1\x12";
		private const string DFA7_specialS =
			"\xC3\xFFFF}>";
		private static readonly string[] DFA7_transitionS =
			{
				"\x2\x28\x1\xFFFF\x2\x28\x12\xFFFF\x1\x28\x1\xA\x1\x27\x1\x3\x1\xFFFF"+
				"\x1\x1D\x1\xB\x1\xFFFF\x1\x6\x1\x7\x1\x1C\x1\x1B\x1\x14\x1\xC\x1\xF"+
				"\x1\xD\xA\x29\x1\x23\x1\x2\x1\x9\x1\x19\x1\x1A\x1\x24\x1\x22\x12\x26"+
				"\x1\x25\x7\x26\x1\x8\x1\xE\x1\x1E\x1\xFFFF\x1\x26\x1\xFFFF\x1\x4\x1"+
				"\x26\x1\x1\x1\x10\x1\x13\x1\x18\x2\x26\x1\x20\x8\x26\x1\x11\x1\x12\x1"+
				"\x17\x1\x26\x1\x1F\x1\x21\x3\x26\x1\x15\x1\x5\x1\x16",
				"\x1\x2B\x6\xFFFF\x1\x2A",
				"",
				"",
				"\x1\x2D\x6\xFFFF\x1\x2C",
				"\x1\x2E\x1\x30\x3D\xFFFF\x1\x2F",
				"",
				"",
				"\x1\x31",
				"\x1\x34\xF\xFFFF\x1\x36\x1\x33\x7\xFFFF\x1\x35",
				"\x1\x38",
				"",
				"\x1\x3A",
				"\x1\x3D\x4\xFFFF\x1\x3E\x2C\xFFFF\x1\x3C",
				"\x1\x40",
				"\x1\x42",
				"\x1\x44",
				"\x1\x45",
				"\x1\x47\x1\x49\x5\xFFFF\x1\x48\x5\xFFFF\x1\x46",
				"\x1\x4B\x4\xFFFF\x1\x4A",
				"",
				"",
				"",
				"\x1\x4C",
				"\x1\x4D",
				"\x1\x4E",
				"\x1\x50",
				"",
				"",
				"",
				"",
				"\x1\x52",
				"\x1\x53",
				"\x1\x56\x1\xFFFF\x1\x54\x3\xFFFF\x1\x55",
				"",
				"",
				"",
				"\x1\x57\x8\xFFFF\x1\x58",
				"",
				"",
				"",
				"",
				"\x1\x59",
				"\x1\x5A\x6\xFFFF\x1\x5B",
				"\x1\x5C",
				"\x1\x5D",
				"",
				"\x1\x5E",
				"",
				"",
				"",
				"",
				"",
				"\x1\x60\x5\xFFFF\x1\x61",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"\x1\x62\x4\xFFFF\x1\x63",
				"\x1\x64\x4\xFFFF\x1\x65",
				"\x1\x66",
				"\x1\x67",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\x1\x6A",
				"\x1\x6B",
				"\x1\x6C",
				"\x1\x6D",
				"",
				"",
				"",
				"",
				"\x1\x6E",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\x1\x70",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\x1\x73",
				"\x1\x74",
				"\x1\x75",
				"\x1\x76",
				"\x1\x77",
				"\x1\x78",
				"\x1\x79",
				"",
				"",
				"",
				"",
				"\x1\x7A",
				"\x1\x7C\x7\xFFFF\x1\x7B",
				"\x1\x7D",
				"\x1\x7E",
				"\x1\x7F",
				"\x1\x80",
				"",
				"",
				"\x1\x81",
				"\x1\x82",
				"\x1\x83",
				"\x1\x84",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"",
				"\x1\x86",
				"",
				"",
				"\x1\x87",
				"\x1\x88",
				"\x1\x89",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\x1\x8C",
				"\x1\x8D",
				"\x1\x8E",
				"\x1\x8F",
				"\x1\x90",
				"\x1\x91",
				"\x1\x92",
				"\x1\x93",
				"\x1\x94",
				"\x1\x95",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\x1\x98",
				"",
				"\x1\x99",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\x1\x9C",
				"",
				"",
				"\x1\x9D",
				"\x1\x9E",
				"\x1\x9F",
				"\x1\xA0",
				"\x1\xA1",
				"\x1\xA2",
				"\x1\xA3",
				"\x1\xA4",
				"\x1\xA5",
				"\x1\xA6",
				"",
				"",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"",
				"",
				"\x1\xA9",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\x1\xAB",
				"\x1\xAC",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\x1\xAE",
				"\x1\xAF",
				"\x1\xB0",
				"\x1\xB1",
				"\x1\xB2",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"",
				"",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"",
				"\x1\xB5",
				"\x1\xB6",
				"",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\x1\xBA",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"",
				"",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"\x1\xBD",
				"",
				"",
				"",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				"",
				"",
				"\x1\xBF",
				"",
				"\x1\xC0",
				"\x1\xC1",
				"\xA\x26\x7\xFFFF\x1A\x26\x4\xFFFF\x1\x26\x1\xFFFF\x1A\x26",
				""
			};

		private static readonly short[] DFA7_eot = DFA.UnpackEncodedString(DFA7_eotS);
		private static readonly short[] DFA7_eof = DFA.UnpackEncodedString(DFA7_eofS);
		private static readonly char[] DFA7_min = DFA.UnpackEncodedStringToUnsignedChars(DFA7_minS);
		private static readonly char[] DFA7_max = DFA.UnpackEncodedStringToUnsignedChars(DFA7_maxS);
		private static readonly short[] DFA7_accept = DFA.UnpackEncodedString(DFA7_acceptS);
		private static readonly short[] DFA7_special = DFA.UnpackEncodedString(DFA7_specialS);
		private static readonly short[][] DFA7_transition;

		static DFA7()
		{
			int numStates = DFA7_transitionS.Length;
			DFA7_transition = new short[numStates][];
			for ( int i=0; i < numStates; i++ )
			{
				DFA7_transition[i] = DFA.UnpackEncodedString(DFA7_transitionS[i]);
			}
		}

		public DFA7( BaseRecognizer recognizer )
		{
			this.recognizer = recognizer;
			this.decisionNumber = 7;
			this.eot = DFA7_eot;
			this.eof = DFA7_eof;
			this.min = DFA7_min;
			this.max = DFA7_max;
			this.accept = DFA7_accept;
			this.special = DFA7_special;
			this.transition = DFA7_transition;
		}

		public override string Description { get { return "1:1: Tokens : ( T__47 | T__48 | T__49 | T__50 | T__51 | T__52 | T__53 | T__54 | T__55 | T__56 | T__57 | T__58 | T__59 | T__60 | T__61 | T__62 | T__63 | T__64 | T__65 | T__66 | T__67 | T__68 | T__69 | T__70 | T__71 | T__72 | T__73 | T__74 | T__75 | T__76 | T__77 | T__78 | T__79 | T__80 | T__81 | T__82 | T__83 | T__84 | T__85 | T__86 | T__87 | T__88 | T__89 | T__90 | T__91 | T__92 | T__93 | T__94 | T__95 | T__96 | T__97 | T__98 | T__99 | T__100 | T__101 | T__102 | T__103 | T__104 | T__105 | T__106 | T__107 | T__108 | T__109 | T__110 | T__111 | T__112 | ID | STRING | WS | INT | COMMENT | LINE_COMMENT );"; } }

		public override void Error(NoViableAltException nvae)
		{
			DebugRecognitionException(nvae);
		}
	}
}
