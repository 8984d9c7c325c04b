using System.IO;
using UnityEngine;
using Xunit;

public class Jobs
{
    public Jobs()
    {
        PlayerPrefs.DeleteAll();
    }

    static string Play(string scene, params string[] steps)
    {
        var output = new StringWriter();
        System.Console.SetOut(output);
        Program.Run(new StringReader(string.Join("\n", steps)), scene);
        return output.ToString();
    }

    [Fact]
    public void AsteroidTurnsByRotaceTimesHundredDegreesASecond()
    {
        Assert.Contains("asteroid: (0.0, 0.0) 50°", Play("Level 1", "wait 60"));
    }
}
