/*
 * Static helpers shared across the checker: list merging and intersection, list printing,
 * conversion between integers and bit lists, channel dictionary copying and printing, and loading
 * of callable math functions. LoadMathLibrary fills the static MathMethods table by reflection. It
 * reads first from a MathFunctions type in a separate DLL and then from System.Math, keying each
 * method by its lowercase name plus parameter count. MathMethods is shared by all callers and is
 * replaced each time LoadMathLibrary runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using OBLAVIK.ModelChecking.Expressions;
using System.Reflection;



using OBLAVIK.ModelChecking.CSP;


namespace OBLAVIK.ModelChecking.Ultility
{
	public sealed class Ultility
	{
		public static int DEFAULT_LOWER_BOUND = 1;
		public static int DEFAULT_UPPER_BOUND = 100;

		public static int MC_INITIAL_SIZE = 1 << 20;
		public static int BMC_INITIAL_SIZE = 10000;
		public static int SIMULATION_BOUND = 300;

		public static string DESCRPTION_SEPARATOR = "<!=============Specification Description=============!>";




		/// <summary>
		/// Adds to list1 itself each item of list2 not already present and returns list1, so the
		/// caller's first list is changed. Example: [a,b] and [b,c] make [a,b,c].
		/// </summary>
		public static List<T> Union<T>(List<T> list1, List<T> list2)
		{
			List<T> output = list1;
			for (int i = 0; i < list2.Count; i++)
			{
				T b = list2[i];
				if (!output.Contains(b))
				{
					output.Add(b);
				}
			}
			return output;
		}

		/// <summary>
		/// Returns a new list of list2's items that also occur in list1, in list2's order, keeping
		/// duplicates from list2. Example: [a,b,c] and [c,a] give [c,a].
		/// </summary>
		public static List<T> Intersect<T>(List<T> list1, List<T> list2)
		{
			List<T> output = new List<T>(list1.Count);
			for (int i = 0; i < list2.Count; i++)
			{
				T b = list2[i];
				if (list1.Contains(b))
				{
					output.Add(b);
				}
			}

			return output;
		}

		/// <summary>
		///Add list2 to list1
		/// </summary>
		public static void AddList<T>(List<T> list1, List<T> list2)
		{
			foreach (T t in list2)
			{
				if (!list1.Contains(t))
				{
					list1.Add(t);
				}
			}
		}

		/// <summary>
		/// Return a new list holding list1 UNION list2
		/// </summary>
		public static List<T> AddList2<T>(List<T> list1, List<T> list2)
		{
			List<T> list11 = new List<T>();
			list11.AddRange(list1);

			for(int i=0; i < list2.Count; i++)
			{
				T t = list2[i];
				if (!list11.Contains(t))
				{
					list11.Add(t);
				}
			}

			return list11;
		}

		/// <summary>
		/// Prefixes each item with a comma and then trims leading commas. An empty or null list
		/// gives an empty string.
		/// </summary>
		public static string PPStringList<T>(List<T> list)
		{
			if (list == null)
			{
				return "";
			}

			string output = "";
			for(int i = 0; i < list.Count; i++)
			{
				T listItem = list[i];
				output = output + "," + listItem;
				
			}
			return output.TrimStart(new char[] { ',' });
		}

		/// <summary>
		/// Prefixes every item with a dot, the first included, so [a,b] gives ".a.b".
		/// </summary>
		public static string PPStringListDot<T>(List<T> list)
		{
			if (list == null)
			{
				return "";
			}

			string output = "";
			foreach (T listItem in list)
			{
				output = output + "." + listItem;
			}
			return output;
		}

		/// <summary>
		/// Unlike the list form, null elements are skipped, so {a, null, b} gives "a,b".
		/// </summary>
		public static string PPStringList<T>(T[] list)
		{
			if (list == null)
			{
				return "";
			}

			string output = "";
			for (int i = 0; i < list.Length; i++)
			{
				T listItem = list[i];
				if (listItem != null)
				{
					output = output + "," + listItem;
				}
				
			}
			return output.TrimStart(new char[] { ',' });
		}

		public static string PPStringListDot<T>(T[] list)
		{
			if (list == null)
			{
				return "";
			}

			string output = "";
			foreach (T listItem in list)
			{
				output = output + "." + listItem;
			}
			return output;
		}

		/// <summary>
		/// 得到一个整数转换成二进制的长度
		/// </summary>
		public static int DecimalToBinarySize(int iDec)
		{
			if (iDec == 1)
			{
				return 1;
			}
			// Example: 5 gives a base-2 logarithm of about 2.32, rounded up to 3. The input 1 is
			// handled above because its logarithm is 0.
			double size = Math.Log(iDec, 2);
			return (int)Math.Ceiling(size);
		}

		/// <summary>
		/// 将十进制转换为一个n位的二进制数
		/// </summary>
		public static List<bool> DecimalToBinary(int iDec, int length)
		{
			// Bits are added least significant first, then padded with false up to length.
			// Example: 6 with length 4 gives [false,true,true,false]. Zero or negative input
			// yields only padding.
			List<bool> binary = new List<bool>(length);

			while (iDec > 0)
			{
				int Yushu = iDec % 2;
				if (Yushu == 0)
				{
					binary.Add(false);
				}
				else
				{
					binary.Add(true);
				}
				iDec = iDec / 2;
			}
			int size = binary.Count;

			//append with false
			for (int i = size; i < length; i++)
			{
				binary.Add(false);
			}

			return binary;
		}

		/// <summary>
		/// Reads the list least significant bit first with weights 1, 2, 4 and so on, reversing
		/// DecimalToBinary. Example: [false,true,true,false] gives 6.
		/// </summary>
		public static int Bool2Int(List<bool> input)
		{
			int output = 0;
			int b = 0;

			for (int i = 0; i < input.Count; i++)
			{
				if (i == 0)
				{
					b = 1;
				}
				else
				{
					b = 2 * b;
				}

				if (input[i])
				{
					 output = output + b;
				}
			}
			return output;
		}

		/// <summary>
		/// The new dictionary receives each source value as stored. Adding or removing keys in
		/// either dictionary afterwards does not affect the other.
		/// </summary>
		public static Dictionary<string, OBLAVIKQueue> CloneChannels(Dictionary<string, OBLAVIKQueue> channels)
		{
			Dictionary<string, OBLAVIKQueue> dict = new Dictionary<string, OBLAVIKQueue>(channels.Count);

			foreach (KeyValuePair<string, OBLAVIKQueue> kv in channels)
			{
				dict.Add(kv.Key, kv.Value);
			}
			return dict;
		}

		/// <summary>
		/// Appends each queue's text followed by a comma, so a non-empty result ends with a comma.
		/// Null gives an empty string.
		/// </summary>
		public static string ChannelsToString(Dictionary<string, OBLAVIKQueue> channels)
		{
			if (channels != null)
			{
				StringBuilder channelValues = new StringBuilder();
				foreach (KeyValuePair<string, OBLAVIKQueue> kv in channels)
				{
					channelValues.Append(kv.Value.ToString() + ",");
				}
				return channelValues.ToString();
			}
			return "";
			
		}
		/// <summary>
		/// Works like ChannelsToString, but prefixes each entry with its channel name and a colon.
		/// </summary>
		public static string ChannelsToFullString(Dictionary<string, OBLAVIKQueue> channels)
		{
			if (channels != null)
			{
				StringBuilder channelValues = new StringBuilder();
				foreach (KeyValuePair<string, OBLAVIKQueue> kv in channels)
				{
					channelValues.Append(kv.Key + ":" + kv.Value.ToString() + ",");
				}
				return channelValues.ToString();
			}
			return "";
		}

		const string MathDLLFile = "OBLAVIK.MathFunctions.dll";
		public static Dictionary<string, MethodInfo> MathMethods;

		/// <summary>
		/// A failure while loading the DLL shows an error box and execution continues, so
		/// System.Math functions are still merged in the second block.
		/// </summary>
		public static void LoadMathLibrary()
		{
			MathMethods = new Dictionary<string, MethodInfo>();

			try
			{
				string dllName = Path.Combine(System.Windows.Forms.Application.StartupPath, MathDLLFile);
				AppDomainSetup domaninSet = new AppDomainSetup();
				domaninSet.ShadowCopyFiles = "true";
                AppDomain.CurrentDomain.SetShadowCopyFiles();
                
                AppDomain domain = AppDomain.CreateDomain("newDomain");

                byte[] buffer = loadFile(dllName);
				Assembly ass = domain.Load(buffer);

				if (ass != null)
				{

					System.Reflection.Module[] singleFileModules = ass.GetModules();
					Type[] types = singleFileModules[0].GetTypes();

					foreach (Type type in types)
					{
						//Get some built-in functions first
						if (type.Name == "MathFunctions")
						{
							MethodInfo[] meths = type.GetMethods();
							foreach (MethodInfo meth in meths)
							{
								// Example: a two-argument Max gives the key "max2". Overloads with
								// the same parameter count share a key, and only the first one
								// seen is kept.
								string funcName = meth.Name.ToLower() + meth.GetParameters().Length;

								if (meth.IsStatic && !MathMethods.ContainsKey(funcName))
								{
									// From the DLL, only methods returning int or bool are kept.
									if (meth.ReturnType.Name == "Int32" || meth.ReturnType.Name == "Boolean")
									{
										MathMethods.Add(funcName, meth);
									}
								}
							}

						}
					}

				}

				ass = null;
                AppDomain.Unload(domain);
				domain = null;
				domaninSet = null;
			}
			catch (Exception)
			{
				System.Windows.Forms.MessageBox.Show("Error happened in Loading OBLAVIK.MathFunctions.dll! Mailbox example and self-written funcions will not work.\r\nIf you are using Vista, please disable the UAC or install OBLAVIK other than C:\\Programe Files.", "OBLAVIK", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}


			//Merge the methods of System.Math
			try
			{
				Assembly mathdll = System.Reflection.Assembly.GetAssembly(typeof(System.Math));
				if (mathdll != null)
				{

					System.Reflection.Module[] singleFileModules = mathdll.GetModules();
					Type[] types = singleFileModules[0].GetTypes();

					foreach (Type type in types)
					{
						//Get some built-in functions First
						if (type.Name == "Math")
						{
							MethodInfo[] meths = type.GetMethods();
							foreach (MethodInfo meth in meths)
							{
								string funcName = meth.Name.ToLower() + meth.GetParameters().Length;

								// Keys already taken by the DLL win, so System.Math only fills
								// names the DLL lacks. Methods returning double are accepted here
								// as well.
								if (meth.IsStatic && !MathMethods.ContainsKey(funcName))
								{
									if (meth.ReturnType.Name == "Int32" || meth.ReturnType.Name == "Double")
									{
										MathMethods.Add(funcName, meth);
									}
								}
							}

						}
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, "OBLAVIK", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens the file read-only and requests its full length in one Read call into a buffer
		/// sized from the stream length.
		/// </summary>
		public static byte[] loadFile(string filename)
		{
			
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
			byte[] buffer = new byte[(int)fs.Length];
			fs.Read(buffer, 0, buffer.Length);
			fs.Close();
			fs = null;

			return buffer;
		}

        /// <summary>
        /// Joins values with commas and trims the trailing one. Example: [1,2,3] gives "1,2,3", and
        /// an empty list gives an empty string.
        /// </summary>
        public static string ListIntsToString(List<int> listOfInts)
        {
            string output = "";
            foreach (int value in listOfInts)
            {
                output = output + value.ToString() + ",";
            }

            return output.TrimEnd(new char[] { ','});
        }
	}

}
