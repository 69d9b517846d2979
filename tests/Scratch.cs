using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorlaRex.Tests
{
    /// <summary>Each test runs in a fresh working directory, so it gets its own database.</summary>
    public abstract class Scratch : IDisposable
    {
        readonly string previous = Environment.CurrentDirectory;

        protected Scratch()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dorlarex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "app_data"));
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
        }
    }
}
