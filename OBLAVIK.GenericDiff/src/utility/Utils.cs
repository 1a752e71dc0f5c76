/*
 * Static helpers: column-wise statistics over lists of double vectors, vector formatting,
 * identifier splitting, ODBC access, and a worklist that grows a list of impossible pair-ups. The
 * four statistics functions take their column count from the first vector (or from the means),
 * skip NaN entries, and return null for an empty list. computeStdDev needs the means that
 * computeMean produces. deriveAllImpossiblePairups repeatedly disconnects the edges of rejected
 * pair-up nodes and appends nodes that become fully disconnected or pruned, until a pass adds
 * nothing new.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Text;
using OBLAVIK.GenericDiff.diff;
using OBLAVIK.GenericDiff.graph;

namespace OBLAVIK.GenericDiff.utility
{
    public class Utils
    {
        /// <summary>
        /// Per-column sum with NaN skipped, e.g. [1, NaN] and [2, 3] give [3, 3]; a later vector
        /// longer than the first throws IndexOutOfRangeException.
        /// </summary>
        public static double[] computeSum(List<double[]> distanceVectors)
        {
            if (distanceVectors.Count == 0)
            {
                return null;
            }
            double[] maxes = new double[distanceVectors[0].Length];
            for (int i = 0; i < distanceVectors.Count; i ++) {
                double[] fromNodeDistancesAllMetrics = distanceVectors[i];
                for (int j = 0; j < fromNodeDistancesAllMetrics.Length; j++)
                {
                    if (!Double.IsNaN(fromNodeDistancesAllMetrics[j]))
                    {
                        maxes[j] = maxes[j] + fromNodeDistancesAllMetrics[j];
                    }
                }
            }

            return maxes;
        }

        /// <summary>
        /// Each column starts at 0, so the result is never negative: [-1, NaN] and [2, -5] give [2,
        /// 0], and an all-NaN column gives 0.
        /// </summary>
        public static double[] computeMax(List<double[]> distanceVectors)
        {
            if (distanceVectors.Count == 0)
            {
                return null;
            }
            double[] maxes = new double[distanceVectors[0].Length];
            for (int i = 0; i < distanceVectors.Count; i ++) {
                double[] fromNodeDistancesAllMetrics = distanceVectors[i];
                for (int j = 0; j < fromNodeDistancesAllMetrics.Length; j++)
                {
                    if (!Double.IsNaN(fromNodeDistancesAllMetrics[j]) && fromNodeDistancesAllMetrics[j] > maxes[j])
                    {
                        maxes[j] = fromNodeDistancesAllMetrics[j];
                    }
                }
            }

            return maxes;
        }

        /// <summary>
        /// Population standard deviation over the non-NaN values, dividing by their count rather
        /// than count minus one: values 1 and 3 with mean 2 give sqrt((1 + 1) / 2) = 1.
        /// </summary>
        public static double[] computeStdDev(List<double[]> distanceVectors, double[] means)
        {
            if (distanceVectors.Count == 0 || means == null) 
            {
                return null;
            }

            double[] stds = new double[means.Length];

            int[] numberOfNaNSs = new int[means.Length];
            for (int i = 0; i < distanceVectors.Count; i ++) {
                double[] fromNodeDistancesAllMetrics = distanceVectors[i];
                for (int j = 0; j < fromNodeDistancesAllMetrics.Length; j++)
                {
                    if (!Double.IsNaN(fromNodeDistancesAllMetrics[j]))
                    {
                        stds[j] = stds[j] + (fromNodeDistancesAllMetrics[j] - means[j]) *
                         (fromNodeDistancesAllMetrics[j] - means[j]);
                    }
                    else
                    {
                        numberOfNaNSs[j] ++;
                    }
                }
            }
            for (int j = 0; j < stds.Length; j ++) {
                // n is the number of non nan values
                int n = distanceVectors.Count - numberOfNaNSs[j];
                // If every value in a column is NaN, n is 0 and 0.0 / 0 makes that column NaN.
                stds[j] = Math.Sqrt(stds[j] / n);
            }
            return stds;
        }

        /// <summary>
        /// Per-column mean of the non-NaN values, e.g. [1, NaN] and [3, 4] give [2, 4].
        /// </summary>
        public static double[] computeMean(List<double[]> distanceVectors)
        {
            if (distanceVectors.Count == 0)
            {
                return null;
            }
            double[] means = new double[distanceVectors[0].Length];

            int[] numberOfNaNSs = new int[means.Length];
            for (int i = 0; i < distanceVectors.Count; i ++) {
                double[] fromNodeDistancesAllMetrics = distanceVectors[i];
                for (int j = 0; j < fromNodeDistancesAllMetrics.Length; j++)
                {
                    if (!Double.IsNaN(fromNodeDistancesAllMetrics[j]))
                    {
                        means[j] += fromNodeDistancesAllMetrics[j];
                    }
                    else
                    {
                        numberOfNaNSs[j] ++;
                    }
                }
            }
            for (int j = 0; j < means.Length; j ++) {
                // n is the number of non nan values
                int n = distanceVectors.Count - numberOfNaNSs[j];
                // A column that is NaN in every vector becomes 0.0 / 0, which is NaN.
                means[j] /= n;
            }
            return means;
        }

        /// <summary>
        /// Arrays of up to 10 entries print every value; longer arrays print only nonzero entries
        /// as index:value. NaN prints as -1, so [0, NaN, 2] gives "[0, -1, 2]".
        /// </summary>
        public static string doubleArrayToString(double[] data)
        {
            if (data == null)
            {
                return "null";
            }
            string str = "[";
            if (data.Length > 10)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    // NaN is not equal to 0, so NaN entries of a long array are printed, as
                    // index:-1.
                    if (data[i] != 0) 
                    {
                        str += i + ":" + (Double.IsNaN(data[i]) ? (-1) : data[i]) + ", ";
                    }
                }
            }
            else
            {
                for (int i = 0; i < data.Length; i++)
                {
                    str += (Double.IsNaN(data[i]) ? (-1) : data[i]) + ", ";
                }
            }
            // Removes the trailing ", "; an empty array, or a long all-zero array, leaves just "["
            // and ends as "[]".
            if (str.Length > 1) 
            {
                str = str.Substring(0, str.LastIndexOf(','));
            }
            str += "]";
            return str;
        }

        /// <summary>
        /// Character classes for the case split; -1 marks anything else, such as digits, which
        /// therefore form their own words.
        /// </summary>
        private const int UPPERCASE_LETTER = 1;
        private const int LOWERCASE_LETTER = 2;

        /// <summary>
        /// Adds words to the collection: the text before '(' is split on '_' and '.', each piece at
        /// changes of letter case, and the comma-separated parameters inside the parentheses are
        /// added as they are. Example: "getXMLFile(int,String)" adds get, XML, File, int, String.
        /// </summary>
        public static void splitName(String name, ICollection<String> words) {
            // Only the first two parts are used, so any text after a second '(' is ignored.
            String[] tokens = name.Split(new Char[]{ '(' });
            String textPart = tokens[0];
            foreach (String word in textPart.Split(new Char[] { '_', '.' })) {
                // Consecutive delimiters produce empty pieces, which are skipped.
                if (!word.Equals("")) {
                    int startIndex = 0;

                    int characterType = -1;
                    if (Char.IsUpper(word[0])) 
                    {
                        characterType = UPPERCASE_LETTER;
                    }
                    else if (Char.IsLower(word[0]))
                    {
                        characterType = LOWERCASE_LETTER;
                    }

                    // True while the current run has only one character, which lets a single
                    // capital open a lowercase word such as "Source".
                    bool tokenIsAllUpper = true;

                    for (int i = 1; i < word.Length; i++)
                    {
                        int nextCharacterType = -1;
                        if (Char.IsUpper(word[i]))
                        {
                            nextCharacterType = UPPERCASE_LETTER;
                        }
                        else if (Char.IsLower(word[i]))
                        {
                            nextCharacterType = LOWERCASE_LETTER;
                        }

                        // different types should be split, e.g. abcD, should be split to abc and D
                        if (characterType != nextCharacterType)
                        {
                            // We make an exception for shortened names.
                            // ie. ISourceDetectionAlgorithm is broken down into "I", "Source", "Detection",
                            // "Algorithm" instead of "I", "Source", "Detectio", "Nalgorithm"
                            if (characterType == UPPERCASE_LETTER
                                && nextCharacterType == LOWERCASE_LETTER
                                && tokenIsAllUpper == true)
                            {
                                // Treat the following characters as part of the same word
                                characterType = nextCharacterType;
                                //startIndex stays the same, so we don't add words yet.

                                tokenIsAllUpper = false;
                            }
                            else
                            {
                                // include those char critical to the last chacterType 
                                // and break here. Because ISourceDetection is broken down into "I", "Source", not "Isource".
                                if (characterType == UPPERCASE_LETTER
                                    && nextCharacterType == LOWERCASE_LETTER)
                                {
                                    // e.g. word = ABCd, i = 3: adds "AB", the next word starts at 'C'
                                    words.Add(word.Substring(startIndex, i - 1 - startIndex));
                                    startIndex = i - 1;
                                }
                                else
                                {
                                    // e.g. word = abCD, i = 2: adds "ab", the next word starts at 'C'
                                    words.Add(word.Substring(startIndex, i - startIndex));
                                    startIndex = i;
                                }

                                // A new run starts here with one character.
                                characterType = nextCharacterType;
                                tokenIsAllUpper = true;
                            }
                        }
                        else 
                        {
                            // same type, e.g. word = ABCD: keep going
                            tokenIsAllUpper = false;
                        }
                    }

                    // Finally, we also want to add someEnd to the token-stream. 
                    // This is the part after the last delimiter
                    words.Add(word.Substring(startIndex));
                }
            }

            // signature
            if (tokens.Length > 1) 
            {
                // Drops the final character, the ')' of a well-formed signature; a name ending in
                // '(' makes this length -1 and throws ArgumentOutOfRangeException.
                String strParameter = tokens[1].Substring(0, tokens[1].Length - 1);
                foreach (String word in strParameter.Split(','))
                {
                    // Parameters are not trimmed, so "int, String" adds " String" with its leading
                    // space.
                    if (!word.Equals(""))
                    {
                        words.Add(word);
                    }
                }
            }
        }

        /// <summary>
        /// The connection must already be open; the caller owns the returned reader and must close
        /// it.
        /// </summary>
        public static OdbcDataReader executeQuery(OdbcConnection connection, String sql)
        {
            OdbcCommand command = connection.CreateCommand();
            command.CommandText = sql;
            return command.ExecuteReader();
        }

        /// <summary>
        /// Returns an unopened connection to the named ODBC data source; the caller opens and
        /// disposes it.
        /// </summary>
        public static OdbcConnection getMySQLDataConnection(String datasourceName)
        {
            OdbcConnection connection = new OdbcConnection(string.Format("Dsn={0};uid=root;pwd=YOUR_PASSWORD", datasourceName));

            return connection;
        }

        /// <summary>
        /// Same as getMySQLDataConnection but with a different user in the connection string.
        /// </summary>
        public static OdbcConnection getMyPostgreSQLDataConnection(String datasourceName)
        {
            OdbcConnection connection = new OdbcConnection(string.Format("Dsn={0};uid=demo;pwd=YOUR_PASSWORD", datasourceName));

            return connection;
        }

        // create the database for storing all calculated metrics.
        public static void createResultDB(OdbcConnection connection, String databaseName)
        {
            // Database names cannot be passed as parameters, so the name is reduced to letters,
            // digits and underscores before being formatted into the SQL.
            String safeName = toSafeIdentifier(databaseName);
            // Dropping first discards any existing database of that name and all its data, so the
            // result database always starts empty.
            executeNonQuery(connection, string.Format("DROP DATABASE IF EXISTS {0}", safeName));
            executeNonQuery(connection, string.Format("CREATE DATABASE {0}", safeName));
        }

        // keeps only letters, digits and underscores of a database name
        private static String toSafeIdentifier(String name)
        {
            if (name == null)
            {
                return "";
            }
            StringBuilder builder = new StringBuilder();
            foreach (Char ch in name)
            {
                // Char.IsLetterOrDigit accepts any Unicode letter or digit, not only ASCII ones.
                if (Char.IsLetterOrDigit(ch) || ch == '_')
                {
                    builder.Append(ch);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// The command is disposed after it runs; the connection must already be open.
        /// </summary>
        public static void executeNonQuery(OdbcConnection connection, String sql)
        {
            using (OdbcCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Treats impossiblePairups as a worklist, extends it in place and returns it. Each
        /// candidate whose enclosing pair-up node has a first reject count of 0 may be pruned in
        /// the knowledge base, and its node's edges are marked disconnected. When the cursor
        /// reaches the end of the list, the affected nodes are checked, and qualifying ones are
        /// appended, which keeps the loop running.
        /// </summary>
        public static List<PairUpCandidate> deriveAllImpossiblePairups(List<PairUpCandidate> impossiblePairups, DictionaryJ<GraphElement, int[]> rejectStatus, PruneSettings pruneSettings)
        {
            // A cursor instead of foreach, because the list grows while it is read.
            int index = 0;

            HashSet<PairUpGraphNode> disconnectedPairUpGraphNodes = new HashSet<PairUpGraphNode>();
            while (index < impossiblePairups.Count)
            {
                PairUpCandidate candidate = impossiblePairups[index];
                index ++;

                // Candidates without an enclosing pair-up element are only counted toward the
                // end-of-pass check.
                if (candidate.enclosingPairupElement != null)
                {
                    // A missing entry or a nonzero first count means the node is not rejected yet,
                    // so its edges are left alone.
                    int[] counter = rejectStatus.get(candidate.enclosingPairupElement);
                    if (counter != null && counter[0] == 0)
                    {
                        // Epsilon pair-ups are never written to the prune store, and a null
                        // pruneSettings turns pruning off entirely.
                        if (pruneSettings != null && !candidate.isPairUpWithEpsilon()) 
                        {
                            if (!PruneConfiguration.isNodePruned(pruneSettings.kbName, pruneSettings.pairupGraphName, candidate.enclosingPairupElement.getid().ToString())) {
                                PruneConfiguration.pruneNode(pruneSettings.kbName, pruneSettings.pairupGraphName, candidate.enclosingPairupElement.getid().ToString());
                            }
                        }
                        // The cast throws InvalidCastException if the enclosing element is not a
                        // PairUpGraphNode; the set keeps each affected node once per pass.
                        disconnectedPairUpGraphNodes.addAll(((PairUpGraphNode) (object) candidate.enclosingPairupElement).markEdgesAsDisconnected(rejectStatus));
                    }
                }
                // True after every queued candidate has been processed, so this block runs once
                // per pass over the newly added tail.
                if (index == impossiblePairups.Count) 
                {
                    foreach (PairUpGraphNode pairUpNode in disconnectedPairUpGraphNodes)
                    {
                    
                        bool shouldBePruned = false;
                        // A prune check runs only for non-epsilon nodes that still have some
                        // unmarked edge; fully disconnected nodes qualify without it.
                        if (pruneSettings != null && !pairUpNode.candidate.isPairUpWithEpsilon())
                        {
                            if (!pairUpNode.isAllForwardEdgesMarked() || !pairUpNode.isAllBackwardEdgesMarked()) 
                            {
                                // A node already recorded as pruned counts as pruned without
                                // checking the configurations again.
                                if (!PruneConfiguration.isNodePruned(pruneSettings.kbName, pruneSettings.pairupGraphName, pairUpNode.getid().ToString()))
                                {
                                    // The first configuration that matches decides; later ones are
                                    // not consulted.
                                    foreach (PruneConfiguration pruneConfiguration in pruneSettings.pruneConfigurations) 
                                    {
                                        // set flag to true; if one of the prune configuration is matched.
                                        shouldBePruned = pruneConfiguration.check(pruneSettings.kbName, new string[]{ pruneSettings.pairupGraphName, pruneSettings.leftGraphName, pruneSettings.rightGraphName }, pairUpNode.getElementType().ToString(), pairUpNode.getid().ToString());
                                        if (shouldBePruned) 
                                        {
                                            break;
                                        }
                                    }
                                }
                                else 
                                {
                                    shouldBePruned = true;
                                }
                            }
                            
                        }

                        if (!pairUpNode.candidate.isPairUpWithEpsilon()) 
                        {
                            if (shouldBePruned || (pairUpNode.isAllForwardEdgesMarked() && pairUpNode.isAllBackwardEdgesMarked()))
                            {
                                int[] counter = rejectStatus.get(pairUpNode);
                                // The node is appended only if its first reject count is 0 and its
                                // candidate is not already in the list, which stops the same
                                // candidate being queued twice.
                                if (!impossiblePairups.Contains(pairUpNode.candidate) && counter != null && counter[0] == 0)
                                {
                                    impossiblePairups.Add(pairUpNode.candidate);
                                }
                            }
                        }
                    }
                    // Emptied so the next pass sees only the nodes disconnected by the candidates
                    // added in this pass.
                    disconnectedPairUpGraphNodes.Clear();
                }
            }

            // The same list instance that was passed in, now holding the original candidates
            // followed by every one derived from them.
            return impossiblePairups;
        }
    }
}
