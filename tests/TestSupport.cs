using System.Linq;
using System.Windows.Forms;
using Xunit;

// The library holds process-wide singletons (dialog service, storage, search paths), so the tests
// run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vector.ITE.ApplicationReusables.Tests
{
    /// <summary>
    /// Finds the designer's controls of a form by name, as a user finds them on the screen.
    /// </summary>
    internal static class TestSupport
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
