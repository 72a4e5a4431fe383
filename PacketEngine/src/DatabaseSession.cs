/*
 * Sealed, partial, disposable session holding an IDatabase reference set only during construction.
 */
using System;
using PacketEngine.Interfaces;

internal sealed partial class DatabaseSession : IDisposable
{
    private readonly IDatabase database;
}
