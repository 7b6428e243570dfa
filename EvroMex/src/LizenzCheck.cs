/*
 * Value type grouping three strings and a flag, with no logic of its own.
 */
namespace EvroMex {
    public struct LizenzCheck {
        public string Seriennummer;
        public string ServerAntwort;
        public string ServerDaten;
        /// <summary>
        /// Defaults to false in a default-initialized instance until explicitly set.
        /// </summary>
        public bool LizenzIstGueltig;
    }
}
