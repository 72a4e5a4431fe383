using PacketEngine.Interfaces;

internal sealed partial class DatabaseSession
{
    public DatabaseSession(IDatabase database)
    {
        this.database = database;
    }

    /// <summary>
    /// Ends the session by closing its database.
    /// </summary>
    public void Dispose()
    {
        database.Close();
    }
}
