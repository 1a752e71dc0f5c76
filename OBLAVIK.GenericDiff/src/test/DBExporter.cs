/*
 * Writes tabular results to a database over ODBC. The constructor opens the connection for the
 * data source name and has Utils.createResultDB prepare the target database. storeMetadata or
 * storeMetadataAndCreateTable then fixes the dataset table and its columns, which writeRecord and
 * writeRecords use to build parameterised INSERT statements. createIndex and alterTable run
 * further DDL on a named table, and close releases the connection. The write methods read
 * datasetName and columnsMetadata, which stay null until metadata is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using OBLAVIK.GenericDiff.graph;
using OBLAVIK.GenericDiff.diff;
using OBLAVIK.GenericDiff.utility;
using System.Data.Odbc;

namespace OBLAVIK.GenericDiff.test
{
    public class DBExporter : Exporter
    {
        private string datasourceName;
        private OdbcConnection connection;
        private string databaseName;

        private string datasetName;
        private string[][] columnsMetadata;
        /// <summary>
        /// Substring-to-replacement pairs applied to each cell by writeRecords only; writeRecord
        /// inserts values without them.
        /// </summary>
        private DictionaryJ<string,string> specialCharReplacements;
        public DBExporter(string datasourceName, string databaseName)
            :this(datasourceName, databaseName, new DictionaryJ<string, string>())
        {
           
        }
        public DBExporter(string datasourceName, string databaseName, DictionaryJ<string, string> specialCharReplacements)
        {
            this.databaseName = databaseName;
            this.datasourceName = datasourceName;
            this.specialCharReplacements = specialCharReplacements;
            connection = Utils.getMySQLDataConnection(this.datasourceName);
            connection.Open();
            Utils.createResultDB(connection, this.databaseName);
        }

        public void storeMetadataAndCreateTable(string datasetName,  string[][] columnsMetadata){
            storeMetadata(datasetName, columnsMetadata);
            
            // The table is dropped first, so rows from an earlier run of the same dataset are
            // lost.
            Utils.executeNonQuery(connection, string.Format("DROP TABLE IF EXISTS {1}.{0}", datasetName, databaseName));

            // Each metadata row is [column name, SQL type], e.g. {{"id","INT"},{"name","TEXT"}}
            // gives CREATE TABLE db.ds (id INT, name TEXT). An empty array fails when the last
            // column is indexed.
            string query = string.Format("CREATE TABLE {1}.{0} (", datasetName, databaseName);
            for (int i = 0; i < columnsMetadata.Length - 1; i++)
            {
                query += string.Format("{0} {1}, ", columnsMetadata[i][0], columnsMetadata[i][1]);
            }
            query += string.Format("{0} {1})", columnsMetadata[columnsMetadata.Length - 1][0], columnsMetadata[columnsMetadata.Length - 1][1]);
            Utils.executeNonQuery(connection, query);
        }
        public void storeMetadata(string datasetName, string[][] columnsMetadata)
        {
            this.datasetName = datasetName;
            this.columnsMetadata = columnsMetadata;
        }
        public void writeRecord(object[] columns)
        {
            // Only the count is checked; values are matched to columns by position.
            if (columnsMetadata.Length != columns.Length)
            {
                throw new Exception("Incompatible column data");
            }

            string query = string.Format("INSERT INTO {1}.{0} (", datasetName, databaseName);
            for (int i = 0; i < columnsMetadata.Length - 1; i++)
            {
                query += string.Format("{0},", columnsMetadata[i][0]);
            }
            query += string.Format("{0}) VALUES(", columnsMetadata[columnsMetadata.Length - 1][0]);


            for (int i = 0; i < columnsMetadata.Length - 1; i++)
            {
                query += "?,";
            }
            query += "?)";


            // ODBC binds ? markers by position, not by the @p names, so parameters are added in
            // column order; each value is sent as its Convert.ToString text.
            using (OdbcCommand command = new OdbcCommand(query, connection))
            {
                for (int i = 0; i < columns.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, Convert.ToString(columns[i]));
                }
                command.ExecuteNonQuery();
            }
        }
        public void writeRecords(List<object[]> rows)
        {
            // All rows go out as one multi-row INSERT; an empty list does nothing, and only the
            // first row's width is checked against the metadata.
            if (rows.Count > 0)
            {
                var row = rows[0];
                if (columnsMetadata.Length != row.Length)
                {
                    throw new Exception("Incompatible column data");
                }

                StringBuilder query = new StringBuilder();
                query.AppendFormat("INSERT INTO {1}.{0} (", datasetName, databaseName);
                int i;
                for (i = 0; i < columnsMetadata.Length - 1; i++)
                {
                    query.AppendFormat("{0},", columnsMetadata[i][0]);
                }
                query.AppendFormat("{0}) VALUES", columnsMetadata[columnsMetadata.Length - 1][0]);

                using (OdbcCommand command = new OdbcCommand())
                {
                    command.Connection = connection;
                    int paramIndex = 0;
                    StringBuilder cell = new StringBuilder();
                    foreach (var rowValues in rows)
                    {
                        // Example with columns a, b and two rows: the text becomes INSERT INTO
                        // db.ds (a,b) VALUES(?,?),(?,?) once the trailing comma is removed below,
                        // with four parameters in row-major order.
                        query.Append("(");
                        for (i = 0; i < columnsMetadata.Length - 1; i++)
                        {
                            // The buffer is reused for each cell. Appending an object adds its
                            // string form, and each replacement runs over the result of the
                            // previous ones, in the dictionary's enumeration order.
                            cell.Remove(0,cell.Length);
                            cell.Append(rowValues[i]);
                            foreach (var pair in specialCharReplacements)
                            {
                                cell.Replace(pair.Key, pair.Value);
                            }
                            query.Append("?,");
                            command.Parameters.AddWithValue("@p" + paramIndex++, cell.ToString());
                        }
                        cell.Remove(0, cell.Length);
                        cell.Append(rowValues[columnsMetadata.Length - 1]);
                        foreach (var pair in specialCharReplacements)
                        {
                            cell.Replace(pair.Key, pair.Value);
                        }
                        query.Append("?),");
                        command.Parameters.AddWithValue("@p" + paramIndex++, cell.ToString());
                    }


                    // Drops the comma after the last row group.
                    query.Remove(query.Length - 1, 1);

                    command.CommandText = query.ToString();
                    command.ExecuteNonQuery();
                }
                query.Remove(0, query.Length);

            }
        }
        /// <summary>
        /// Each entry of indexMetadata lists column positions into the columnsMetadata parameter,
        /// not the stored field. For example, {0,2} with columns id and ts gives CREATE INDEX
        /// index_id_ts ON db.table(id,ts). Empty entries are skipped.
        /// </summary>
        public void createIndex(string tableName, string[][] columnsMetadata, int[][] indexMetadata) {
            foreach (var rowOfIndices in indexMetadata)
            {
                string indexName = "index";
                string cols = null;
                foreach (var index in rowOfIndices)
                {
                    string name = columnsMetadata[index][0];
                    indexName += "_" + name;
                    cols = (cols == null ? "" : cols + ",") + name;
                }
                if (rowOfIndices.Length > 0)
                {
                    string query = string.Format("CREATE INDEX {0} ON {1}.{2}({3})", indexName, databaseName, tableName, cols);
                    Utils.executeNonQuery(connection, query);
                }
            }

        }

        public void alterTable(string tableName, string alterSpecs) {
            // alterSpecs is appended as given after the table name.
            string query = string.Format("ALTER TABLE {0}.{1} {2}", databaseName, tableName, alterSpecs);
            Utils.executeNonQuery(connection, query);

        }
        public void close()
        {
            // The using block disposes the connection after Close, so the exporter cannot be used
            // again.
            using (connection)
            {
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }
    }
}
