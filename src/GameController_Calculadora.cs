/*
 * A four-function calculator driven by UI button callbacks that keeps all of its input in the
 * display text. Digit methods append to that text, replacing a lone "0". Operator methods parse
 * the display into num1, store the operator symbol and blank the display. Equals parses the
 * display into num2 and writes the result back, so the expected order is digits, operator, digits,
 * Equals. With no operator stored, Equals matches no branch and leaves the display unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class GameController_Calculadora : MonoBehaviour {

    /// <summary>
    /// Holds the only copy of the number being typed; every method reads or writes its text.
    /// </summary>
    public TMP_Text resultext;
    public float num1;
    public float num2;
    /// <summary>
    /// Equals compares this against the exact strings "+", "-", "*" and "/" that the operator
    /// methods store.
    /// </summary>
    public string operation;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape)){
                Application.Quit();
            }
    }

    public void iAddition(){
        // float.Parse uses the current culture, as Dec does for the decimal separator. Throws on an
        // empty display, e.g. two operators in a row.
        num1 = float.Parse(resultext.text);
        operation = "+";
        // Set to empty rather than "0", so the next digit starts a fresh second operand by
        // appending to an empty string.
        resultext.text = "";
    }
        public void iSubtration(){
        num1 = float.Parse(resultext.text);
        operation = "-";
        resultext.text = "";
    }
        public void iDivision(){
        num1 = float.Parse(resultext.text);
        operation = "/";
        resultext.text = "";
    }
        public void iMultiplication(){
        num1 = float.Parse(resultext.text);
        operation = "*";
        resultext.text = "";
    }
    /// <summary>
    /// Each digit method replaces a lone "0" so the display never shows a leading zero: "0" then 5
    /// gives "5", but "10" then 5 gives "105".
    /// </summary>
    public void N1() {
        if(resultext.text == "0") {
            resultext.text = "1";
        }
        else {
            resultext.text = resultext.text + "1";
        }
    }
    public void N2() {
        if( resultext.text == "0") {
            resultext.text = "2";
        }
        else {
            resultext.text = resultext.text + "2";
        }
    }
    public void N3() {
        if( resultext.text == "0") {
            resultext.text = "3";
        }
        else {
            resultext.text = resultext.text + "3";
        }
    }
    public void N4() {
        if( resultext.text == "0") {
            resultext.text = "4";
        }
        else {
            resultext.text = resultext.text + "4";
        }
    }
    public void N5() {
        if( resultext.text == "0") {
            resultext.text = "5";
        }
        else {
            resultext.text = resultext.text + "5";
        }
    }
    public void N6() {
        if( resultext.text == "0") {
            resultext.text = "6";
        }
        else {
            resultext.text = resultext.text + "6";
        }
    }
    public void N7() {
        if( resultext.text == "0") {
            resultext.text = "7";
        }
        else {
            resultext.text = resultext.text + "7";
        }
    }
    public void N8() {
        if( resultext.text == "0") {
            resultext.text = "8";
        }
        else {
            resultext.text = resultext.text + "8";
        }
    }
    public void N9() {
        if( resultext.text == "0") {
            resultext.text = "9";
        }
        else {
            resultext.text = resultext.text + "9";
        }
    }
    /// <summary>
    /// Pressing 0 on a display of "0" leaves it as "0", so repeated zeros do not pile up.
    /// </summary>
    public void N0() {
        if( resultext.text == "0") {
            resultext.text = "0";
        }
        else {
            resultext.text = resultext.text + "0";
        }
    }

    /// <summary>
    /// The result goes back into the display, so calculations can be chained: after 2+3= shows "5",
    /// pressing + stores 5 as num1.
    /// </summary>
    public void Equals() {
        float result = 0;
        num2 = float.Parse(resultext.text);
        if (operation == "+") {
            result = num1+num2;
            resultext.text = result.ToString();
        }
            if (operation == "-") {
            result = num1-num2;
            resultext.text = result.ToString();
        }
            if (operation == "*") {
            result = num1*num2;
            resultext.text = result.ToString();
        }
            if (operation == "/") {
            // Float division by zero does not throw; 1/0 gives positive infinity.
            result = num1/num2;
            resultext.text = result.ToString();
        }

    }

    public void Clear(){
        resultext.text="0";
    }

    public void Back(){
        // The guard stops Remove from being called with index -1 on empty text, which happens
        // right after an operator blanks the display.
        if(resultext.text.Length > 0) {
            resultext.text = resultext.text.Remove(resultext.text.Length - 1, 1);
        }
        // Puts "0" back after the last character is removed, so the digit methods' replace rule
        // applies again.
        if(resultext.text == "") {
            resultext.text = "0";
        }
    }

    public void Dec() {
        // Only one decimal separator, the current culture's, is allowed per number.
        string separator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        if(!resultext.text.Contains(separator)) {
            resultext.text = resultext.text + separator;
        }
    }

    public void plusMinus() {
        // Negates by parsing and reformatting, so the typed form is normalised: "2.50" becomes
        // "-2.5".
        float resultadoActual = float.Parse(resultext.text);
        resultext.text = System.Convert.ToString(-1*resultadoActual);
    }
}
