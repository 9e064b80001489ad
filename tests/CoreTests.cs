/*
 * Captures console output from two clj1.core.Main calls and checks that a new clj1.core instance
 * acts as a plain object for ToString, Equals and GetType.
 */
using System;
using System.IO;
using Xunit;

public class CoreTests {
	[Fact]
	public void MainGreetsEachArgument() {
		var output = new StringWriter();
		Console.SetOut(output);
		clj1.core.Main(["Ann", "Bob"]);
		clj1.core.Main([]);
		Assert.Equal("Hello, Ann Bob\nHello,\n", output.ToString());
	}

	[Fact]
	public void UnboundHooksFallBackToObject() {
		var instance = new clj1.core();
		Assert.Equal("clj1.core", instance.ToString());
		Assert.True(instance.Equals(instance));
		Assert.False(instance.Equals(new clj1.core()));
		Assert.Equal(typeof(clj1.core), instance.GetType());
	}
}
