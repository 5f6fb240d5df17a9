// Does the engine's part for the calculator's scene: each line of standard input is a frame, and
// each word in it a button pressed, or Esc, the Escape key held in that frame.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

var calculator = new GameController_Calculadora { resultext = new TMP_Text { text = "0" } };
var buttons = new Dictionary<string, Action> {
    ["0"] = calculator.N0, ["1"] = calculator.N1, ["2"] = calculator.N2, ["3"] = calculator.N3, ["4"] = calculator.N4,
    ["5"] = calculator.N5, ["6"] = calculator.N6, ["7"] = calculator.N7, ["8"] = calculator.N8, ["9"] = calculator.N9,
    ["+"] = calculator.iAddition, ["-"] = calculator.iSubtration, ["*"] = calculator.iMultiplication, ["/"] = calculator.iDivision,
    ["="] = calculator.Equals, ["C"] = calculator.Clear, ["<"] = calculator.Back, [","] = calculator.Dec, ["+/-"] = calculator.plusMinus,
};
var quit = false;
Application.quitting += () => quit = true;
calculator.SendMessage("Start");

string line;
while (!quit && (line = Console.ReadLine()) != null) {
    foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
        try {
            if (word == "Esc") {
                Input.heldKeys.Add(KeyCode.Escape);
            }
            else {
                buttons[word]();
            }
        }
        catch (Exception e) {
            Console.WriteLine(e.Message);
        }
    }
    calculator.SendMessage("Update");
    Input.heldKeys.Clear();
    Console.WriteLine(calculator.resultext.text);
}
