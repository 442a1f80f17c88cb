/*
 * Feeds one gaze line per case through a replaced standard input and checks the code that
 * Program.Main returns.
 */
using System;
using System.IO;
using Interaction_Streams_101;
using Xunit;

public class ProgramTests
{
    [Theory]
    [InlineData("120.4 340.6", 3410120)]
    [InlineData("-5 7", 70000)]
    [InlineData("", -1)]
    public void MainExitsWithGazePoint(string input, int expected)
    {
        // This must come before Main, because the stub's GazePoint reads Console.In once when it
        // is called.
        Console.SetIn(new StringReader(input));
        Assert.Equal(expected, Program.Main(null));
    }
}
