/*
 * Builds the source text of formal models as strings, in a CSP-style modelling language with
 * #define, var, process equations and #assert lines. Each public method fills a fresh
 * StringBuilder, writing its integer arguments into #define or var lines unchecked. Several models
 * also get an expected final state worked out in C# (a sieve, a factorial, a remainder-based
 * divisor) and written as a goal for a reachability assertion. The linked-list model instead pairs
 * a concurrent implementation with an atomic set specification and asserts refinement. No state is
 * shared between calls, so the methods can be called in any order.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace OBLAVIK.CSP.Ultility.Examples
{
    public partial class ExamplesForBDD
    {
        /// <summary>
        /// Builds a model of a concurrent sorted linked-list set: N processes, a list sized by
        /// nodes (written as M) and operationNumber operations per process (written as Q). Keys are
        /// fixed in the text: MIN 0 and MAX 3 bound the list, and clients only use keys MIN1..MAX1,
        /// that is 1 and 2.
        /// </summary>
        public static string LinkedList( int N,int nodes, int  operationNumber)
        {
            

            System.Text.StringBuilder lbuilder = new System.Text.StringBuilder();
            lbuilder.AppendLine("#import \"OBLAVIK.Lib.EntryList\";");
            lbuilder.AppendLine("#import \"OBLAVIK.Lib.Set\";");
            lbuilder.AppendLine(" ");

            lbuilder.AppendLine("//smalledst key for HEAD");
            lbuilder.AppendLine("#define MIN 0;");
            lbuilder.AppendLine("#define MIN1 1;");

            lbuilder.AppendLine("");


            lbuilder.AppendLine("//largest key for TAIL");
            lbuilder.AppendLine("#define MAX 3; ");
            lbuilder.AppendLine("#define MAX1 2;");

            lbuilder.AppendLine("");

            lbuilder.AppendLine("//number of processes");
            // The same N sets both the interleaving range 0..N-1 below and the first dimension of
            // every per-process local array, so the two always agree.
            lbuilder.AppendLine("#define N " + N + "; ");

            lbuilder.AppendLine("");

            lbuilder.AppendLine("//number of nodes including Head and Tail");
            lbuilder.AppendLine("#define M " + nodes +";");

            lbuilder.AppendLine("");

            lbuilder.AppendLine("//number of operations for each process");
            lbuilder.AppendLine("#define Q " + operationNumber + ";");


            lbuilder.AppendLine("");

            lbuilder.AppendLine("//operation types");
            lbuilder.AppendLine("enum {ADD, REMOVE, CONTAINS}; ");
            
            lbuilder.AppendLine("");
            
            lbuilder.AppendLine("//the underlying data structure to represent a singly linked list.");
            // Every touch of the list goes through methods of this l object inside tau{...}
            // blocks, so each such call is one atomic, hidden step of the model.
            lbuilder.AppendLine("var<EntryList> l = new EntryList(M, MIN, MAX);     ");

            lbuilder.AppendLine("");

            lbuilder.AppendLine("//array of local variables which are used in the operations, ");
            lbuilder.AppendLine("//as there may be N processes calling one operation concurrently, there could be PROCESS_SIZE * OPERATION_SIZE local variables");
            lbuilder.AppendLine("//For example, for add operation, the local variable curr of process j is c[j][0]");
            lbuilder.AppendLine("//Note: variable[i][0] is local variable for ADD operation;");
            lbuilder.AppendLine("//      variable[i][1] is local variable for REMOVE operation;");
            lbuilder.AppendLine("//      variable[i][2] is local variable for CONTAINS operation;");
            // The second index is the operation code from the enum above (ADD, REMOVE, CONTAINS in
            // that order). This lets Loc and l46 index with their o argument directly, while Add5,
            // Rm22 and Ct38 use the fixed indices 0, 1 and 2.
            lbuilder.AppendLine("var c[N][3];           // N * 3");
            lbuilder.AppendLine("var pred[N][3];        // N * 3");
            lbuilder.AppendLine("var k[N][3];          // N * 3");


            lbuilder.AppendLine("");

            lbuilder.AppendLine("var entry[N];          // N * 1, for Add operation");
            lbuilder.AppendLine("var r[N];              // N * 1, for Remove operation");
            lbuilder.AppendLine("");



            lbuilder.AppendLine("//var mp[N][2];");
            // Only two columns are needed: the validation flag is used by ADD (column 0) and
            // REMOVE (column 1), and CONTAINS never validates.
            lbuilder.AppendLine("var val[N][2];");


            lbuilder.AppendLine("");

            lbuilder.AppendLine("");


            lbuilder.AppendLine("//algorithm implementation");
            lbuilder.AppendLine("//Note: in the implementaion, the garbage collection makes use of reference counting alg. Every assignment which involves the reference");
            lbuilder.AppendLine("//      counter modification of the element in the linked list is encapsulated as a method call of Class EntryList in C# library. ");
            lbuilder.AppendLine("//      So all gc details are a black box for this model. ");

            lbuilder.AppendLine("");



            // The implementation interleaves N copies of Pro, each starting with operation count
            // 0. Pro picks one of the three operations by external choice and then continues with
            // j+1 until Q operations are done.
            lbuilder.AppendLine("Syst = (|||i:{0..N-1}@(Pro(i, 0)));");
            lbuilder.AppendLine("         ");
            lbuilder.AppendLine("Pro(i, j) = ifa(j < Q){(Add(i)[] Remove(i)[]Contains(i));Pro(i, j+1)};");
            lbuilder.AppendLine("");
            // Each operation first offers an invocation event such as add.i.x for every key x in
            // 1..2, then enters the shared traversal Loc with its operation code.
            lbuilder.AppendLine("Add(i) =  []x:{MIN1..MAX1}@(add.i.x -> Loc(x,i,ADD));");
            lbuilder.AppendLine("");
            lbuilder.AppendLine("Remove(i) = []x:{MIN1..MAX1}@(rm.i.x -> Loc(x,i,REMOVE));");
            lbuilder.AppendLine("");
            lbuilder.AppendLine("Contains(i) = []x:{MIN1..MAX1}@(ct.i.x -> Loc(x,i,CONTAINS));");
            lbuilder.AppendLine("");
            // Traversal setup: pred is set to node 0, and c is obtained from l.GetNext with 0 as
            // the node to read from. The old c value is also passed in, as it is in every GetNext
            // call.
            lbuilder.AppendLine("Loc(key, p, o) = tau{pred[p][o]= 0} ->  //line 44: pred = Head");
            lbuilder.AppendLine("                 tau{c[p][o]= l.GetNext(c[p][o], 0)}->  //line: 45curr = Head -> next");
            lbuilder.AppendLine("                 l46(key, p, o);     ");
            lbuilder.AppendLine("\t\t\t\t ");
            // Walk loop: while the key at c is below the target, pred moves to c (with l.Assign
            // called first, before the plain assignment) and c moves to its successor. When the
            // loop ends, the code dispatches on o.
            lbuilder.AppendLine("l46(key, p, o) = if (l.Key(c[p][o])< key) //line 46: while(c-> key < key)");
            lbuilder.AppendLine("                    {");
            lbuilder.AppendLine("                       tau{l.Assign(pred[p][o],c[p][o]);pred[p][o]= c[p][o]; }-> //line 47: pred = curr");
            lbuilder.AppendLine("                       tau{c[p][o]= l.GetNext(c[p][o], c[p][o])}->  //line48: c = curr ->next");
            lbuilder.AppendLine("                       l46(key, p, o)");
            lbuilder.AppendLine("                    }");
            lbuilder.AppendLine("                    else");
            lbuilder.AppendLine("                    {");
            // Dispatch by operation code: ADD goes to Add5, REMOVE to Rm22, and anything else goes
            // to Ct38.
            lbuilder.AppendLine("                      ifa(o ==ADD){Add5(key, p)}");
            lbuilder.AppendLine("                      else  ");
            lbuilder.AppendLine("                      {");
            lbuilder.AppendLine("                      \tifa(o == REMOVE)  {Rm22(key, p)}");
            lbuilder.AppendLine("                      \telse {Ct38(key, p)}");
            lbuilder.AppendLine("                      }");
            lbuilder.AppendLine("                    };");
            
            // Add: k records whether the stopping node already holds the key. If it does, the
            // response event is emitted at once. Its data block calls Reset3 with the current
            // pred, c and entry before zeroing them, so the reset sees the old values.
            lbuilder.AppendLine("Add5(key, p)= ");
            lbuilder.AppendLine("\t\t\t\ttau{k[p][0] = (l.Key(c[p][0]) == key)} -> //line 5: k= (curr -> key == key)");
            lbuilder.AppendLine("                if (k[p][0]== true) //line 6: if (k) return false");
            lbuilder.AppendLine("                {");
            lbuilder.AppendLine("                \tadd.p.key.(l.GetData()){");
            lbuilder.AppendLine("\t\t\t\t\t\t\t\t\t  //reset the local variables");
            lbuilder.AppendLine("\t\t\t\t\t\t\t\t\t  k[p][0]=false;");
            lbuilder.AppendLine("\t\t\t\t\t\t\t\t\t  \t val[p][0] = false;");
            lbuilder.AppendLine("\t\t\t\t\t\t\t\t\t  l.Reset3(pred[p][0], c[p][0], entry[p]);");
            lbuilder.AppendLine("                \t                  pred[p][0] = 0;");
            lbuilder.AppendLine("                \t                  c[p][0] = 0;");
            lbuilder.AppendLine("                \t                  entry[p] = 0;");
            lbuilder.AppendLine("                \t                  } -> Skip");
            lbuilder.AppendLine("                }");
            lbuilder.AppendLine("                else");
            lbuilder.AppendLine("                { ");
            lbuilder.AppendLine("                \t//atomic {");
            lbuilder.AppendLine("                \t//\tl7{entry[p] = l.Create(entry[p],key)} ->  //line 7: entry = new Entry(key)");
            lbuilder.AppendLine("                \t//\tif (entry[p] == 0) {outOfMemory -> Stop} //not in original model, for checking memory leak");
            lbuilder.AppendLine("                \t//\telse {l8{l.SetNext(entry[p], c[p][0])}-> Skip} //line 8: entry -> next = curr}");
            lbuilder.AppendLine("                \t//\tl8{l.SetNext(entry[p], c[p][0])->Skip");
            lbuilder.AppendLine("                \t//}; ");

            
            // The new entry is created with the key and its successor c in one atomic step, so no
            // other process can observe an entry whose next pointer is not yet set.
            lbuilder.AppendLine("                    tau{entry[p] = l.Create(entry[p],key, c[p][0] );} -> //combine l7 and l8");

            // Validation and linking share one atomic block. val is true only if pred still points
            // to c and pred is not marked, and only then is pred's next set to the new entry. If
            // another process changed the list since the walk, nothing is written.
            lbuilder.AppendLine("                    tau{");
            lbuilder.AppendLine("                        //mp[p][0] = !(l.Marked(pred[p][0])); //line 10: mp = !pred -> marked");
            lbuilder.AppendLine("                \t\tval[p][0] = (l.Next(pred[p][0])== c[p][0]) && !(l.Marked(pred[p][0])); // line 11: val = (pred-> next == curr) && mp");
            lbuilder.AppendLine("                \t\tif (val[p][0] == true)// line 13: if (!val) goto restart");
            lbuilder.AppendLine("                \t\t{");
            lbuilder.AppendLine("                \t\t  l.SetNext(pred[p][0], entry[p]) //line 14: pred -> next = entry                \t\t");
            lbuilder.AppendLine("                \t\t}");
            lbuilder.AppendLine("                \t} ->               \t");
            // On failed validation the process restarts the traversal from Loc with the same key.
            // The response event is emitted only after a successful link.
            lbuilder.AppendLine("                \tifa(!val[p][0]) {Loc(key,p,ADD)}");
            lbuilder.AppendLine("                \telse{");
            // The response event carries l.GetData(). The specification emits the same event name
            // with s.GetData(), so refinement compares the list contents at each response with the
            // abstract set.
            lbuilder.AppendLine("                \t\tadd.p.key.(l.GetData()){");
            lbuilder.AppendLine("                \t\tk[p][0]=false;");
            lbuilder.AppendLine("                \t\t val[p][0] = false;");
            lbuilder.AppendLine("                \t \t\t\t\tl.Reset3(pred[p][0], c[p][0], entry[p]);");
            lbuilder.AppendLine("                \t\t\t\t\tpred[p][0] = 0;");
            lbuilder.AppendLine("                \t\t\t\t\tc[p][0] = 0;");
            lbuilder.AppendLine("                \t    \t\t\tentry[p] = 0");
            lbuilder.AppendLine("                \t\t} -> Skip  ");
            lbuilder.AppendLine("                \t}");
                
            lbuilder.AppendLine("                };");
            lbuilder.AppendLine("");
            // Remove: if the key is absent, it responds immediately and resets its locals with
            // Reset3 on pred, c and r. Otherwise it marks c, reads c's successor into r, validates
            // pred as in Add, and unlinks c by pointing pred at r.
            lbuilder.AppendLine("Rm22(key, p)= ");
            lbuilder.AppendLine("                tau{k[p][1] = (l.Key(c[p][1]) == key)} ->  //line 22:  k= (curr -> key == key)");
            lbuilder.AppendLine("                if (!k[p][1])//line 23: if (!k) return false;");
            lbuilder.AppendLine("                {");
            lbuilder.AppendLine("                \trm.p.key.(l.GetData()){");
            lbuilder.AppendLine("                \tk[p][1]=false;");
            lbuilder.AppendLine("                \t              //    k[p][1] = false; ");
            lbuilder.AppendLine("                \t                  val[p][1] = false;");
            lbuilder.AppendLine("                \t                  l.Reset3(pred[p][1],c[p][1], r[p] );");
            lbuilder.AppendLine("                \t                  pred[p][1] = 0; ");
            lbuilder.AppendLine("                \t                  c[p][1] = 0;");
            lbuilder.AppendLine("                \t                  r[p] = 0;");
            lbuilder.AppendLine("                \t              } -> Skip");
            lbuilder.AppendLine("                }");
            lbuilder.AppendLine("                else");
            lbuilder.AppendLine("                {");
            // c is marked before the unlinking step. A concurrent operation whose pred is this
            // node then fails its !Marked check and restarts, instead of linking to a node that is
            // being removed.
            lbuilder.AppendLine("                  tau{l.SetMarked(c[p][1], true)}-> //line 24: curr->marked = true");
            lbuilder.AppendLine("                  tau{r[p] = l.GetNext(r[p], c[p][1])}-> //line 25: r = curr -> next                  ");
            lbuilder.AppendLine("                  tau{");
            lbuilder.AppendLine("                      //  mp[p][1] = !(l.Marked(pred[p][1])); //line 27: mp = !pred -> marked");
            lbuilder.AppendLine("                \t\tval[p][1] = (l.Next(pred[p][1])== c[p][1]) &&!(l.Marked(pred[p][1])); // line 28: val = (pred-> next == curr) && mp");
            lbuilder.AppendLine("                \t\tif (val[p][1]== true) //line 30: if(!val) goto restart");
            lbuilder.AppendLine("                \t\t{");
            lbuilder.AppendLine("                \t\t l.SetNext(pred[p][1], r[p]) // line 31: pred-> next = r");
            lbuilder.AppendLine("                \t\t}");
            lbuilder.AppendLine("                  }->                  ");
            // If validation failed, the removal restarts from Loc. c was already marked before the
            // failed attempt.
            lbuilder.AppendLine("                  ifa (!val[p][1]) {Loc(key, p, REMOVE)}");
            lbuilder.AppendLine("                  else{");
            lbuilder.AppendLine("                  \trm.p.key.(l.GetData()){");
            lbuilder.AppendLine("                \t    k[p][1] = false; ");
            lbuilder.AppendLine("                \t //   mp[p][1] = false;");
            lbuilder.AppendLine("                \t    val[p][1] = false;");
            lbuilder.AppendLine("\t\t\t\t\t\tl.Reset3(pred[p][1],c[p][1], r[p]);");
            lbuilder.AppendLine("                \t\tpred[p][1] = 0; ");
            lbuilder.AppendLine("                \t\tc[p][1] = 0; ");
            lbuilder.AppendLine("                \t\tr[p]= 0;");
            lbuilder.AppendLine("                \t}\t-> Skip  ");
            lbuilder.AppendLine("                 }");
            lbuilder.AppendLine("                };");
            lbuilder.AppendLine("                ");
            
            
            // Contains: both branches emit the same ct response and the same reset. The found flag
            // k does not appear in the event, so only the list data is compared with the
            // specification. Reset2 takes just pred and c, since Contains has no entry or r.
            lbuilder.AppendLine("Ct38(key, p) =  tau{k[p][2] = (l.Key(c[p][2]) == key)} -> //line 38: k= (curr -> key == key)");
            lbuilder.AppendLine("                if (!k[p][2]) //line 39: if (!k) return false");
            lbuilder.AppendLine("                {");
            lbuilder.AppendLine("                \tct.p.key.(l.GetData()){");
            lbuilder.AppendLine("                \t                  k[p][2] = false; ");
            lbuilder.AppendLine("                \t                  l.Reset2(pred[p][2],c[p][2] );");
            lbuilder.AppendLine("                \t                  pred[p][2] = 0; ");
            lbuilder.AppendLine("                \t                  c[p][2] = 0");
            lbuilder.AppendLine("                \t                  } -> Skip");
            lbuilder.AppendLine("                }");
            lbuilder.AppendLine("                else");
            lbuilder.AppendLine("                { ");
            lbuilder.AppendLine("                  ct.p.key.(l.GetData()){");
            lbuilder.AppendLine("               \t                 k[p][2] = false; ");
            lbuilder.AppendLine("                \t             l.Reset2(pred[p][2],c[p][2] );");
            lbuilder.AppendLine("                \t             pred[p][2] = 0; ");
            lbuilder.AppendLine("                \t             c[p][2] = 0");
            lbuilder.AppendLine("                \t            } -> Skip");
            lbuilder.AppendLine("                };");
            lbuilder.AppendLine("");



            lbuilder.AppendLine("//Specification");
            // Specification: one abstract set s. Each operation changes it atomically between its
            // invocation and response events.
            lbuilder.AppendLine("var<Set> s;");
            lbuilder.AppendLine("    ");
            lbuilder.AppendLine("Sys = |||i:{0..N-1}@(P(i, 0));");
            lbuilder.AppendLine("");
            // Unlike Pro, P does not advance the counter itself. Each of A, R and C continues with
            // P(i, j+1) after its response event.
            lbuilder.AppendLine("P(i, j) = ifa(j < Q){( (A(i, j)[] R(i, j)[]C(i, j)))};");
            
            lbuilder.AppendLine("");
            lbuilder.AppendLine("A(i, j) = []x:{MIN1..MAX1}@");
            lbuilder.AppendLine("          ( ");
            // Add in the specification: the invocation event, one atomic s.Add, then a response
            // carrying the set's data. The event names match the implementation's add.i.x and
            // add.p.key.(...) events.
            lbuilder.AppendLine("              add.i.x -> tau{s.Add(x)}-> add.i.x.(s.GetData())-> P(i, j+1) ");
            lbuilder.AppendLine("          );");
            
            lbuilder.AppendLine("");
            lbuilder.AppendLine("R(i, j) = []x:{MIN1..MAX1}@");
            lbuilder.AppendLine("          ( ");
            lbuilder.AppendLine("              rm.i.x -> tau{s.Remove(x)}-> rm.i.x.(s.GetData())-> P(i, j+1) ");
            lbuilder.AppendLine("          );");
            lbuilder.AppendLine("C(i, j) = []x:{MIN1..MAX1}@");
            lbuilder.AppendLine("          ( ");
            // Contains leaves s unchanged and responds with the current data. No membership result
            // is part of the event.
            lbuilder.AppendLine("              ct.i.x -> ct.i.x.(s.GetData())->  P(i, j+1) //{s.Contains(x)}");
            lbuilder.AppendLine("          );");
            
            lbuilder.AppendLine("");
            lbuilder.AppendLine("//linearizibility Testing");
            // Refinement assertion: with tau steps hidden, every trace of Syst must be a trace of
            // Sys. Each implementation operation must therefore look like an atomic set operation
            // between its invocation and response.
            lbuilder.AppendLine("#assert Syst refines Sys;");
            return lbuilder.ToString();
        }



        /// <summary>
        /// Builds a single-process sieve model. SqrtOfN is floor(sqrt(N)), computed in C#; for
        /// example, N=30 gives sqrt about 5.48, so SqrtOfN is 5.
        /// </summary>
        public static string SieveofEratosthenes( int N)
        {
            
            System.Text.StringBuilder lbuilder = new System.Text.StringBuilder();

            lbuilder.AppendLine("//BDD Setting:");
            lbuilder.AppendLine("//Event Parameter [], []");
            lbuilder.AppendLine();

            lbuilder.AppendLine("#define N "+N.ToString()+";");
            int squareN = (int)System.Math.Sqrt(N) ;
            lbuilder.AppendLine("#define SqrtOfN "+squareN.ToString()+";");            
            // The ranges leave room for overshoot. i ends at SqrtOfN+1, which is what stops P. k
            // can pass N by at most j, which is at most SqrtOfN, before Sieve stops.
            lbuilder.AppendLine("var i:{2..SqrtOfN + 1} = 2;");
            lbuilder.AppendLine("var j:{2..SqrtOfN + 1} = 2;");
            lbuilder.AppendLine("var k:{2..N + SqrtOfN + 1} = 2;");
            
            lbuilder.AppendLine();
            lbuilder.AppendLine("//care the numbers from 2 to N");
            lbuilder.AppendLine("//0 means not sieved, also prime");
            lbuilder.AppendLine("//1 means already sieved, not prime");
            // N+1 cells make indices 0..N valid, so sievePrime[k] is addressable for every k up to
            // N. The process only marks cells from 4 upward.
            lbuilder.AppendLine("var sievePrime[N+1];"); 
            lbuilder.AppendLine();
 
 
            
            // Outer loop over i. For example, with N=10 and SqrtOfN=3: i=2 marks 4, 6, 8 and 10;
            // i=3 marks 6 and 9; then i becomes 4, which is above 3, and P stops.
            lbuilder.AppendLine("P()= if(i<=SqrtOfN)");
            lbuilder.AppendLine("\t {");
            lbuilder.AppendLine("\t \t Q()");
            lbuilder.AppendLine("\t }");
            lbuilder.AppendLine("\t else");
            lbuilder.AppendLine("\t {");
            lbuilder.AppendLine("\t \tStop");
            lbuilder.AppendLine("\t };");
            lbuilder.AppendLine("\t ");
            
            lbuilder.AppendLine("Q()=if(sievePrime[i]==0)");
            lbuilder.AppendLine("\t{");
            // j=i is set before k=i+j, so k starts at 2i. The candidate itself stays 0 (prime),
            // and only its proper multiples are crossed out.
            lbuilder.AppendLine("\t\tadd{j=i;k=i+j;}->Sieve()");
            lbuilder.AppendLine("\t}");
            lbuilder.AppendLine("\telse");
            lbuilder.AppendLine("\t{");
            lbuilder.AppendLine("\t\tnext{i=i+1;}->P()");
            lbuilder.AppendLine("\t};");
            lbuilder.AppendLine("\t");
            

            lbuilder.AppendLine("Sieve()=if(k<=N)");
            lbuilder.AppendLine("\t\t{");
            lbuilder.AppendLine("\t\t\tsieve{sievePrime[k]=1;k=k+j;}->Sieve()");
            lbuilder.AppendLine("\t\t}");
            lbuilder.AppendLine("\t\telse");
            lbuilder.AppendLine("\t\t{");
            lbuilder.AppendLine("\t\t\tnext{i=i+1;}->P()\t\t\t\t\t\t");
            lbuilder.AppendLine("\t\t};");

            lbuilder.AppendLine();
            
            // The goal is built in C# from the expected sieve result and is checked by the
            // reachability assertion that follows.
            string goal = creatGoalForSieveofEratosthenes(N);
            lbuilder.AppendLine(goal);
            lbuilder.AppendLine("#assert P() reaches goal;");

            return lbuilder.ToString();
        }
        
        /// <summary>
        /// Runs the same sieve in C# and writes one equality per number from 2 to N, plus the final
        /// i. For N=5 the result is: #define goal
        /// (i==SqrtOfN+1&amp;&amp;sievePrime[2]==0&amp;&amp;sievePrime[3]==0&amp;&amp;sievePrime[4]==1&amp;&amp;sievePrime[5]==0);
        /// For N below 2 only the i condition remains.
        /// </summary>
        private static string creatGoalForSieveofEratosthenes(int N)
        {
            string goal = "#define goal (i==SqrtOfN+1";
            //calculte the primes bewtween 2 ... N
            bool[] primes = new bool[N+1];
            for(int j = 0; j<N+1; j++ )
            {
                primes[j] = true;
            }
            
            // Comparing the int counter with the double square root admits exactly the integers up
            // to floor(sqrt(N)). This matches the SqrtOfN bound used by the model's loop.
            for(int multiple = 2; multiple <= System.Math.Sqrt(N) ; multiple++)
            {
                if(primes[multiple]) //Crossing
                {
                    // Crossing starts at twice the multiple, like the model's k=2i. The expected
                    // marks and the model's writes are therefore the same set of cells.
                    for(int j=multiple*2; j<N+1; j+=multiple)    
                    {
                        primes[j] = false;
                    }                    
                }    
            }
            // Indices 0 and 1 are left out of the goal, since the model never reads or writes
            // them.
            for(int j = 2; j<N+1; j++ )
            {
                if(primes[j])
                {
                    goal+="&&sievePrime["+j.ToString()+"]==0";
                }
                else
                {
                    goal+="&&sievePrime["+j.ToString()+"]==1";
                }
            }
            
            goal+=");";
            return goal;
        }
        
        
        
        /// <summary>
        /// Builds a model that multiplies factorial by i for i = 1..N. The goal requires i==N+1 and
        /// factorial equal to N! computed in C#; for example, N=4 gives 24.
        /// </summary>
        public static string Factorial( int N)
        {
            
            System.Text.StringBuilder lbuilder = new System.Text.StringBuilder();
            
            lbuilder.AppendLine("#define N "+N.ToString()+";");
            lbuilder.AppendLine("var factorial=1;");
            lbuilder.AppendLine("var i=1;"); 
 
 
            
            lbuilder.AppendLine("P()=if(i<=N) { mul{ factorial=factorial*i; i=i+1;}->P() } else { Stop };");
            lbuilder.AppendLine("#define goal (i==N+1 && factorial=="+factorial(N)+");");
            lbuilder.AppendLine("#assert P() reaches goal;");

            return lbuilder.ToString();
        }
        /// <summary>
        /// Computes N! with int arithmetic and returns it as text for the goal. For N=0 the loop
        /// does not run and the result is "1".
        /// </summary>
        private static string factorial(int N)
        {
            int result = 1;
            for(int i = 1;i<=N;i++)
                result *= i;
            return result.ToString();
        }
        
        /// <summary>
        /// Builds a subtraction-based divisor model. P subtracts n from m while m&gt;n. Q stores m
        /// in result and stops when m==n, otherwise it subtracts m from n. Trace for 12 and 8: m
        /// becomes 4, then n becomes 4, then result is 4. Two assertions are written: that stop
        /// always eventually occurs, and that result reaches the value from BiggestDivisor1.
        /// </summary>
        public static string BiggestDivisor( int M, int N)
        {
            
            System.Text.StringBuilder lbuilder = new System.Text.StringBuilder();
            
            lbuilder.AppendLine("var m = "+M.ToString()+";");
            lbuilder.AppendLine("var n = "+N.ToString()+";");
            lbuilder.AppendLine("var result = 0;");            
            
            lbuilder.AppendLine("P()=if(m>n) { sub{m=m-n;}->P() } else { Q() };");
            lbuilder.AppendLine("Q()=if(m==n) { stop{result=m;}->Stop } else { sub{n=n-m;}->P() };");
            lbuilder.AppendLine("#assert P() |= []<> stop;");
            lbuilder.AppendLine("#define goal (result=="+BiggestDivisor1(M, N).ToString()+");");
            lbuilder.AppendLine("#assert P() reaches goal;");

            return lbuilder.ToString();
        }
        /// <summary>
        /// Remainder-based version used for the expected result. A zero argument returns the other
        /// argument, and equal arguments return M. Trace for (12, 8): (4, 8), then (4, 0), which
        /// returns 4.
        /// </summary>
        public static int BiggestDivisor1( int M, int N)
        {
            if(M == 0)
                return N;
            else if(N == 0)
                return M;
            else if(M>N)
                return BiggestDivisor1(M%N, N);
            else if(N>M)            
            return BiggestDivisor1(M, N%M);
            else
            return M;
        }  

           
    }
}
