namespace WinConf500_CSharp
{
    /// <summary>
    /// Набор символов, допустимых в набираемом номере.
    /// </summary>
    public class TDialSymbols
    {
        public enum SymbolSet
        {
            /// <summary>
            /// Телефонная книга и автонабор: цифры, * # P T C D I, паузы A(n) и W(n).
            /// </summary>
            PhBookAndAutoDial
        }

        private SymbolSet symbolSet;

        public TDialSymbols(SymbolSet symbolSet_)
        {
            symbolSet = symbolSet_;
        }
    }
}
