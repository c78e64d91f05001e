/*
 * Static helpers convert between millimetres, a grid of five units per millimetre, and inches, and
 * expand an "<app>" token in paths to the application's startup folder.
 */
using System;
using System.Windows.Forms;

namespace eltaTia.Mod {
    public class PrintHelper {

        //精度为1/5mm
        public static int MMtopixel(double mm) {
            // Convert.ToInt32 rounds halves to even, so 2.5 mm gives 12.5, which becomes 12, not
            // 13.
            return Convert.ToInt32(mm * 5);
        }
        //精度为1/5mm
        public static float Pixeltomm(int pixel) {
            return pixel / 5f;
        }
        public static float MMToInches(double mm) {
            return (float)(0.0393701 * mm);
        }
        public static float InchesTomm(decimal Inches) {
            return (float)(Inches / 0.0393701m);
        }
        public static string GetTruePath(string path) {
            // Every "<app>" occurrence is replaced; a path without the token comes back unchanged.
            return path.Replace("<app>",Application.StartupPath);
        }
    }
}
