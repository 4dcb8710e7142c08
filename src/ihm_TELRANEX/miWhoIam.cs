namespace ihm_TELRANEX {
    /// <summary>
    /// Board variant, built from REFCUIVRE (register 02, byte 1) and VERSIONBRUTE (register 06).
    /// WhoIam holds the copper reference in byte 2 and the analog-input family in byte 1, which is
    /// byte 1 of VERSIONBRUTE: 0x18 no offset, 0x19 one offset, 0x20 two offsets. Byte 0 stays 0,
    /// since the offset screen adds SIGNED_nABS to it. For example copper 2, family 0x19 gives
    /// 0x21900. WhoIam is 0 until Set is called.
    /// </summary>
    public class miWhoIam {
        private int _WhoIam;
        private string _Label = "--";
        private bool _Def_EEPROM;

        public int WhoIam { get => _WhoIam; }
        /// <summary>
        /// Suffix shown after "IHM driver MIBL05": copper reference then family, as "-120".
        /// </summary>
        public string Label { get => _Label; }
        /// <summary>
        /// True when the identification words read as erased memory (all bits set).
        /// </summary>
        public bool Def_EEPROM { get => _Def_EEPROM; }

        public void Set(int _refCuivre, int _versionBrute) {
            _WhoIam = ((_refCuivre & 0xFF) << 16) | (_versionBrute & 0xFF00);
            _Label = "-" + (_WhoIam >> 8).ToString("X3");
            _Def_EEPROM = (_refCuivre == 0xFF) || (_versionBrute == -1);
        }
    }
}
