/*
 * Float progress reporter, through IProgress, with a settable active flag and read-only name,
 * value and priority.
 */
using System;
using PacketEngine;

namespace PacketEngine.Interfaces
{
    public interface IProgressNotifier : IProgress<float>
    {
        bool ItsActiveFlag { get; set; }
        string ItsName { get; }
        float ItsValue { get; }
        int ItsPriority { get; }
    }
}
