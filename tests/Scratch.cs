/*
 * Gives every test its own temporary working directory containing an app_data folder, so relative
 * paths such as app_data resolve inside it, and deletes that directory afterwards. The current
 * directory is shared by the whole process, which is why the assembly attribute turns off parallel
 * test runs. The static helpers save pins, contacts and settings and assert that each save returns
 * an empty string.
 */
using System;
using System.IO;
using AccessControlClassLibrary.BusinessObjects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorlaRex.Tests
{
    /// <summary>Each test runs in a fresh working directory, so it gets its own database.</summary>
    public abstract class Scratch : IDisposable
    {
        /// <summary>
        /// Set by the field initialiser, which runs before the constructor body changes the current
        /// directory, so it holds the directory to restore.
        /// </summary>
        readonly string previous = Environment.CurrentDirectory;
        readonly string dir;

        protected Scratch()
        {
            // The GUID in format N is 32 hex digits with no hyphens, so no two tests share a
            // directory.
            dir = Path.Combine(Path.GetTempPath(), "dorlarex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "app_data"));
            Environment.CurrentDirectory = dir;
        }

        protected static string NewPin(FilPin.TypeOfPin type, string name)
        {
            FilPin p = new FilPin();
            p.Fields = new FilPinModel { id = Guid.NewGuid().ToString(), name = name, type = type };
            Assert.Equal("", p.Insert());
            return p.Fields.id;
        }

        protected static string NewContact(string name, string pwd)
        {
            SynFl s = new SynFl();
            s.Fields.Name = name;
            s.Fields.pwd = pwd;
            // Every contact gets a newly inserted department pin, so two calls never share a
            // department.
            s.Fields.Department = NewPin(FilPin.TypeOfPin.Department, "Λογιστήριο");
            Assert.Equal("", s.Insert());
            return s.Fields.id;
        }

        /// <summary>
        /// Stores a setting by updating the pin whose id is the key, with the value kept in its
        /// name.
        /// </summary>
        protected static void Setting(string id, string value)
        {
            FilPin p = new FilPin();
            p.Fields.id = id;
            p.Fields.name = value;
            Assert.Equal("", p.Update());
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            // An IOException, for example from a file still held open, is swallowed so cleanup
            // never fails the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
