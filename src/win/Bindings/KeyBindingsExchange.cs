using System.Collections.Generic;

namespace WingMan.Bindings
{
    public class KeyBindingsExchange
    {
        public List<KeyBindingExchange> ExchangeBindings { get; set; }
    }
}
