/*
 * Tests SprocBase through a nested subclass that exposes its inherited parameter Hashtable. One
 * test checks the Transaction and AutoClose defaults and round-trips all three settings via
 * ISprocBase; the other writes parameters from parallel threads and checks none are lost.
 */
using System.Collections;
using System.Threading.Tasks;
using AutoSproc;
using Microsoft.Data.Sqlite;
using Xunit;

public class SprocBaseTests
{
    class Sproc : SprocBase
    {
        public Hashtable Params => _htParams;
    }

    [Fact]
    public void ConnectionTransactionAndAutoCloseGoThroughISprocBase()
    {
        ISprocBase sproc = new Sproc();
        Assert.Null(sproc.Transaction);
        Assert.True(sproc.AutoClose);
        using var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        using var transaction = connection.BeginTransaction();
        sproc.Connection = connection;
        sproc.Transaction = transaction;
        sproc.AutoClose = false;
        Assert.Same(connection, sproc.Connection);
        Assert.Same(transaction, sproc.Transaction);
        Assert.False(sproc.AutoClose);
    }

    [Fact]
    public void ParametersWrittenFromSeveralThreadsAreAllKept()
    {
        var sproc = new Sproc();
        // Each of the 100 iterations writes a distinct key, so a lost write leaves fewer than 100
        // entries.
        Parallel.For(0, 100, i => sproc.Params["@p" + i] = i);
        Assert.True(sproc.Params.IsSynchronized);
        var seen = 0;
        // A synchronized Hashtable still does not make enumeration thread-safe, so the loop holds
        // SyncRoot.
        lock (sproc.Params.SyncRoot)
        {
            foreach (DictionaryEntry entry in sproc.Params)
            {
                Assert.Equal("@p" + entry.Value, entry.Key);
                seen++;
            }
        }
        Assert.Equal(100, seen);
    }
}
