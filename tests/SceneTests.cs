/*
 * Each test begins with SampleScene built afresh by the constructor, since xUnit makes a new
 * instance for every test. Tests then click buttons by name through Program.Click, so every click
 * runs one frame first. The helpers read a button's text, the scene's ValueManager and whether the
 * three marks are shown. The assertions compare what the scene shows with the manager's fields.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Drives the scenes that the start builds as its input does: a click by name, then a frame.
/// </summary>
public class SceneTests
{
    static readonly string[] Numbers = { "A", "B", "C", "D" };
    static ValueManager Manager => Object.FindObjectOfType<ValueManager>();
    /// <summary>
    /// Throws when the object is hidden or missing, because Find returns only active objects.
    /// </summary>
    static string Shown(string name) => GameObject.Find(name).GetComponent<Text>().text;
    static bool[] Marks => new[] { Manager.Seikairitu.maru1, Manager.Seikairitu.maru2, Manager.Seikairitu.maru3 }.Select(m => m.activeSelf).ToArray();

    public SceneTests() => Program.Load("SampleScene");

    [Fact]
    public void NumberButtonShowsItsNumberOfTheNewProblemAndTheOthersKeepTheirs()
    {
        string[] shown = new string[4];
        for (int i = 0; i < 4; i++)
        {
            // Each number click makes a new problem, so button i is checked against the problem
            // made by its own click.
            Program.Click(Numbers[i]);
            shown[i] = Shown(Numbers[i]);
            Assert.Equal(Manager.numbers[i].ToString(), shown[i]);
        }
        // After all four clicks, each button still shows what it showed after its own click, so a
        // number click refreshes no other button.
        Assert.Equal(shown, Numbers.Select(Shown));
    }

    [Fact]
    public void AnswerButtonShowsTheNewResult()
    {
        Program.Click("KOTAE");
        Assert.Equal(Manager.result.ToString(), Shown("KOTAE"));
    }

    [Fact]
    public void GenerateShowsOneProblem()
    {
        Program.Click("SEISEI");
        Assert.Equal(Manager.numbers.Select(n => n.ToString()), Numbers.Select(Shown));
        Assert.Equal(Manager.result.ToString(), Shown("KOTAE"));
    }

    [Fact]
    public void EachSignButtonMovesItsOwnSign()
    {
        Program.Click("plmi2");
        Program.Click("plmi2");
        Program.Click("plmi3");
        // plmi2 went 0, 1, 2 and plmi3 went 0, 1, while plmi stayed at 0.
        Assert.Equal((0, 2, 1), (Manager.plmi, Manager.plmi2, Manager.plmi3));
        Program.Click("plmi");
        Assert.Equal((1, 2, 1), (Manager.plmi, Manager.plmi2, Manager.plmi3));
    }

    [Fact]
    public void CorrectAnswersShowTheMarksAndTheThirdMovesTest()
    {
        Program.Click("seikai");
        Assert.Equal(new[] { true, false, false }, Marks);
        Program.Click("seikai");
        Program.Click("huseikai");
        // Two correct answers and one wrong one count 2, with one mark shown per correct answer.
        Assert.Equal(2, Manager.seikairitu);
        Assert.Equal(new[] { true, true, false }, Marks);
        // No scene is asked for before the third correct answer.
        Assert.Null(SceneManager.requested);
        Program.Click("seikai");
        Assert.Equal(new[] { true, true, true }, Marks);
        Assert.True(Manager.Test.Anser.seikaiImage.activeSelf);
        Assert.Equal(Manager.result.ToString(), Shown("KOTAE"));
        Assert.Equal("event", SceneManager.requested);
    }

    [Fact]
    public void TestShowsAnserMakesAProblemAndAsksForEventButMovesNothingWithoutAnser()
    {
        Program.Click("test");
        Assert.True(Manager.Test.Anser.seikaiImage.activeSelf);
        Assert.Equal(Manager.numbers.Select(n => n.ToString()), Numbers.Select(Shown));
        Assert.Equal("event", SceneManager.requested);

        // A fresh build lets Start run again on new scripts. With Anser unset, the click must make
        // no problem and ask for no scene.
        Program.Load("SampleScene");
        Manager.Test.Anser = null;
        Program.Click("test");
        Assert.Null(Manager.numbers);
        Assert.Null(SceneManager.requested);
    }

    [Fact]
    public void SharedValueIsSetAndClearedOnTheLoadedScenesManager()
    {
        ValueManager first = ValueManager.Instance;
        Program.Load("SampleScene");
        // Each load's manager replaces the shared Instance.
        Assert.NotSame(first, ValueManager.Instance);
        Assert.Same(Manager, ValueManager.Instance);
        Manager.ChangeValue(7);
        Manager.result = 9;
        Manager.reset();
        // reset zeroes result and keeps value.
        Assert.Equal((7, 0), (Manager.value, Manager.result));
    }

    [Fact]
    public void StartShowsGamestart2AsksForSampleSceneAndTurnsBackOnlyWhileInteractable()
    {
        Program.Load("title");
        GameObject start = GameObject.Find("start");
        Program.Click("start");
        Assert.Equal("gamestart2", start.GetComponent<Image>().sprite.name);
        Assert.Equal("SampleScene", SceneManager.requested);
        start.GetComponent<Button>().interactable = false;
        // A frame with the button up and not interactable leaves gamestart2 shown. Once the button
        // is interactable again, the same kind of frame restores gamestart1.
        World.Frame(false);
        Assert.Equal("gamestart2", start.GetComponent<Image>().sprite.name);
        start.GetComponent<Button>().interactable = true;
        World.Frame(false);
        Assert.Equal("gamestart1", start.GetComponent<Image>().sprite.name);
    }

    [Theory]
    [InlineData("setumei")]
    [InlineData("gallery")]
    public void SceneButtonAsksForItsScene(string button)
    {
        Program.Load("title");
        Program.Click(button);
        Assert.Equal(button, SceneManager.requested);
    }

    [Fact]
    public void PageHidesThePictureOnTheFirstClickAndAsksForTheNextSceneOnTheSecond()
    {
        Program.Load("setumei");
        GameObject picture = Object.FindObjectOfType<page>().targetImage;
        // A frame without a click runs Start and leaves the picture shown. No object is named x,
        // so each Click below acts only through its mouse-down frame.
        World.Frame(false);
        Assert.True(picture.activeSelf);
        Program.Click("x");
        Assert.False(picture.activeSelf);
        Assert.Null(SceneManager.requested);
        Program.Click("x");
        Assert.Equal("SampleScene", SceneManager.requested);
    }
}
