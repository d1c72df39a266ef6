/*
 * Tests BaseCommand built from a delegate and an optional predicate, in both the object-parameter
 * form and the parameterless form.
 */
using Xunit;

namespace Jalmenex.GeneralData.Tests
{
    public class BaseCommandTests
    {
        [Fact]
        public void ExecuteRunsTheActionWithItsParameter()
        {
            object received = null;
            var command = new BaseCommand(p => received = p);

            command.Execute("argument");

            Assert.Equal("argument", received);
            // With no predicate, CanExecute returns true, even for a null argument.
            Assert.True(command.CanExecute(null));
        }

        [Fact]
        public void CanExecuteFollowsThePredicate()
        {
            var command = new BaseCommand(p => { }, p => (int)p > 0);
            bool allowed = false;
            // The predicate is read at each CanExecute call, so changing allowed after
            // construction changes the result.
            var parameterless = new BaseCommand(() => { }, () => allowed);

            Assert.True(command.CanExecute(1));
            Assert.False(command.CanExecute(0));
            Assert.False(parameterless.CanExecute(null));
            allowed = true;
            Assert.True(parameterless.CanExecute(null));
        }
    }
}
