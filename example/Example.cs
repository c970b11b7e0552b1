/*
 * Binds the command-line arguments to a SprocBase subclass as numbered parameters and prints them,
 * with an in-memory SQLite connection and transaction attached.
 */
#:package Microsoft.Data.Sqlite@10.0.0
#:project ../src/SprocBase.csproj
using AutoSproc;
using Microsoft.Data.Sqlite;

using var connection = new SqliteConnection("Data Source=:memory:");
connection.Open();
using var transaction = connection.BeginTransaction();
var sproc = new ArgsSproc(args) { Connection = connection, Transaction = transaction };
sproc.Print();

class ArgsSproc : SprocBase
{
    public ArgsSproc(string[] values)
    {
        for (int i = 0; i < values.Length; i++)
            _htParams["@p" + i] = values[i];
    }

    public void Print()
    {
        // Relies on keys running from @p0 without gaps; arguments x y print @p0 = x and @p1 = y.
        for (int i = 0; i < _htParams.Count; i++)
            System.Console.WriteLine($"@p{i} = {_htParams["@p" + i]}");
        System.Console.WriteLine($"AutoClose: {AutoClose}");
    }
}
