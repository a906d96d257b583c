/*
 * Names four kinds of database access a caller can choose.
 */
namespace Braravio.DataSetToolkit {
        public enum DatabaseProvider {
                SqlServer,
                Oracle,
                OleDb,
                Odbc,
        }
}
