namespace TalbeVex.SelvoMex.Model
{
    /// <summary>
    /// The data type of a parameter or table column, as the printer numbers it.
    /// </summary>
    public enum enumParamType
    {
        ParamInt = 1,
        ParamStringHex = 2,
        ParamBool = 3,
        ParamStringText = 4,
        ParamFloatDecPoint = 5,
        ParamFloatDecPointPerc = 6,
        ParamDate = 7,
        ParamHour = 8,
        ParamList = 9,
        ParamIp = 10,
        ParamEnum = 11
    }

    /// <summary>
    /// Reply codes of a printer that is busy (overlay), waits for the user to confirm on its own
    /// keys, or was refused by the user. From 10 up a reply's data is its message.
    /// </summary>
    public enum enumAnswerCode
    {
        ErrOverlay = 10,
        ErrUserConfirm = 11,
        AnswerCodeEndTestUserRefused = 12
    }

    /// <summary>
    /// Reply error codes; below 10 GlobalConst.DecodeCodeError gives their text.
    /// </summary>
    public enum ResponseErrorsEnum
    {
        NoError = 0,
        VarIsNotWritable = 8
    }

    public enum PrinterParamType
    {
        NULL = 0,
        INT = 1
    }

    /// <summary>
    /// Field indexes of a parameter structure (reply to 003).
    /// </summary>
    public enum PSRowFields
    {
        ID = 0,
        DESCRIPTION = 1,
        FAMILY_CODE = 2,
        FAMILY_DESCRIPTION = 3,
        TYPE = 4,
        BOUND = 5,
        DEFAULT_VALUE = 6,
        FLAGS = 7
    }

    /// <summary>
    /// Field indexes of a table column structure (reply to 008).
    /// </summary>
    public enum PSColumnFields
    {
        FAMILY_CODE = 0,
        ID = 1,
        DESCRIPTION = 2,
        TYPE = 3,
        BOUND = 4,
        DEFAULT_VALUE = 5
    }

    public enum RomaniaCommandCodesEnum
    {
        LF = 0x0A,
        CR = 0x0D
    }
}
