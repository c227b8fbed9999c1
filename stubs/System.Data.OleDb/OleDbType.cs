// Stand-in for the Windows OleDb provider and the Access (Jet) engine: SQLite does the database work.
namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        VarChar = 200,
        LongVarChar = 201
    }
}
