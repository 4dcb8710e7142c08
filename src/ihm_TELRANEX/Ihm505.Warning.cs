/*
 * Warning codes of the Ihm505 form, numbered from 0, with last ending the list.
 */
using System.Windows.Forms;

namespace ihm_TELRANEX {
    public partial class Ihm505: Form {
        private enum _Warning { NoRefPortInItemSelected = 0, NoItemEnum = 1, NoTraitementEnum = 2, BadDecodeFunction = 3, last = 4 };
    }
}
