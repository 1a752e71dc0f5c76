/*
 * Loads SQL-template pruning configurations from a text file and runs them over a shared ODBC
 * connection to walk and mark a knowledge-base graph. parse opens the static connection when it is
 * absent or closed, and every other member reaches the database through that connection. Each
 * configuration holds a query for the starting edges, a query that expands from a node, and
 * per-type predicate queries. The static prune helpers write increasing stamp values into the
 * pruned columns, and the isPruned queries read them back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.GenericDiff.utility;
using System.Data.Odbc;
using System.Data;

namespace OBLAVIK.GenericDiff.diff
{
    public class PruneConfiguration
    {
        /// <summary>
        /// One list instance is returned by nextEdges whenever no query can run, so every caller
        /// that gets it holds the same object.
        /// </summary>
        private static readonly List<KBEdge> EMPTY_EDGES = new List<KBEdge>();

        /// <summary>
        /// A null file yields an empty list without touching the connection; otherwise the
        /// connection is opened only when missing or closed, so repeated calls reuse it.
        /// </summary>
        public static List<PruneConfiguration> parse(System.IO.FileInfo configurationFile)
        {
            List<PruneConfiguration> configurations = new List<PruneConfiguration>();
            if (configurationFile != null)
            {
                if (connection == null || connection.State.Equals(System.Data.ConnectionState.Closed))
                {
                    connection = Utils.getMySQLDataConnection("MySQL GenericDiff KB");
                    connection.Open();
                }

                System.IO.StreamReader sr = configurationFile.OpenText();
                String content = sr.ReadToEnd();
                sr.Close();
                // Example block "Q1 -------- Q2 -------- A|B;P" gives initial query Q1, next query
                // Q2 and predicates A→P and B→P; RemoveEmptyEntries drops empty text between
                // back-to-back block separators.
                foreach (String configText in content.Split(new String[] { "-$-$-$-$-" },StringSplitOptions.RemoveEmptyEntries))
                {
                    // Whitespace-only blocks, such as a trailing newline after the last separator,
                    // are skipped rather than parsed.
                    if (configText.Trim().Length == 0)
                        continue;
                    // None keeps an empty next-edge section at index 1, which nextEdges treats as
                    // "no expansion"; each block needs at least one separator or index 1 does not
                    // exist.
                    String[] splitQueries = configText.Split(new String[] { "--------" },StringSplitOptions.None);
                    String queryInitialEdge = splitQueries[0].Trim();
                    String queryNextEdge = splitQueries[1].Trim();
                    DictionaryJ<String, String> predicates = new DictionaryJ<string, string>();
                    for (int i = 2; i < splitQueries.Length; i++)
                    {
                        String type = splitQueries[i].Trim();
                        // Each predicate section must contain a ';' so that parts[1] exists; only
                        // the first two non-empty pieces are used, so text after a second ';' is
                        // dropped.
                        String[] parts = type.Split(new String[] { ";" },StringSplitOptions.RemoveEmptyEntries);

                        String types = parts[0].Trim();
                        String[] splitTypes = types.Split(new String[] { "|" },StringSplitOptions.RemoveEmptyEntries);
                        String predicate = parts[1].Trim();
                        foreach (String typeSplit in splitTypes)
                        {
                            predicates.put(typeSplit.Trim(), predicate);
                        }
                    }
                    configurations.Add(new PruneConfiguration(queryInitialEdge, queryNextEdge, predicates));
                }
            }
            return configurations;
        }


        /// <summary>
        /// Set only by parse; the static prune helpers return early while it is still null.
        /// </summary>
        private static OdbcConnection connection;

        /// <summary>
        /// Format template: {0} is kbName and {1} onward are the graph names in order.
        /// </summary>
        private String queryInitialEdges;
        /// <summary>
        /// Format template: {0} is kbName, {1} the node id and {2} onward the graph names.
        /// </summary>
        private String queryNextEdges;
        /// <summary>
        /// Maps a type name to a predicate template laid out like the next-edge one, with the id in
        /// {1}.
        /// </summary>
        private DictionaryJ<String, String> predicates;

        private PruneConfiguration(String queryInitialEdges, String queryNextEdges, DictionaryJ<String, String> predicates)
        {
            this.queryInitialEdges = queryInitialEdges;
            this.queryNextEdges = queryNextEdges;
            this.predicates = predicates;
        }

        /// <summary>
        /// Each result row must supply six string columns in order: two for the first node, two for
        /// the second node, then two for the edge.
        /// </summary>
        public List<KBEdge> initialEdges(String kbName, String[] graphNames)
        {
            List<KBEdge> initEdges = new List<KBEdge>();

            List<String> queryParts = new List<string>();
            queryParts.Add(kbName);
            queryParts.AddRange(graphNames);
            // Example: kbName "kb" and graphNames ["L","R"] fill {0}=kb, {1}=L, {2}=R; a
            // placeholder beyond the array makes String.Format throw FormatException.
            String query = String.Format(queryInitialEdges, queryParts.ToArray());
            using (OdbcDataReader reader = Utils.executeQuery(connection, query))
            {
                while (reader.Read())
                {
                    KBNode node1 = new KBNode(reader.GetString(0), reader.GetString(1));
                    KBNode node2 = new KBNode(reader.GetString(2), reader.GetString(3));
                    KBEdge edge = new KBEdge(reader.GetString(4), reader.GetString(5), node1, node2);

                    initEdges.Add(edge);
                }
            }
            return initEdges;

        }

        public IEnumerable<KBEdge> nextEdges(String kbName, String[] graphNames, KBNode node)
        {
            // An empty id or a missing or empty next-edge template skips the database call
            // entirely.
            if (queryNextEdges == null || queryNextEdges.Equals("") || node.id.Equals(""))
                return EMPTY_EDGES;

            List<KBEdge> nextEdges = new List<KBEdge>();

            List<String> queryParts = new List<string>();
            queryParts.Add(kbName);
            queryParts.Add(node.id);
            queryParts.AddRange(graphNames);
            // Example: kb "kb", node id "42" and graphs ["L","R"] give {0}=kb, {1}=42, {2}=L,
            // {3}=R.
            String query = String.Format(queryNextEdges, queryParts.ToArray());
            using (OdbcDataReader reader = Utils.executeQuery(connection, query))
            {
                while (reader.Read())
                {
                    KBNode nodeJ = new KBNode(reader.GetString(0), reader.GetString(1));
                    KBNode nodeV = new KBNode(reader.GetString(2), reader.GetString(3));
                    KBEdge edgeK = new KBEdge(reader.GetString(4), reader.GetString(5), nodeJ, nodeV);
                    nextEdges.Add(edgeK);
                }
            }
            return nextEdges;
        }

        /// <summary>
        /// Returns false when no predicate is registered for the type or the query returns no rows;
        /// otherwise the first column of the first row decides.
        /// </summary>
        public bool check(String kbName, String[] graphNames, String type, String id)
        {
            String query = predicates.get(type);
            if (query == null) return false;

            List<String> queryParts = new List<string>();
            queryParts.Add(kbName);
            queryParts.Add(id);
            queryParts.AddRange(graphNames);

            bool prune = false;
            String completeQuery = String.Format(query, queryParts.ToArray());
            using (OdbcDataReader reader = Utils.executeQuery(connection, completeQuery))
            {
                if (reader.Read())
                    prune = reader.GetBoolean(0);
            }
            return prune;
        }

        /// <summary>
        /// Process-wide counters that are pre-incremented before each UPDATE, so the first stamp is
        /// 1 and every stamp satisfies the &gt; 0 test in the isPruned methods.
        /// </summary>
        private static int numPrunedNodes;
        private static int numPrunedEdges;

        /// <summary>
        /// Marks the node in {kb}.{graph}node, then every edge in {kb}.{graph}edge whose source or
        /// target is that node. The two edge updates take separate stamps, e.g. on a first call:
        /// node 1, source edges 1, target edges 2.
        /// </summary>
        public static void pruneNode(String kbName, String graphName, String nodeid)
        {
            if (connection == null || nodeid.Equals(""))
                return;


            // The id is inserted without quotes, so it must already be a valid SQL literal, such
            // as a number.
            String template = "UPDATE {0}.{1}node SET pruned={3} WHERE id={2}";
            String query = String.Format(template, kbName, graphName, nodeid, ++numPrunedNodes);
            Utils.executeNonQuery(connection, query);

            template = "UPDATE {0}.{1} SET pruned={3} WHERE source={2}";
            query = String.Format(template, kbName, graphName + "edge", nodeid, ++numPrunedEdges);
            Utils.executeNonQuery(connection, query);


            template = "UPDATE {0}.{1} SET pruned={3} WHERE target={2}";
            query = String.Format(template, kbName, graphName + "edge", nodeid, ++numPrunedEdges);
            Utils.executeNonQuery(connection, query);
        }

        /// <summary>
        /// Shares numPrunedEdges with pruneNode, so edge stamps from both methods form one
        /// increasing sequence.
        /// </summary>
        public static void pruneEdge(String kbName, String graphName, String edgeid)
        {
            if (connection == null || edgeid.Equals(""))
                return;

            String template = "UPDATE {0}.{1}edge SET pruned={3} WHERE id={2}";
            String query = String.Format(template, kbName, graphName, edgeid, ++numPrunedEdges);
            Utils.executeNonQuery(connection, query);
        }

        /// <summary>
        /// False when there is no connection, the id is empty or no row matches; otherwise any
        /// stamp above zero counts as pruned.
        /// </summary>
        public static bool isEdgePruned(String kbName, String graphName, String edgeid)
        {
            if (connection == null || edgeid.Equals(""))
                return false;

            bool prune = false;
            String query = String.Format("SELECT pruned FROM {0}.{1}edge WHERE id={2}", kbName, graphName, edgeid);
            using (OdbcDataReader reader = Utils.executeQuery(connection, query))
            {
                if (reader.Read())
                    prune = reader.GetInt32(0) > 0;
                
            }

            return prune;
        }

        /// <summary>
        /// Same rule as isEdgePruned, applied to the {kb}.{graph}node table.
        /// </summary>
        public static bool isNodePruned(String kbName, String graphName, String nodeid)
        {
            if (connection == null || nodeid.Equals(""))
                return false;


            bool prune = false;
            String query = String.Format("SELECT pruned FROM {0}.{1}node WHERE id={2}", kbName, graphName, nodeid);

            using (OdbcDataReader reader = Utils.executeQuery(connection, query))
            {
                if (reader.Read())
                    prune = reader.GetInt32(0) > 0;
                
            }


            return prune;
        }
    }
}
