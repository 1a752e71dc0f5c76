/*
 * Defines the syntax tree of nested model checking expressions: integer constants, named
 * variables, let definitions, binary arithmetic, and calls to the external checker on a plain
 * model (mc) or on a parameterised model whose placeholders are filled from arguments (mmc).
 * Element declares two recursive passes over the same binding list: CheckWellFormedness gathers
 * problem messages without running anything, and Eval computes a long. Scopes are lists of
 * ValuedBinding searched from the front. Definition and MmcCall evaluate their bindings in
 * parallel, and Op evaluates its two operands in parallel.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace NPAT
{
	public class NmAst
	{
		public enum OpType
		{
			Plus,
			Minus,
			Multiply,
			Divide,
			Modulo
		}

		/// <summary>
		/// A name paired with its evaluated value, the entry type of every scope list; Clone lets a
		/// new scope list hold its own entries.
		/// </summary>
		public class ValuedBinding
		{
			public string Name { get; private set; }
			public long Value { get; private set; }


			public ValuedBinding(string name, long value)
			{
				Name = name;
				Value = value;
			}

			public ValuedBinding Clone()
			{
				return new ValuedBinding(Name, Value);
			}
		}
		
		/// <summary>
		/// CheckWellFormedness returns every issue found in the subtree, and an empty list means
		/// none; the context lists the names in scope.
		/// </summary>
		public abstract class Element
		{
			public abstract List<string> CheckWellFormedness(string baseDirectory, List<ValuedBinding> context);
			public abstract long Eval(string baseDirectory, List<ValuedBinding> context);			
		}

		public class ConstInt : Element
		{
			public ConstInt(long value)
			{
				Value = value;
			}

			public override List<string> CheckWellFormedness(string baseDirectory, List<ValuedBinding> context)
			{
				return new List<string>();
			}

			public long Value { get; private set; }

			public override long Eval(string baseDirectory, List<ValuedBinding> context)
			{
				return Value;
			}

			public override string ToString()
			{
				return Value.ToString();
			}
		}

		public class ConstVar : Element
		{
			public ConstVar(string name)
			{
				Name = name;
			}

			public string Name { get; private set; }

			/// <summary>
			/// Only the name matters here, so the zero values that Definition places during
			/// checking are enough.
			/// </summary>
			public override List<string> CheckWellFormedness(string baseDirectory, List<ValuedBinding> context)
			{
				foreach (var valuedBinding in context)
				{
					if (valuedBinding.Name == Name)
					{
						return new List<string>();
					}
				}

				var result = new List<string>()
				{
					"Unknown binding: " + Name
				};

				return result;
			}

			/// <summary>
			/// Returns the first entry with a matching name; because Definition puts its own
			/// bindings ahead of the outer ones, an inner let shadows an outer binding of the same
			/// name.
			/// </summary>
			public override long Eval(string baseDirectory, List<ValuedBinding> context)
			{
				foreach (var valuedBinding in context)
				{
					if (valuedBinding.Name == Name)
					{
						return valuedBinding.Value;
					}
				}

				Utils.CleanExit("Unknown binding: " + Name);
				throw new InvalidOperationException();
			}

			public override string ToString()
			{
				return Name.ToString();
			}
		}

		/// <summary>
		/// One name=value pair inside a let or an mmc argument list. Definition and MmcCall read
		/// Name and Value directly, so they never call Binding's own Check and Eval, which throw if
		/// called.
		/// </summary>
		public class Binding : Element
		{
			public Binding(string name, Element value)
			{
				Name = name;
				Value = value;
			}

			public string Name { get; private set; }
			public Element Value { get; private set; }

			public override List<string> CheckWellFormedness(string baseDirectory, List<ValuedBinding> context)
			{
				throw new InvalidOperationException();
			}

			public override long Eval(string baseDirectory, List<ValuedBinding> context)
			{
				throw new InvalidOperationException();
			}

			public override string ToString()
			{
				return Name + "=" + Value;
			}
		}

		public class Definition : Element
		{
			public Definition(List<Binding> bindings, Element expr)
			{
				Bindings = bindings;
				Expr = expr;
			}

			public List<Binding> Bindings { get; private set; }
			public Element Expr { get; private set; }

			public override List<string> CheckWellFormedness(string baseDirectory, List<ValuedBinding> context)
			{
				var result = new List<string>();
				var contextCopy = context.Select(item => item.Clone()).ToList();

				foreach (var binding in Bindings)
				{
					// Binding values are checked against the outer context, not contextCopy, so a
					// binding cannot refer to a sibling in the same let; only Expr sees the new
					// names.
					result.AddRange(binding.Value.CheckWellFormedness(baseDirectory, context));
					// Zero is a placeholder, because checking needs names, not values.
					contextCopy.Add(new ValuedBinding(binding.Name, 0));
				}

				result.AddRange(Expr.CheckWellFormedness(baseDirectory, contextCopy));

				return result;
			}

			public override long Eval(string baseDirectory, List<ValuedBinding> context)
			{
				// Bindings run concurrently, so the bag fills in completion order; each value is
				// computed in the outer context only, matching the check.
				var newContext = new ConcurrentBag<ValuedBinding>();
				Parallel.ForEach(Bindings, binding =>
				{
					newContext.Add(new ValuedBinding(binding.Name, binding.Value.Eval(baseDirectory, context)));
				});

				var contextCopy = newContext.ToList();
				// New entries come before the outer ones, so name lookups scan inner bindings
				// first.
				contextCopy.AddRange(context.Select(item => item.Clone()));

				return Expr.Eval(baseDirectory, contextCopy);
			}

			/// <summary>
			/// Prints as let x=1,y=2 in (x + y), with nothing between let and in when there are no
			/// bindings.
			/// </summary>
			public override string ToString()
			{
				var result = "let ";
				var iterator = Bindings.GetEnumerator();

				if (iterator.MoveNext())
				{
					result += iterator.Current.ToString();
					while (iterator.MoveNext())
					{
						result += "," + iterator.Current.ToString();
					}
				}

				result += " in ";
				result += Expr.ToString();

				return result;
			}
		}

		public class MmcCall : Element
		{
			public MmcCall(string model, List<Binding> args)
			{
				Model = model;
				Arguments = args;
			}

			public string Model { get; private set; }
			public List<Binding> Arguments { get; private set; }

			/// <summary>
			/// Issues are collected instead of stopping at the first one, so a wrong extension and
			/// a missing file are both reported, followed by any issues in the argument values.
			/// </summary>
			public override List<string> CheckWellFormedness(string baseDirectory, List<ValuedBinding> context)
			{
				var result = new List<string>();
				var extension = Path.GetExtension(Model);

				if (extension != ".mcsp" && extension != ".mpcsp")
				{
					result.Add("MmcCall, unknown extension: " + extension);
				}

				var filePath = baseDirectory + Model;

				if (!File.Exists(filePath))
				{
					result.Add("MmcCall, file does not exist: " + filePath);
				}

				foreach (var binding in Arguments)
				{
					result.AddRange(binding.Value.CheckWellFormedness(baseDirectory, context));
				}

				return result;
			}

			public override long Eval(string baseDirectory, List<ValuedBinding> context)
			{
				var extension = Path.GetExtension(Model);

				if (extension != ".mcsp" && extension != ".mpcsp")
				{
					Utils.CleanExit("McCall, unsupported file format: " + extension);
				}

				var filePath = baseDirectory + Model;
				var modelCode = OblavikUtils.ReadModel(filePath);

				var argResults = new ConcurrentBag<ValuedBinding>();
				Parallel.ForEach(Arguments, binding =>
				{
					argResults.Add(new ValuedBinding(binding.Name, binding.Value.Eval(baseDirectory, context)));
				});

				// Each argument replaces every [Name] in the model text with its value, so N=5
				// turns [N] into 5 before the text goes to the checker; placeholders with no
				// argument stay as written.
				foreach (var argResult in argResults)
				{
					modelCode = OblavikUtils.ReplaceValues(modelCode, argResult.Name, argResult.Value);
				}

				var result = OblavikUtils.GetOblavikResult(modelCode, OblavikUtils.ExtensionModelType(extension));

				return result;
			}

			public override string ToString()
			{
				var result = "mmc(\"" + Model.ToString() + "\" where ";
				var iterator = Arguments.GetEnumerator();

				if (iterator.MoveNext())
				{
					result += iterator.Current.ToString();
					while (iterator.MoveNext())
					{
						result += "," + iterator.Current.ToString();
					}
				}

				result += ")";

				return result;
			}
		}

		/// <summary>
		/// Accepts only .csp and .pcsp, while MmcCall takes .mcsp and .mpcsp; Eval sends the model
		/// text to the checker exactly as it was read.
		/// </summary>
		public class McCall : Element
		{
			public McCall(string model)
			{
				Model = model;
			}

			public string Model { get; private set; }

			public override List<string> CheckWellFormedness(string baseDirectory, List<ValuedBinding> context)
			{
				var result = new List<string>();
				var extension = Path.GetExtension(Model);

				if (extension != ".csp" && extension != ".pcsp")
				{
					result.Add("McCall, unknown extension: " + extension);
				}

				var filePath = baseDirectory + Model;

				if (!File.Exists(filePath))
				{
					result.Add("McCall, file does not exist: " + filePath);
				}

				return result;
			}

			public override long Eval(string baseDirectory, List<ValuedBinding> context)
			{
				var extension = Path.GetExtension(Model);

				if (extension != ".csp" && extension != ".pcsp")
				{
					Utils.CleanExit("McCall, unsupported file format: " + extension);
				}

				var filePath = baseDirectory + Model;
				var modelCode = OblavikUtils.ReadModel(filePath);

				var result = OblavikUtils.GetOblavikResult(modelCode, OblavikUtils.ExtensionModelType(extension));

				return result;
			}

			public override string ToString()
			{
				return "mc(\"" + Model.ToString() + "\")";
			}
		}

		public class Op : Element
		{
			public Op(OpType type, Element lhs, Element rhs)
			{
				Type = type;
				Lhs = lhs;
				Rhs = rhs;
			}

			public OpType Type { get; private set; }
			public Element Lhs { get; private set; }
			public Element Rhs { get; private set; }

			public override List<string> CheckWellFormedness(string baseDirectory, List<ValuedBinding> context)
			{
				return Lhs.CheckWellFormedness(baseDirectory, context)
					.Concat(Rhs.CheckWellFormedness(baseDirectory, context))
					.ToList();
			}

			public override long Eval(string baseDirectory, List<ValuedBinding> context)
			{
				long valuedLhs = 0;
				long valuedRhs = 0;

				// Each operand writes its own local, and Parallel.Invoke returns only after both
				// delegates finish, so the reads below see both values.
				Parallel.Invoke(() =>
				{
					valuedLhs = Lhs.Eval(baseDirectory, context);
				},
				() =>
				{
					valuedRhs = Rhs.Eval(baseDirectory, context);
				});

				// Integer arithmetic on long: Divide truncates toward zero and Modulo takes the
				// sign of the left side, so -7 / 2 is -3 and -7 % 3 is -1; a zero right side on
				// Divide or Modulo throws DivideByZeroException.
				if (Type == OpType.Plus)
				{
					return valuedLhs + valuedRhs;
				}
				else if (Type == OpType.Minus)
				{
					return valuedLhs - valuedRhs;
				}
				else if (Type == OpType.Multiply)
				{
					return valuedLhs * valuedRhs;
				}
				else if (Type == OpType.Divide)
				{
					return valuedLhs / valuedRhs;
				}
				else if (Type == OpType.Modulo)
				{
					return valuedLhs % valuedRhs;
				}
				else
				{
					throw new NotImplementedException();
				}
			}

			public override string ToString()
			{
				// Every Op is fully parenthesised, so 1 + 2 * 3 prints as (1 + (2 * 3)) and shows
				// its nesting without relying on precedence.
				var opString = "(";

				opString += Lhs.ToString();
				if (Type == OpType.Plus)
				{
					opString += " + ";
				}
				else if (Type == OpType.Minus)
				{
					opString += " - ";
				}
				else if (Type == OpType.Multiply)
				{
					opString += " * ";
				}
				else if (Type == OpType.Divide)
				{
					opString += " / ";
				}
				else if (Type == OpType.Modulo)
				{
					opString += " % ";
				}

				opString += Rhs.ToString() + ")";

				return opString;
			}
		}

		/// <summary>
		/// A factory that passes its arguments to the Op constructor unchanged.
		/// </summary>
		public static Element makeOp(OpType type, Element lhs, Element rhs)
		{
			return new Op(type, lhs, rhs);
		}
	}
}
