/*
 * Tests EventManager, which keeps one combined delegate per key. Fire calls the handlers stored
 * under a key with the given sender and arguments, and does nothing for a key with no handlers.
 * AddHandler skips a delegate equal to one already stored. Removing the last handler of a key
 * removes the key, so the indexer returns null. Dispose clears every key. The last test reads the
 * indexer while another thread keeps adding keys.
 */
using System;
using System.Threading.Tasks;
using Managers;
using Xunit;

namespace Jalmenex.GeneralData.Tests
{
    public class EventManagerTests
    {
        [Fact]
        public void FireCallsTheKeysHandlersWithSenderAndArgs()
        {
            var manager = new EventManager();
            object sender = null;
            EventArgs args = null;
            manager.AddHandler("key", new EventHandler((s, e) => { sender = s; args = e; }));
            var fired = new EventArgs();

            manager.Fire("key", this, fired);
            // "other" has no handlers; the test only requires that this call does not throw and
            // does not touch the recorded values.
            manager.Fire("other", this, EventArgs.Empty);

            Assert.Same(this, sender);
            Assert.Same(fired, args);
        }

        [Fact]
        public void AddHandlerOfAnEqualDelegateDoesNotAddItTwice()
        {
            var manager = new EventManager();
            manager.AddHandler("key", new EventHandler(OnEvent));
            manager.AddHandler("key", new EventHandler(OnEvent));
            manager.AddHandler("key", new EventHandler(OnOtherEvent));

            // Both OnEvent delegates have the same target and method, so they are equal and the
            // second one is skipped.
            Assert.Equal(2, manager["key"].GetInvocationList().Length);
        }

        [Fact]
        public void RemoveHandlerKeepsTheOthersAndDropsTheKeyWithTheLast()
        {
            var manager = new EventManager();
            manager.AddHandler("key", new EventHandler(OnEvent));
            manager.AddHandler("key", new EventHandler(OnOtherEvent));

            manager.RemoveHandler("key", new EventHandler(OnEvent));
            Assert.Single(manager["key"].GetInvocationList());

            manager.RemoveHandler("key", new EventHandler(OnOtherEvent));
            // After its last handler goes, the key reads as null rather than as an empty delegate.
            Assert.Null(manager["key"]);
        }

        [Fact]
        public void DisposeClearsEveryKey()
        {
            var manager = new EventManager();
            manager.AddHandler("one", new EventHandler(OnEvent));
            manager.AddHandler("two", new EventHandler(OnEvent));

            manager.Dispose();

            Assert.Null(manager["one"]);
            Assert.Null(manager["two"]);
        }

        [Fact]
        public async Task IndexerFindsAKeyWhileAnotherThreadAddsKeys()
        {
            // Counts every time "key" reads as null during the 10 rounds of concurrent writing;
            // the test expects none.
            int misses = 0;
            for (int round = 0; round < 10; round++)
            {
                var manager = new EventManager();
                manager.AddHandler("key", new EventHandler(OnEvent));
                Task writer = Task.Run(() =>
                {
                    for (int i = 0; i < 100000; i++)
                    {
                        // The writer adds 100000 boxed int keys next to the string key "key", so
                        // the store grows while it is being read.
                        manager.AddHandler(i, new EventHandler(OnEvent));
                    }
                });
                // Busy-reads the indexer on this thread for as long as the writer runs.
                while (!writer.IsCompleted)
                {
                    if (manager["key"] == null)
                    {
                        misses++;
                    }
                }
                // Awaiting rethrows any exception that the writer thread hit.
                await writer;
            }

            Assert.Equal(0, misses);
        }

        private void OnEvent(object sender, EventArgs e)
        {
        }

        private void OnOtherEvent(object sender, EventArgs e)
        {
        }
    }
}
