// Stand-in for the external LINK program that NPAT (NPAT/src/OblavikUtils.cs) starts for every
// mc(...) and mmc(...) call. It accepts the CSP model language of OBLAVIK.ModelChecking (the
// console's checker): it reads the model from standard input up to the line "E_O_M", builds it with
// 013's Specification and checks the model's first assertion.
// Exit codes: 1 the model does not parse, 2 it has no assertion, 3 out of memory, 4 the check
// failed; otherwise it prints 1 when the assertion is valid and 0 when it is not.
using System;
using System.Text;
using OBLAVIK.ModelChecking.ModelChecking;

namespace LINK
{
    class Program
    {
        static int Main(string[] args)
        {
            try
            {
                StringBuilder model = new StringBuilder();
                string line;
                // NPAT keeps standard input open, so the model ends at the marker line, not at the
                // end of the stream.
                while ((line = Console.In.ReadLine()) != null && line != "E_O_M")
                {
                    model.AppendLine(line);
                }

                Specification spec;
                try
                {
                    spec = new Specification(model.ToString(), "");
                }
                catch (OutOfMemoryException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                    return 1;
                }

                if (spec.Assertions == null || spec.Assertions.Count == 0)
                {
                    return 2;
                }

                spec.AssignDataManager(DataManagerType.RecursiveUnifiedMap);
                AssertionBase assertion = spec.AssertionDatabase[spec.Assertions[0]];
                assertion.Initialize(null, spec, FairnessType.NO_FAIRNESS);
                assertion.RunVerification();
                Console.Out.WriteLine(assertion.VerificationResult ? "1" : "0");
                return 0;
            }
            catch (OutOfMemoryException)
            {
                return 3;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 4;
            }
        }
    }
}
