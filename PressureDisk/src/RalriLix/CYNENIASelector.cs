using System.Collections.Generic;

namespace RalriLix
{
    /// <summary>
    /// The reference/instrument picker under the name the Calibration form uses.
    /// </summary>
    public class CYNENIASelector : TempstickManager.Library.CYNENIASelector
    {
        public CYNENIASelector(List<CYNENIA.REFERENCE> references, int lastReferenceId, List<CYNENIA.INSTRUMENT> instruments, int lastInstrumentId)
            : base(references, lastReferenceId, instruments, lastInstrumentId)
        {
        }
    }
}
