// Stand-in for the keyboard that InputSimulator presses, which is not served here: see the README.
// The keyboard is a device: this one writes each key press and release that it is given to standard output.
using System;
using System.Windows.Forms;

namespace WindowsInput
{
    public class InputSimulator
    {
        public void KeyDown(Keys key)
        {
            Console.WriteLine($"Key down : {key}");
        }

        public void KeyUp(Keys key)
        {
            Console.WriteLine($"Key up : {key}");
        }
    }
}
