/*
 * Checks that protocol types survive a Newtonsoft.Json round trip and compare by value: equality,
 * hash codes and ordering all follow the fields, including a null error and the image flag.
 */
using FSharp.Interactive.Protocol;
using Newtonsoft.Json;
using Xunit;

namespace FSharp.Interactive.Tests;

public class ProtocolTests
{
    /// <summary>
    /// Builds a successful result with no error and one "it" value. Only the elapsed time varies
    /// between calls.
    /// </summary>
    static ExecuteResult Success(double elapsed) =>
        new ExecuteResult(true, false, new Diagnostic[0], null, "val it: int = 2",
            new[] { new ValueInfo("it", "int", "2", 0, "value", -1, false, false, false) }, elapsed, "/tmp", 3L);

    [Fact]
    public void ExecuteResultWithoutErrorRoundTripsAsJson()
    {
        var result = Success(1.5);
        var back = JsonConvert.DeserializeObject<ExecuteResult>(JsonConvert.SerializeObject(result));
        Assert.Null(back.error);
        Assert.Equal(result, back);
        Assert.Equal(0, result.CompareTo(back));
        Assert.Equal(result.GetHashCode(), back.GetHashCode());
    }

    [Fact]
    public void ResultsWithoutErrorDifferByTheirFields()
    {
        Assert.NotEqual(Success(1.5), Success(2.0));
        // Ordering follows the fields, so the 1.5 elapsed time sorts before 2.0.
        Assert.True(Success(1.5).CompareTo(Success(2.0)) < 0);
    }

    [Fact]
    public void ValueInfoRoundTripsWithItsImageFlag()
    {
        var value = new ValueInfo("png", "byte[]", "[|137uy; ...|]", 4, "sequence", 100, true, true, true);
        var json = JsonConvert.SerializeObject(value);
        var back = JsonConvert.DeserializeObject<ValueInfo>(json);
        Assert.Contains("\"image\":true", json);
        Assert.Equal(value, back);
        Assert.Equal(value.GetHashCode(), back.GetHashCode());
        var notImage = new ValueInfo("png", "byte[]", "[|137uy; ...|]", 4, "sequence", 100, true, true, false);
        Assert.NotEqual(value, notImage);
        // The results differ only in the last flag, and false sorts before true.
        Assert.True(notImage.CompareTo(value) < 0);
    }
}
