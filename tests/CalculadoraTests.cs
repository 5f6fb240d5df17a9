/*
 * Checks the calculator script through the stub engine: each test builds a fresh calculator, calls
 * its button methods by name through SendMessage as the scene would, and compares the display
 * text. The Escape test changes the shared static key set and quitting event, and undoes both in
 * finally so later tests start from an empty frame. The culture test swaps the current culture and
 * restores it afterwards.
 */
using System.Globalization;
using TMPro;
using UnityEngine;
using Xunit;

// One class, so that the tests of the engine's static Input and Application never run at once.
public class CalculadoraTests {

    // Presses the buttons in order on a calculator whose display starts at "0", as the scene starts it,
    // and answers what the display shows.
    static string Press(params string[] buttons) {
        var calculator = new GameController_Calculadora { resultext = new TMP_Text { text = "0" } };
        foreach (var button in buttons) {
            // A name with no matching parameterless method makes GetMethod return null, so the
            // test fails with an exception rather than skipping the press.
            calculator.SendMessage(button);
        }
        return calculator.resultext.text;
    }

    [Fact]
    public void DigitReplacesLoneZeroThenAppends() {
        Assert.Equal("0", Press("N0"));
        Assert.Equal("7", Press("N7"));
        Assert.Equal("70", Press("N7", "N0"));
    }

    [Theory]
    [InlineData("iAddition", "8")]
    [InlineData("iSubtration", "4")]
    [InlineData("iMultiplication", "12")]
    [InlineData("iDivision", "3")]
    public void OperatorsThroughEquals(string operation, string result) {
        // The display starts at 6 and the second operand is 2: 6+2 is 8, 6-2 is 4, 6*2 is 12 and
        // 6/2 is 3.
        Assert.Equal(result, Press("N6", operation, "N2", "Equals"));
    }

    [Fact]
    public void EqualsWithoutOperatorKeepsDisplay() {
        Assert.Equal("5", Press("N5", "Equals"));
    }

    [Fact]
    public void ClearShowsZero() {
        Assert.Equal("0", Press("N5", "Clear"));
    }

    [Fact]
    public void BackRemovesLastCharacterThenShowsZero() {
        Assert.Equal("1", Press("N1", "N2", "Back"));
        Assert.Equal("0", Press("N1", "Back"));
    }

    [Fact]
    public void PlusMinusTogglesSign() {
        Assert.Equal("-5", Press("N5", "plusMinus"));
        Assert.Equal("5", Press("N5", "plusMinus", "plusMinus"));
    }

    [Fact]
    public void EscapeQuitsAndOtherFramesDoNot() {
        var calculator = new GameController_Calculadora();
        var quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        try {
            calculator.SendMessage("Update");
            Assert.False(quit);
            Input.heldKeys.Add(KeyCode.Escape);
            calculator.SendMessage("Update");
            Assert.True(quit);
        }
        finally {
            Input.heldKeys.Clear();
            Application.quitting -= onQuit;
        }
    }

    [Theory]
    [InlineData("")]
    [InlineData("es-ES")]
    public void DecimalWorksInCulture(string culture) {
        var previous = CultureInfo.CurrentCulture;
        // An empty name gives the invariant culture, whose decimal separator is a point; es-ES
        // uses a comma.
        CultureInfo.CurrentCulture = new CultureInfo(culture);
        try {
            Assert.Equal("9", Press("N4", "Dec", "N5", "iMultiplication", "N2", "Equals"));
            // The expected text is 4.5 formatted in the current culture, so it is "4.5" in one
            // case and "4,5" in the other.
            Assert.Equal(4.5f.ToString(), Press("N4", "Dec", "N5", "Dec"));
        }
        finally {
            CultureInfo.CurrentCulture = previous;
        }
    }
}
