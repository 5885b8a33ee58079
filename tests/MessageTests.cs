/*
 * Exercises how TimeoutManager pairs messages that wait for a reply with their answers by
 * MessageID. A waiting primary is tracked until a message with the same ID passes through the
 * opposite handler. The manager then binds both messages to one Transaction, marks the primary
 * expired and drops it. A primary that is still waiting past its deadline is handed to
 * TimeoutHandler.
 */
using System;
using System.Threading;
using Ralvelix.Connection;
using Xunit;

namespace Ralvelix.Auto.Contract.Tests
{
    public class MessageTests
    {
        /// <summary>
        /// These shared checks define an answered primary: both messages hold one Transaction, the
        /// primary is expired, and the manager no longer returns it.
        /// </summary>
        private static void AssertAnswered(TimeoutManager manager, MessageObject primary, MessageObject secondary)
        {
            Assert.Same(secondary, primary.MsgTransaction.Secondary);
            Assert.Same(primary.MsgTransaction, secondary.MsgTransaction);
            Assert.True(primary.Expired);
            Assert.Null(manager.GetMessage(primary.MessageID));
        }

        [Fact]
        public void CloneIsASeparateObjectSharingTheTransaction()
        {
            MessageObject msg = new MessageObject { MessageID = "1" };
            msg.MsgTransaction = new Transaction(msg);

            // Clone gives a new object whose fields change independently, but it keeps the same
            // Transaction reference.
            MessageObject copy = (MessageObject)msg.Clone();
            copy.MessageID = "2";

            Assert.NotSame(msg, copy);
            Assert.Equal("1", msg.MessageID);
            Assert.Same(msg.MsgTransaction, copy.MsgTransaction);
        }

        [Fact]
        public void SentPrimaryIsBoundByTheReceivedSecondary()
        {
            TimeoutManager manager = new TimeoutManager(30);
            MessageObject primary = new MessageObject { IsPrimary = true, WaitReply = true };
            // Sending a primary that has no MessageID makes the manager assign one and set its
            // deadline 30 seconds, the constructor value, after CreateTime.
            manager.SendMessageHandler(primary);

            Assert.False(string.IsNullOrEmpty(primary.MessageID));
            Assert.Equal(primary.CreateTime.AddSeconds(30), primary.Deadline);
            Assert.Same(primary, manager.GetMessage(primary.MessageID));
            Assert.Equal(1, manager.GetMessageCnt());

            MessageObject secondary = new MessageObject { MessageID = primary.MessageID };
            // False marks this as not a topic message, so the reply is matched against the waiting
            // primary with the same ID.
            manager.RcvdMessageHandler(secondary, false);

            Assert.Same(primary, primary.MsgTransaction.Primary);
            AssertAnswered(manager, primary, secondary);
        }

        [Fact]
        public void ReceivedPrimaryIsBoundByTheSentReply()
        {
            TimeoutManager manager = new TimeoutManager(30);
            MessageObject request = new MessageObject { MessageID = "R1", WaitReply = true };
            // A received message that waits for a reply is turned into a tracked primary with a
            // deadline about 30 seconds out.
            manager.RcvdMessageHandler(request, false);

            Assert.True(request.IsPrimary);
            Assert.True(request.Deadline > DateTime.Now.AddSeconds(20));
            Assert.Same(request, manager.GetMessage(request.MessageID));

            MessageObject reply = new MessageObject { MessageID = request.MessageID, WaitReply = true };
            manager.SendMessageHandler(reply);

            AssertAnswered(manager, request, reply);
            // Binding the sent reply also clears that reply's WaitReply flag.
            Assert.False(reply.WaitReply);
        }

        [Fact]
        public void SweepDropsAnsweredEntriesAndHandsOverdueOnesToTimeoutHandler()
        {
            // A one-second timeout lets the background sweep find the unanswered primary overdue
            // well within the five-second poll.
            TimeoutManager manager = new TimeoutManager(1);
            int handled = 0;
            MessageObject timedOut = null;
            manager.TimeoutHandler = msg => { handled++; timedOut = msg; };
            MessageObject answered = new MessageObject { IsPrimary = true, WaitReply = true };
            MessageObject unanswered = new MessageObject { IsPrimary = true, WaitReply = true };
            manager.SendMessageHandler(answered);
            manager.SendMessageHandler(unanswered);
            // A message that carries an existing ID acts as a reply and answers only the first
            // primary.
            manager.SendMessageHandler(new MessageObject { MessageID = answered.MessageID });

            // The poll waits until the handler has seen a message and the table is empty. Together
            // with the count of one, this shows the answered entry was dropped without reaching
            // TimeoutHandler.
            Assert.True(SpinWait.SpinUntil(() => timedOut != null && manager.GetMessageCnt() == 0, 5000));
            Assert.Same(unanswered, timedOut);
            Assert.Equal(1, handled);
        }

        [Fact]
        public void MessagesThatWaitForNoReplyAreNotTracked()
        {
            TimeoutManager manager = new TimeoutManager(30);
            MessageObject primary = new MessageObject { IsPrimary = true };
            manager.SendMessageHandler(primary);
            MessageObject topic = new MessageObject { MessageID = "T1" };
            // True marks a topic message. It becomes a primary with its own Transaction but is
            // never tracked, even though it has an ID.
            manager.RcvdMessageHandler(topic, true);

            Assert.Equal(0, manager.GetMessageCnt());
            Assert.Null(primary.MsgTransaction);
            Assert.True(topic.IsPrimary);
            Assert.Same(topic, topic.MsgTransaction.Primary);
            Assert.Null(manager.GetMessage("T1"));
        }
    }
}
