/*
 * Checks that project info written three times, once repeated, leaves each project name once in
 * the recent list, newest first, both in memory and reread from its file.
 */
using System.IO;
using Rallafen;
using Xunit;

namespace Rallafen.Tests
{
    // The recent list that the project header's Apply fills and the start reads back.
    public class FunctionsTests
    {
        [Fact]
        public void AppliedProjectsAreKeptOnceNewestFirstAndReadBack()
        {
            // A random temp name that this test never creates itself; the finally block deletes
            // whatever the writes leave.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                RecentSave recent = Functions.LoadRecentFromFile(path);
                Functions.ProjectInfoWrite("Org", "Client", "Dam", "1", "Here", recent);
                Functions.ProjectInfoWrite("Org", "Client", "Bridge", "2", "There", recent);
                // Repeating Dam must move it ahead of Bridge, not add a second entry.
                Functions.ProjectInfoWrite("Org", "Client", "Dam", "1", "Here", recent);

                Assert.Equal(new[] { "Dam", "Bridge" }, recent.Recent);
                Assert.Equal(new[] { "Dam", "Bridge" }, Functions.LoadRecentFromFile(path).Recent);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
