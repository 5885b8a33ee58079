/*
 * Checks that the static CommonContexts facade forwards each call to whatever IApplicationContext
 * is assigned to it, using Moq doubles. Each test builds a mock and sets up only the calls it
 * needs. It assigns the mock to CommonContexts.ApplicationContext before any facade call, because
 * the facade reads that shared static field.
 */
using System.Collections.Generic;
using Moq;
using Ralvelix.Auto.Contract.PLC;
using Ralvelix.Auto.Contract.SECS;
using Xunit;

namespace Ralvelix.Auto.Contract.Tests
{
    /// <summary>
    /// One class, so the tests that assign the static ApplicationContext never run side by side.
    /// </summary>
    public class CommonContextsTests
    {
        [Fact]
        public void TypedGettersGiveOnlyContextsOfTheirType()
        {
            // Two distinct mock objects let Assert.Same tell which context a getter actually
            // returned.
            IPLCContext plc = new Mock<IPLCContext>().Object;
            ISECSContext secs = new Mock<ISECSContext>().Object;
            var app = new Mock<IApplicationContext>();
            app.Setup(a => a.GetContext("PLC1")).Returns(plc);
            app.Setup(a => a.GetContext("SECS1")).Returns(secs);
            // Names with no setup return Moq's default of null from GetContext, and the Unknown
            // cases rely on that.
            CommonContexts.ApplicationContext = app.Object;

            Assert.Same(plc, CommonContexts.GetPLCContextByName("PLC1"));
            // SECS1 resolves to a context that is not an IPLCContext, and the typed getter is
            // expected to return null rather than throw.
            Assert.Null(CommonContexts.GetPLCContextByName("SECS1"));
            Assert.Null(CommonContexts.GetPLCContextByName("Unknown"));
            Assert.Same(secs, CommonContexts.GetSECSContextByName("SECS1"));
            Assert.Null(CommonContexts.GetSECSContextByName("PLC1"));
            Assert.Null(CommonContexts.GetSECSContextByName("Unknown"));
            Assert.Same(plc, CommonContexts.GetContext("PLC1"));
        }

        [Fact]
        public void ResolveCallsGoToTheMatchingMember()
        {
            var app = new Mock<IApplicationContext>();
            app.Setup(a => a.ResolveInstance<string>()).Returns("plain");
            app.Setup(a => a.ResolveInstanceByKey<string>("Lot")).Returns("keyed");
            app.Setup(a => a.ResolveInstanceList<string>()).Returns(new List<string> { "listed" });
            // The non-generic Type overload goes to the member spelled ResoloveInstance, and the 7
            // comes back boxed as object.
            app.Setup(a => a.ResoloveInstance(typeof(int))).Returns(7);
            CommonContexts.ApplicationContext = app.Object;

            Assert.Equal("plain", CommonContexts.ResolveInstance<string>());
            Assert.Equal("keyed", CommonContexts.ResolveInstance<string>("Lot"));
            Assert.Equal(new[] { "listed" }, CommonContexts.ResolveInstanceList<string>());
            Assert.Equal(7, CommonContexts.ResolveInstance(typeof(int)));
        }
    }
}
