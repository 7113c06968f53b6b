namespace RalriLix
{
    // The record controls under the names the Calibration form uses.
    public class ucCYNENIAInstrument : ucRalriLixInstrument { }

    public class ucCYNENIAReference : ucRalriLixReference { }

    public class ucCYNENIAOperator : ucRalriLixOperator { }
}
