using System.Collections.Generic;

namespace WingMan.Bindings
{
    /// <summary>
    ///     A peer's nick and the names of its local bindings.
    /// </summary>
    public class KeyBindingExchange
    {
        public string Nick { get; set; }

        public List<string> KeyBindings { get; set; }
    }
}
