using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WingMan.Utilities
{
    /// <summary>
    ///     The names of the keys by their key codes and back, as the framework's Keys enumeration gives them.
    /// </summary>
    public static class KeyConversion
    {
        public static readonly Dictionary<byte, string> KeysToString = Enum.GetValues(typeof(Keys))
            .Cast<Keys>()
            .Where(key => key > Keys.None && key <= (Keys) byte.MaxValue)
            .GroupBy(key => (byte) key)
            .ToDictionary(keys => keys.Key, keys => keys.First().ToString());

        public static readonly Dictionary<string, byte> StringToKeys =
            KeysToString.ToDictionary(key => key.Value, key => key.Key);
    }
}
